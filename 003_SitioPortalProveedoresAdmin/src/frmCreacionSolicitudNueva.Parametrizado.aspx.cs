/*
 * Configures a request-creation page for the selected product type. It reads the type's active
 * parametrization, binds the "D" document entries to gvDocumentos and enables the tabs whose "P"
 * screen entries are set up. Each document row gets a PDF button whose icon shows whether the
 * request already has an attachment of that type. activarDocumentosPorParametrizado binds the
 * grid, creates the buttons and then numbers the titles; actualizarIconosBotonesImagenes later
 * refreshes icons on buttons that creation already added. cargarClasificaiones separately fills
 * ddlCat2 to ddlCat5 in cascade from ddlCat1.
 */
using AccesoZALNETRA_API;
using Entidades;
using Newtonsoft.Json;
using SitioPortalProveedoresAdmin.wcfProveedor;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SitioPortalProveedoresAdmin
{
    public partial class frmCreacionSolicitudNueva : System.Web.UI.Page
    {
        /// <summary>
        /// Works only on buttons cargarBotonesImagenes already placed in each row's PlaceHolder1
        /// under the row's document-type id. It can switch an icon to the attached or image icon
        /// but never resets one to pdf.png.
        /// </summary>
        public void actualizarIconosBotonesImagenes()
        {
            foreach (GridViewRow oItem in this.gvDocumentos.Rows)
            {
                ImageButton btnItem = new ImageButton();

                btnItem =
                    oItem.FindControl("PlaceHolder1").FindControl(oItem.Cells[0].Text) as ImageButton;


                // The attachment list is fetched and parsed again for every row, using the request
                // number in lblNrosolicitud with ".pdf" and "CREACION".
                string resultado = cl.getDocumentosSolicitudes(lblNrosolicitud.Text, ".pdf", "CREACION");

                List<tbl_DocumentosSolicitudArticulos> listadoDocSolAdjuntos = JsonConvert.DeserializeObject<List<tbl_DocumentosSolicitudArticulos>>(resultado);

                // FindLast returns the last entry whose dsa_idtipodocumento equals the row's first
                // cell parsed as an int. Any match is enough to mark the row as attached.
                tbl_DocumentosSolicitudArticulos docAdj = listadoDocSolAdjuntos.FindLast(p => p.dsa_idtipodocumento == Convert.ToInt32(oItem.Cells[0].Text));
                if (docAdj != null)
                {
                    btnItem.ImageUrl = "images/pdfadjunto.png";
                }

                // The title is HTML-decoded and lowercased so that an encoded á still matches
                // "imágenes". After numbering, "3. Fotos Imágenes" still ends in "imágenes",
                // because only the last 8 characters are compared.
                string _path = HttpUtility.HtmlDecode(oItem.Cells[1].Text).ToLower();

                // Both spellings are 8 characters long, so either one at the end of the title sets
                // the image icon, which overrides the attachment icon.
                if (_path.Substring(_path.Length - 8, 8) == "imagenes" || _path.ToLower().Substring(_path.Length - 8, 8) == "imágenes")
                {
                    ImageButton btnIgua =
                    gvDocumentos.Rows[oItem.RowIndex].FindControl(oItem.Cells[0].Text) as ImageButton;
                    btnIgua.ImageUrl = "images/image.png";

                }
            }
        }
        /// <summary>
        /// Creates one 30×30 button per row and adds it to PlaceHolder1. These are dynamic
        /// controls, so they exist only in a request where this method has run.
        /// </summary>
        public void cargarBotonesImagenes()
        {
            foreach (GridViewRow oItem in this.gvDocumentos.Rows)
            {
                ImageButton btnItem = new ImageButton();
                btnItem.ImageUrl = "images/pdf.png";

                btnItem.Width = Unit.Pixel(30);
                btnItem.Height = Unit.Pixel(30);
                btnItem.OnClientClick = "activarLoader()";
                // ID and CommandName take the document-type id from the first cell.
                // CommandArgument takes the title from the second cell, read before
                // activarDocumentosPorParametrizado adds its number prefix.
                btnItem.CommandName = oItem.Cells[0].Text;
                btnItem.CommandArgument = oItem.Cells[1].Text.ToString();
                btnItem.ID = oItem.Cells[0].Text;
                btnItem.Visible = true;
                btnItem.OnClientClick = "activarLoader()";

                PlaceHolder phDocumento =
                    oItem.FindControl("PlaceHolder1") as PlaceHolder;

                phDocumento.Controls.Add(btnItem);

                string resultado = cl.getDocumentosSolicitudes(lblNrosolicitud.Text, ".pdf", "CREACION");

                List<tbl_DocumentosSolicitudArticulos> listadoDocSolAdjuntos = JsonConvert.DeserializeObject<List<tbl_DocumentosSolicitudArticulos>>(resultado);

                tbl_DocumentosSolicitudArticulos docAdj = listadoDocSolAdjuntos.FindLast(p => p.dsa_idtipodocumento == Convert.ToInt32(oItem.Cells[0].Text));
                // Unlike the refresh method, the else branch sets pdf.png explicitly, so a button
                // shows the attached icon only when a matching attachment exists.
                if (docAdj != null)
                {
                    btnItem.ImageUrl = "images/pdfadjunto.png";
                }
                else
                {
                    btnItem.ImageUrl = "images/pdf.png";
                }

                string _path = HttpUtility.HtmlDecode(oItem.Cells[1].Text).ToLower();

                if (_path.Substring(_path.Length - 8, 8) == "imagenes" || _path.Substring(_path.Length - 8, 8) == "imágenes")
                {
                    ImageButton btnIgua =
                    gvDocumentos.Rows[oItem.RowIndex].FindControl(oItem.Cells[0].Text) as ImageButton;
                    btnIgua.ImageUrl = "images/image.png";

                }
            }
        }

        /// <summary>
        /// Each level ("2" to "5") is queried with the first space-separated word of the previous
        /// list's selected text plus "%". For example, a selected "A Tracto" in ddlCat1 gives "A%".
        /// </summary>
        public void cargarClasificaiones()
        {
            String json = cl.getClasificacionAtcByTipoYAbreviatura("2", ddlCat1.SelectedItem.Text.Split(' ')[0] + "%");

            List<tbl_ClasificacionAtc> lclasi1 = JsonConvert.DeserializeObject<List<tbl_ClasificacionAtc>>(json);

            // DataSource holds this same list object and binding happens only at DataBind, so the
            // placeholder added afterwards is bound too, as the last item.
            ddlCat2.DataSource = lclasi1;


            tbl_ClasificacionAtc clas1 = new tbl_ClasificacionAtc();
            clas1.ca_descripcion = "--Seleccione--";
            clas1.ca_id = -1;

            lclasi1.Add(clas1);

            ddlCat2.DataValueField = "ca_id";
            ddlCat2.DataTextField = "ca_descripcion";
            ddlCat2.DataBind();
            // Selecting the last item selects the placeholder, whose value is -1.
            ddlCat2.SelectedValue = lclasi1[lclasi1.Count - 1].ca_id.ToString();
            ddlCat2.Enabled = true;

            // Because ddlCat2 now shows the placeholder, this query uses "--Seleccione--%" as its
            // pattern; levels 4 and 5 do the same.
            json = cl.getClasificacionAtcByTipoYAbreviatura("3", ddlCat2.SelectedItem.Text.Split(' ')[0] + "%");
            lclasi1 = JsonConvert.DeserializeObject<List<tbl_ClasificacionAtc>>(json);

            ddlCat3.DataSource = lclasi1;
            clas1 = new tbl_ClasificacionAtc();
            clas1.ca_descripcion = "--Seleccione--";
            clas1.ca_id = -1;
            lclasi1.Add(clas1);

            ddlCat3.DataValueField = "ca_id";
            ddlCat3.DataTextField = "ca_descripcion";
            ddlCat3.DataBind();
            ddlCat3.SelectedValue = lclasi1[lclasi1.Count - 1].ca_id.ToString();
            ddlCat3.Enabled = true;

            json = cl.getClasificacionAtcByTipoYAbreviatura("4", ddlCat3.SelectedItem.Text.Split(' ')[0] + "%");

            lclasi1 = JsonConvert.DeserializeObject<List<tbl_ClasificacionAtc>>(json);

            ddlCat4.DataSource = lclasi1;

            clas1 = new tbl_ClasificacionAtc();
            clas1.ca_descripcion = "--Seleccione--";
            clas1.ca_id = -1;

            lclasi1.Add(clas1);

            ddlCat4.DataValueField = "ca_id";
            ddlCat4.DataTextField = "ca_descripcion";
            ddlCat4.DataBind();
            ddlCat4.SelectedValue = lclasi1[lclasi1.Count - 1].ca_id.ToString();
            ddlCat4.Enabled = true;

            json = cl.getClasificacionAtcByTipoYAbreviatura("5", ddlCat4.SelectedItem.Text.Split(' ')[0] + "%");
            lclasi1 = JsonConvert.DeserializeObject<List<tbl_ClasificacionAtc>>(json);

            ddlCat5.DataSource = lclasi1;

            clas1 = new tbl_ClasificacionAtc();
            clas1.ca_descripcion = "--Seleccione--";
            clas1.ca_id = -1;
            lclasi1.Add(clas1);

            ddlCat5.DataValueField = "ca_id";
            ddlCat5.DataTextField = "ca_descripcion";
            ddlCat5.DataBind();

            ddlCat5.SelectedValue = lclasi1[lclasi1.Count - 1].ca_id.ToString();
            ddlCat5.Enabled = true;
        }
        /// <summary>
        /// Binds gvDocumentos to the documents ("D") set up for the selected product type, builds
        /// their upload buttons and numbers the rows, as FormularioProducto does.
        /// </summary>
        public void activarDocumentosPorParametrizado()
        {
            // Convert.ToInt32 requires SelectedValue to be numeric; a non-numeric value throws
            // here.
            gvDocumentos.DataSource = buscarParametrizado(Convert.ToInt32(ddlProducto.SelectedValue), "D");
            gvDocumentos.DataBind();
            // Buttons are created before numbering, so they keep the plain title as
            // CommandArgument.
            cargarBotonesImagenes();
            int numero = 1;
            foreach (GridViewRow row in gvDocumentos.Rows)
                row.Cells[1].Text = numero++ + ". " + row.Cells[1].Text;
        }

        /// <summary>
        /// Active document types set up for the product type whose td_tipo is tipoParametrizado
        /// ("P" screens, "D" documents).
        /// </summary>
        public List<tbl_TipoDocumento> buscarParametrizado(int idTipoProducto, string tipoParametrizado)
        {
            List<tbl_ParametrizadoTipoProducto> parametrizados = JsonConvert.DeserializeObject<List<tbl_ParametrizadoTipoProducto>>(cl.getParametrizado(idTipoProducto));
            List<tbl_TipoDocumento> documentos = new List<tbl_TipoDocumento>();
            // Only entries with ptp_estado true are looked up, with one BuscarDocumentos call
            // each.
            foreach (tbl_ParametrizadoTipoProducto item in parametrizados.FindAll(x => x.ptp_estado))
            {
                List<tbl_TipoDocumento> tipoDoc = JsonConvert.DeserializeObject<List<tbl_TipoDocumento>>(cl.BuscarDocumentos(item.ptp_id_documento.ToString(), false));
                // Only the first returned type is checked, and null or empty results are skipped.
                // td_tipo must match exactly, and the result keeps the order of the
                // parametrization list.
                if (tipoDoc != null && tipoDoc.Count > 0 && tipoDoc[0].td_tipo.Equals(tipoParametrizado))
                    documentos.Add(tipoDoc[0]);
            }
            return documentos;
        }

        /// <summary>
        /// Disables the data tabs; aplicarParametrizadoPantallas enables those set up.
        /// </summary>
        public void desactivarTodasPantallas()
        {
            TabPanel1.Enabled = false;
            TabPanel2.Enabled = false;
            TabPanel3.Enabled = false;
            TabPanel4.Enabled = false;
            TabPanel5.Enabled = false;
        }

        /// <summary>
        /// Enables the tabs whose screen ("P") is set up for the product type, by description.
        /// </summary>
        public void aplicarParametrizadoPantallas(int idTipoProducto)
        {
            // The list is fetched before the tabs are disabled; if there are no "P" entries, all
            // five tabs stay disabled.
            List<tbl_TipoDocumento> activos = buscarParametrizado(idTipoProducto, "P");
            desactivarTodasPantallas();
            foreach (tbl_TipoDocumento item in activos)
            {
                // Descriptions are compared exactly, case and accents included. A description that
                // matches none of the five changes no tab.
                if (item.td_descripcion.Equals("DESCRIPCIÓN ARTÍCULO"))
                    TabPanel1.Enabled = true;
                if (item.td_descripcion.Equals("MEDICINA"))
                    TabPanel2.Enabled = true;
                if (item.td_descripcion.Equals("OTROS"))
                    TabPanel3.Enabled = true;
                if (item.td_descripcion.Equals("DESCRIPCIONES COMERCIALES"))
                    TabPanel4.Enabled = true;
                if (item.td_descripcion.Equals("CARGA ARCHIVOS"))
                    TabPanel5.Enabled = true;
            }
        }
    }
}
