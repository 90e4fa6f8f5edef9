/*
 * Admin page with two tabs over supplier documents. On the first tab, a search lists document
 * updates from the WCF client. Each row's approve or reject button saves the row index and
 * document id in Session and opens a Bootstrap modal. The modal's confirm button then stores
 * APROBADO or RECHAZADO and emails the supplier's contacts from a text template. The second tab
 * builds a report, either from the same service or, for safety sheets and price notices, from an
 * external digitization API; it can export the report as an Excel-readable HTML table or email a
 * revision request. A modal dialog finds a supplier, whose id then filters the report and whose
 * laboratories fill the report's laboratory list.
 */
using Entidades;
using Entidades.Digitalizar;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SitioPortalProveedoresAdmin
{
    public partial class RevisionDocumentos : System.Web.UI.Page
    {
        /// <summary>
        /// Both service clients are built anew with each page instance, that is on every request;
        /// `cl` answers with JSON text that Newtonsoft.Json deserializes, while `mesa` returns
        /// convenio objects directly.
        /// </summary>
        wcfProveedor.IwcfProveedorClient cl = new wcfProveedor.IwcfProveedorClient();
        WS_MesaCompras.WSDatosSoapClient mesa = new WS_MesaCompras.WSDatosSoapClient();
        /// <summary>
        /// Only btn_BuscarProveedor writes and reads this field; validarFiltros and
        /// Seleccion_Busqueda each declare a local of the same name that hides it. Because the page
        /// object is rebuilt per request, its value never survives a postback.
        /// </summary>
        private string opcion = "";
        protected void Page_Load(object sender, EventArgs e)
        {
            // On the first request both grids are bound to empty lists so they render without
            // rows, then the dropdowns are filled and the report loaded. Postbacks skip all of
            // this and keep dropdown items and grid rows through view state.
            if (!IsPostBack) {
                List<tbl_ActualizacionDocumentos> respuesta = new List<tbl_ActualizacionDocumentos>();
                gvDocumentos.DataSource = respuesta;
                gvDocumentos.DataBind();

                List<vta_ReporteDocumentos> respuesta2 = new List<vta_ReporteDocumentos>();
                gvDocumentos2.DataSource = respuesta2;
                gvDocumentos2.DataBind();

                // inicializarTipoDocumento runs before iniciarlizarReporte because the report call
                // reads ddlTipoDocumento2 and turns its "-1" placeholder into an empty type
                // filter.
                inicializarTipoDocumento();
                incializarProveedor();
                iniciarlizarReporte();
            }
        }

        public void iniciarlizarReporte()
        {
            // The report call passes an empty status as its last argument, while btnBuscar2_Click
            // passes ddlEstadoDocumento. At first load lblRucProveedor has not yet been set by
            // this code, since the supplier is picked later in the dialog.
            List<vta_ReporteDocumentos> respuesta = new List<vta_ReporteDocumentos>();
            string valorRespuesta = cl.getvta_ReporteDocumentosByFiltro(this.lblRucProveedor.Text, this.txtCodigoEan2.Text, this.ddlTipoDocumento2.SelectedValue.Equals("-1") ? "" : this.ddlTipoDocumento2.SelectedValue, this.ddlLaboratorio2.SelectedValue, this.txtNombreProducto2.Text, "");
            respuesta = JsonConvert.DeserializeObject<List<vta_ReporteDocumentos>>(valorRespuesta);

            gvDocumentos2.DataSource = respuesta;
            gvDocumentos2.DataBind();
        }

        public void incializarProveedor()
        {
            // The list is assigned as DataSource before the placeholder is appended. Because
            // binding reads that same list object only at DataBind, the "--Seleccione--" entry
            // with value "-1" still shows, as the last item, and is then selected. btnBuscar_Click
            // reads "-1" as no supplier.
            string valor = cl.getProveedoresModificacionDocumentos();
            List<Proveedor> prov = JsonConvert.DeserializeObject<List<Proveedor>>(valor);

            ddlProveedor.DataSource = prov;

            Proveedor po = new Proveedor();
            po.nombre_razon = "--Seleccione--";
            po.numero_idproveedor = "-1";
            prov.Add(po);

            ddlProveedor.DataValueField = "numero_idproveedor";
            ddlProveedor.DataTextField = "nombre_razon";
            ddlProveedor.DataBind();

            ddlProveedor.SelectedValue = prov[prov.Count - 1].numero_idproveedor.ToString();
        }

        public void inicializarTipoDocumento()
        {
            // The same seven ListItem objects go into both dllTipoDocumento and ddlTipoDocumento2,
            // so both lists offer identical values with the "-1" placeholder last and selected.
            // Values are matched elsewhere as exact strings: "Hoja de seguridad" and "Notificación
            // de precios" switch the report to the external API, and "-1" means no type.
            ListItem item1 = new ListItem();
            item1.Value = "Registro Sanitario";
            item1.Text = "Registro Sanitario";
            dllTipoDocumento.Items.Add(item1);

            ListItem item2 = new ListItem();
            item2.Value = "Notificación Sanitaria";
            item2.Text = "Notificación Sanitaria";
            dllTipoDocumento.Items.Add(item2);

            ListItem item3 = new ListItem();
            item3.Value = "Notificación Sanitaria Obligatoria";
            item3.Text = "Notificación Sanitaria Obligatoria";
            dllTipoDocumento.Items.Add(item3);

            ListItem item4 = new ListItem();
            item4.Value = "BPM";
            item4.Text = "BPM";
            dllTipoDocumento.Items.Add(item4);

            ListItem item5 = new ListItem();
            item5.Value = "Hoja de seguridad";
            item5.Text = "Hoja de seguridad";
            dllTipoDocumento.Items.Add(item5);

            ListItem item6 = new ListItem();
            item6.Value = "Notificación de precios";
            item6.Text = "Notificación de precios";
            dllTipoDocumento.Items.Add(item6);

            ListItem item7 = new ListItem();
            item7.Value = "-1";
            item7.Text = "--Seleccione--";
            dllTipoDocumento.Items.Add(item7);

            dllTipoDocumento.SelectedValue = "-1";

            ddlTipoDocumento2.Items.Add(item1);
            ddlTipoDocumento2.Items.Add(item2);
            ddlTipoDocumento2.Items.Add(item3);
            ddlTipoDocumento2.Items.Add(item4);
            ddlTipoDocumento2.Items.Add(item5);
            ddlTipoDocumento2.Items.Add(item6);
            ddlTipoDocumento2.Items.Add(item7);

            ddlTipoDocumento2.SelectedValue = "-1";
        }

        protected void btnBuscar_Click(object sender, ImageClickEventArgs e)
        {
            // The search is refused only when every first-tab filter is at its empty state:
            // supplier "-1", no EAN, type "-1", laboratory "" (the placeholder from
            // ddlProveedor_SelectedIndexChanged, or no item at all) and no product name. One
            // filter is enough: with only an EAN typed, the call goes out with the other dropdown
            // values passed as they are, "-1" included.
            if (ddlProveedor.SelectedValue.Equals("-1")
                && string.IsNullOrEmpty(this.txtCodigoEan.Text)
                && dllTipoDocumento.SelectedValue.Equals("-1")
                && string.IsNullOrEmpty(ddlLaboratorio.SelectedValue)
                && string.IsNullOrEmpty(txtNombreProd.Text)
                )
            {
                string msg = "Estimado usuario, ingrese un parámetro de búsqueda.";
                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + msg + "');", true);
            }
            else
            {
                string valor = cl.GetTbl_ActualizacionDocumentosByFiltro(ddlProveedor.SelectedValue, this.txtCodigoEan.Text, dllTipoDocumento.SelectedValue, ddlLaboratorio.SelectedValue, txtNombreProd.Text, "");
                List<tbl_ActualizacionDocumentos> reporte = JsonConvert.DeserializeObject<List<tbl_ActualizacionDocumentos>>(valor);

                // An empty result is still bound below, so rows from an earlier search disappear
                // along with the message.
                if (reporte.Count == 0)
                {
                    string msg = "Estimado usuario, los criterios de búsqueda ingresados no arrojan resultados.";
                    ScriptManager.RegisterStartupScript(this, typeof(Page), "error", "error1('" + msg + "');", true);
                }

                gvDocumentos.DataSource = reporte;
                gvDocumentos.DataBind();
            }
           
        }

        protected void ddlProveedor_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebuilds ddlLaboratorio from the selected supplier's convenios, with value clase and
            // text nombre_corto. ToList yields a separate list, so the appended "--Seleccione--"
            // entry with clase "" goes only into what is bound. Selecting the last item makes that
            // placeholder the default, which btnBuscar_Click treats as no laboratory.
            DropDownList ddl = sender as DropDownList;

            var resp = mesa.getConveniosProveedor(ddl.SelectedValue);

                var coll = resp.ToList();

                this.ddlLaboratorio.DataSource = coll;

                Entidades.Convenios CO = new Entidades.Convenios();
                CO.nombre_corto = "--Seleccione--";
                CO.clase = "";
                coll.Add(CO);

                this.ddlLaboratorio.DataValueField = "clase";
                this.ddlLaboratorio.DataTextField = "nombre_corto";
                this.ddlLaboratorio.DataBind();

                this.ddlLaboratorio.SelectedValue = coll[coll.Count - 1].clase.ToString();
        }

        protected void btnAprobarDocumento_Click(object sender, ImageClickEventArgs e)
        {
            // Only prepares the approval. The row's DataItemIndex and the text of its first cell,
            // the document id, are stored in Session under "index" and "documento_seleccionado",
            // and then the approval modal opens. btnAprobar_ServerClick reads both keys on a later
            // postback, so this step must come first; without it those Session reads are null and
            // ToString throws.
            ImageButton btn = sender as ImageButton;
            GridViewRow row = (GridViewRow)btn.NamingContainer as GridViewRow;
            String idDocumento = gvDocumentos.Rows[row.DataItemIndex].Cells[0].Text;
            Session["index"] = row.DataItemIndex;
            Session["documento_seleccionado"] = idDocumento;

            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " $('#modalAprobar').modal('show');", true);
        }

        protected void btnRechazarDocumento_Click(object sender, ImageClickEventArgs e)
        {
            // Same preparation for the reject modal. btnConfirmarRechazar_ServerClick reads the
            // same two Session keys, so whichever of approve or reject was clicked last decides
            // which row a confirmation acts on.
            ImageButton btn = sender as ImageButton;
            GridViewRow row = (GridViewRow)btn.NamingContainer as GridViewRow;
            String idDocumento = gvDocumentos.Rows[row.DataItemIndex].Cells[0].Text;
            Session["index"] = row.DataItemIndex;
            Session["documento_seleccionado"] = idDocumento;

            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " $('#modalRechazar').modal('show');", true);

        }

        protected void btnDescargarDocumento_Click(object sender, ImageClickEventArgs e)
        {
            // Streams the clicked row's stored file to the browser as a PDF attachment. When the
            // service yields no record, nothing is written and the request finishes as an ordinary
            // postback.
            ImageButton btn = sender as ImageButton;
            GridViewRow row = (GridViewRow)btn.NamingContainer as GridViewRow;
            String idDocumento = gvDocumentos.Rows[row.DataItemIndex].Cells[0].Text;

            string valor= cl.GetTbl_ActualizacionDocumentosByID(idDocumento);
            tbl_ActualizacionDocumentos actualizacion = new tbl_ActualizacionDocumentos();
            actualizacion = JsonConvert.DeserializeObject<tbl_ActualizacionDocumentos>(valor);

            byte[] bytes = null;

            if (actualizacion != null)
            {
                bytes = actualizacion.ad_data_archivo;
                // An empty Charset keeps a charset out of the PDF content type, and NoCache tells
                // the browser not to cache the file. The file name is taken verbatim from
                // ad_nombre_archivo.
                Response.Buffer = true;
                Response.Charset = "";
                Response.Cache.SetCacheability(HttpCacheability.NoCache);
                Response.ContentType = "application/pdf";
                Response.AddHeader("content-disposition", "attachment;filename=" + actualizacion.ad_nombre_archivo);
                Response.BinaryWrite(bytes);
                Response.Flush();
                // Response.End stops the request after the flush, so no page markup follows the
                // file bytes.
                Response.End();
            }          
        }

        protected void btnAprobar_ServerClick(object sender, EventArgs e)
        {
            // Row data is read back from gvDocumentos at the stored index rather than from the
            // service: cell 2 is the type, 1 the EAN, 3 the product name and 10 the barcode. The
            // barcode finds the article, and that first article's numero_idproveedor yields both
            // the recipient list and the supplier name used in the email.
            int indexEnGrilla = Convert.ToInt32(Session["index"].ToString());
            String tipoDocumento = gvDocumentos.Rows[indexEnGrilla].Cells[2].Text;
            string ean = gvDocumentos.Rows[indexEnGrilla].Cells[1].Text;
            string nombreProducto = gvDocumentos.Rows[indexEnGrilla].Cells[3].Text;
            string proveedor = "";

            string codigoBarras = gvDocumentos.Rows[indexEnGrilla].Cells[10].Text;

            List<tbl_articulos> respuesta = JsonConvert.DeserializeObject<List<tbl_articulos>>(cl.getTbl_articulosByCodigoOrNombre(codigoBarras, ""));

            // With no article found, the recipient string is empty and proveedor stays "". With an
            // article whose nombre_razon is blank, the generic "Proveedor" is used instead.
            // Example: two users with addresses a and b give the recipient string "a,b".
            List<tbl_UsuarioProveedorComprador> _Usuarios = respuesta.Count > 0 ? JsonConvert.DeserializeObject<List<tbl_UsuarioProveedorComprador>>(cl.getUsuariosProveedorCompradorPorIdProveedorALL(respuesta.First().numero_idproveedor, null)) : new List<tbl_UsuarioProveedorComprador>();

            string _correos_usuarios = string.Join(",", _Usuarios.Select(x => x.usrpc_correo_contacto).ToList());

            if (respuesta.FirstOrDefault() != null)
            {
                proveedor= JsonConvert.DeserializeObject<Proveedor>(cl.getProveedorById(respuesta.First().numero_idproveedor)).nombre_razon;

                if (string.IsNullOrEmpty(proveedor))
                {
                    proveedor = "Proveedor";
                }
            }

            // The record is fetched again by its id so the update sends every stored field
            // unchanged except the status.
            string existeDoc = cl.GetTbl_ActualizacionDocumentosByID(Session["documento_seleccionado"].ToString());
            tbl_ActualizacionDocumentos actual = new tbl_ActualizacionDocumentos();
            actual = JsonConvert.DeserializeObject<tbl_ActualizacionDocumentos>(existeDoc);
            actual.ad_estado = "APROBADO";
            string res = cl.UpdateTbl_ActualizacionDocumentos(actual);
            // The service returns its answer as JSON text, so success arrives with the quotes
            // included, as "\"OK\"". Any other text counts as failure, and then no email is sent.
            if (res.Equals("\"OK\""))
            {
                CorreoOffice365 correo = new CorreoOffice365();
                // The template's @proveedor, @tipoDocumento, @codigoEan and @nombreProducto
                // markers are replaced in turn; Replace leaves the text unchanged for any marker
                // the file lacks.
                string msn= correo.getMsn("CorreoDocumentoAprobado.txt");
                msn = msn.Replace("@proveedor", proveedor);
                msn = msn.Replace("@tipoDocumento", tipoDocumento);
                msn = msn.Replace("@codigoEan", ean);
                msn = msn.Replace("@nombreProducto", nombreProducto);
                correo.EnviarCorreo("codificacion@proveedores.example", _correos_usuarios, "", "Aprobación de la actualización del documento", msn, "");

                string msg = "El documento ha sido aprobado.";
                // Success calls the page script function error and failure calls error1; both
                // receive the message as a single-quoted script string.
                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('" + msg + "');", true);
            }
            else
            {
                string msg = "No se ha posido guardar.";
                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + msg + "');", true);
            }
        }
        
        protected void btnConfirmarRechazar_ServerClick(object sender, EventArgs e)
        {
            // Mirrors btnAprobar_ServerClick step for step. The differences are the status
            // RECHAZADO, the reason from txtMensajeRechazar saved in ad_razon_rechazo, and that
            // same text filling the template's @motivo marker.
            int indexEnGrilla = Convert.ToInt32(Session["index"].ToString());
            String tipoDocumento = gvDocumentos.Rows[indexEnGrilla].Cells[2].Text;
            string ean = gvDocumentos.Rows[indexEnGrilla].Cells[1].Text;
            string nombreProducto = gvDocumentos.Rows[indexEnGrilla].Cells[3].Text;
            string proveedor = "";

            string codigoBarras = gvDocumentos.Rows[indexEnGrilla].Cells[10].Text;

            List<tbl_articulos> respuesta = JsonConvert.DeserializeObject<List<tbl_articulos>>(cl.getTbl_articulosByCodigoOrNombre(codigoBarras, ""));

            List<tbl_UsuarioProveedorComprador> _Usuarios = respuesta.Count > 0 ? JsonConvert.DeserializeObject<List<tbl_UsuarioProveedorComprador>>(cl.getUsuariosProveedorCompradorPorIdProveedorALL(respuesta.First().numero_idproveedor, null)) : new List<tbl_UsuarioProveedorComprador>();

            string _correos_usuarios = string.Join(",", _Usuarios.Select(x => x.usrpc_correo_contacto).ToList());

            if (respuesta.FirstOrDefault() != null)
            {
                proveedor = JsonConvert.DeserializeObject<Proveedor>(cl.getProveedorById(respuesta.First().numero_idproveedor)).nombre_razon;

                if (string.IsNullOrEmpty(proveedor))
                {
                    proveedor = "Proveedor";
                }
            }

            string existeDoc = cl.GetTbl_ActualizacionDocumentosByID(Session["documento_seleccionado"].ToString());
            tbl_ActualizacionDocumentos actual = new tbl_ActualizacionDocumentos();
            actual = JsonConvert.DeserializeObject<tbl_ActualizacionDocumentos>(existeDoc);
            actual.ad_estado = "RECHAZADO";
            // The reason is not checked for emptiness here, so a blank reason is saved and mailed
            // as it is.
            actual.ad_razon_rechazo = txtMensajeRechazar.Text;
            string res = cl.UpdateTbl_ActualizacionDocumentos(actual);
            if (res.Equals("\"OK\""))
            {
                CorreoOffice365 correo = new CorreoOffice365();
                string msn = correo.getMsn("CorreoDocumentoRechazado.txt");
                msn = msn.Replace("@proveedor", proveedor);
                msn = msn.Replace("@tipoDocumento", tipoDocumento);
                msn = msn.Replace("@codigoEan", ean);
                msn = msn.Replace("@nombreProducto", nombreProducto);
                msn = msn.Replace("@motivo", txtMensajeRechazar.Text);
                correo.EnviarCorreo("codificacion@proveedores.example", _correos_usuarios, "", "Aprobación de la actualización del documento", msn, "");

                string msg = "El documento ha sido rechazado.";
                ScriptManager.RegisterStartupScript(this, typeof(Page), "error", "error('" + msg + "');", true);
            }
            else
            {
                string msg = "No se ha posido guardar.";
                ScriptManager.RegisterStartupScript(this, typeof(Page), "error", "error1('" + msg + "');", true);
            }
        }

        protected void btnBuscar2_Click(object sender, ImageClickEventArgs e)
        {
            // code holds the internal product code for the typed EAN: the barcode table is
            // searched with txtCodigoEan2 and the first match's codigo is taken. It stays "" when
            // there is no EAN or no match. Only the two external-API branches use it; the service
            // report call below gets the raw EAN.
            string code = "";

            if (!string.IsNullOrEmpty(txtCodigoEan2.Text))
            {
                string codtR = cl.getTbl_articulos_codigosbarrasByCodigo(txtCodigoEan2.Text);
                List<tbl_articulos_codigosbarra> codigos = JsonConvert.DeserializeObject<List<tbl_articulos_codigosbarra>>(codtR);
                if (codigos.Count > 0)
                    code = codigos.First().codigo;


            }

            List<D_582_Consulta> comprobantes582 = new List<D_582_Consulta>();
            List<D_581_Consulta> comprobantes581 = new List<D_581_Consulta>();
            List<vta_ReporteDocumentos> respuestaGeneral = new List<vta_ReporteDocumentos>();
            // The service report is fetched first, with the status from ddlEstadoDocumento and a
            // "-1" type turned into "". For the two external types this result is replaced whole,
            // not merged.
            string valorRespuesta =  cl.getvta_ReporteDocumentosByFiltro(this.lblRucProveedor.Text, this.txtCodigoEan2.Text, this.ddlTipoDocumento2.SelectedValue.Equals("-1") ? "" : this.ddlTipoDocumento2.SelectedValue, this.ddlLaboratorio2.SelectedValue, this.txtNombreProducto2.Text, this.ddlEstadoDocumento.SelectedValue);
            respuestaGeneral = JsonConvert.DeserializeObject<List<vta_ReporteDocumentos>>(valorRespuesta);

            if (ddlTipoDocumento2.SelectedValue.Equals("Hoja de seguridad"))
            {
                // Safety sheets come from the digitization API, filtered by product code, product
                // name and the chosen supplier id. Laboratory and status are not passed, which is
                // why ddlTipoDocumento2_SelectedIndexChanged disables those two filters for this
                // type.
                var documentoHojaSeguridad = new AccesoZALNETRA_API.DigitalizarDocumento582();

                comprobantes582 = documentoHojaSeguridad.getDocumento582ByFiltro(code, txtNombreProducto2.Text, lblRucProveedor.Text);

                // Keeps one record per product, the one with the latest FECHA_DIGITALIZACION: a
                // product scanned on an earlier and a later date keeps only the later scan.
                // OrderByDescending is a stable sort, so among equal dates the one the API
                // returned first wins.
                comprobantes582 = comprobantes582.GroupBy(d => d.CODIGO_DEL_PRODUCTO)
                                       .SelectMany(g => g.OrderByDescending(d => d.FECHA_DIGITALIZACION).Take(1)).ToList();


                // The lambda sets TIPO_DOCUMENTO on the existing objects and returns them, so the
                // list keeps the same instances, now labelled.
                comprobantes582 = comprobantes582.Select(c =>
                {
                    c.TIPO_DOCUMENTO = "HOJA DE SEGURIDAD";
                    return c;
                }).ToList();


                List<string> codigosProducto = new List<string>();
                List<tbl_articulos_codigosbarra> codigosBarra = new List<tbl_articulos_codigosbarra>();

                // The barcode lookup runs only when there are records. The distinct codes are
                // joined with "','", so codes A1 and B2 travel as the single string A1','B2.
                if (comprobantes582.Count > 0)
                {
                    codigosProducto = comprobantes582.Select(w => { return w.CODIGO_DEL_PRODUCTO; }).Distinct().ToList();
                    string arr = cl.getTbl_articulos_codigosbarrasByCodigos(string.Join("','", codigosProducto));
                    codigosBarra = JsonConvert.DeserializeObject<List<tbl_articulos_codigosbarra>>(arr);
                }


                // Each record becomes a report row. The EAN and the company placed in descripcion
                // come from the first barcode entry whose codigo equals the product code, or ""
                // when none matches. A product with several barcodes therefore shows only its
                // first.
                List<vta_ReporteDocumentos> respuestah =  comprobantes582.Select(v => new vta_ReporteDocumentos
                                        {ad_codigo=v.CODIGO_DEL_PRODUCTO,nombre_razon=v.PROVEEDOR,
                                            ad_tipo_documento="HOJA DE SEGURIDAD",ad_nombre_producto=v.DESCRIPCION_DEL_ARTICULO,
                                            ad_codigo_ean= codigosBarra.Find(y => y.codigo.Equals(v.CODIGO_DEL_PRODUCTO)) != null ? codigosBarra.Find(y => y.codigo.Equals(v.CODIGO_DEL_PRODUCTO)).codigo_barra : "",
                                            descripcion = codigosBarra.Find(y => y.codigo.Equals(v.CODIGO_DEL_PRODUCTO)) != null ? codigosBarra.Find(y => y.codigo.Equals(v.CODIGO_DEL_PRODUCTO)).Compania : ""
                                        }).ToList();


                respuestaGeneral = respuestah;

            } else if (ddlTipoDocumento2.SelectedValue.Equals("Notificación de precios")){
                // Price notices follow the same steps as safety sheets, using the 581 document API
                // and their own type label.
                var documentoNotificacionPreciosu = new AccesoZALNETRA_API.DigitalizarDocumento581();

                comprobantes581 = documentoNotificacionPreciosu.getDocumento581ByFiltro(code, txtNombreProducto2.Text, lblRucProveedor.Text);

                comprobantes581 = comprobantes581.GroupBy(d => d.CODIGO_DEL_PRODUCTO)
                                       .SelectMany(g => g.OrderByDescending(d => d.FECHA_DIGITALIZACION).Take(1)).ToList();


                comprobantes581 = comprobantes581.Select(c =>
                {
                    c.TIPO_DOCUMENTO = "NOTIFICACIÓN DE PRECIOS";
                    return c;
                }).ToList();


                List<string> codigosProducto = new List<string>();
                List<tbl_articulos_codigosbarra> codigosBarra = new List<tbl_articulos_codigosbarra>();

                if (comprobantes581.Count > 0)
                {
                    codigosProducto = comprobantes581.Select(w => { return w.CODIGO_DEL_PRODUCTO; }).Distinct().ToList();
                    string arr = cl.getTbl_articulos_codigosbarrasByCodigos(string.Join("','", codigosProducto));
                    codigosBarra = JsonConvert.DeserializeObject<List<tbl_articulos_codigosbarra>>(arr);
                }


                List<vta_ReporteDocumentos> respuestah = comprobantes581.Select(v => new vta_ReporteDocumentos
                {
                    ad_codigo = v.CODIGO_DEL_PRODUCTO,
                    nombre_razon = v.PROVEEDOR,
                    ad_tipo_documento = "NOTIFICACIÓN DE PRECIOS",
                    ad_nombre_producto = v.DESCRIPCION_DEL_ARTICULO,
                    ad_codigo_ean = codigosBarra.Find(y => y.codigo.Equals(v.CODIGO_DEL_PRODUCTO)) != null ? codigosBarra.Find(y => y.codigo.Equals(v.CODIGO_DEL_PRODUCTO)).codigo_barra : "",
                    descripcion = codigosBarra.Find(y => y.codigo.Equals(v.CODIGO_DEL_PRODUCTO)) != null ? codigosBarra.Find(y => y.codigo.Equals(v.CODIGO_DEL_PRODUCTO)).Compania : ""
                }).ToList();


                respuestaGeneral = respuestah;


            }

            // As on the first tab, the empty list is still bound so stale rows are cleared.
            if (respuestaGeneral.Count == 0)
            {
                string msg = "Estimado usuario, los criterios de búsqueda ingresados no arrojan resultados.";
                ScriptManager.RegisterStartupScript(this, typeof(Page), "error", "error1('" + msg + "');", true);
            }

            gvDocumentos2.DataSource = respuestaGeneral;
            gvDocumentos2.DataBind();

        }
       
        protected void btnSolicitarRevision_Click(object sender, ImageClickEventArgs e)
        {
            // Only the row's DataItemIndex is stored, under "idActualizacion", and the motive box
            // is cleared before the modal opens. btnConfirmarSolicitud_ServerClick reads the row
            // back from gvDocumentos2 at that index.
            this.txtMotivo.Text = "";
            ImageButton btn = sender as ImageButton;
            GridViewRow row = (GridViewRow)btn.NamingContainer as GridViewRow;
            Session["idActualizacion"] = row.DataItemIndex;
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " $('#modalSolicitarActualizacion').modal('show');", true);
        }

        protected void btnExcel_Click(object sender, ImageClickEventArgs e)
        {
            // Sends gvDocumentos2 as an HTML table with an .xls name and the Excel MIME type,
            // which Excel opens as a sheet. Columns 0 and 12 are hidden, and header cells 1 to 11
            // get fixed titles written with HTML entities. The grid is rendered from the rows it
            // holds at this postback, so the export follows the last report search.
            Response.Clear();
            Response.Buffer = true;
            Response.AddHeader("content-disposition",
             "attachment;filename=DocumentosRevision" + DateTime.Today.ToShortDateString() + ".xls");
            Response.Charset = UTF8Encoding.UTF8.EncodingName;
            Response.ContentType = "application/vnd.ms-excel";
            using (StringWriter sw = new StringWriter())
            {
                HtmlTextWriter hw = new HtmlTextWriter(sw);


                gvDocumentos2.ShowHeader = true;
                gvDocumentos2.HeaderRow.Visible = true;
                this.gvDocumentos2.Columns[0].Visible = false;
                this.gvDocumentos2.Columns[12].Visible = false;
                this.gvDocumentos2.Width = Unit.Percentage(100);
                this.gvDocumentos2.AllowPaging = false;
                this.gvDocumentos2.HeaderRow.BackColor = System.Drawing.Color.White;
                gvDocumentos2.HeaderRow.Cells[1].Text = "PROVEEDOR";
                gvDocumentos2.HeaderRow.Cells[2].Text = "LABORATORIO";
                gvDocumentos2.HeaderRow.Cells[3].Text = "C&Oacute;DIGO EAN";
                gvDocumentos2.HeaderRow.Cells[4].Text = "TIPO DOCUMENTO";
                gvDocumentos2.HeaderRow.Cells[5].Text = "NOMBRE PRODUCTO";
                gvDocumentos2.HeaderRow.Cells[6].Text = "C&Oacute;DIGO DOCUMENTO";
                gvDocumentos2.HeaderRow.Cells[7].Text = "FECHA INICIO";
                gvDocumentos2.HeaderRow.Cells[8].Text = "FECHA FIN";
                gvDocumentos2.HeaderRow.Cells[9].Text = "FECHA EXTENSI&Oacute;N";
                gvDocumentos2.HeaderRow.Cells[10].Text = "ESTADO DEL DOCUMENTO";
                gvDocumentos2.HeaderRow.Cells[11].Text = "D&Iacute;AS";
                foreach (TableCell tableCell in this.gvDocumentos2.HeaderRow.Cells)
                {
                    tableCell.BackColor = System.Drawing.Color.Gray;
                    tableCell.ForeColor = System.Drawing.Color.White;
                }

                foreach (GridViewRow gridViewRow in this.gvDocumentos2.Rows)
                {
                    // Alternating colours follow RowIndex parity: rows 0, 2 and 4 get LightCyan,
                    // and rows 1, 3 and 5 white.
                    if (gridViewRow.RowIndex % 2 == 0)
                    {
                        gridViewRow.BackColor = System.Drawing.Color.LightCyan;
                    }
                    else
                    {
                        gridViewRow.BackColor = System.Drawing.Color.White;
                    }

                    // Every data cell gets the textmode class, which the style written below ties
                    // to mso-number-format:\@. Excel then keeps the cell as text, so an EAN with
                    // leading zeros keeps them instead of being read as a number.
                    foreach (TableCell gridViewRowTableCell in gridViewRow.Cells)
                    {
                        gridViewRowTableCell.CssClass = "textmode";
                    }
                }

                // Rendering a control outside a server form would normally throw; the empty
                // VerifyRenderingInServerForm override below lets this call pass.
                this.gvDocumentos2.RenderControl(hw);

                //style to format numbers to string
                string style = @"<style> .textmode {  mso-number-format:\@;  } </style>";
                Response.Write(style);

                Response.Output.Write(sw.ToString());
                Response.Flush();
                // Response.End stops the request after the flush, so the page itself is not
                // rendered after the spreadsheet.
                Response.End();
            }
        }

        /// <summary>
        /// An empty body turns off ASP.NET's check that server controls render inside a
        /// runat=server form, which the Excel export's RenderControl call needs.
        /// </summary>
        public override void VerifyRenderingInServerForm(Control control)
        { 

        }

        protected void ddlTipoDocumento2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The two external-API types ignore laboratory and status in btnBuscar2_Click, so both
            // filters are disabled for them and enabled again for any other choice, "-1" included.
            if(ddlTipoDocumento2.SelectedValue.Equals("Hoja de seguridad") || ddlTipoDocumento2.SelectedValue.Equals("Notificación de precios"))
            {
                this.ddlLaboratorio2.Enabled = false;
                this.ddlEstadoDocumento.Enabled = false;
            }
            else
            {
                this.ddlLaboratorio2.Enabled = true;
                this.ddlEstadoDocumento.Enabled = true;
            }
        }

        protected void gvDocumentos2_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // Cell 4 holds the document type; for "Hoja de seguridad" the date cells 7, 8 and 9
            // are blanked. Any date cell whose text is 0001/01/01, the earliest DateTime, is shown
            // empty as well.
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                if (e.Row.Cells[4].Text.Equals("Hoja de seguridad"))
                {
                    e.Row.Cells[7].Text = "";
                    e.Row.Cells[8].Text = "";
                    e.Row.Cells[9].Text = "";
                }

                if (e.Row.Cells[7].Text.Equals("0001/01/01"))
                {
                    e.Row.Cells[7].Text = "";
                }

                if (e.Row.Cells[8].Text.Equals("0001/01/01"))
                {
                    e.Row.Cells[8].Text = "";
                }

                if (e.Row.Cells[9].Text.Equals("0001/01/01"))
                {
                    e.Row.Cells[9].Text = "";
                }                            
            }           
        }

        protected void btnConfirmarSolicitud_ServerClick(object sender, EventArgs e)
        {
            // An empty motive shows the message and reopens the request modal within the same
            // startup script, so the user stays in the dialog to type one.
            if (string.IsNullOrEmpty(this.txtMotivo.Text))
            {
                String msg4 = "Por favor ingrese un motivo.";
                ScriptManager.RegisterStartupScript(this, typeof(Page), "error", "error1('" + msg4 + "');$('#modalSolicitarActualizacion').modal('show');", true);
            }
            else
            {               
                // The row is read from gvDocumentos2 at the index saved by
                // btnSolicitarRevision_Click: cell 0 is the code, 1 the supplier, 4 the type, 3
                // the EAN and 5 the product name. Unlike approval, the article is looked up by the
                // internal code in cell 0, not by barcode.
                String indexEnGrilla = Session["idActualizacion"].ToString();
                string codigo = this.gvDocumentos2.Rows[Convert.ToInt32(indexEnGrilla)].Cells[0].Text;
                string proveedor = this.gvDocumentos2.Rows[Convert.ToInt32(indexEnGrilla)].Cells[1].Text;
                string tipoDocumento = this.gvDocumentos2.Rows[Convert.ToInt32(indexEnGrilla)].Cells[4].Text;
                string ean = this.gvDocumentos2.Rows[Convert.ToInt32(indexEnGrilla)].Cells[3].Text;
                string nombreProducto = this.gvDocumentos2.Rows[Convert.ToInt32(indexEnGrilla)].Cells[5].Text;
                List<tbl_articulos> respuesta = JsonConvert.DeserializeObject<List<tbl_articulos>>(cl.getTbl_articulosByCodigoOrNombre(codigo, ""));

                // Without a matching article no mail goes out and only the message shows.
                // Otherwise the first article's supplier supplies the recipients, with repeated
                // addresses dropped by Distinct before joining.
                if (respuesta.FirstOrDefault() == null)
                {
                    String msg = "No se ha encontrado el artículo.";
                    ScriptManager.RegisterStartupScript(this, typeof(Page), "error", "error1('" + msg + "');", true);
                }
                else
                {
                    string valorProvCompras = cl.getUsuariosProveedorCompradorPorIdProveedorALL(respuesta.First().numero_idproveedor, null);
                    List<tbl_UsuarioProveedorComprador> _Usuarios = JsonConvert.DeserializeObject<List<tbl_UsuarioProveedorComprador>>(valorProvCompras);

                    List<string> correos = _Usuarios.Select(x => x.usrpc_correo_contacto).ToList();
                    string _correos_usuarios = string.Join(",", correos.Distinct());

                    CorreoOffice365 correo = new CorreoOffice365();
                    string msn = correo.getMsn("CorreoSolicitudActualizacion.txt");
                    msn = msn.Replace("@proveedor", proveedor);
                    msn = msn.Replace("@tipoDocumento", tipoDocumento);
                    msn = msn.Replace("@codigoEan", ean);
                    msn = msn.Replace("@nombreProducto", nombreProducto);
                    msn = msn.Replace("@motivo", txtMotivo.Text);
                    correo.EnviarCorreo("codificacion@proveedores.example", _correos_usuarios, "", "Solicitud de Actualización de Documento", msn, "");
                }
            }             
        }

        protected void gvDocumentos_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // Cell 8 holds the status; rows already APROBADO or RECHAZADO lose their approve and
            // reject buttons, so only undecided rows can be acted on. Each row template must
            // contain both buttons, since the FindControl result is used without a null check.
            if (e.Row.RowType == DataControlRowType.DataRow)
            {             
                if (e.Row.Cells[8].Text.Equals("APROBADO") || e.Row.Cells[8].Text.Equals("RECHAZADO"))
                {
                    ImageButton ibEdit7 = (ImageButton)e.Row.FindControl("btnAprobarDocumento");
                    ibEdit7.Visible = false;

                    ibEdit7 = (ImageButton)e.Row.FindControl("btnRechazarDocumento");
                    ibEdit7.Visible = false;

                }

                // The BoundField writes its text HTML-encoded, so the ó in the type name arrives
                // here as &#243; and has to be matched in that form. "Hoja de seguridad" has no
                // such character and matches as typed.
                if(e.Row.Cells[2].Text.Equals("Hoja de seguridad") || e.Row.Cells[2].Text.Equals("Notificaci&#243;n de precios"))
                {
                    // For the two external types, cells 4 to 7 are cleared.
                    e.Row.Cells[4].Text = "";
                    e.Row.Cells[5].Text = "";
                    e.Row.Cells[6].Text = "";
                    e.Row.Cells[7].Text = "";
                }
            }          
        }

        protected void btnLimpiar_Click(object sender, ImageClickEventArgs e)
        {
            // Only the two grids are emptied; the filter controls keep their values.
            List<tbl_ActualizacionDocumentos> respuesta = new List<tbl_ActualizacionDocumentos>();
            gvDocumentos.DataSource = respuesta;
            gvDocumentos.DataBind();

            List<vta_ReporteDocumentos> respuesta2 = new List<vta_ReporteDocumentos>();
            gvDocumentos2.DataSource = respuesta2;
            gvDocumentos2.DataBind();
        }

        public void limpiarDialogoProveedor()
        {

            // Resets the dialog to option "1", the business-name search in which validarFiltros
            // refuses digits.
            this.txtProveedorBus.Text = "";
            rbOpcionesBusqueda.ClearSelection();
            rbOpcionesBusqueda.SelectedValue = "1";
        }

        public void btnAbrir_Dialogo(Object sender, EventArgs e)
        {
            // Old results are hidden before the dialog opens so a previous search is not shown;
            // Modal.open() is registered to run on the client after this postback.
            limpiarDialogoProveedor();
            this.gvProveedores.Visible = false;
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
        }

        public void btnCerrar_Dialogo(Object sender, EventArgs e)
        {
            // Clears the dialog's inputs before asking the client to close it.
            limpiarDialogoProveedor();
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.close();", true);
        }

        protected void txtProveedorBus_TextChanged(object sender, EventArgs e)
        {
            // Each text change reruns the same check that an option change triggers in
            // Seleccion_Busqueda.
            validarFiltros();
        }

        /// <summary>
        /// Checks txtProveedorBus against the chosen option and clears it with a message on
        /// mismatch. Options "1" (razón social) and "3" (nombre comercial) refuse any digit, and
        /// option "2" (ID) accepts digits only. Example: "abc 2" under option "1" is cleared, as is
        /// "20A" under option "2". With no option selected, nothing is checked.
        /// </summary>
        public void validarFiltros()
        {
            // Digits only, or the empty text.
            Regex regexVal = new Regex("^[0-9]*$");
            // Any text without digits passes, so spaces and accented letters are allowed. An
            // empty text passes both patterns.
            Regex noregex = new Regex("^[^0-9]*$");
            string opcion = "";

            if (rbOpcionesBusqueda.SelectedItem != null)
                opcion = rbOpcionesBusqueda.SelectedItem.Value;

            if (opcion.Equals("1"))
            {
                Boolean estado = noregex.IsMatch(txtProveedorBus.Text);

                if (estado == false)
                {
                    this.txtProveedorBus.Text = "";
                    String msg = "Razón social no puede contener números.";
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + msg + "');", true);
                }
            }
            else if (opcion.Equals("3"))
            {
                Boolean estado = noregex.IsMatch(txtProveedorBus.Text);

                if (estado == false)
                {
                    this.txtProveedorBus.Text = "";
                    String msg = "Nombre comercial no puede contener números.";
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + msg + "');", true);
                }
            }
            else if (opcion.Equals("2"))
            {
                Boolean estado = regexVal.IsMatch(txtProveedorBus.Text);

                if (estado == false)
                {
                    this.txtProveedorBus.Text = "";
                    String msg = "ID no puede contener letras.";
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + msg + "');", true);
                }
            }


        }

        public void Seleccion_Busqueda(Object sender, EventArgs e)
        {

            // Asks the client to keep the dialog open after this postback, then checks the current
            // text against the newly chosen option and empties the result grid.
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
            validarFiltros();

            // SelectedItem must not be null here, or reading Value throws.
            string opcion = rbOpcionesBusqueda.SelectedItem.Value;
            List<Proveedor> respuesta = new List<Proveedor>();
            this.gvProveedores.DataSource = respuesta;
            this.gvProveedores.DataBind();

            // Name options allow 100 characters and the ID option 13; text already longer is
            // cleared. Example: a 20-character name left in the box when switching to option "2"
            // is emptied.
            if (opcion.Equals("1") || opcion.Equals("3"))
            {
                txtProveedorBus.Attributes["maxlength"] = "100";
                if (txtProveedorBus.Text.Length > 100)
                    txtProveedorBus.Text = "";
            }
            else
            {
                txtProveedorBus.Attributes["maxlength"] = "13";
                if (txtProveedorBus.Text.Length > 13)
                    txtProveedorBus.Text = "";
            }
        }

        protected void gvProveedores_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            // CommandArgument carries the row index within gvProveedores.Rows; the supplier's
            // fields are read from the buttons in the row's first four cells.
            int indice = int.Parse(e.CommandArgument.ToString());
            string comando = e.CommandName;

            if (comando == "seleccionar")
            {
                //Obteniendo la fila
                GridViewRow row = this.gvProveedores.Rows[indice];
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.close();", true);

                Proveedor proveedor = new Proveedor();
                proveedor.tipo_idproveedor = ((Button)row.Cells[0].FindControl("linkTipo")).Text;
                proveedor.numero_idproveedor = ((Button)row.Cells[1].FindControl("linkId")).Text;
                proveedor.nombre_razon = ((Button)row.Cells[2].FindControl("linkRazon")).Text;
                proveedor.nombre_comercial = ((Button)row.Cells[3].FindControl("linkComercial")).Text;

                // lblRucProveedor becomes the supplier filter for every report call, and
                // txtProveedor shows the commercial name.
                this.lblRucProveedor.Text = proveedor.numero_idproveedor;
                this.txtProveedor.Text = proveedor.nombre_comercial;

                // Same placeholder pattern as ddlProveedor_SelectedIndexChanged, but filling
                // ddlLaboratorio2 on the report tab.
                var resp = mesa.getConveniosProveedor(this.lblRucProveedor.Text);

                var coll = resp.ToList();

                this.ddlLaboratorio2.DataSource = coll;

                Entidades.Convenios CO = new Entidades.Convenios();
                CO.nombre_corto = "--Seleccione--";
                CO.clase = "";
                coll.Add(CO);

                this.ddlLaboratorio2.DataValueField = "clase";
                this.ddlLaboratorio2.DataTextField = "nombre_corto";
                this.ddlLaboratorio2.DataBind();

                this.ddlLaboratorio2.SelectedValue = coll[coll.Count - 1].clase.ToString();
            }
        }


        public void btn_BuscarProveedor(Object sender, EventArgs e)
        {
            String msg = "";
            // Keeps the dialog open across this postback and refuses an empty search text before
            // anything else.
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);

            string parametroBusqueda = this.txtProveedorBus.Text;

            if (txtProveedorBus.Text.Equals(""))
            {
                msg = "Estimado usuario, ingrese el parámetro de búsqueda.";
                ScriptManager.RegisterStartupScript(this, typeof(Page), "error", "error1('" + msg + "');", true);
                return;
            }

            this.opcion = rbOpcionesBusqueda.SelectedValue;
            // Session["Empleado"] must be set here, or ToString throws before any search runs.
            string empl = Session["Empleado"].ToString();
            var emp = JsonConvert.DeserializeObject<Usuario>(empl);

            if (string.IsNullOrEmpty(this.opcion))
            {
                msg = "Estimado usuario, seleccione una opción de búsqueda.";
                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + msg + "');", true);
            }
            else
            {
                // The option value is parsed as an int for the service, so it must be numeric, as
                // "1", "2" and "3" are.
                string d = cl.GetProveedoresByFiltro(parametroBusqueda, int.Parse(opcion));
                List<Proveedor> proveedores = JsonConvert.DeserializeObject<List<Proveedor>>(d);

                this.gvProveedores.DataSource = proveedores;
                this.gvProveedores.DataBind();

                this.gvProveedores.Visible = true;

                // An empty result still leaves the grid visible and empty beside the message;
                // tabla() runs on the client after binding.
                if (proveedores.Count == 0)
                {
                    msg = "No existen datos para mostrar!!";
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + msg + "');", true);
                }
                ScriptManager.RegisterStartupScript(this, this.GetType(), "script", "tabla();", true);

                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
            }
        }

    }
}
