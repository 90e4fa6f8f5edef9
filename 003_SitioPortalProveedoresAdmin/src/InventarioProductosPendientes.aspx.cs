/*
 * Lists product requests in the states "APROBADO ADQUISICION" and "APROBADO COMITE", each joined
 * to its INVENTARIO documents, in gvSolicitudes. An employee holding the PendientesInventario
 * attribution can filter the list by date and provider, open a request in FormularioProducto.aspx,
 * or attach a file to it. All data arrives as JSON strings from the wcfProveedor service and is
 * deserialized into the Entidades types. cargarDatos and btnBuscar_Click bind the grid and then
 * call cargarArchivosGrid, which needs the rows already bound. Provider filtering runs through a
 * client modal and lblRuc, and uploading spans two postbacks that hand the request id and row
 * index over in hidden labels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Newtonsoft.Json;
using System.Text.RegularExpressions;
using System.Data;
using System.IO;
using System.Data.OleDb;
using ClosedXML.Excel;
using Entidades;
using ExcelDataReader;
using Newtonsoft.Json.Linq;

namespace SitioPortalProveedoresAdmin
{
    public partial class InventarioProductosPendientes : System.Web.UI.Page
    {
        /// <summary>
        /// Service client shared by every handler of this page instance; btUpload_Click creates its
        /// own local client instead.
        /// </summary>
        wcfProveedor.IwcfProveedorClient cl = new wcfProveedor.IwcfProveedorClient();
        /// <summary>
        /// Set only in btn_BuscarProveedor; a new page object is built for each request, so the
        /// value does not carry over to the next postback.
        /// </summary>
        string opcion = "";
        protected void Page_Load(object sender, EventArgs e)
        {


            // Without a logged-in employee in session, Response.Redirect(url) ends the request
            // here, so nothing below runs.
            if (Session["Empleado"] == null)
            {
                Response.Redirect("Login.aspx");
            }
            else
            {
                string empleado = Session["Empleado"].ToString();
                Usuario Empleado = JsonConvert.DeserializeObject<Usuario>(empleado);

                // The service answers with a JSON list of attributions for the employee's short
                // name and profile under the "PPRA" key; the page needs the "PendientesInventario"
                // entry.
                string atribuciones = cl.GetAtribuciones(Empleado.NombreCorto, Empleado.Perfil_Referencia, "PPRA");
                List<Atribuciones> listaAtribuciones = JsonConvert.DeserializeObject<List<Atribuciones>>(atribuciones);

                // Find returns null when no attribution has that module name, which sends the
                // employee back to login.
                Atribuciones AtribucionesItem = listaAtribuciones.Find(x => x.Modulo.Equals("PendientesInventario"));
                if (AtribucionesItem == null)
                {
                    Response.Redirect("Login.aspx");
                }

                // Only the first GET binds the default list; postbacks keep the grid from view
                // state and rebind it only through search or upload.
                if (!IsPostBack)
                {
                    cargarDatos();
                }
            }
        }
        /// <summary>
        /// Clears both date messages so an error from an earlier search does not stay on screen.
        /// </summary>
        public void vaciarMensajes()
        {
            mensajeFechaDesde.Text = "";
            mensajeFechaHasta.Text = "";
        }
        /// <summary>
        /// For each document, scans every grid row and matches the document's request id against
        /// the text of cell 1. A match swaps the attachment icon and stores the file name in
        /// CommandName, where gvSolicitudes_RowCommand later reads it. Rows must already be bound,
        /// so callers run this after DataBind.
        /// </summary>
        public void cargarArchivosGrid(string numSolicitudes, List<tbl_DocumentosSolicitudArticulos> lsd)
        {
            foreach (var item in lsd)
            {
                foreach (GridViewRow row in gvSolicitudes.Rows)
                {
                    if (item.dsa_idsolicitud.Equals(row.Cells[1].Text))
                    {
                        var btn = (ImageButton)row.FindControl("btnArchivo");
                        btn.ImageUrl = "~/images/adjuntoDisable.png";
                        btn.CommandName = item.dsa_nombrearchivo;
                    }
                }
            }
        }
        protected void btnBuscar_Click(object sender, EventArgs e)
        {
            vaciarMensajes();

            //Validamos que la fecha sea correcta

            try
            {
                // DateTime.Parse uses the current culture and throws on empty or malformed text,
                // so an empty "from" box also stops here with the error message.
                DateTime fechaDesde = DateTime.Parse(txtFechaDesde.Text.ToString());
            }
            catch (Exception)
            {
                mensajeFechaDesde.Text = "Fecha Incorrecta.";
                mensajeFechaDesde.ForeColor = System.Drawing.Color.Red;
                return;
            }
            try
            {
                // Same check for the "to" box; each failed parse returns before any service call.
                DateTime fechaHasta = DateTime.Parse(txtFechaHasta.Text.ToString());
            }
            catch (Exception)
            {
                mensajeFechaHasta.Text = "Fecha Incorrecta.";
                mensajeFechaHasta.ForeColor = System.Drawing.Color.Red;
                return;
            }
            // Both dates parsed, so this compares them directly. For example, from 10/05 and to
            // 01/05 gives a positive result and the search is refused.
            if (DateTime.Compare(DateTime.Parse(txtFechaDesde.Text.ToString() == "" ? "01/01/2000" : txtFechaDesde.Text.ToString()),
                                DateTime.Parse(txtFechaHasta.Text.ToString() == "" ? "01/01/2000" : txtFechaHasta.Text.ToString())) > 0)
            {
                mensajeFechaDesde.Text = "No puede ser mayor que fecha hasta.";
                mensajeFechaDesde.ForeColor = System.Drawing.Color.Red;
            }
            else if (txtFechaDesde.Text.ToString() == "" || DateTime.Compare(DateTime.Now, DateTime.Parse(txtFechaDesde.Text.ToString() == "" ? "01/01/2000" : txtFechaDesde.Text.ToString())) < 0)
            {
                mensajeFechaDesde.Text = "Fecha Incorrecta o Futura.";
                mensajeFechaDesde.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                string empleado = Session["Empleado"].ToString();
                Usuario Empleado = JsonConvert.DeserializeObject<Usuario>(empleado);


                List<vta_CreacionProductos> a = new List<vta_CreacionProductos>();
                // First query: requests "APROBADO ADQUISICION" in the date range, filtered by the
                // provider id held in lblRuc (empty when no provider was chosen in the modal).
                a = JsonConvert.DeserializeObject<List<vta_CreacionProductos>>(cl.GetVta_CreacionProductosFiltroAdministracion("", "APROBADO ADQUISICION", true, txtFechaDesde.Text.ToString(), txtFechaHasta.Text.ToString(), "", "", lblRuc.Text, ""));

                // Second query for "APROBADO COMITE" with the same filters; the two results are
                // concatenated into one list.
                a = a.Concat(JsonConvert.DeserializeObject<List<vta_CreacionProductos>>(cl.GetVta_CreacionProductosFiltroAdministracion("", "APROBADO COMITE", true, txtFechaDesde.Text.ToString(), txtFechaHasta.Text.ToString(), "", "", lblRuc.Text, ""))).ToList();


                // Fetches all INVENTARIO documents with empty filters; the join below keeps only
                // those matching a listed request.
                List<tbl_DocumentosSolicitudArticulos> SolicitudDocumentosActivas = JsonConvert.DeserializeObject<List<tbl_DocumentosSolicitudArticulos>>(cl.getDocumentosSolicitudesByCompradorAndModulo("", "INVENTARIO", ""));




                // Group join plus DefaultIfEmpty is a left outer join: a request without a
                // document yields one row with em null, and a request with two documents yields
                // two rows.
                var lista = from vta_CreacionProductos in a
                            join tbl_DocumentosSolicitudArticulos
                            in SolicitudDocumentosActivas on vta_CreacionProductos.sa_idsolicitud equals tbl_DocumentosSolicitudArticulos.dsa_idsolicitud into Solicitudees
                            from SolicitudesDocumentos in Solicitudees.DefaultIfEmpty()
                            select new { em = SolicitudesDocumentos, vta_CreacionProductos };

                var lista2 = from cs in lista
                             select new
                             {
                                 // Document id, or 0 when the request has no document; used only
                                 // as the sort key.
                                 pro = (cs.em == null ? 0 : cs.em.dsa_iddocumento),

                                 descripcion = cs.vta_CreacionProductos.descripcion,
                                 nombre_comercial = cs.vta_CreacionProductos.nombre_comercial,
                                 nombre_comprador = cs.vta_CreacionProductos.nombre_comprador,
                                 sa_codigo = cs.vta_CreacionProductos.sa_codigo,
                                 sa_descripcion = cs.vta_CreacionProductos.sa_descripcion,
                                 sa_estado = cs.vta_CreacionProductos.sa_estado,
                                 sa_estado_administrador = cs.vta_CreacionProductos.sa_estado_administrador,
                                 sa_fecha_solicitud = cs.vta_CreacionProductos.sa_fecha_solicitud,
                                 sa_idsolicitud = cs.vta_CreacionProductos.sa_idsolicitud,
                                 sa_laboratorio = cs.vta_CreacionProductos.sa_laboratorio,
                                 sa_numero_idcomprador = cs.vta_CreacionProductos.sa_numero_idcomprador,
                                 sa_numero_idproveedor = cs.vta_CreacionProductos.sa_numero_idproveedor,
                                 tp_descripcion = cs.vta_CreacionProductos.tp_descripcion
                             };

                // Ascending order puts requests without a document (key 0) before those whose
                // document id is greater than 0.
                lista2 = lista2.OrderBy(x => x.pro);
                gvSolicitudes.DataSource = lista2;
                gvSolicitudes.DataBind();
                // Builds a comma-joined id list: ids 10 and 12 give ",10,12", and the leading
                // comma is then removed to give "10,12".
                string codigosSolicitudes = "";
                foreach (var item in a)
                {
                    codigosSolicitudes += "," + item.sa_idsolicitud;
                }
                // Guarded because an empty result leaves the string empty, and Remove(0, 1) would
                // throw on it.
                if (!string.IsNullOrEmpty(codigosSolicitudes)) codigosSolicitudes = codigosSolicitudes.Remove(0, 1);
                cargarArchivosGrid(codigosSolicitudes, SolicitudDocumentosActivas);
                if (a.Count > 0)
                {
                    string d = "Filtro aplicado.";
                    // Calls a client-side success function that the page defines; the message text
                    // is inlined into the script.
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "success", "success('" + d + "')", true);
                }
                else
                {
                    string d = "No se han encontrado registros.";
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + d + "')", true);
                }

            }


        }
        /// <summary>
        /// Hides the provider grid so stale results from an earlier search are not shown when the
        /// modal opens.
        /// </summary>
        public void btnAbrir_Dialogo(object sender, EventArgs e)
        {
            gvProveedores.Visible = false;
            ScriptManager.RegisterStartupScript(Page, this.GetType(), "mensaje", " Modal.open();", true);
        }
        public void btnCerrar_Dialogo(object sender, EventArgs e)
        {
            ScriptManager.RegisterStartupScript(Page, this.GetType(), "mensaje", " Modal.close();", true);
        }
        /// <summary>
        /// Default listing used on first load and after an upload: both approved states, no date or
        /// provider filter. It builds the grid the same way as btnBuscar_Click. After an upload it
        /// replaces any filtered view.
        /// </summary>
        public void cargarDatos()
        {
            string empleado = Session["Empleado"].ToString();
            Usuario Empleado = JsonConvert.DeserializeObject<Usuario>(empleado);


            List<vta_CreacionProductos> a = new List<vta_CreacionProductos>();
            // Null date arguments and an empty first argument request the unfiltered list for this
            // state.
            a = JsonConvert.DeserializeObject<List<vta_CreacionProductos>>(cl.GetVta_CreacionProductosByCompradorAndEstado("", "APROBADO ADQUISICION", true, null, null));

            a = a.Concat(JsonConvert.DeserializeObject<List<vta_CreacionProductos>>(cl.GetVta_CreacionProductosByCompradorAndEstado("", "APROBADO COMITE", true, null, null))).ToList();

            List<vta_CreacionProductos> SolicitudActivas = a;

            List<tbl_DocumentosSolicitudArticulos> SolicitudDocumentosActivas = JsonConvert.DeserializeObject<List<tbl_DocumentosSolicitudArticulos>>(cl.getDocumentosSolicitudesByCompradorAndModulo("", "INVENTARIO", ""));

            var lista = from vta_CreacionProductos in SolicitudActivas
                        join tbl_DocumentosSolicitudArticulos
                        in SolicitudDocumentosActivas on vta_CreacionProductos.sa_idsolicitud equals tbl_DocumentosSolicitudArticulos.dsa_idsolicitud into Solicitudees
                        from SolicitudesDocumentos in Solicitudees.DefaultIfEmpty()
                        select new { em = SolicitudesDocumentos, vta_CreacionProductos };

            var lista2 = from cs in lista
                         select new
                         {
                             pro = (cs.em == null ? 0 : cs.em.dsa_iddocumento),

                             descripcion = cs.vta_CreacionProductos.descripcion,
                             nombre_comercial = cs.vta_CreacionProductos.nombre_comercial,
                             nombre_comprador = cs.vta_CreacionProductos.nombre_comprador,
                             sa_codigo = cs.vta_CreacionProductos.sa_codigo,
                             sa_descripcion = cs.vta_CreacionProductos.sa_descripcion,
                             sa_estado = cs.vta_CreacionProductos.sa_estado,
                             sa_estado_administrador = cs.vta_CreacionProductos.sa_estado_administrador,
                             sa_fecha_solicitud = cs.vta_CreacionProductos.sa_fecha_solicitud,
                             sa_idsolicitud = cs.vta_CreacionProductos.sa_idsolicitud,
                             sa_laboratorio = cs.vta_CreacionProductos.sa_laboratorio,
                             sa_numero_idcomprador = cs.vta_CreacionProductos.sa_numero_idcomprador,
                             sa_numero_idproveedor = cs.vta_CreacionProductos.sa_numero_idproveedor,
                             tp_descripcion = cs.vta_CreacionProductos.tp_descripcion
                         };
            lista2 = lista2.OrderBy(x => x.pro);
            gvSolicitudes.DataSource = lista2;
            gvSolicitudes.DataBind();
            string codigosSolicitudes = "";
            foreach (var item in a)
            {
                codigosSolicitudes += "," + item.sa_idsolicitud;
            }
            if (!string.IsNullOrEmpty(codigosSolicitudes)) codigosSolicitudes = codigosSolicitudes.Remove(0, 1);
            cargarArchivosGrid(codigosSolicitudes, SolicitudDocumentosActivas);
        }
        protected void btnVisualizar_Click(object sender, EventArgs e)
        {
            // The clicked button's NamingContainer is its grid row, which identifies the request.
            ImageButton img = sender as ImageButton;
            GridViewRow row = img.NamingContainer as GridViewRow;

            // Cell 1 holds the request id, the same cell cargarArchivosGrid matches against.
            string solicitud = gvSolicitudes.Rows[row.DataItemIndex].Cells[1].Text;






            List<tbl_SolicitudArticulos> a = JsonConvert.DeserializeObject<List<tbl_SolicitudArticulos>>(cl.getCargarSolicitud(solicitud));
            // First throws when the service returns no request for the id, so the session values
            // below are never written in that case.
            Proveedor prov = JsonConvert.DeserializeObject<Proveedor>(cl.getProveedorById(a.First().sa_numero_idproveedor));
            string idProveedor = a.First().sa_numero_idproveedor;
            string idComprador = a.First().sa_usuario_solicitud;
            string json = cl.getUsuariosProveedorCompradorPorRucUsuario(idProveedor, idComprador);
            List<tbl_UsuarioProveedorComprador> usuariosPC = JsonConvert.DeserializeObject<List<tbl_UsuarioProveedorComprador>>(json);
            // When no provider-buyer user exists, a placeholder with class "-99" is added, so the
            // session entry below is never null.
            if (usuariosPC.Count == 0)
            {
                tbl_UsuarioProveedorComprador usrSinpclases = new tbl_UsuarioProveedorComprador();
                usrSinpclases.usrpc_numero_idproveedor = idProveedor;
                usrSinpclases.usrpc_clase = "-99";
                usuariosPC.Add(usrSinpclases);
            }
            // Session entries are written before Redirect, since Redirect ends this request.
            Session["Solicitud"] = a.First();
            Session["nombresUsuario"] = usuariosPC.FirstOrDefault();
            Session["modulo"] = "INVENTARIO";
            Session["Proveedor"] = JsonConvert.SerializeObject(prov);
            Response.Redirect("FormularioProducto.aspx");
        }
        public void btn_BuscarProveedor(object sender, EventArgs e)
        {
            // Each postback re-renders the page, so the modal is reopened first to keep the search
            // dialog visible.
            ScriptManager.RegisterStartupScript(Page, this.GetType(), "mensaje", " Modal.open();", true);
            string busqueda = txtProveedorBus.Text;
            string error = "";
            if (txtProveedorBus.Text.Equals(""))
            {
                error = "Estimado usuario, ingrese el parámetro de búsqueda.";
                ScriptManager.RegisterStartupScript(this, typeof(Page), "error", "error1('" + error + "')", true);
            }
            else
            {
                // Option values map to the checks in validarFiltros: "1" legal name, "2" numeric
                // id, "3" trade name; int.Parse turns the value into the service's numeric option.
                opcion = rbOpcionesBusqueda.SelectedValue;
                string empleado = Session["Empleado"].ToString();
                Usuario Empleado = JsonConvert.DeserializeObject<Usuario>(empleado);
                if (string.IsNullOrEmpty(opcion))
                {
                    error = "Estimado usuario, seleccione Una opción de busqueda.";
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + error + "');", true);
                }
                else
                {

                    // The search is scoped by the logged-in employee's Cedula as well as the text
                    // and option.
                    string proveedores = cl.BuscarProveedorComprador(busqueda, int.Parse(opcion), Empleado.Cedula);
                    List<Proveedor> lista = JsonConvert.DeserializeObject<List<Proveedor>>(proveedores);
                    gvProveedores.DataSource = lista;
                    gvProveedores.DataBind();
                    gvProveedores.Visible = true;
                    if (lista.Count == 0)
                    {
                        error = "No existen datos para mostrar.";
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + error + "');", true);
                    }

                    // Client function tabla runs after the grid is rebound, followed by another
                    // modal open.
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "script", "tabla();", true);
                    ScriptManager.RegisterStartupScript(Page, this.GetType(), "mensaje", " Modal.open();", true);
                }
            }




        }
        /// <summary>
        /// Runs when the search option changes. It revalidates the current text against the new
        /// option, empties the provider grid and adjusts the maximum length.
        /// </summary>
        public void Seleccion_Busqueda(object sender, EventArgs e)
        {

            ScriptManager.RegisterStartupScript(Page, this.GetType(), "mensaje", " Modal.open();", true);
            validarFiltros();
            string opcion = rbOpcionesBusqueda.SelectedItem.Value;
            List<Proveedor> lista = new List<Proveedor>();
            gvProveedores.DataSource = lista;
            gvProveedores.DataBind();
            // Name searches allow 100 characters and id searches 13; switching to option 2 with a
            // 20-character name in the box clears it.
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
            // CommandArgument carries the row index of the clicked provider row.
            int rowIndex = int.Parse(e.CommandArgument.ToString());
            string commandName = e.CommandName;
            if (commandName == "seleccionar")
            {
                GridViewRow row = gvProveedores.Rows[rowIndex];
                ScriptManager.RegisterStartupScript(Page, this.GetType(), "mensaje", " Modal.close();", true);
                Proveedor prov = new Proveedor();
                // Each field is read from the Text of the button in its cell, not from a data key.
                prov.tipo_idproveedor = ((Button)row.Cells[0].FindControl("linkTipo")).Text;
                prov.numero_idproveedor = ((Button)row.Cells[1].FindControl("linkId")).Text;
                prov.nombre_razon = ((Button)row.Cells[2].FindControl("linkRazon")).Text;
                prov.nombre_comercial = ((Button)row.Cells[3].FindControl("linkComercial")).Text;
                // lblRuc is the provider id that btnBuscar_Click passes to the service as its
                // filter; txtProveedor shows the trade name.
                lblRuc.Text = prov.numero_idproveedor;
                txtProveedor.Text = prov.nombre_comercial;

            }

        }
        protected void btUpload_Click(object sender, EventArgs e)
        {
            wcfProveedor.IwcfProveedorClient cl = new wcfProveedor.IwcfProveedorClient();
            // lblIdSolicitud was filled by gvSolicitudes_RowCommand on the postback that opened
            // the upload modal.
            string json = cl.getCargarSolicitud(lblIdSolicitud.Text);
            List<tbl_SolicitudArticulos> SolicitudArticulos = JsonConvert.DeserializeObject<List<tbl_SolicitudArticulos>>(json);
            // First throws if the id returns no request; past this point SolicitudArticulos has at
            // least one item.
            tbl_SolicitudArticulos solicitud = SolicitudArticulos.First();
            FileUpload fc = archivoUpload;
            Byte[] bytes = null;
            if (fc.HasFile && fc.PostedFile != null)
            {
                string archivo = fc.FileName.ToString();
                HttpPostedFile File = archivoUpload.PostedFile;
                int Tamaño = File.ContentLength;
                // 2097152 bytes is 2 × 1024 × 1024, the 2 MB limit; a larger file reopens the
                // modal with the message and saves nothing.
                if (Tamaño > 2097152)
                {
                    mensajeDocumento.Text = "El Archivo supera el tamaño permitido (2MB)";
                    mensajeDocumento.ForeColor = System.Drawing.Color.Red;
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "mensaje", " $('#modalCargaArchivos').modal('show');", true);
                    return;
                }
                // The extension is lower-cased, so "Informe.PDF" yields ".pdf" and is accepted;
                // anything other than .pdf, .doc or .docx is refused.
                string tipoArchivo = System.IO.Path.GetExtension(fc.FileName.ToString()).ToLower();
                if (!tipoArchivo.Equals(".pdf") && !tipoArchivo.Equals(".doc") && !tipoArchivo.Equals(".docx"))
                {
                    mensajeDocumento.Text = "Formato no Válido se Requiere (.pdf, .doc o .docx)";
                    mensajeDocumento.ForeColor = System.Drawing.Color.Red;
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "mensaje", " $('#modalCargaArchivos').modal('show');", true);
                    return;
                }
                bytes = new Byte[File.ContentLength];
                try
                {
                    // FileBytes replaces the array allocated just above.
                    bytes = archivoUpload.FileBytes;
                }
                catch (ObjectDisposedException obex)
                {
                    string error = obex.Message;

                    // If the posted stream has been disposed, the bytes are taken from the session
                    // under "archivoUploadbytes" instead.
                    bytes = (byte[])Session["archivoUploadbytes"];
                }

            }
            else
            {
                mensajeDocumento.Text = "Debe Cargar un archivo.";
                mensajeDocumento.ForeColor = System.Drawing.Color.Red;
                ScriptManager.RegisterStartupScript(this, this.GetType(), "mensaje", " $('#modalCargaArchivos').modal('show');", true);
                return;
            }

            // Joined request ids; First above guarantees at least one item, so there is always a
            // leading comma to remove.
            string numSolicitudes = "";
            foreach (var item in SolicitudArticulos)
            {
                numSolicitudes += "," + item.sa_idsolicitud;
            }
            numSolicitudes = numSolicitudes.Remove(0, 1);

            string strUsuario = Session["Empleado"].ToString();
            Usuario Empleado = JsonConvert.DeserializeObject<Usuario>(strUsuario);
            // Existing INVENTARIO documents for this employee's Cedula and these request ids.
            List<tbl_DocumentosSolicitudArticulos> SolicitudDocumentosActivas = JsonConvert.DeserializeObject<List<tbl_DocumentosSolicitudArticulos>>(cl.getDocumentosSolicitudesByCompradorAndModulo(Empleado.Cedula, "INVENTARIO", numSolicitudes));
            tbl_DocumentosSolicitudArticulos solicitudDoc = null;

            // If several documents match the request id, the last one in the list is kept.
            foreach (var item in SolicitudDocumentosActivas)
            {
                if (item.dsa_idsolicitud.Equals(solicitud.sa_idsolicitud))
                {
                    solicitudDoc = item;
                }
            }

            // No document yet for the request, so a new record is built and saved with
            // GuardarDocumentosSolicitudArticulo; otherwise the found record is overwritten and
            // updated.
            if (solicitudDoc == null)
            {
                solicitudDoc = new tbl_DocumentosSolicitudArticulos();
                solicitudDoc.dsa_idsolicitud = lblIdSolicitud.Text;
                solicitudDoc.dsa_idtipoproducto = solicitud.sa_tipoProducto;
                // Document type -1 and three identical timestamps are written for every upload
                // from this page.
                solicitudDoc.dsa_idtipodocumento = -1;
                solicitudDoc.dsa_codigodocumento = "";
                solicitudDoc.dsa_fechainicio = DateTime.Now;
                solicitudDoc.dsa_fechafin = DateTime.Now;
                solicitudDoc.dsa_fechaextension = DateTime.Now;
                solicitudDoc.dsa_nombrearchivo = fc.FileName.ToString();
                solicitudDoc.dsa_tipoarchivo = System.IO.Path.GetExtension(fc.FileName.ToString()).ToLower();
                // Names over 30 characters become their first 25 characters plus the extension.
                // For example, a 41-character name ending in ".pdf" becomes 25 + 4 = 29
                // characters.
                if (solicitudDoc.dsa_nombrearchivo.Length > 30)
                {
                    solicitudDoc.dsa_nombrearchivo = solicitudDoc.dsa_nombrearchivo.Substring(0, 25) + solicitudDoc.dsa_tipoarchivo;
                }
                solicitudDoc.dsa_dataarchivo = bytes;
                solicitudDoc.dsa_modulo = "INVENTARIO";
                // lblIndex holds the grid row index stored by gvSolicitudes_RowCommand, so the
                // icon change targets the row the user clicked.
                ImageButton btn = (ImageButton)gvSolicitudes.Rows[Convert.ToInt32(lblIndex.Text)].FindControl("btnArchivo");
                btn.ImageUrl = "~/images/adjuntoDisable.png";
                btn.CommandName = solicitudDoc.dsa_nombrearchivo;
                cl.GuardarDocumentosSolicitudArticulo(solicitudDoc);
                // Appends one line per upload to a log file at a fixed local path, with date,
                // request id, file name and document id.
                System.IO.File.AppendAllText("C://compartido//logSolicitudes.txt", "\r\n INVENTARIO Fecha: " + DateTime.Now.ToShortDateString() + " Solicitud: " + solicitudDoc.dsa_idsolicitud + " Archivo: " + solicitudDoc.dsa_nombrearchivo + " idDoc: " + solicitudDoc.dsa_iddocumento.ToString());
            }
            else
            {
                // Same field assignments as the new-record branch, applied to the existing record
                // so its id is kept for the update call.
                solicitudDoc.dsa_idsolicitud = lblIdSolicitud.Text;
                solicitudDoc.dsa_idtipoproducto = solicitud.sa_tipoProducto;
                solicitudDoc.dsa_idtipodocumento = -1;
                solicitudDoc.dsa_codigodocumento = "";
                solicitudDoc.dsa_fechainicio = DateTime.Now;
                solicitudDoc.dsa_fechafin = DateTime.Now;
                solicitudDoc.dsa_fechaextension = DateTime.Now;
                solicitudDoc.dsa_nombrearchivo = fc.FileName.ToString();
                solicitudDoc.dsa_tipoarchivo = System.IO.Path.GetExtension(fc.FileName.ToString()).ToLower();
                if (solicitudDoc.dsa_nombrearchivo.Length > 30)
                {
                    solicitudDoc.dsa_nombrearchivo = solicitudDoc.dsa_nombrearchivo.Substring(0, 25) + solicitudDoc.dsa_tipoarchivo;
                }
                solicitudDoc.dsa_dataarchivo = bytes;
                solicitudDoc.dsa_modulo = "INVENTARIO";
                ImageButton btn = (ImageButton)gvSolicitudes.Rows[Convert.ToInt32(lblIndex.Text)].FindControl("btnArchivo");
                btn.ImageUrl = "~/images/adjuntoDisable.png";
                btn.CommandName = solicitudDoc.dsa_nombrearchivo;
                cl.updatetbl_DocumentosSolicitudArticulos(solicitudDoc);
                System.IO.File.AppendAllText("C://compartido//logSolicitudes.txt", "\r\n INVENTARIO Fecha: " + DateTime.Now.ToShortDateString() + " Solicitud: " + solicitudDoc.dsa_idsolicitud + " Archivo: " + solicitudDoc.dsa_nombrearchivo + " idDoc: " + solicitudDoc.dsa_iddocumento.ToString());
            }
            // Rebinds the default unfiltered list so the grid shows the saved document, then hides
            // the upload modal and shows the confirmation modal.
            cargarDatos();
            ScriptManager.RegisterStartupScript(this, this.GetType(), "mensaje", " $('#modalCargaArchivos').modal('hide');$('#modalCargado').modal('show');", true);
        }

        protected void gvSolicitudes_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            // The row index in CommandArgument is stored in lblIndex, and the row's request id in
            // lblIdSolicitud, for btUpload_Click on the next postback.
            int rowIndex = int.Parse(e.CommandArgument.ToString());
            lblIdSolicitud.Text = gvSolicitudes.Rows[rowIndex].Cells[1].Text;
            lblIndex.Text = rowIndex.ToString();
            // CommandName holds the attached file name when cargarArchivosGrid found a document
            // for the row.
            lblNombreArchivo.Text = e.CommandName;
            ScriptManager.RegisterStartupScript(this, this.GetType(), "mensaje", " $('#modalCargaArchivos').modal('show');", true);
        }

        protected void gvSolicitudes_PreRender(object sender, EventArgs e)
        {
            // PreRender runs after the event handlers, so the empty-grid message matches the final
            // binding of this request.
            if (gvSolicitudes.Rows.Count > 0)
            {
                lblgvSolicitudes.Text = "";
            }
            else
            {
                lblgvSolicitudes.Text = "No hay datos.";
            }
        }
        /// <summary>
        /// Evento que controla el cambio de texto del txtProveedorBus
        /// </summary>
        protected void txtProveedorBus_TextChanged(object sender, EventArgs e)
        {
            validarFiltros();
        }
        /// <summary>
        /// Método que valida los filtros de búsqueda de proveedores solo permite caracteres permitidos para 
        /// prevenir errores sobre todo por número
        /// </summary>
        public void validarFiltros()
        {
            // Both patterns use *, so an empty box matches and is accepted. regex2 rejects only
            // digits, so spaces, accents and punctuation are kept.
            Regex regex = new Regex("^[0-9]*$");
            Regex regex2 = new Regex(@"^[^0-9]*$");
            string atributo = "";
            // With no option selected, atributo stays empty, no branch matches and the text is
            // left as typed.
            if (rbOpcionesBusqueda.SelectedItem != null) atributo = rbOpcionesBusqueda.SelectedItem.Value;

            // Options 1 and 3 are names and must contain no digit: "Farmacia 24" is cleared with
            // an error, while "Farmacia Central" passes.
            if (atributo.Equals("1"))
            {
                bool match = regex2.IsMatch(txtProveedorBus.Text);
                if (!match)
                {
                    txtProveedorBus.Text = "";
                    string error = "Razón social no puede contener números.";
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + error + "');", true);
                }
            }
            else
            if (atributo.Equals("3"))
            {
                bool match = regex2.IsMatch(txtProveedorBus.Text);
                if (!match)
                {
                    txtProveedorBus.Text = "";
                    string error = "Nombre comercial no puede contener números.";
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + error + "');", true);
                }
            }
            else
            if (atributo.Equals("2"))
            {
                bool match = regex.IsMatch(txtProveedorBus.Text);
                if (!match)
                {
                    txtProveedorBus.Text = "";
                    string error = "ID no puede contener letras.";
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + error + "');", true);
                }
            }
        }

    }
}
