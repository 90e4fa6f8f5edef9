/*
 * Lets a supplier build a product-creation request, attach its required PDF documents and product
 * photos, and send it on through the wcfProveedor service client, whose JSON replies are read with
 * Newtonsoft.Json. On the first load cargarDatos fills every dropdown. Then either the request in
 * Session["Solicitud"] is copied into the controls, or all data tabs stay disabled until the first
 * step picks a product type, a buyer and individual entry. The product type's parametrization,
 * read through buscarParametrizado, decides which tabs open ("P" entries) and which document rows
 * appear in gvDocumentos ("D" entries). Session carries the supplier, the user, uploaded files
 * across postbacks and the last visited tab, which TabContainer1_ActiveTabChanged uses to validate
 * the tab being left. btnConfirmarGuardar runs the final checks, saves through Parciales, changes
 * the request's status, logs it and sends a templated email.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using Entidades;
using Newtonsoft.Json;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using AjaxControlToolkit;
using AccesoZALNETRA_API;

namespace SitioPortalProveedoresAdmin
{
    public partial class CreacionProducto : System.Web.UI.Page
    {
        /// <summary>
        /// Counts calls to TabContainer1_ActiveTabChanged within one request. ASP.NET creates a new
        /// page instance per request, so the count restarts at 0 on every postback. The first call
        /// validates the tab being left; any later call in the same request only reapplies index
        /// and lastTab.
        /// </summary>
        private int cont = 0;
        protected void Page_UnLoad(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Tab index that a later ActiveTabChanged call in the same request puts back. The
        /// validation branches set it, for example to 4 when the commercial tab fails its checks,
        /// or to the new index when a check passes in edit mode.
        /// </summary>
        private int index = 0;
        /// <summary>
        /// ID of the tab that was active before the current change, taken from
        /// Session["actualTab"]. It is "TabPanel1" when nothing is stored yet, and the switch in
        /// TabContainer1_ActiveTabChanged picks the validator group by this value.
        /// </summary>
        private string lastTab = "";

        /// <summary>
        /// Runs on every request. The grid, upload and button steps come before the !IsPostBack
        /// block because the dynamic row buttons and stored uploads must exist before any postback
        /// handler runs. Only afterwards is the request number cleared and worked out again.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            
            // Binds the photo grid for the number still shown in lblNrosolicitud. On a postback
            // that is the value restored from view state, since the label is only cleared further
            // down.
            CargarDocumentosSolicitudes();
            // Keeps a chosen document and a chosen photo across postbacks. A newly posted file is
            // stored in Session; when none is posted, the stored one is put back into the field.
            guardarSessionDocumento();
            guardarSessionImagen();
            // The upload buttons in gvDocumentos are created in code and not kept by view state,
            // so they must be added again on every request for their clicks to reach
            // gvDocumentos_RowCommand.
            cargarBotonesImagenes();
            String error = "";
            // The number is emptied on every request. Unless the first-load branch below sets it
            // from a stored request, the try block computes it again from the service.
            lblNrosolicitud.Text = "";
            if (!IsPostBack)
            {
                // cargarDatos must bind the dropdowns first, because cargarCamposSolicitudEdit
                // selects values in them and selecting a value that is not listed throws.
                cargarDatos();
                // A fresh load forgets the last visited tab, so the next tab change is handled as
                // leaving TabPanel1.
                Session["actualTab"] = null;
                
                if (Session["Solicitud"] != null)
                {
                    // A request stored in Session is copied into the form, its product type's
                    // document rows are rebuilt, and the container opens on index 1, which the tab
                    // checks elsewhere also use for TabPanel1.
                    Entidades.tbl_SolicitudArticulos soli = (Entidades.tbl_SolicitudArticulos)Session["Solicitud"];
                    cargarCamposSolicitudEdit(soli);
                    activarDocumentosPorParametrizado();
                    TabContainer1.ActiveTabIndex = 1;
                }
                else
                {
                    // New request: every data tab stays disabled until
                    // btnSiguienteCreacionProducto enables those the chosen product type allows.
                    desactivarTodasPantallas();
                }
            }
            try
            {
                // With Session["EditarSolicitud"] set, the first-step tab is locked and the send
                // button shown on every request, not just the first one.
                if (Session["EditarSolicitud"] != null)
                {
                    TabPanel6.Enabled = false;
                    btnGuardarEnviarClick.Visible = true;
                }
                // Without a supplier in Session the alert script is registered and the user is
                // sent to the login page.
                if (Session["Proveedor"] == null)
                {
                    error = "Sesión caducada";
                    ScriptManager.RegisterStartupScript(this, GetType(),
                        "error", "error('" + error + "');", true);
                    Response.Redirect("loguin1.aspx");
                }
                else
                {
                    try
                    {
                        // Proposes the next request number as the service's highest id plus one.
                        // The loop keeps the value from the last row, so a reply holding id "120"
                        // gives "121". An empty reply leaves the label empty.
                        if (lblNrosolicitud.Text == "")
                        {
                            wcfProveedor.IwcfProveedorClient cliente = new wcfProveedor.IwcfProveedorClient();
                            string jsonSoli = cliente.getMaxSolicitud();
                            List <Entidades.tbl_SolicitudArticulos> soliR = JsonConvert.DeserializeObject<List<Entidades.tbl_SolicitudArticulos>>(jsonSoli);
                            foreach (Entidades.tbl_SolicitudArticulos sol in soliR)
                                lblNrosolicitud.Text = (Convert.ToInt32(sol.sa_idsolicitud.ToString())+ 1).ToString();
                        }
                    }
                    catch (Exception f)
                    {
                        // A service or parse failure only leaves the label empty and shows an
                        // alert; the rest of the page still renders.
                        error = "Error al cargar la solicitud.";
                        ScriptManager.RegisterStartupScript(this, GetType(),
                        "error", "error('" + error + "');", true);
                    }
                }
            }
            catch
            {
                // Any exception from the block above ends up here, including the one
                // Response.Redirect raises to end the response. The message and redirect are
                // repeated, and a second exception is swallowed by the inner catch.
                try
                {
                    error = "Sesión caducada";
                    ScriptManager.RegisterStartupScript(this, GetType(),
                        "error", "error('" + error + "');", true);
                    Response.Redirect("loguin1.aspx");
                }
                catch
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Refreshes the icons of the row buttons that cargarBotonesImagenes already created. The
        /// PDF icon becomes the attached variant when the service lists a .pdf of that row's type
        /// for this request, and photo rows get the image icon. GuardarArchivos calls it after a
        /// save so the new file shows at once. The service is queried once per row.
        /// </summary>
        public void actualizarIconosBotonesImagenes()
        {
            foreach (GridViewRow fila in gvDocumentos.Rows)
            {
                ImageButton btnCargar = new ImageButton();
                // Finds the button made for this row; its ID is the row's first cell, the document
                // type id that is compared with dsa_idtipodocumento below.
                btnCargar = (ImageButton)fila.FindControl("PlaceHolder1").FindControl(fila.Cells[0].Text) as ImageButton;
                wcfProveedor.IwcfProveedorClient cliente = new wcfProveedor.IwcfProveedorClient();
                string documentosjson = cliente.getDocumentosSolicitudes(lblNrosolicitud.Text, ".pdf","CREACION");
                List<Entidades.tbl_DocumentosSolicitudArticulos> documentos = JsonConvert.DeserializeObject<List<Entidades.tbl_DocumentosSolicitudArticulos>>(documentosjson);
                // FindLast returns the last matching entry in list order; any match is enough to
                // mark the row as having a file.
                Entidades.tbl_DocumentosSolicitudArticulos existeDocumentoCargado = documentos.FindLast(x => x.dsa_idtipodocumento == Convert.ToInt32(fila.Cells[0].Text));
                if (existeDocumentoCargado != null)
                    btnCargar.ImageUrl = "images/pdfadjunto.png";

                // The cell text is HTML-decoded and lowercased, so accented text compares as plain
                // characters. Only the last eight characters are compared, so numbered text such
                // as "3. carga de imágenes" still matches. Substring needs the description to have
                // at least eight characters.
                String name = HttpUtility.HtmlDecode(fila.Cells[1].Text).ToLower();
                if ((name.Substring(name.Length - 8, 8).Equals("imágenes") || name.ToLower().Substring(name.Length - 8, 8).Equals("imagenes")))
                {
                    ImageButton btnCargarImagen = (ImageButton)gvDocumentos.Rows[fila.RowIndex].FindControl(fila.Cells[0].Text) as ImageButton;
                    btnCargarImagen.ImageUrl = "images/image.png";
                }
            }
        }

        /// <summary>
        /// Recreates one ImageButton per gvDocumentos row inside its PlaceHolder1. The button takes
        /// the type id as ID and CommandName and the description as CommandArgument, which is what
        /// gvDocumentos_RowCommand reads to tell rows apart. The icon shows whether a PDF of that
        /// type is already stored, and photo rows get the image icon.
        /// </summary>
        public void cargarBotonesImagenes()
        {
            foreach (GridViewRow fila in gvDocumentos.Rows)
            {
                ImageButton btnCargar = new ImageButton();
                btnCargar.ImageUrl = "images/pdf.png";
                btnCargar.Width = Unit.Pixel(30);
                btnCargar.Height = Unit.Pixel(30);
                btnCargar.OnClientClick = "activarLoader()";
                btnCargar.CommandName = fila.Cells[0].Text;
                // CommandArgument carries the raw cell text, so the row command can pick the photo
                // dialog from the description without reading the grid again.
                btnCargar.CommandArgument = fila.Cells[1].Text.ToString();
                btnCargar.ID = fila.Cells[0].Text;
                btnCargar.Visible = true;
                btnCargar.OnClientClick = "activarLoader()";
                // sky is the row's placeholder; the button has to be added to it before the
                // FindControl call below can locate it by ID.
                System.Web.UI.WebControls.PlaceHolder sky = fila.FindControl("PlaceHolder1") as System.Web.UI.WebControls.PlaceHolder;
                sky.Controls.Add(btnCargar);

                wcfProveedor.IwcfProveedorClient cliente = new wcfProveedor.IwcfProveedorClient();
                // Uses the request number held in view state, because Page_Load calls this method
                // before the label is cleared.
                string documentosjson = cliente.getDocumentosSolicitudes(lblNrosolicitud.Text, ".pdf","CREACION");
                List<Entidades.tbl_DocumentosSolicitudArticulos> documentos = JsonConvert.DeserializeObject<List<Entidades.tbl_DocumentosSolicitudArticulos>>(documentosjson);
                Entidades.tbl_DocumentosSolicitudArticulos existeDocumentoCargado = documentos.FindLast(x => x.dsa_idtipodocumento == Convert.ToInt32(fila.Cells[0].Text));
                if (existeDocumentoCargado != null)
                    btnCargar.ImageUrl = "images/pdfadjunto.png";
                else
                    btnCargar.ImageUrl = "images/pdf.png";

                String name = HttpUtility.HtmlDecode(fila.Cells[1].Text).ToLower();
                if ((name.Substring(name.Length - 8, 8).Equals("imágenes") || name.Substring(name.Length - 8, 8).Equals("imagenes")))
                {
                    ImageButton btnCargarImagen = (ImageButton)gvDocumentos.Rows[fila.RowIndex].FindControl(fila.Cells[0].Text) as ImageButton;
                    btnCargarImagen.ImageUrl = "images/image.png";
                }
            }

        }

        /// <summary>
        /// Rebuilds the four dependent classification levels in one pass, each from the text
        /// selected in the level above. Level N+1 is asked for with type "N+1" and the first
        /// space-separated word of the parent's text plus "%". For example, a parent shown as "X12
        /// Something" gives "X12%". Each level is left on its placeholder, so levels 3 to 5 are
        /// queried with "--Seleccione--%".
        /// </summary>
        public void cargarClasificaiones()
        {
            wcfProveedor.IwcfProveedorClient cliente = new wcfProveedor.IwcfProveedorClient();
            string jsonClasificaciones = cliente.getClasificacionAtcByTipoYAbreviatura("2", ddlCat1.SelectedItem.Text.Split(' ')[0] + "%");
            List<Entidades.tbl_ClasificacionAtc> clasificacionAtc = JsonConvert.DeserializeObject<List<Entidades.tbl_ClasificacionAtc>>(jsonClasificaciones);

            // DataSource keeps the list reference, so the placeholder added afterwards is still
            // part of the DataBind. Being last, it is selected through index Count - 1.
            ddlCat2.DataSource = clasificacionAtc;
            Entidades.tbl_ClasificacionAtc seleccione = new Entidades.tbl_ClasificacionAtc();
            seleccione.ca_descripcion = "--Seleccione--";
            seleccione.ca_id = -1;
            clasificacionAtc.Add(seleccione);
            ddlCat2.DataValueField = "ca_id";
            ddlCat2.DataTextField = "ca_descripcion";
            ddlCat2.DataBind();
            ddlCat2.SelectedValue = clasificacionAtc[clasificacionAtc.Count - 1].ca_id.ToString();
            ddlCat2.Enabled = true;

            // Level 3 is built from the text of level 2 as it is now selected, which right after
            // the bind above is the placeholder.
            jsonClasificaciones = cliente.getClasificacionAtcByTipoYAbreviatura("3", ddlCat2.SelectedItem.Text.Split(' ')[0] + "%");
            clasificacionAtc = JsonConvert.DeserializeObject<List<Entidades.tbl_ClasificacionAtc>>(jsonClasificaciones);
            ddlCat3.DataSource = clasificacionAtc;
            seleccione = new Entidades.tbl_ClasificacionAtc();
            seleccione.ca_descripcion = "--Seleccione--";
            seleccione.ca_id = -1;
            clasificacionAtc.Add(seleccione);
            ddlCat3.DataValueField = "ca_id";
            ddlCat3.DataTextField = "ca_descripcion";
            ddlCat3.DataBind();
            ddlCat3.SelectedValue = clasificacionAtc[clasificacionAtc.Count - 1].ca_id.ToString();
            ddlCat3.Enabled = true;

            jsonClasificaciones = cliente.getClasificacionAtcByTipoYAbreviatura("4", ddlCat3.SelectedItem.Text.Split(' ')[0] + "%");
            clasificacionAtc = JsonConvert.DeserializeObject<List<Entidades.tbl_ClasificacionAtc>>(jsonClasificaciones);
            ddlCat4.DataSource = clasificacionAtc;
            seleccione = new Entidades.tbl_ClasificacionAtc();
            seleccione.ca_descripcion = "--Seleccione--";
            seleccione.ca_id = -1;
            clasificacionAtc.Add(seleccione);
            ddlCat4.DataValueField = "ca_id";
            ddlCat4.DataTextField = "ca_descripcion";
            ddlCat4.DataBind();
            ddlCat4.SelectedValue = clasificacionAtc[clasificacionAtc.Count - 1].ca_id.ToString();
            ddlCat4.Enabled = true;

            jsonClasificaciones = cliente.getClasificacionAtcByTipoYAbreviatura("5", ddlCat4.SelectedItem.Text.Split(' ')[0] + "%");
            clasificacionAtc = JsonConvert.DeserializeObject<List<Entidades.tbl_ClasificacionAtc>>(jsonClasificaciones);
            ddlCat5.DataSource = clasificacionAtc;
            seleccione = new Entidades.tbl_ClasificacionAtc();
            seleccione.ca_descripcion = "--Seleccione--";
            seleccione.ca_id = -1;
            clasificacionAtc.Add(seleccione);
            ddlCat5.DataValueField = "ca_id";
            ddlCat5.DataTextField = "ca_descripcion";
            ddlCat5.DataBind();
            ddlCat5.SelectedValue = clasificacionAtc[clasificacionAtc.Count - 1].ca_id.ToString();
            ddlCat5.Enabled = true;
        }
        /// <summary>
        /// Copies a stored request into the form. Most fields sit in their own try/catch, so a null
        /// property (ToString on null) or an id missing from a dropdown leaves that control as it
        /// is and the next field still runs. Unguarded steps, such as the product type, the drug
        /// classification and the classification cascade, jump to the outer catch. That catch shows
        /// the error with the exception message, and the fields after that point are not filled.
        /// </summary>
        protected void cargarCamposSolicitudEdit(Entidades.tbl_SolicitudArticulos soli)
        {
            try
            {
                wcfProveedor.IwcfProveedorClient cliente = new wcfProveedor.IwcfProveedorClient();
                // The number shown becomes the stored request's id, which Page_Load then leaves in
                // place on this first load.
                lblNrosolicitud.Text = soli.sa_idsolicitud.ToString();
                lblarticulo.Text = soli.sa_descripcion;
                // The product type must be one of the options cargarDatos bound; the tabs are
                // enabled from this value at the end.
                ddlProducto.SelectedValue = soli.sa_tipoProducto.ToString();
                lblTipoProductoSeleccionado.Text = ddlProducto.SelectedItem.Text;

                try
                {
                    // The stored buyer id is selected in the list that cargarDatos built from the
                    // supplier's buyers; an id not in that list leaves the placeholder.
                    ddlComprador.SelectedValue = soli.sa_numero_idcomprador.ToString();
                }
                catch
                {
                }
                try
                {
                    // -2 is the "-- Otro --" entry added by cargarDatos; it reveals the free-text
                    // laboratory name and turns on its required validator.
                    ddlLFabricante.SelectedValue = soli.sa_laboratorio.ToString();
                    if (ddlLFabricante.SelectedValue.Equals("-2"))
                    {
                        divTxtNombreLaboratorioFabrica.Visible = true;
                        rftxtNombreLaboratorioFabrica.Enabled = true;
                    }
                }
                catch
                {

                }
                try
                {
                    ddlPLFabricante.SelectedValue = soli.sa_origen.ToString();
                }
                catch
                {

                }
                try
                {
                    txtNombre.Text = soli.sa_descripcion.ToString();
                }
                catch
                {
                }
                
                
               
                try
                {
                    txtPresentacion.Text = soli.sa_presentacion.ToString();
                }
                catch
                {
                }

                try
                {
                    txtCB14.Text = soli.sa_codigoBarraCaja.ToString();
                }
                catch
                {
                }

                try
                {
                    txtMarca.Text = soli.sa_marca_descripcion.ToString();
                }
                catch
                {
                }
                try
                {
                    txtCB13.Text = soli.sa_codigoBarra.ToString();
                }
                catch
                {
                }
                try
                {
                    // The master pack unit id must be in ddlMasterP, which lost the first row of
                    // its service reply in cargarDatos; otherwise the placeholder stays.
                    ddlMasterP.SelectedValue = soli.sa_masterPack.ToString();
                }
                catch
                {
                }

                try
                {
                    txtMasterP.Text = soli.sa_cantidadMasterPack.ToString();
                }
                catch
                {
                }
                try
                {
                    ddlCondiciones.SelectedValue = soli.sa_condicionAlmacenamiento.ToString();
                }
                catch
                {
                }
                try
                {
                    // Medicine types are stored pipe-separated, the way Parciales writes them with
                    // a trailing "|". For example "3|7|" selects the list items whose values are 3
                    // and 7, and several items can end up selected.
                    string[] tipoMedicamentosvec = soli.sa_tipoMedicamento.ToString().Split('|');
                    foreach (string tipomedicacionUnitario in tipoMedicamentosvec)
                    {
                        foreach (System.Web.UI.WebControls.ListItem item in this.lbTipoMedicina.Items)
                        {
                            if (item.Value.Equals(tipomedicacionUnitario))
                            {
                                item.Selected = true;
                            }
                        }
                    }
                }
                catch
                {
                }
                try
                {
                    ddlRegimenPrecio.SelectedValue = soli.sa_regimenPrecios.ToString();
                }
                catch
                {
                }

                try
                {
                    // The nullable flag is cast to bool, so a null value throws and leaves the
                    // radio list and validators untouched. With cold chain both limits are
                    // editable and required. Without it the minimum is read-only and unchecked,
                    // while the maximum stays required.
                    rbCadenaFrio.SelectedValue = ((bool)soli.sa_cadenaFrio) ? "1" : "0";
                    if (int.Parse(rbCadenaFrio.SelectedValue.ToString()) == 1)
                    {
                        rfTxtmin.Enabled = true;
                        rfTxtmax.Enabled = true;
                        reTxtmin.Enabled = true;
                        reTxtmax.Enabled = true;
                        txtmax.ReadOnly = false;
                        txtmin.ReadOnly = false;
                    }
                    else
                    {
                        rfTxtmin.Enabled = false;
                        reTxtmin.Enabled = false;
                        reTxtmax.Enabled = true;
                        rfTxtmax.Enabled = true;
                        txtmax.ReadOnly = false;
                        txtmin.ReadOnly = true;
                    }
                    
                }
                catch
                {
                }

                try
                {
                    txtmax.Text = soli.sa_maxCadenaFrio.ToString();
                }
                catch
                {
                }
                try
                {
                    txtmin.Text = soli.sa_minCadenaFrio.ToString();
                }
                catch
                {
                }
                // Not guarded: a classification missing from ddlCTipoMedicina throws straight to
                // the outer catch, so the fields below are not filled.
                ddlCTipoMedicina.SelectedValue = soli.sa_clasificacionMedicamento.ToString();
                try
                {
                    // Level 1 must be selected before the cascade below, because level 2 is
                    // queried from the text of this selection.
                    ddlCat1.SelectedValue = soli.sa_clasificacion1.ToString();
                }
                catch
                {

                }

                #region "
                // Level 2 is bound from ddlCat1's text in the same way as in cargarClasificaiones,
                // starting on the placeholder. Only then can the stored id be selected.
                String jsonClasificaciones = cliente.getClasificacionAtcByTipoYAbreviatura("2", ddlCat1.SelectedItem.Text.Split(' ')[0] + "%");
                List<Entidades.tbl_ClasificacionAtc> clasificacionAtc = JsonConvert.DeserializeObject<List<Entidades.tbl_ClasificacionAtc>>(jsonClasificaciones);
                ddlCat2.DataSource = clasificacionAtc;
                Entidades.tbl_ClasificacionAtc seleccione = new Entidades.tbl_ClasificacionAtc();
                seleccione.ca_descripcion = "--Seleccione--";
                seleccione.ca_id = -1;
                clasificacionAtc.Add(seleccione);
                ddlCat2.DataValueField = "ca_id";
                ddlCat2.DataTextField = "ca_descripcion";
                ddlCat2.DataBind();
                ddlCat2.SelectedValue = clasificacionAtc[clasificacionAtc.Count - 1].ca_id.ToString();
                ddlCat2.Enabled = true;
                try
                {
                    // Selecting the stored level 2 here decides which level 3 list the next step
                    // asks for. If the id is missing, the placeholder stays and level 3 is queried
                    // with "--Seleccione--%".
                    ddlCat2.SelectedValue = soli.sa_clasificacion2.ToString();
                }
                catch
                {
                }

                // Same pattern one level down: bind from the parent's text, select the
                // placeholder, then try the stored id.
                jsonClasificaciones = cliente.getClasificacionAtcByTipoYAbreviatura("3", ddlCat2.SelectedItem.Text.Split(' ')[0] + "%");
                clasificacionAtc = JsonConvert.DeserializeObject<List<Entidades.tbl_ClasificacionAtc>>(jsonClasificaciones);
                ddlCat3.DataSource = clasificacionAtc;
                seleccione = new Entidades.tbl_ClasificacionAtc();
                seleccione.ca_descripcion = "--Seleccione--";
                seleccione.ca_id = -1;
                clasificacionAtc.Add(seleccione);
                ddlCat3.DataValueField = "ca_id";
                ddlCat3.DataTextField = "ca_descripcion";
                ddlCat3.DataBind();
                ddlCat3.SelectedValue = clasificacionAtc[clasificacionAtc.Count - 1].ca_id.ToString();
                ddlCat3.Enabled = true;
                try
                {
                    ddlCat3.SelectedValue = soli.sa_clasificacion3.ToString();
                }
                catch
                {
                }

                // Level 4 depends on the level 3 choice made just above.
                jsonClasificaciones = cliente.getClasificacionAtcByTipoYAbreviatura("4", ddlCat3.SelectedItem.Text.Split(' ')[0] + "%");
                clasificacionAtc = JsonConvert.DeserializeObject<List<Entidades.tbl_ClasificacionAtc>>(jsonClasificaciones);
                ddlCat4.DataSource = clasificacionAtc;
                seleccione = new Entidades.tbl_ClasificacionAtc();
                seleccione.ca_descripcion = "--Seleccione--";
                seleccione.ca_id = -1;
                clasificacionAtc.Add(seleccione);
                ddlCat4.DataValueField = "ca_id";
                ddlCat4.DataTextField = "ca_descripcion";
                ddlCat4.DataBind();
                ddlCat4.SelectedValue = clasificacionAtc[clasificacionAtc.Count - 1].ca_id.ToString();
                ddlCat4.Enabled = true;
                try
                {
                    ddlCat4.SelectedValue = soli.sa_clasificacion4.ToString();
                }
                catch
                {
                }

                // Last level; nothing depends on it, so its stored id is simply tried after
                // binding.
                jsonClasificaciones = cliente.getClasificacionAtcByTipoYAbreviatura("5", ddlCat4.SelectedItem.Text.Split(' ')[0] + "%");
                clasificacionAtc = JsonConvert.DeserializeObject<List<Entidades.tbl_ClasificacionAtc>>(jsonClasificaciones);
                ddlCat5.DataSource = clasificacionAtc;
                seleccione = new Entidades.tbl_ClasificacionAtc();
                seleccione.ca_descripcion = "--Seleccione--";
                seleccione.ca_id = -1;
                clasificacionAtc.Add(seleccione);
                ddlCat5.DataValueField = "ca_id";
                ddlCat5.DataTextField = "ca_descripcion";
                ddlCat5.DataBind();
                ddlCat5.SelectedValue = clasificacionAtc[clasificacionAtc.Count - 1].ca_id.ToString();
                ddlCat5.Enabled = true;
                try
                {
                    ddlCat5.SelectedValue = soli.sa_clasificacion5.ToString();
                }
                catch
                {
                }
                #endregion


                try
                {
                    // The cold-chain limits are written again after the cascade, with the same
                    // values as earlier.
                    txtmin.Text = soli.sa_minCadenaFrio.ToString();
                }
                catch
                {
                }
                try
                {
                    txtmax.Text = soli.sa_maxCadenaFrio.ToString();
                }
                catch
                {
                }

                try
                {
                    txtPrincipio.Text = soli.sa_principioActivo.ToString();
                }
                catch
                {
                }
                try
                {
                    // -2 is the "--Otros--" form added by cargarDatos; the stored free text is
                    // shown with its required validator.
                    ddlFFarmaceutica.SelectedValue = soli.sa_formaFarmaceutica.ToString();
                    if (ddlFFarmaceutica.SelectedValue.Equals("-2"))
                    {
                        txtOtraFormaFarmaceutica.Text = soli.sa_forma_farmaceutica_otra;
                        txtOtraFormaFarmaceutica.Visible = true;
                        rftxtOtraFormaFarmaceutica.Enabled = true;
                    }
                }
                catch
                {
                }
                try
                {
                    // Concentration follows the same -2 rule as the pharmaceutical form: the
                    // stored free text and its validator appear only for that option.
                    ddlConcentracion.SelectedValue = soli.sa_concentracion.ToString();
                    if (ddlConcentracion.SelectedValue.Equals("-2"))
                    {
                        txtOtraConcentracion.Text = soli.sa_concentracion_otra;
                        txtOtraConcentracion.Visible = true;
                        rftxtOtraConcentracion.Enabled = true;
                    }
                }
                catch
                {
                }
                try
                {
                    txtIndicaciones.Text = soli.sa_indicaciones.ToString();
                }
                catch
                {
                }
                try
                {
                    txtPosologia.Text = soli.sa_posologia.ToString();
                }
                catch
                {
                }
                try
                {
                    txtContraInd.Text = soli.sa_contraindicaciones.ToString();
                }
                catch
                {
                }
                try
                {
                    txtrecomenda.Text = soli.sa_recomendaciones.ToString();
                }
                catch
                {
                }
                try
                {
                    txtProdSimilar.Text = soli.sa_ProductoSimilar.ToString();
                }
                catch
                {
                }
                try
                {
                    txtpeso.Text = soli.sa_peso.ToString();
                }
                catch
                {
                }

                try
                {
                    txtTiempoVida.Text = soli.sa_tiempoVidaUtil.ToString();
                }
                catch
                {
                }
                try
                {
                    txtAlto.Text = soli.sa_alto.ToString();
                }
                catch
                {
                }
                try
                {
                    txtAncho.Text = soli.sa_ancho.ToString();
                }
                catch
                {
                }
                try
                {
                    txtProfundidad.Text = soli.sa_profundidad.ToString();
                }
                catch
                {
                }
                try
                {
                    // Stored booleans map to radio values "1" and "0"; Parciales maps them back
                    // with int.Parse. A null flag throws inside the empty catch and leaves the
                    // radio as it was.
                    rbIva.SelectedValue = ((bool)soli.sa_grabaIva) ? "1" : "0";
                }
                catch { }
                try
                {
                    rbIce.SelectedValue = ((bool)soli.sa_grabaIce) ? "1" : "0";
                }
                catch { }
                try
                {
                    rbDescuento.SelectedValue = ((bool)soli.sa_restringidoDescuento) ? "1" : "0";
                }
                catch { }
                try
                {
                    rbVerde.SelectedValue = ((bool)soli.sa_impuestoVerde) ? "1" : "0";
                }
                catch { }
                try
                {
                    txtcosto.Text = soli.sa_costo.ToString();
                }
                catch
                {
                }
                try
                {
                    txtdevCad.Text = soli.sa_politicaDevolucion.ToString();
                }
                catch
                {
                }
                try
                {
                    txtpvf.Text = soli.sa_pvf.ToString();
                }
                catch
                {
                }
                try
                {
                    txtpvp.Text = soli.sa_pvp.ToString();
                }
                catch
                {
                }
                try
                {
                    txtDescuentoProdNuevo.Text = soli.sa_descuento_producto_nuevo.ToString();
                }
                catch { }

                try
                {
                    txtDescuentoCompra.Text = soli.sa_descuento_compra.ToString();
                }
                catch { }

                try
                {
                    txtBonificacionCompra.Text = soli.sa_bonificacion_compra.ToString();
                }
                catch { }

                try
                {
                    txtBDCantidad.Text = soli.sa_bd_cantidad.ToString();
                }
                catch { }

                try
                {
                    txtBDBonificacion.Text = soli.sa_bd_bonificacion.ToString();
                }
                catch { }

                try
                {
                    txtNombreLaboratorioFabrica.Text = soli.sa_nombre_laboratorio_fabricante.ToString();
                }
                catch { }

                try
                {
                    rbFotosensible.SelectedValue = ((bool)soli.sa_fotosensible) ? "1" : "0";
                }
                catch { }
                try
                {
                    rbInflamable.SelectedValue = ((bool)soli.sa_inflamable) ? "1" : "0";
                }
                catch { }
                try
                {
                    txtEfectosSecundarios.Text = soli.sa_efectos_secundarios.ToString();
                }
                catch { }
                try
                {
                    // Unit and packaging ids are picked from lists bound in cargarDatos; an id
                    // that is not listed leaves the -1 placeholder.
                    dllUnidadMedida.SelectedValue = soli.sa_id_tipo_unidad_medida.ToString();
                }
                catch { }
                try
                {
                    ddlEmbalajePrimario.SelectedValue = soli.sa_id_tipo_embalaje_primario.ToString();
                }
                catch { }
                try
                {
                    ddlEmbalajeSecundario.SelectedValue = soli.sa_id_tipo_embalaje_secundario.ToString();
                }
                catch { }
                try
                {
                    txtCantidadEmbalajePrimario.Text = soli.sa_cant_embalaje_primario.ToString();
                }
                catch { }
                try
                {
                    txtCantEmbalajeSecundario.Text = soli.sa_cant_embalaje_secundario.ToString();
                }
                catch { }
                try
                {
                    txtSabor.Text = soli.sa_sabor.ToString();
                }
                catch { }
                try
                {
                    txtAroma.Text = soli.sa_aroma.ToString();
                }
                catch { }
                try
                {
                    txtTalla.Text = soli.sa_talla.ToString();
                }
                catch { }
                try
                {
                    txtModoEmpleo.Text = soli.sa_modo_empleo.ToString();
                }
                catch { }
                // Enables the tabs allowed for the stored product type. This call runs last, so an
                // exception in any unguarded step above skips it.
                aplicarParametrizadoPantallas(Convert.ToInt32(ddlProducto.SelectedValue));
            }
            catch (Exception ex)
            {
                string error = "Ha ocurrido un error.";
                ScriptManager.RegisterStartupScript(this, GetType(),
                    "error", "error('" + error + ex.Message + "');", true);
            }
        }

        /// <summary>
        /// Keeps the chosen photo across postbacks. A posted file is stored in Session with its
        /// bytes, and a newly posted file always replaces the stored one. When nothing is posted
        /// but Session holds a file, the stored FileUpload takes the field's place so later
        /// handlers read it. GuardarImagenes prefers the stored bytes.
        /// </summary>
        public void guardarSessionImagen()
        {
            if (Session["archivoUploadImage"] == null && archivoUploadImage.HasFile)
            {
                Session["archivoUploadImage"] = archivoUploadImage;
                Session["archivoUploadImagebytes"] = archivoUploadImage.FileBytes;
                lblImageNombre.Text = "Archivo Cargado: " + archivoUploadImage.FileName;
            }
            else if (Session["archivoUploadImage"] != null && !archivoUploadImage.HasFile)
            {
                // The field now refers to the stored control, so the label and the later handlers
                // see the earlier selection.
                archivoUploadImage = (FileUpload)Session["archivoUploadImage"];
                lblImageNombre.Text = "Archivo Cargado: " + archivoUploadImage.FileName;

            }
            else if (archivoUploadImage.HasFile)
            {
                Session["archivoUploadImage"] = archivoUploadImage;
                Session["archivoUploadImagebytes"] = archivoUploadImage.FileBytes;
                lblImageNombre.Text = "Archivo Cargado: " + archivoUploadImage.FileName;
            }
        }
        /// <summary>
        /// Runs when the product type changes. It remembers the type text and id in Session and
        /// enables the buyer list. Bulk loading is offered only when the type's "P" parametrization
        /// contains an entry named "CARGA MASIVA". Otherwise the choice is greyed out and forced to
        /// "0", which btnSiguienteCreacionProducto handles as individual entry.
        /// </summary>
        protected void changeTipoProducto(object sender, EventArgs e)
        {
            ddlComprador.Enabled = true;
            lblTipoProductoSeleccionado.Text = ddlProducto.SelectedItem.Text;
            Session["TipoProductoSeleccionado"] = ddlProducto.SelectedItem.Text;
            Session["IDTipoProductoSeleccionado"] = ddlProducto.SelectedValue;
            List<Entidades.tbl_TipoDocumento> documentos = buscarParametrizado(Convert.ToInt32(ddlProducto.SelectedValue),"P");
            Entidades.tbl_TipoDocumento carga_masiva = documentos.Find(x => x.td_descripcion.Equals("CARGA MASIVA"));
            if(carga_masiva!=null)
            {
                lblrbCargaIndividualOMasiva.Attributes["style"] = "color:black";
                rbCargaIndividualOMasiva.Enabled = true;
                // SelectedIndex -1 clears the choice, so the user has to pick one; an empty value
                // is rejected at the next step.
                rbCargaIndividualOMasiva.SelectedIndex = -1;
            }
            else
            {
                lblrbCargaIndividualOMasiva.Attributes["style"] = "color:gray";
                rbCargaIndividualOMasiva.Enabled = false;
                rbCargaIndividualOMasiva.SelectedValue = "0";
            }
        }
        /// <summary>
        /// Only registers a script that shows the confirmation modal; nothing is deleted here.
        /// </summary>
        public void abrirDialogoEliminar(object sender, EventArgs e)
        {
            ScriptManager.RegisterStartupScript(this.Page, GetType(),
                    "mensaje", " $('#exampleModalCenter').modal('show');", true);
        }
        /// <summary>
        /// Same three cases as guardarSessionImagen for the document upload. The bytes kept under
        /// "archivoUploadbytes" are what GuardarArchivos falls back on when the posted stream can
        /// no longer be read.
        /// </summary>
        public void guardarSessionDocumento()
        {
            if (Session["archivoUpload"] == null && archivoUpload.HasFile)
            {
                Session["archivoUpload"] = archivoUpload;
                Session["archivoUploadbytes"] = archivoUpload.FileBytes;
                lblDocumentoNombre.Text = "Archivo Cargado:" + archivoUpload.FileName;
            }
            else if (Session["archivoUpload"] != null && !archivoUpload.HasFile)
            {
                archivoUpload = (FileUpload)Session["archivoUpload"];
                lblDocumentoNombre.Text = "Archivo Cargado:" + archivoUpload.FileName;

            }
            else if (archivoUpload.HasFile)
            {
                Session["archivoUpload"] = archivoUpload;
                Session["archivoUploadbytes"] = archivoUpload.FileBytes;
                lblDocumentoNombre.Text = "Archivo Cargado:" + archivoUpload.FileName;
            }
        }
        /// <summary>
        /// Fills every dropdown on a first load from the service. Each list gets a "--Seleccione--"
        /// entry with id -1, added last and selected, which later steps read as "nothing chosen".
        /// The country, unit, storage, form and concentration lists drop the first row of their
        /// reply before binding. Form and concentration also get "--Otros--" (-2). The laboratory
        /// list only gets "-- Otro --" (-2) and no placeholder, so its first entry starts selected.
        /// </summary>
        public void cargarDatos()
        {
            wcfProveedor.IwcfProveedorClient cliente = new wcfProveedor.IwcfProveedorClient();
            String jsonTiposProducto = cliente.cargarProductos(true);
            List<Entidades.tbl_TipoProducto> tipoProductos = JsonConvert.DeserializeObject<List<Entidades.tbl_TipoProducto>>(jsonTiposProducto);
            ddlProducto.DataSource = tipoProductos;
            Entidades.tbl_TipoProducto seleccione = new Entidades.tbl_TipoProducto();
            seleccione.tp_descripcion = "--Seleccione--";
            seleccione.tp_id = -1;
            tipoProductos.Add(seleccione);
            ddlProducto.DataValueField = "tp_id";
            ddlProducto.DataTextField = "tp_descripcion";
            ddlProducto.DataBind();
            // The product types are bound before the session check below, so this list is filled
            // even when the request then redirects.
            ddlProducto.SelectedValue = tipoProductos[tipoProductos.Count - 1].tp_id.ToString();

            // The remaining lists depend on the supplier and the user in Session, so without the
            // supplier the page redirects to login.
            if (Session["Proveedor"] == null)
            {
                String errorin = "Sesión caducada";
                ScriptManager.RegisterStartupScript(this, GetType(),
                    "error", "error('" + errorin + "');", true);
                Response.Redirect("loguin1.aspx");
            }
            else
            {

                String proveedorso = Session["Proveedor"].ToString();
                // Session["Proveedor"] holds the supplier as JSON; its id selects the buyers
                // linked to this supplier.
                Entidades.Proveedor proveedor = JsonConvert.DeserializeObject<Entidades.Proveedor>(proveedorso);

                String jsonCompradoresProveedor = cliente.getCompradoresProveedor(proveedor.numero_idproveedor);
                List<Entidades.tbl_proveedores_compradores> compradores = JsonConvert.DeserializeObject<List<Entidades.tbl_proveedores_compradores>>(jsonCompradoresProveedor);
                ddlComprador.DataSource = compradores;
                Entidades.tbl_proveedores_compradores seleccioneComprador = new Entidades.tbl_proveedores_compradores();
                seleccioneComprador.nombre_comercial = "--Seleccione--";
                seleccioneComprador.numero_idcomprador = "-1";
                compradores.Add(seleccioneComprador);
                ddlComprador.DataValueField = "numero_idcomprador";
                ddlComprador.DataTextField = "nombre_comercial";
                ddlComprador.DataBind();
                ddlComprador.SelectedValue = compradores[compradores.Count - 1].numero_idcomprador.ToString();

                // Session["nombresUsuario"] holds the user object itself, not JSON. Its
                // usrpc_clase must be numeric for int.Parse, and together with the supplier id it
                // selects the laboratory list.
                Entidades.tbl_UsuarioProveedorComprador nombresUsuario = (Entidades.tbl_UsuarioProveedorComprador)Session["nombresUsuario"];
                string jsonConvenios = cliente.getConvenioUsuarioNoAdministrativoPorIdProvClase(nombresUsuario.usrpc_numero_idproveedor, int.Parse(nombresUsuario.usrpc_clase));
                List<Entidades.vta_ConveniosUsuariosNoAdministrativos> conveniosUsuario = JsonConvert.DeserializeObject<List<Entidades.vta_ConveniosUsuariosNoAdministrativos>>(jsonConvenios);

                ddlLFabricante.DataSource = conveniosUsuario;
                Entidades.vta_ConveniosUsuariosNoAdministrativos otro = new Entidades.vta_ConveniosUsuariosNoAdministrativos();
                otro.clase = "-2";
                otro.nombre_corto = "-- Otro --";
                conveniosUsuario.Add(otro);
                ddlLFabricante.DataValueField = "clase";
                ddlLFabricante.DataTextField = "nombre_corto";
                ddlLFabricante.DataBind();
                
                //combo paises
                string jsonPaises = cliente.getCargarPaises();
                List<Entidades.tbl_origen_articulo> paises = JsonConvert.DeserializeObject<List<Entidades.tbl_origen_articulo>>(jsonPaises);
                // RemoveAt(0) drops the first row of the reply before binding; an empty reply
                // makes it throw and stops the rest of the loading.
                paises.RemoveAt(0);
                ddlPLFabricante.DataSource = paises;
                Entidades.tbl_origen_articulo sel = new Entidades.tbl_origen_articulo();
                sel.descripcion = "--Seleccione--";
                sel.id_origen = -1;
                paises.Add(sel);
                ddlPLFabricante.DataValueField = "id_origen";
                ddlPLFabricante.DataTextField = "descripcion";
                ddlPLFabricante.DataBind();
                ddlPLFabricante.SelectedValue = paises[paises.Count - 1].id_origen.ToString();
                //fin pais

                string jsonUnidades = cliente.CargarUnidades();
                List<Entidades.tbl_unidadmedida> unidades = JsonConvert.DeserializeObject<List<Entidades.tbl_unidadmedida>>(jsonUnidades);
                unidades.RemoveAt(0);
                ddlMasterP.DataSource = unidades;
                Entidades.tbl_unidadmedida select1 = new Entidades.tbl_unidadmedida();
                select1.abreviatura = "--Seleccione--";
                select1.idunidadmedida = -1;
                unidades.Add(select1);
                ddlMasterP.DataValueField = "idunidadmedida";
                ddlMasterP.DataTextField = "abreviatura";
                ddlMasterP.DataBind();
                ddlMasterP.SelectedValue = unidades[unidades.Count - 1].idunidadmedida.ToString();

                string jsonCondiciones = cliente.getCondicionesAlmacenamiento();
                List<Entidades.SI_Condicion_Almacenamiento> condiciones = JsonConvert.DeserializeObject<List<Entidades.SI_Condicion_Almacenamiento>>(jsonCondiciones);
                condiciones.RemoveAt(0);
                ddlCondiciones.DataSource = condiciones;
                Entidades.SI_Condicion_Almacenamiento select2 = new Entidades.SI_Condicion_Almacenamiento();
                select2.coa_descripcion = "--Seleccione--";
                select2.coa_id_Condicion = -1;
                condiciones.Add(select2);
                ddlCondiciones.DataValueField = "coa_id_Condicion";
                ddlCondiciones.DataTextField = "coa_descripcion";
                ddlCondiciones.DataBind();
                ddlCondiciones.SelectedValue = condiciones[condiciones.Count - 1].coa_id_Condicion.ToString();

                // The medicine-type list box also starts on the placeholder. Parciales skips -1
                // when it joins the selected values.
                String jsonMedicinas = cliente.cargarMedicinas(true);
                List<Entidades.tbl_TipoMedicina> medicamentos = JsonConvert.DeserializeObject<List<Entidades.tbl_TipoMedicina>>(jsonMedicinas);
                lbTipoMedicina.DataSource = medicamentos;
                Entidades.tbl_TipoMedicina selectTM = new Entidades.tbl_TipoMedicina();
                selectTM.tm_descripcion = "--Seleccione--";
                selectTM.tm_id = -1;
                medicamentos.Add(selectTM);
                lbTipoMedicina.DataValueField = "tm_id";
                lbTipoMedicina.DataTextField = "tm_descripcion";
                lbTipoMedicina.DataBind();
                lbTipoMedicina.SelectedValue = medicamentos[medicamentos.Count - 1].tm_id.ToString();

                string jsonPresentaciones = cliente.getCargarPresentacion();
                List<Entidades.tbl_presentacion> presentaciones = JsonConvert.DeserializeObject<List<Entidades.tbl_presentacion>>(jsonPresentaciones);
                presentaciones.RemoveAt(0);
                ddlFFarmaceutica.DataSource = presentaciones;
                Entidades.tbl_presentacion selectP1 = new Entidades.tbl_presentacion();
                // "--Otros--" (-2) is added before the -1 placeholder, so the placeholder is still
                // the last item and the one selected.
                selectP1.abreviatura = "--Otros--";
                selectP1.idpresentacion = -2;
                presentaciones.Add(selectP1);
                Entidades.tbl_presentacion selectP = new Entidades.tbl_presentacion();
                selectP.abreviatura = "--Seleccione--";
                selectP.idpresentacion = -1;
                presentaciones.Add(selectP);
                ddlFFarmaceutica.DataValueField = "idpresentacion";
                ddlFFarmaceutica.DataTextField = "abreviatura";
                ddlFFarmaceutica.DataBind();
                ddlFFarmaceutica.SelectedValue = presentaciones[presentaciones.Count - 1].idpresentacion.ToString();

                string jsonConcentraciones = cliente.getCargarConcentraciones();
                List<Entidades.tbl_concentracion> concentraciones = JsonConvert.DeserializeObject<List<Entidades.tbl_concentracion>>(jsonConcentraciones);
                concentraciones.RemoveAt(0);
                ddlConcentracion.DataSource = concentraciones;
                Entidades.tbl_concentracion selectC1 = new Entidades.tbl_concentracion();
                selectC1.descripcion = "--Otros--";
                selectC1.idconcentracion = -2;
                concentraciones.Add(selectC1);
                Entidades.tbl_concentracion selectC = new Entidades.tbl_concentracion();
                selectC.descripcion = "--Seleccione--";
                selectC.idconcentracion = -1;
                concentraciones.Add(selectC);
                ddlConcentracion.DataValueField = "idconcentracion";
                ddlConcentracion.DataTextField = "descripcion";
                ddlConcentracion.DataBind();
                ddlConcentracion.SelectedValue = concentraciones[concentraciones.Count - 1].idconcentracion.ToString();

                // Level 1 is loaded with type "1" and the bare "%" pattern; levels 2 to 5 are
                // filled later from their parent's text.
                String jsonClasificaciones = cliente.getClasificacionAtcByTipoYAbreviatura("1", "%");
                List<Entidades.tbl_ClasificacionAtc> clasificacionAtc = JsonConvert.DeserializeObject<List<Entidades.tbl_ClasificacionAtc>>(jsonClasificaciones);
                ddlCat1.DataSource = clasificacionAtc;
                Entidades.tbl_ClasificacionAtc select = new Entidades.tbl_ClasificacionAtc();
                select.ca_descripcion = "--Seleccione--";
                select.ca_id = -1;
                clasificacionAtc.Add(select);
                ddlCat1.DataValueField = "ca_id";
                ddlCat1.DataTextField = "ca_descripcion";
                ddlCat1.DataBind();
                ddlCat1.SelectedValue = clasificacionAtc[clasificacionAtc.Count - 1].ca_id.ToString();

                // ddltipoDocumento lists the "D" document types. btnAbrir_Dialogo selects the
                // clicked row's type in it and GuardarArchivos reads it back, so every row's type
                // id must be in this list.
                String jsonDocumentos = cliente.cargarDocumentos(true, "D");
                List<Entidades.tbl_TipoDocumento> tipoDocumentos = JsonConvert.DeserializeObject<List<Entidades.tbl_TipoDocumento>>(jsonDocumentos);
                ddltipoDocumento.DataSource = tipoDocumentos;
                Entidades.tbl_TipoDocumento select3 = new Entidades.tbl_TipoDocumento();
                select3.td_descripcion = "--Seleccione--";
                select3.td_id = -1;
                tipoDocumentos.Add(select3);
                ddltipoDocumento.DataValueField = "td_id";
                ddltipoDocumento.DataTextField = "td_descripcion";
                ddltipoDocumento.DataBind();
                ddltipoDocumento.SelectedValue = tipoDocumentos[tipoDocumentos.Count - 1].td_id.ToString();

                string jsonTiposUnidad = cliente.GetAllTbl_TipoUnidadMedida();
                List<Entidades.tbl_TipoUnidadMedida> TiposUnidad = JsonConvert.DeserializeObject<List<Entidades.tbl_TipoUnidadMedida>>(jsonTiposUnidad);
                dllUnidadMedida.DataSource = TiposUnidad;
                Entidades.tbl_TipoUnidadMedida indefinido = new Entidades.tbl_TipoUnidadMedida();
                indefinido.tu_descripcion = "--Seleccione--";
                indefinido.tu_id = -1;
                TiposUnidad.Add(indefinido);
                dllUnidadMedida.DataValueField = "tu_id";
                dllUnidadMedida.DataTextField = "tu_descripcion";
                dllUnidadMedida.DataBind();
                dllUnidadMedida.SelectedValue = TiposUnidad[TiposUnidad.Count - 1].tu_id.ToString();

                string jsonTiposEmbalajePrimario = cliente.GetAllTbl_TipoEmbalajePrimario();
                List<Entidades.tbl_TipoEmbalajePrimario> TiposEmbalajePrimario = JsonConvert.DeserializeObject<List<Entidades.tbl_TipoEmbalajePrimario>>(jsonTiposEmbalajePrimario);
                ddlEmbalajePrimario.DataSource = TiposEmbalajePrimario;
                Entidades.tbl_TipoEmbalajePrimario indefinidoPrimario = new Entidades.tbl_TipoEmbalajePrimario();
                indefinidoPrimario.tep_descripcion = "--Seleccione--";
                indefinidoPrimario.tep_id = -1;
                TiposEmbalajePrimario.Add(indefinidoPrimario);
                ddlEmbalajePrimario.DataValueField = "tep_id";
                ddlEmbalajePrimario.DataTextField = "tep_descripcion";
                ddlEmbalajePrimario.DataBind();
                ddlEmbalajePrimario.SelectedValue = TiposEmbalajePrimario[TiposEmbalajePrimario.Count - 1].tep_id.ToString();

                string jsonTiposEmbalajeSecundario = cliente.GetAllTbl_TipoEmbalajeSecundario();
                List<Entidades.tbl_TipoEmbalajeSecundario> TiposEmbalajeSecundario = JsonConvert.DeserializeObject<List<Entidades.tbl_TipoEmbalajeSecundario>>(jsonTiposEmbalajeSecundario);
                ddlEmbalajeSecundario.DataSource = TiposEmbalajeSecundario;
                Entidades.tbl_TipoEmbalajeSecundario indefinidoSecundario = new Entidades.tbl_TipoEmbalajeSecundario();
                indefinidoSecundario.tes_descripcion = "--Seleccione--";
                indefinidoSecundario.tes_id = -1;
                TiposEmbalajeSecundario.Add(indefinidoSecundario);
                ddlEmbalajeSecundario.DataValueField = "tes_id";
                ddlEmbalajeSecundario.DataTextField = "tes_descripcion";
                ddlEmbalajeSecundario.DataBind();
                ddlEmbalajeSecundario.SelectedValue = TiposEmbalajeSecundario[TiposEmbalajeSecundario.Count - 1].tes_id.ToString();
            }
        }
  
        /// <summary>
        /// Dispatches commands raised inside gvDocumentos. The sample-photo command sends the
        /// example PDF. Any other command comes from a row's upload button, whose CommandArgument
        /// is the description and whose CommandName is the type id. Descriptions ending in
        /// "imágenes" or "imagenes" open the photo dialog; all others open the document dialog for
        /// that type.
        /// </summary>
        protected void gvDocumentos_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName == "DescargarPlantillaFotos")
            {
                descargarPlantilla();
            }
            else
            {
                String name = HttpUtility.HtmlDecode(e.CommandArgument.ToString()).ToLower();
                if ((name.Substring(name.Length - 8, 8).Equals("imágenes") || name.Substring(name.Length - 8, 8).Equals("imagenes")))
                {
                    btnAbrir_DialogoImagen();
                }
                else
                {
                    // CommandName must parse as an int; it is the first cell's text, copied when
                    // the button was created.
                    btnAbrir_Dialogo(Convert.ToInt32(e.CommandName));
                }
            }
        }
        /// <summary>
        /// First-step button. The document rows are rebuilt for the chosen type before anything is
        /// checked. The checks run in order and stop at the first failure: product type, buyer,
        /// entry mode. Mode "1" stores the buyer in Session and redirects to bulk loading. Any
        /// other non-empty mode enables the allowed tabs, locks the first step and opens index 1.
        /// </summary>
        protected void btnSiguienteCreacionProducto(object sender, EventArgs e)
        {
            activarDocumentosPorParametrizado();
            lblMensajeTipoProducto.Text = "";
            lblMensajeComprador.Text = "";
            lblMensajeCargaIndividualOMasiva.Text = "";
            if (ddlProducto.SelectedValue.Equals("-1"))
            {
                lblMensajeTipoProducto.Text = "Seleccione el Tipo de Producto";
            }
            else if (ddlComprador.SelectedValue.Equals("-1"))
            {
                lblMensajeComprador.Text = "Seleccione el comprador";
            }
            else if (rbCargaIndividualOMasiva.SelectedValue.Equals(""))
            {
                lblMensajeCargaIndividualOMasiva.Text = "Debe seleccionar el tipo de ingreso";
            }
            else if (rbCargaIndividualOMasiva.SelectedValue.Equals("1"))
            {
                if (!ddlComprador.SelectedValue.Equals("-1"))
                {
                    Session["CompradorSeleccionado"] = ddlComprador.SelectedValue;
                }
                Response.Redirect("CargaMasivaSolicitudes.aspx");
            }
            else
            {

                try
                {
                    // Enables the tabs the type allows; a failure only shows an alert, and the
                    // step still moves on to tab index 1.
                    aplicarParametrizadoPantallas(Convert.ToInt32(ddlProducto.SelectedValue));
                }
                catch (Exception ex)
                {
                    string error = "Error al activar las pastañas.";
                    ScriptManager.RegisterStartupScript(this, GetType(),
                        "error", "error('" + error + ex.Message + "');", true);
                }
                // The first step is locked and the send button shown from here on.
                TabPanel6.Enabled = false;
                TabContainer1.ActiveTabIndex = 1;
                btnGuardarEnviarClick.Visible = true;
            }
        }
        /// <summary>
        /// Binds gvDocumentos to the product type's "D" documents and adds each row's upload
        /// button, using the attached-PDF icon when the request already has a .pdf of that type.
        /// The photo row gets a link to the sample photos, the technical-guarantee row links to a
        /// Word template, and the other rows hide the link. At the end each description is numbered
        /// "1. ", "2. " and so on.
        /// </summary>
        public void activarDocumentosPorParametrizado()
        {
            List<Entidades.tbl_TipoDocumento> parametrizado = new List<Entidades.tbl_TipoDocumento>();
            parametrizado =buscarParametrizado(Convert.ToInt32(ddlProducto.SelectedValue),"D");
            gvDocumentos.DataSource = parametrizado;
            gvDocumentos.DataBind();
            // Counter for the visible numbering; it starts at 1 and hides the field of the same
            // name.
            int cont = 1;
            foreach (GridViewRow fila in gvDocumentos.Rows)
            {
                ImageButton btnCargar = new ImageButton();
                btnCargar.Width = Unit.Pixel(30);
                btnCargar.Height = Unit.Pixel(30);
                btnCargar.OnClientClick = "activarLoader()";
                btnCargar.CommandName = fila.Cells[0].Text;
                btnCargar.CommandArgument = fila.Cells[1].Text.ToString();
                btnCargar.ID = fila.Cells[0].Text;
                btnCargar.Visible = true;
                btnCargar.ImageUrl = "images/pdf.png";
                System.Web.UI.WebControls.PlaceHolder sky = fila.FindControl("PlaceHolder1") as System.Web.UI.WebControls.PlaceHolder;
                sky.Controls.Add(btnCargar);
                
                wcfProveedor.IwcfProveedorClient cliente = new wcfProveedor.IwcfProveedorClient();
                string documentosjson = cliente.getDocumentosSolicitudes(lblNrosolicitud.Text, ".pdf","CREACION");
                List<Entidades.tbl_DocumentosSolicitudArticulos> documentos = JsonConvert.DeserializeObject<List<Entidades.tbl_DocumentosSolicitudArticulos>>(documentosjson);
                Entidades.tbl_DocumentosSolicitudArticulos existeDocumentoCargado = documentos.FindLast(x => x.dsa_idtipodocumento == Convert.ToInt32(fila.Cells[0].Text));
                if (existeDocumentoCargado != null)
                    btnCargar.ImageUrl = "images/pdfadjunto.png";
                else
                    btnCargar.ImageUrl = "images/pdf.png";
                
                // This exact comparison must run before the numbering at the end of the loop
                // changes the cell text; later checks on the numbered text compare only the last
                // eight characters.
                if (HttpUtility.HtmlDecode(fila.Cells[1].Text).ToLower().Equals("carga de imágenes"))
                {
                    LinkButton lkbIamgenDocument = (LinkButton)gvDocumentos.Rows[fila.RowIndex].FindControl("lkbArchivo") as LinkButton;
                    lkbIamgenDocument.Text = "Ejemplo de Visualizacion de Fotos";
                    lkbIamgenDocument.ToolTip = "Presione aquí para descargar las imágenes de ejemplo en un archivo pdf";
                    ImageButton btnCargarImagen = (ImageButton)gvDocumentos.Rows[fila.RowIndex].FindControl(fila.Cells[0].Text) as ImageButton;
                    btnCargarImagen.ImageUrl = "images/image.png";
                    
                }
                else
                {
                    string idDocumento = fila.Cells[1].Text.ToString();
                    String documentoID = HttpUtility.HtmlDecode(fila.Cells[1].Text);
                    // Compared after HTML decoding, so the accented text of the description
                    // matches.
                    if(documentoID.Equals("GARANTÍA TÉCNICA"))
                    {
                        LinkButton lkbIamgenDocument = (LinkButton)gvDocumentos.Rows[fila.RowIndex].FindControl("lkbArchivo") as LinkButton;
                        lkbIamgenDocument.Text = "Descargar Plantilla";
                        lkbIamgenDocument.ToolTip = "Presione aquí para descargar el formato de la carta";
                        // Setting href makes the link fetch the template file directly from the
                        // Files folder.
                        lkbIamgenDocument.Attributes["href"]=@"Files/GarantíaTécnicaCalidadProductos.docx";
                    }
                    else
                    {
                        LinkButton lkbIamgenDocument = (LinkButton)gvDocumentos.Rows[fila.RowIndex].FindControl("lkbArchivo") as LinkButton;
                        lkbIamgenDocument.Visible = false;
                    }
                }
                // Prefixes the description with its position, e.g. the third row becomes "3. "
                // followed by its text; the postback handlers later read this numbered text.
                fila.Cells[1].Text = cont.ToString()+". "+fila.Cells[1].Text;
                cont++;
            }
        }
        protected void txtNombre_TextChanged(object sender, EventArgs e)
        {
            lblarticulo.Text = txtNombre.Text;
        }
        /// <summary>
        /// Returns the document types linked to the product type chosen in ddlProducto whose
        /// td_tipo equals tipoParametrizado. "P" entries name tabs or options such as bulk loading;
        /// "D" entries name the documents to upload. Entries with ptp_estado false are dropped
        /// first. One BuscarDocumentos call is made per remaining entry, only the first row of each
        /// reply is used, and the order follows the parametrization reply.
        /// </summary>
        public List<Entidades.tbl_TipoDocumento> buscarParametrizado(int idTipoProducto, string tipoParametrizado)
        {
            wcfProveedor.IwcfProveedorClient cliente = new wcfProveedor.IwcfProveedorClient();
            List<Entidades.tbl_ParametrizadoTipoProducto> parametrizado = new List<Entidades.tbl_ParametrizadoTipoProducto>();
            string jsonParametrizado = cliente.getParametrizado(Convert.ToInt32(ddlProducto.SelectedValue));
            parametrizado = JsonConvert.DeserializeObject<List<Entidades.tbl_ParametrizadoTipoProducto>>(jsonParametrizado);

            parametrizado = parametrizado.FindAll(x => x.ptp_estado);
            List<Entidades.tbl_TipoDocumento> documentos = new List<Entidades.tbl_TipoDocumento>();
            foreach (Entidades.tbl_ParametrizadoTipoProducto parametrizadoUnitario in parametrizado)
            {
                string docJson = cliente.BuscarDocumentos(parametrizadoUnitario.ptp_id_documento.ToString(), false);
                Entidades.tbl_TipoDocumento documentoGuardar = JsonConvert.DeserializeObject<List<Entidades.tbl_TipoDocumento>>(docJson).FirstOrDefault();
                    // Only matching types are kept, so one parametrization reply serves both tab
                    // and document lookups.
                    if(documentoGuardar.td_tipo.Equals(tipoParametrizado))
                        documentos.Add(documentoGuardar);
            }
            return documentos;
        }
        /// <summary>
        /// Disables the six data tabs; TabPanel6, the first step, is not touched here.
        /// </summary>
        public void desactivarTodasPantallas()
        {
            TabPanel1.Enabled = false;
            TabPanel2.Enabled = false;
            TabPanel3.Enabled = false;
            TabPanel4.Enabled = false;
            TabPanel5.Enabled = false;
            TabPanel7.Enabled = false;
        }
        /// <summary>
        /// Resets the data tabs, then enables each one whose fixed name appears among the product
        /// type's "P" entries. For example, an entry "MEDICINA" enables TabPanel2. Names must match
        /// exactly, accents and case included; unknown names enable nothing.
        /// </summary>
        public void aplicarParametrizadoPantallas(int idTipoProducto)
        {
            
            List<Entidades.tbl_TipoDocumento> parametrizado = buscarParametrizado(idTipoProducto,"P");
            desactivarTodasPantallas();
            foreach (Entidades.tbl_TipoDocumento parametrizadoUnitario in parametrizado)
            {
                if (parametrizadoUnitario.td_descripcion.Equals("DESCRIPCIÓN ARTÍCULO"))
                    TabPanel1.Enabled = true;
                if (parametrizadoUnitario.td_descripcion.Equals("MEDICINA"))
                    TabPanel2.Enabled = true;
                if (parametrizadoUnitario.td_descripcion.Equals("OTROS"))
                    TabPanel3.Enabled = true;
                if (parametrizadoUnitario.td_descripcion.Equals("DESCRIPCIONES COMERCIALES"))
                    TabPanel4.Enabled = true;
                if (parametrizadoUnitario.td_descripcion.Equals("CARGA ARCHIVOS"))
                    TabPanel5.Enabled = true;
                if (parametrizadoUnitario.td_descripcion.Equals("DATOS COMERCIALIZACIÓN") )
                    TabPanel7.Enabled = true;
            }
        }
        /// <summary>
        /// Prepares and opens the document modal for one type. It clears messages and stored
        /// uploads, shows the document sections and hides the photo ones. The code and date
        /// sections are hidden when the type's parametrization does not ask for them. When the
        /// request already has a document of this type, its code, dates and file name are shown,
        /// and GuardarArchivos then updates that record.
        /// </summary>
        public void btnAbrir_Dialogo(int idTipoDocumento)
        {
            limpiarMensajesErrorModal();
            limpiarCamposModal();
            seccion1.Visible = true;
            seccion2.Visible = true;
            seccion3.Visible = true;
            seccion4.Visible = true;
            seccion5.Visible = false;
            seccion6.Visible = true;
            seccion7.Visible = false;
            // Selecting the type here is how GuardarArchivos and AbrirArchivo later learn which
            // document the modal is for.
            ddltipoDocumento.SelectedValue = idTipoDocumento.ToString();
            wcfProveedor.IwcfProveedorClient cliente = new wcfProveedor.IwcfProveedorClient();
            Entidades.tbl_ParametrizadoTipoProducto parametrizado = new Entidades.tbl_ParametrizadoTipoProducto();
            // The parametrization for this product type and document type decides whether a code
            // and dates are asked for.
            string jsonParametrizado = cliente.getParametrizadoById(Convert.ToInt32(ddlProducto.SelectedValue), idTipoDocumento);
            parametrizado = JsonConvert.DeserializeObject<Entidades.tbl_ParametrizadoTipoProducto>(jsonParametrizado);
            if (!parametrizado.ptp_codigo_documento)
            {
                codigoDocumento.Visible = false;
                titleCodigoDoc.Visible = false;
            }
            if (!parametrizado.ptp_fechas_documento)
            {
                seccion2.Visible = false;
                seccion3.Visible = false;
            }
            // Looks up the stored document for this request, product type and document type.
            String documento = cliente.getDocumentoBySolicitudTipoProdAndModulo(lblNrosolicitud.Text, ddlProducto.SelectedValue, ddltipoDocumento.SelectedValue, false,"");
            Entidades.tbl_DocumentosSolicitudArticulos documentos = JsonConvert.DeserializeObject<Entidades.tbl_DocumentosSolicitudArticulos>(documento);
            if (documentos != null)
            {
                codigoDocumento.Text = documentos.dsa_codigodocumento;
                String fechaParaVerficar = documentos.dsa_fechainicio.ToShortDateString();
                // Dates are written as yyyy-MM-dd, which GuardarArchivos parses back with
                // DateTime.Parse.
                txtFechaInicio.Text = documentos.dsa_fechainicio.ToString("yyyy-MM-dd");
                txtFechaFin.Text = documentos.dsa_fechafin.ToString("yyyy-MM-dd");
                txtFechaExtension.Text = documentos.dsa_fechaextension.ToString("yyyy-MM-dd");

                lblDocumentoNombre.Text = documentos.dsa_nombrearchivo;
                lblDocumentoNombre.Text = "Archivo Cargado: " + documentos.dsa_nombrearchivo;
            }
            
            // The modal is opened by a startup script once this postback renders; every handler
            // that must keep it visible registers the same script again.
            ScriptManager.RegisterStartupScript(this.Page, GetType(),
                    "mensaje", " Modal.open();", true);
        }
        /// <summary>
        /// Opens the modal in photo mode, with only sections 5 and 7 shown. Clearing the messages
        /// also drops any upload kept in Session, so a new photo has to be chosen.
        /// </summary>
        public void btnAbrir_DialogoImagen()
        {
            limpiarMensajesErrorModal();
            seccion1.Visible = false;
            seccion2.Visible = false;
            seccion3.Visible = false;
            seccion4.Visible = false;
            seccion5.Visible = true;
            seccion6.Visible = false;
            seccion7.Visible = true;
            lblImageNombre.ForeColor = Color.Black;
            ScriptManager.RegisterStartupScript(this.Page, GetType(),
                    "mensaje", " Modal.open();", true);
        }
        /// <summary>
        /// Clears messages and stored uploads, makes every section visible again and closes the
        /// modal. The open methods then hide what they do not need.
        /// </summary>
        public void btnCerrar_Dialogo(object sender, EventArgs e)
        {
            limpiarMensajesErrorModal();
            seccion1.Visible = true;
            seccion2.Visible = true;
            seccion3.Visible = true;
            seccion4.Visible = true;
            seccion5.Visible = true;
            seccion6.Visible = true;
            seccion7.Visible = true;
            ScriptManager.RegisterStartupScript(this.Page, GetType(),
                    "mensaje", " Modal.close();", true);

        }
        /// <summary>
        /// Same steps as btnCerrar_Dialogo, for the photo dialog.
        /// </summary>
        public void btnCerrar_DialogoImagen(object sender, EventArgs e)
        {
            limpiarMensajesErrorModal();
            seccion1.Visible = true;
            seccion2.Visible = true;
            seccion3.Visible = true;
            seccion4.Visible = true;
            seccion5.Visible = true;
            seccion6.Visible = true;
            seccion7.Visible = true;
            ScriptManager.RegisterStartupScript(this.Page, GetType(),
                    "mensaje", " Modal.close();", true);
        }
        /// <summary>
        /// Checks that every mandatory document row in gvDocumentos has content. For a photo row,
        /// any .png document of the request is enough. For other rows, a .pdf with that row's type
        /// id must exist. It returns "error" at the first gap and "ok" otherwise, including for an
        /// empty grid. The parametrization is fetched once per row.
        /// </summary>
        public String validarGuardarEnviar()
        {
            wcfProveedor.IwcfProveedorClient cliente = new wcfProveedor.IwcfProveedorClient();
            string documentosjson = cliente.getDocumentosSolicitudes(lblNrosolicitud.Text, ".pdf", "CREACION");
            List<Entidades.tbl_DocumentosSolicitudArticulos> documentos = JsonConvert.DeserializeObject<List<Entidades.tbl_DocumentosSolicitudArticulos>>(documentosjson);
            string documentosjson1 = cliente.getDocumentosSolicitudes(lblNrosolicitud.Text, ".png", "CREACION");
            List<Entidades.tbl_DocumentosSolicitudArticulos> documentosIm = JsonConvert.DeserializeObject<List<Entidades.tbl_DocumentosSolicitudArticulos>>(documentosjson1);
            String mensaje = "ok";
            foreach (GridViewRow fila in gvDocumentos.Rows)
            {
                Entidades.tbl_DocumentosSolicitudArticulos existeDocumentoCargado = documentos.FindLast(x => x.dsa_idtipodocumento == Convert.ToInt32(fila.Cells[0].Text));
                string parametrizadojson = cliente.getParametrizadoById(Convert.ToInt32(ddlProducto.SelectedValue), Convert.ToInt32(fila.Cells[0].Text));
                Entidades.tbl_ParametrizadoTipoProducto parametrizado = JsonConvert.DeserializeObject<Entidades.tbl_ParametrizadoTipoProducto>(parametrizadojson);
                if (parametrizado.ptp_obligatoriedad)
                {
                    String name = HttpUtility.HtmlDecode(fila.Cells[1].Text).ToLower();
                    // Photo rows are recognised by the last eight characters of the numbered
                    // description, as in the icon methods.
                    if ((name.Substring(name.Length-8, 8).Equals("imagenes") ||name.Substring(name.Length-8, 8).Equals("imágenes")))
                    {
                        if (documentosIm.Count == 0)
                        {
                            return "error";
                        }
                    }
                    else
                    {
                        if (existeDocumentoCargado == null)
                        {
                            return "error";
                        }
                        else
                        {
                            mensaje = "ok";
                        }
                    }
                }
            }
            return mensaje;
        }
        /// <summary>
        /// Final send. The order is: the quantity/bonus rule, the validator groups of the enabled
        /// tabs, the required documents, the session. Parciales then saves the form, the request is
        /// read back, its status changed, logged, updated and announced by email. Each failed check
        /// shows an alert and stops before anything is saved.
        /// </summary>
        public void btnConfirmarGuardar(object sender, EventArgs e)
        {
            int _descuentoBuy;
            int _bonificacionBuy;
            // Empty boxes count as 0; non-numeric text makes Convert.ToInt32 throw.
            if (string.IsNullOrEmpty(txtBDCantidad.Text))
            {
                _descuentoBuy = 0;
            }
            else
            {
                _descuentoBuy = Convert.ToInt32(txtBDCantidad.Text);
            }

            if (string.IsNullOrEmpty(txtBDBonificacion.Text))
            {
                _bonificacionBuy = 0;
            }
            else
            {
                _bonificacionBuy = Convert.ToInt32(txtBDBonificacion.Text);
            }

            // The bonus may not exceed the quantity: quantity 10 with bonus 12 is rejected, while
            // 12 with 12 passes.
            if (_descuentoBuy < _bonificacionBuy)
            {
                string error1 = "La bonificación no puede ser más alta a la cantidad.";
                ScriptManager.RegisterStartupScript(this, GetType(),
                    "error", "error1('" + error1 + "');", true);
                // Also marks the bonus validator invalid, so the page reports invalid for the rest
                // of this request.
                retxtBDBonificacion.IsValid = false;
            }
            else
            {
                string error = "Por favor, antes de enviar la solicitud debe ingresar la información obligatoria en las diferentes pestañas activas.";
                // Only the validator groups of enabled tabs run, so fields on disabled tabs never
                // block sending.
                if (TabPanel1.Enabled)//Pestaña 1
                    Validate("descripcionArt");
                if (TabPanel2.Enabled)//Pestaña 2
                    Validate("medicina");
                if (TabPanel3.Enabled)//Pestaña 3
                    Validate("otros");
                if (TabPanel4.Enabled)//Pestaña 4
                    Validate("descripciones");

                if (!this.Page.IsValid)
                {
                    ScriptManager.RegisterStartupScript(this, GetType(),
                    "error", "error1('" + error + "');", true);
                    return;
                }
                else
                {
                    // Missing mandatory documents stop the send before the session is used or
                    // anything is written.
                    string msjG = validarGuardarEnviar();
                    if (!msjG.Equals("ok"))
                    {
                        string error1 = "Para realizar el envío, necesita cargar todos los documentos solicitados.";
                        ScriptManager.RegisterStartupScript(this, GetType(),
                            "error", "error1('" + error1 + "');", true);
                        return;
                    }
                    else if (Session["Proveedor"] == null)
                    {
                        String error2 = "Sesión caducada";
                        ScriptManager.RegisterStartupScript(this, GetType(),
                            "error", "error('" + error2 + "');", true);
                        Response.Redirect("loguin1.aspx");
                        return;
                    }
                    else
                    {
                        String nitP = Session["Proveedor"].ToString();
                        // The supplier is read from Session again for the email templates further
                        // down.
                        Entidades.Proveedor nitProveedor = JsonConvert.DeserializeObject<Entidades.Proveedor>(nitP);

                        wcfProveedor.IwcfProveedorClient client1 = new wcfProveedor.IwcfProveedorClient();
                        // The buyer id chosen in ddlComprador looks up the employee whose email
                        // address receives the new-request notice.
                        string respUsr = client1.getDatosEmpleadoPorCedula(ddlComprador.SelectedValue);
                        Entidades.Usuario Emailc = JsonConvert.DeserializeObject<Entidades.Usuario>(respUsr);
                        string correoMail = "";
                        // The document check runs again; Parciales and the status change only
                        // happen when it passes.
                        if (validarGuardarEnviar().Equals("ok"))
                        {
                            // Parciales saves a new request, or takes a fresh number when the
                            // current one belongs to someone else, before its status is changed
                            // below.
                            Parciales();
                            correoMail = Emailc.Email;
                            try
                            {
                                // The saved request is read back by the number in the label, which
                                // Parciales may have changed.
                                string nextio = client1.getCargarSolicitud(lblNrosolicitud.Text);
                                List<Entidades.tbl_SolicitudArticulos> soliN = JsonConvert.DeserializeObject<List<Entidades.tbl_SolicitudArticulos>>(nextio);
                                Entidades.tbl_SolicitudArticulos soli=null;

                                // A null reply shows an alert and stops. An empty list leaves soli
                                // null, and the log call below then throws into the catch that
                                // shows the generic error.
                                if (soliN != null)
                                {
                                    if (soliN.Count > 0)
                                    {
                                        soli = soliN.First();
                                        // Sending always sets the supplier status to EN REVISION.
                                        // A request that codification had sent back (DEVUELTO
                                        // CODIFICACION) returns to APROBADO COMITE; any other
                                        // becomes PENDIENTE.
                                        soli.sa_estado = "EN REVISION";
                                        if(soli.sa_estado_administrador.Equals("DEVUELTO CODIFICACION"))
                                        {
                                            soli.sa_estado_administrador = "APROBADO COMITE";
                                        }
                                        else
                                        {
                                            soli.sa_estado_administrador = "PENDIENTE";
                                        }
                                    }
                                }
                                else
                                {
                                    string error1 = "Ha ocurrido un error.";
                                    ScriptManager.RegisterStartupScript(this, GetType(),
                                        "error", "error('" + error1 + "');", true);
                                    return;
                                }
                                // The status change is logged before the update call, so the log
                                // entry is written even when the update does not answer OK.
                                guardarLogEstados(soli, "");
                                string estado = client1.getUpdatePoducto(soli, null);
                                // Emails and the final alert only follow an "OK" update; any other
                                // reply ends the handler silently.
                                if (estado.Equals("OK"))
                                {
                                    Entidades.tbl_UsuarioProveedorComprador nombresUsuario = (Entidades.tbl_UsuarioProveedorComprador)Session["nombresUsuario"];
                                    // A resubmission after codification goes back to codification
                                    // with the recorded return reason. The @ markers in the HTML
                                    // template are replaced as plain text.
                                    if (soli.sa_estado_administrador.Equals("APROBADO COMITE"))
                                    {
                                        CorreoOffice365 correo = new CorreoOffice365();
                                        string msn = correo.getMsn("ReenviadoCodificacion.html");
                                        msn = msn.Replace("@nombreComercial", nitProveedor.nombre_razon);
                                        msn = msn.Replace("@nombreCodificacion","Codificación");
                                        msn = msn.Replace("@nombreProd", soli.sa_descripcion);
                                        msn = msn.Replace("@motivo", soli.sa_mensajeDevuelto);
                                        msn = msn.Replace("@nroSolicitud", lblNrosolicitud.Text);
                                        msn = msn.Replace("@firma", nombresUsuario.usrpc_nombres_contacto + " " + nombresUsuario.usrpc_apellidos_contacto);
                                        correo.EnviarCorreo("codificacion@portal.example", nombresUsuario.usrpc_correo_contacto, "copia@portal.example", "Reenvío solicitud #" + lblNrosolicitud.Text, msn, "");
                                    }
                                    else
                                        if (soliN.First().sa_estado.Equals(
                                        "EN REVISION"))
                                    {
                                        // soliN.First() is the object changed above, so as long as
                                        // its status stays EN REVISION this branch mails the buyer
                                        // for every request not returning to APROBADO COMITE.
                                        CorreoOffice365 correo = new CorreoOffice365();
                                        string msn = correo.getMsn("EnvioSolicitudProducto.html");
                                        msn = msn.Replace("@comprador", ddlComprador.SelectedItem.Text);
                                        msn = msn.Replace("@proveedor", nitProveedor.nombre_razon);
                                        msn = msn.Replace("@solicitud", lblNrosolicitud.Text);
                                        msn = msn.Replace("@firma", nombresUsuario.usrpc_nombres_contacto + " " + nombresUsuario.usrpc_apellidos_contacto);
                                        correo.EnviarCorreo(correoMail, nombresUsuario.usrpc_correo_contacto, "copia@portal.example", "Nueva Solicitud de Creación de Producto No. " + lblNrosolicitud.Text, msn, "");
                                    }
                                    // Clears a message left by bulk loading. The alert then sends
                                    // the user to the status page with their user name in the
                                    // query string.
                                    Session.Remove("mensajeCargaMasiva");
                                    string msnfinal = "Solicitud guardada y enviada.";
                                    ScriptManager.RegisterStartupScript(this, GetType(),
                                        "alerta", "alerta('" + msnfinal + "', 'EstadoSolicitudes.aspx?user=" + nombresUsuario.usrpc_usuario + "');", true);
                                }
                            }
                            catch (Exception ex)
                            {
                                string error1 = "Ha ocurrido un error";
                                ScriptManager.RegisterStartupScript(this, GetType(),
                                    "error", "error('" + error1 + "');", true);
                            }
                        }
                        else
                        {
                            string errorxml = "Para realizar el envío, necesita cargar todos los documentos solicitados.";
                            ScriptManager.RegisterStartupScript(this, GetType(),
                                "error", "error1('" + errorxml + "');", true);
                        }                         
                    }
                }
            }
        }

        /// <summary>
        /// Only opens the confirmation modal with the current request number; nothing is saved
        /// here.
        /// </summary>
        public void btnGuardarEnviar(object sender, EventArgs e)
        {
            lblIdSolicitudMensaje.Text = lblNrosolicitud.Text;
            ScriptManager.RegisterStartupScript(this.Page, GetType(),
                   "mensaje", " $('#guardarEnviar').modal('show');", true);
        }
        /// <summary>
        /// Moves from the tab named in CommandName to the next enabled tab, in the order TabPanel2,
        /// 3, 4, 7, 5, whose container indexes are 2, 3, 4, 5 and 6. For example, from TabPanel2
        /// with tabs 3 and 4 disabled but TabPanel7 enabled, index 5 is chosen. The change handler
        /// is then called directly so the tab being left is validated. If no later tab is enabled,
        /// nothing changes.
        /// </summary>
        public void btnSiguiente(object sender, CommandEventArgs e)
        {
            switch (e.CommandName)
            {
                case "TabPanel1":
                    if (TabPanel2.Enabled)
                    {
                        TabContainer1.ActiveTabIndex = 2;
                        TabContainer1_ActiveTabChanged(sender, e);
                    }
                    else if (TabPanel3.Enabled)
                    {
                        TabContainer1.ActiveTabIndex = 3;
                        TabContainer1_ActiveTabChanged(sender, e);
                    }
                    else if (TabPanel4.Enabled)
                    {
                        TabContainer1.ActiveTabIndex = 4;
                        TabContainer1_ActiveTabChanged(sender, e);
                    }
                    else if (TabPanel7.Enabled)
                    {
                        TabContainer1.ActiveTabIndex = 5;
                        TabContainer1_ActiveTabChanged(sender, e);
                    }
                    else if (TabPanel5.Enabled)
                    {
                        TabContainer1.ActiveTabIndex = 6;
                        TabContainer1_ActiveTabChanged(sender, e);
                    }
                    break;
                case "TabPanel2":
                    if (TabPanel3.Enabled)
                    {
                        TabContainer1.ActiveTabIndex = 3;
                        TabContainer1_ActiveTabChanged(sender, e);
                    }
                    else if (TabPanel4.Enabled == true)
                    {
                        TabContainer1.ActiveTabIndex = 4;
                        TabContainer1_ActiveTabChanged(sender, e);
                    }
                    else if (TabPanel7.Enabled)
                    {
                        TabContainer1.ActiveTabIndex = 5;
                        TabContainer1_ActiveTabChanged(sender, e);
                    }
                    else if (TabPanel5.Enabled)
                    {
                        TabContainer1.ActiveTabIndex = 6;
                        TabContainer1_ActiveTabChanged(sender, e);
                    }
                    break;
                case "TabPanel3":
                    if (TabPanel4.Enabled == true)
                    {
                        TabContainer1.ActiveTabIndex = 4;
                        TabContainer1_ActiveTabChanged(sender, e);
                    }
                    else if (TabPanel7.Enabled)
                    {
                        TabContainer1.ActiveTabIndex = 5;
                        TabContainer1_ActiveTabChanged(sender, e);
                    }
                    else if (TabPanel5.Enabled)
                    {
                        TabContainer1.ActiveTabIndex = 6;
                        TabContainer1_ActiveTabChanged(sender, e);
                    }
                    break;
                case "TabPanel4":
                    if (TabPanel7.Enabled)
                    {
                        TabContainer1.ActiveTabIndex = 5;
                        TabContainer1_ActiveTabChanged(sender, e);
                    }
                    else
                    if (TabPanel5.Enabled)
                    {
                        TabContainer1.ActiveTabIndex = 6;
                        TabContainer1_ActiveTabChanged(sender, e);
                    }
                    break;
                // TabPanel7 sits at index 5, before TabPanel5 at index 6, so from TabPanel7 the
                // only possible step is the file tab.
                case "TabPanel7":
                    if (TabPanel5.Enabled)
                    {
                        TabContainer1.ActiveTabIndex = 6;
                        TabContainer1_ActiveTabChanged(sender, e);
                    }
                    break;
            }
        }
        /// <summary>
        /// Extra check for the first data tab: country, storage condition and master pack unit must
        /// not be left on the -1 placeholder. TabContainer1_ActiveTabChanged runs it only after the
        /// tab's validator group passes.
        /// </summary>
        public bool validarDescripcionArticulo()
        {
            if (ddlPLFabricante.SelectedValue.ToString().Equals("-1"))
                return false;
            if (ddlCondiciones.SelectedValue.ToString().Equals("-1"))
                return false;
            if (ddlMasterP.SelectedValue.ToString().Equals("-1"))
                return false;
            return true;
        }

        /// <summary>
        /// Validates the tab the user is leaving. Session["actualTab"] holds the previously active
        /// tab; it is moved into lastTab and replaced with the new tab's ID. If lastTab's checks
        /// fail, an alert is shown, the stored tab and ActiveTabIndex are put back, and index
        /// remembers the forced index. Only the first call in a request validates, counted by cont;
        /// later calls reapply index and lastTab.
        /// </summary>
        protected void TabContainer1_ActiveTabChanged(object sender, EventArgs e)
        {
            cont++;           
            if (cont == 1)
            {
                // The edit and new-request branches run the same checks; in edit mode a passing
                // TabPanel1 or TabPanel3 also records the newly active index.
                if (Session["EditarSolicitud"] != null)
                {
                    lastTab = "";
                    if (Session["actualTab"] != null)
                    {
                        lastTab = Session["actualTab"].ToString();
                        Session["actualTab"] = ((AjaxControlToolkit.TabPanel)TabContainer1.ActiveTab).ID;
                    }
                    else
                    {
                        Session["actualTab"] = ((AjaxControlToolkit.TabPanel)TabContainer1.ActiveTab).ID;
                        // With nothing stored, the first change is treated as leaving TabPanel1,
                        // so its fields are checked.
                        lastTab = "TabPanel1";
                    }
                switch (lastTab)
                {
                    case "TabPanel1":  //Pestaña 1
                        Validate("descripcionArt");
                        // TabPanel1 needs both its validator group and the three placeholder
                        // checks in validarDescripcionArticulo.
                        bool soloValidosA = false;
                        if (this.Page.IsValid)
                            soloValidosA = validarDescripcionArticulo();

                        if (soloValidosA)
                            index = TabContainer1.ActiveTabIndex;
                        else
                        {
                            String error = "Complete los campos obligatorios.";
                            ScriptManager.RegisterStartupScript(this, GetType(),
                            "error", "error('" + error + "');", true);
                            // Restoring Session["actualTab"] keeps the failed tab as the one to
                            // validate on the next change.
                            Session["actualTab"] = lastTab;
                            TabContainer1.ActiveTabIndex = 1;
                            index = 1;
                        }
                        break;
                    case "TabPanel2":  //Pestaña 2     
                        Validate("medicina");
                        if (!this.Page.IsValid)
                        {
                            String error = "Complete los campos obligatorios.";
                            ScriptManager.RegisterStartupScript(this, GetType(),
                            "error", "error('" + error + "');", true);
                            Session["actualTab"] = lastTab;
                            TabContainer1.ActiveTabIndex = 2;
                            index = 2;
                        }
                        break;

                    case "TabPanel3":  //Pestaña 3
                        Validate("otros");
                        if (this.Page.IsValid)
                            index = TabContainer1.ActiveTabIndex;
                        else
                        {
                            String error = "Complete los campos obligatorios.";
                            ScriptManager.RegisterStartupScript(this, GetType(),
                            "error", "error('" + error + "');", true);
                            Session["actualTab"] = lastTab;
                            TabContainer1.ActiveTabIndex = 3;
                            index = 3;
                        }
                        break;
                    case "TabPanel4":
                        // The commercial tab parses quantity and bonus with TryParse, so empty or
                        // unparsable text counts as 0. For example, quantity "5" with bonus "6"
                        // fails the rule, while quantity "abc" with an empty bonus passes it.
                        int _descuentoBuy;
                        int _bonificacionBuy;
                        if (string.IsNullOrEmpty(txtBDCantidad.Text))
                        {
                            _descuentoBuy = 0;
                        }
                        else
                        {
                            int.TryParse(txtBDCantidad.Text, out _descuentoBuy);
                        }

                        if (string.IsNullOrEmpty(txtBDBonificacion.Text))
                        {
                            _bonificacionBuy = 0;
                        }
                        else
                        {
                            int.TryParse(txtBDBonificacion.Text, out _bonificacionBuy);
                        }
                        Validate("descripciones");

                        if (this.Page.IsValid && _descuentoBuy >= _bonificacionBuy)
                        {
                        }
                        else
                        {
                            if (_descuentoBuy < _bonificacionBuy)
                            {
                                string error1 = "La bonificación no puede ser más alta a la cantidad.";
                                ScriptManager.RegisterStartupScript(this, GetType(),
                                    "error", "error1('" + error1 + "');", true);
                                // Marking the validator invalid shows the bonus error and keeps
                                // the page invalid for this request.
                                retxtBDBonificacion.IsValid = false;
                            }
                            else
                            {
                                string error = "Complete los campos obligatorios.";
                                ScriptManager.RegisterStartupScript(this, GetType(),
                                "error", "error('" + error + "');", true);
                            }
                            Session["actualTab"] = lastTab;
                            TabContainer1.ActiveTabIndex = 4;
                            index = 4;
                        }
                        break;
                    case "TabPanel7":
                        // TabPanel7 has no validator group, so leaving it always succeeds.
                        index = TabContainer1.ActiveTabIndex;
                    break;

                    default:
                        // Leaving any other tab, such as TabPanel5 or TabPanel6, runs no check and
                        // only records the current tab ID.
                        lastTab = ((AjaxControlToolkit.TabPanel)TabContainer1.ActiveTab).ID;
                        break;
                }
                }
                else
                {
                    // Same bookkeeping as the edit branch: the stored tab becomes lastTab and the
                    // newly active tab is stored.
                    if (Session["actualTab"] != null)
                    {
                        lastTab = Session["actualTab"].ToString();
                        Session["actualTab"] = ((AjaxControlToolkit.TabPanel)TabContainer1.ActiveTab).ID;
                    }
                    else
                    {
                        Session["actualTab"] = ((AjaxControlToolkit.TabPanel)TabContainer1.ActiveTab).ID;
                        lastTab = "TabPanel1";
                    }
                switch (lastTab)
                {
                    case "TabPanel1":  //Pestaña 1
                        Validate("descripcionArt");
                        bool soloValidosA = false;
                        if (this.Page.IsValid)
                            soloValidosA = validarDescripcionArticulo();

                        // Unlike the edit branch, a passing check leaves index as it is.
                        if (!soloValidosA)
                        {
                            String error = "Complete los campos obligatorios.";
                            ScriptManager.RegisterStartupScript(this, GetType(),
                            "error", "error('" + error + "');", true);
                            Session["actualTab"] = lastTab;
                            TabContainer1.ActiveTabIndex = 1;
                            index = 1;
                        }
                        break;
                    case "TabPanel2":  //Pestaña 2     
                        Validate("medicina");
                        if (!this.Page.IsValid)
                        {
                            String error = "Complete los campos obligatorios.";
                            ScriptManager.RegisterStartupScript(this, GetType(),
                            "error", "error('" + error + "');", true);
                            Session["actualTab"] = lastTab;
                            TabContainer1.ActiveTabIndex = 2;
                            index = 2;
                        }
                        break;

                    case "TabPanel3":  //Pestaña 3
                        Validate("otros");
                        if (!this.Page.IsValid)
                        {
                            String error = "Complete los campos obligatorios.";
                            ScriptManager.RegisterStartupScript(this, GetType(),
                            "error", "error('" + error + "');", true);
                            Session["actualTab"] = lastTab;
                            TabContainer1.ActiveTabIndex = 3;
                            index = 3;
                        }

                        break;
                    case "TabPanel4":
                        int _descuentoBuy;
                        int _bonificacionBuy;
                        if (string.IsNullOrEmpty(txtBDCantidad.Text))
                        {
                            _descuentoBuy = 0;
                        }
                        else
                        {
                            int.TryParse(txtBDCantidad.Text, out _descuentoBuy);
                        }

                        if (string.IsNullOrEmpty(txtBDBonificacion.Text))
                        {
                            _bonificacionBuy = 0;
                        }
                        else
                        {
                            int.TryParse(txtBDBonificacion.Text, out _bonificacionBuy);
                        }
                        Validate("descripciones");

                        if (this.Page.IsValid && _descuentoBuy >= _bonificacionBuy)
                        {
                        }
                        else
                        {
                            if (_descuentoBuy < _bonificacionBuy)
                            {
                                string error1 = "La bonificación no puede ser más alta a la cantidad.";
                                ScriptManager.RegisterStartupScript(this, GetType(),
                                    "error", "error1('" + error1 + "');", true);
                                retxtBDBonificacion.IsValid = false;
                            }
                            else
                            {
                                string error = "Complete los campos obligatorios.";
                                ScriptManager.RegisterStartupScript(this, GetType(),
                                "error", "error('" + error + "');", true);
                            }
                            Session["actualTab"] = lastTab;
                            TabContainer1.ActiveTabIndex = 4;
                            index = 4;
                        }
                        break;
                    case "TabPanel7":
                        index = TabContainer1.ActiveTabIndex;
                        break;
                    default:
                        lastTab = ((AjaxControlToolkit.TabPanel)TabContainer1.ActiveTab).ID;
                        break;
                }
                }
            }
            else
            {
                // A later call in the same request puts back the tab chosen by the first call, so
                // a failed check cannot be skipped by a second change.
                TabContainer1.ActiveTabIndex = index;
                Session["actualTab"] = lastTab;
            }
        }
        /// <summary>
        /// Saves the form as a request. It first decides between a new and an existing request. The
        /// request in Session["Solicitud"] is existing; otherwise the number in lblNrosolicitud is
        /// looked up, and when it belongs to another user a fresh number (highest id plus one) is
        /// taken. If a product type is selected, every control is then copied into sol, skipping -1
        /// placeholders. New requests get defaults and are saved through the service; existing ones
        /// record the modifying user and show the updated notice.
        /// </summary>
        public void Parciales()
        {
            Entidades.tbl_UsuarioProveedorComprador nombresUsuario = (Entidades.tbl_UsuarioProveedorComprador)Session["nombresUsuario"];
            wcfProveedor.IwcfProveedorClient client = new wcfProveedor.IwcfProveedorClient();
            Entidades.tbl_SolicitudArticulos sol = new Entidades.tbl_SolicitudArticulos();
            String jsonSolicitud;
            String tipo = "";

            string estadoGuardado = "OK";
            try
            {
                // Errors while deciding are swallowed and leave tipo empty, which ends in the
                // existing-request branch at the end.
                if (Session["Solicitud"] != null)
                {
                    tipo = "editar";
                    Entidades.tbl_SolicitudArticulos solicitud = (Entidades.tbl_SolicitudArticulos)Session["Solicitud"];
                    jsonSolicitud = client.getVerificarSolicitud(solicitud.sa_idsolicitud, false);
                    List<Entidades.tbl_SolicitudArticulos> solicitudes = JsonConvert.DeserializeObject<List<Entidades.tbl_SolicitudArticulos>>(jsonSolicitud);
                    // The loop keeps the last row returned, so sol starts from the stored values
                    // and only changed controls overwrite them.
                    foreach (Entidades.tbl_SolicitudArticulos soli in solicitudes)
                        sol = soli;
                }
                else
                {
                    jsonSolicitud = client.getVerificarSolicitud(lblNrosolicitud.Text, false);
                    List<Entidades.tbl_SolicitudArticulos> solicitudes1 = JsonConvert.DeserializeObject<List<Entidades.tbl_SolicitudArticulos>>(jsonSolicitud);
                    if (solicitudes1.Count > 0)
                    {
                        // The number counts as taken by someone else when the stored request's
                        // user differs from the current user and also differs from the supplier
                        // id.
                        if (!nombresUsuario.usrpc_usuario.Equals(solicitudes1.FirstOrDefault().sa_usuario_solicitud) && !solicitudes1.FirstOrDefault().sa_usuario_solicitud.Equals(nombresUsuario.usrpc_numero_idproveedor))
                        {
                            string jsonmaximaSolicitud = client.getMaxSolicitud();
                            List<Entidades.tbl_SolicitudArticulos> maximaSolRecibida = JsonConvert.DeserializeObject<List<Entidades.tbl_SolicitudArticulos>>(jsonmaximaSolicitud);
                            // For example, a highest stored id of "120" gives "121", which is
                            // shown in the label and saved below.
                            sol.sa_idsolicitud = (Convert.ToInt32(maximaSolRecibida.First().sa_idsolicitud.ToString()) + 1).ToString();
                            lblNrosolicitud.Text = sol.sa_idsolicitud;
                            tipo = "guardar";
                        }
                        else
                        {
                            tipo = "editar";
                            foreach (Entidades.tbl_SolicitudArticulos maximasol in solicitudes1)
                                sol = maximasol;
                        }
                    }
                    else
                    {
                        tipo = "guardar";
                    }
                }
            }
            catch
            {

            }

            String nitP = Session["Proveedor"].ToString();
            Entidades.Proveedor nitProveedor = JsonConvert.DeserializeObject<Entidades.Proveedor>(nitP);
            // The label is the source of the id, including a number reassigned above.
            sol.sa_idsolicitud = lblNrosolicitud.Text;
            if (!ddlProducto.SelectedValue.ToString().Equals("-1"))
            {
                sol.sa_usuario_solicitud = nombresUsuario.usrpc_usuario;
                sol.sa_numero_idproveedor = nitProveedor.numero_idproveedor;
                sol.sa_tipoProducto = long.Parse(ddlProducto.SelectedValue.ToString());
                sol.sa_numero_idcomprador = ddlComprador.SelectedValue;
                sol.sa_laboratorio = ddlLFabricante.SelectedValue;
                // Each dropdown is copied only when it holds a real choice. On -1 the field keeps
                // the value loaded from the stored request, or its default for a new one.
                if (!ddlPLFabricante.SelectedValue.ToString().Equals("-1"))
                    sol.sa_origen = int.Parse(ddlPLFabricante.SelectedValue.ToString());
                sol.sa_descripcion = txtNombre.Text;
                sol.sa_presentacion = txtPresentacion.Text;
                sol.sa_otraMarcaDescripcion = "";
                sol.sa_codigoBarra = txtCB13.Text;
                sol.sa_codigoBarraCaja = txtCB14.Text;
                if (!ddlMasterP.SelectedValue.ToString().Equals("-1"))
                    sol.sa_masterPack = int.Parse(ddlMasterP.SelectedValue.ToString());
                try
                {
                    int maspak;

                    if (Int32.TryParse(txtMasterP.Text, out maspak))
                    {
                        sol.sa_cantidadMasterPack = maspak;
                    }
                }
                catch
                {

                }
                if (!ddlCondiciones.SelectedValue.ToString().Equals("-1"))
                    sol.sa_condicionAlmacenamiento = int.Parse(ddlCondiciones.SelectedValue.ToString());
                // Selected medicine types are joined with a trailing "|", so values 3 and 7 give
                // "3|7|" and the -1 placeholder is skipped. When no item is selected,
                // sa_tipoMedicamento keeps its previous value.
                string _tipoMedicina = "";
                foreach (System.Web.UI.WebControls.ListItem tipoFar in lbTipoMedicina.Items)
                {
                    if (tipoFar.Selected)
                    {
                        if (!tipoFar.Value.Equals("-1"))
                        {
                            _tipoMedicina += tipoFar.Value + "|";
                        }
                        sol.sa_tipoMedicamento = _tipoMedicina;
                    }
                }
                if (!ddlCTipoMedicina.SelectedValue.ToString().Equals("-1"))
                    sol.sa_clasificacionMedicamento = ddlCTipoMedicina.SelectedValue.ToString();
                sol.sa_principioActivo = txtPrincipio.Text;
                if (!ddlFFarmaceutica.SelectedValue.ToString().Equals("-1"))
                    sol.sa_formaFarmaceutica = int.Parse(ddlFFarmaceutica.SelectedValue.ToString());
                if (!ddlConcentracion.SelectedValue.ToString().Equals("-1"))
                    sol.sa_concentracion = int.Parse(ddlConcentracion.SelectedValue.ToString());
                sol.sa_indicaciones = txtIndicaciones.Text;
                sol.sa_posologia = txtPosologia.Text;
                sol.sa_contraindicaciones = txtContraInd.Text;
                sol.sa_regimenPrecios = ddlRegimenPrecio.SelectedValue.ToString();
                // Classification levels are stored as strings; the placeholder is saved as an
                // empty string instead of keeping the old value.
                if (!ddlCat1.SelectedValue.ToString().Equals("-1"))
                    sol.sa_clasificacion1 = ddlCat1.SelectedValue.ToString();
                else
                    sol.sa_clasificacion1 = "";
                if (!ddlCat2.SelectedValue.ToString().Equals("-1"))
                    sol.sa_clasificacion2 = ddlCat2.SelectedValue.ToString();
                else
                    sol.sa_clasificacion2 = "";
                if (!ddlCat3.SelectedValue.ToString().Equals("-1"))
                    sol.sa_clasificacion3 = ddlCat3.SelectedValue.ToString();
                else
                    sol.sa_clasificacion3 = "";
                if (!ddlCat4.SelectedValue.ToString().Equals("-1"))
                    sol.sa_clasificacion4 = ddlCat4.SelectedValue.ToString();
                else
                    sol.sa_clasificacion4 = "";
                if (!ddlCat5.SelectedValue.ToString().Equals("-1"))
                    sol.sa_clasificacion5 = ddlCat5.SelectedValue.ToString();
                else
                    sol.sa_clasificacion5 = "";
                int answer;
                // With cold chain, min and max are rounded to whole numbers; Math.Round rounds
                // halves to even, so 2.5 becomes 2 and 2.6 becomes 3. Without cold chain, min is
                // 0. In both cases txtmax must hold a number, since these conversions are not
                // guarded.
                if (Int32.TryParse(rbCadenaFrio.SelectedValue.ToString(), out answer))
                {
                    if (answer == 1)
                    {
                        sol.sa_cadenaFrio = true;
                        sol.sa_minCadenaFrio = Convert.ToInt32(Math.Round(Convert.ToDouble(txtmin.Text)));
                        sol.sa_maxCadenaFrio = Convert.ToInt32(Math.Round(Convert.ToDouble(txtmax.Text)));
                    }
                    else
                    {
                        sol.sa_cadenaFrio = false;
                        sol.sa_minCadenaFrio = 0;
                        sol.sa_maxCadenaFrio = Convert.ToInt32(Math.Round(Convert.ToDouble(txtmax.Text)));
                    }
                }


                sol.sa_recomendaciones = txtrecomenda.Text;
                sol.sa_ProductoSimilar = txtProdSimilar.Text;
                try
                {
                    double valor;
                    // A decimal comma is turned into a point before parsing, so "12,5" becomes
                    // "12.5". Text that still fails to parse leaves the field unchanged.
                    if (Double.TryParse(txtpeso.Text.Replace(",", "."), out valor))
                        sol.sa_peso = Convert.ToDecimal(valor);
                }
                catch
                {
                }
                try
                {
                    double valor;
                    if (Double.TryParse(txtAlto.Text.Replace(",", "."), out valor))
                        sol.sa_alto = Convert.ToDecimal(valor);
                }
                catch
                {
                }
                try
                {
                    double valor;
                    if (Double.TryParse(txtAncho.Text.Replace(",", "."), out valor))
                        sol.sa_ancho = Convert.ToDecimal(valor);
                }
                catch
                {
                }
                try
                {
                    double valor;
                    if (Double.TryParse(txtProfundidad.Text.Replace(",", "."), out valor))
                        sol.sa_profundidad = Convert.ToDecimal(valor);
                }
                catch
                {
                }
                try
                {
                    int _tiempoVida;
                    if (int.TryParse(txtTiempoVida.Text, out _tiempoVida))
                        sol.sa_tiempoVidaUtil = _tiempoVida;
                }
                catch
                {
                }

                // int.Parse needs each of these radio lists to have a selection; "1" means yes and
                // any other number no.
                if (int.Parse(rbIva.SelectedValue.ToString()) == 1)
                    sol.sa_grabaIva = true;
                else
                    sol.sa_grabaIva = false;
                if (int.Parse(rbIce.SelectedValue.ToString()) == 1)
                    sol.sa_grabaIce = true;
                else
                    sol.sa_grabaIce = false;
                if (int.Parse(rbDescuento.SelectedValue.ToString()) == 1)
                    sol.sa_restringidoDescuento = true;
                else
                    sol.sa_restringidoDescuento = false;
                if (int.Parse(rbVerde.SelectedValue.ToString()) == 1)
                    sol.sa_impuestoVerde = true;
                else
                    sol.sa_impuestoVerde = false;



                try
                {
                    double valor;
                    if (Double.TryParse(txtcosto.Text.Replace(",", "."), out valor))
                        sol.sa_costo = Convert.ToDouble(valor);
                }
                catch
                {
                }
                try
                {
                    double valor;
                    if (Double.TryParse(txtpvf.Text.Replace(",", "."), out valor))
                        sol.sa_pvf = Convert.ToDouble(valor);
                }
                catch
                {
                }
                try
                {
                    double valor;
                    string valorRemplazado = txtpvp.Text.Replace(",", ".");
                    if (Double.TryParse(txtpvp.Text.Replace(",", "."), out valor))
                        sol.sa_pvp = Convert.ToDouble(valor);
                }
                catch
                {
                }
                try
                {
                    int _politicaDevolucion;
                    if (int.TryParse(txtdevCad.Text, out _politicaDevolucion))
                        sol.sa_politicaDevolucion = _politicaDevolucion;
                }
                catch
                {
                }
                // Free-text form, concentration and brand are copied whatever the dropdowns show,
                // including text left in a hidden box.
                sol.sa_concentracion_otra = txtOtraConcentracion.Text;
                sol.sa_forma_farmaceutica_otra = txtOtraFormaFarmaceutica.Text;
                sol.sa_marca_descripcion = txtMarca.Text;
                try
                {
                    double valor;
                    string valorRemplazado = txtDescuentoProdNuevo.Text.Replace(",", ".");
                    if (Double.TryParse(txtDescuentoProdNuevo.Text.Replace(",", "."), out valor))
                        sol.sa_descuento_producto_nuevo = Convert.ToDouble(valor);
                }
                catch { }

                try
                {
                    double valor;
                    string valorRemplazado = txtDescuentoCompra.Text.Replace(",", ".");
                    if (Double.TryParse(txtDescuentoCompra.Text.Replace(",", "."), out valor))
                        sol.sa_descuento_compra = Convert.ToDouble(valor);
                }
                catch { }

                try
                {
                    double valor;
                    string valorRemplazado = txtBonificacionCompra.Text.Replace(",", ".");
                    if (Double.TryParse(txtBonificacionCompra.Text.Replace(",", "."), out valor))
                        sol.sa_bonificacion_compra = Convert.ToDouble(valor);
                }
                catch { }

                try
                {
                    double valor;
                    string valorRemplazado = txtBDCantidad.Text.Replace(",", ".");
                    if (Double.TryParse(txtBDCantidad.Text.Replace(",", "."), out valor))
                        sol.sa_bd_cantidad = Convert.ToDouble(valor);
                }
                catch { }

                try
                {
                    double valor;
                    string valorRemplazado = txtBDBonificacion.Text.Replace(",", ".");
                    if (Double.TryParse(txtBDBonificacion.Text.Replace(",", "."), out valor))
                        sol.sa_bd_bonificacion = Convert.ToDouble(valor);
                }
                catch { }

                sol.sa_nombre_laboratorio_fabricante = txtNombreLaboratorioFabrica.Text;

                try
                {
                    if (int.Parse(rbFotosensible.SelectedValue.ToString()) == 1)
                        sol.sa_fotosensible = true;
                    else
                        sol.sa_fotosensible = false;
                }
                catch { }
                // Unlike fotosensible just above, inflamable is not wrapped, so a missing
                // selection throws out of Parciales.
                if (int.Parse(rbInflamable.SelectedValue.ToString()) == 1)
                    sol.sa_inflamable = true;
                else
                    sol.sa_inflamable = false;
                try
                {
                    sol.sa_efectos_secundarios = txtEfectosSecundarios.Text;
                }
                catch { }
                try
                {
                    if (!dllUnidadMedida.SelectedValue.ToString().Equals("-1"))
                        sol.sa_id_tipo_unidad_medida = int.Parse(dllUnidadMedida.SelectedValue.ToString());
                }
                catch { }
                try
                {
                    if (!ddlEmbalajePrimario.SelectedValue.ToString().Equals("-1"))
                        sol.sa_id_tipo_embalaje_primario = int.Parse(ddlEmbalajePrimario.SelectedValue.ToString());
                }
                catch { }
                try
                {
                    if (!ddlEmbalajeSecundario.SelectedValue.ToString().Equals("-1"))
                        sol.sa_id_tipo_embalaje_secundario = int.Parse(ddlEmbalajeSecundario.SelectedValue.ToString());
                }
                catch { }
                try
                {
                    int answerCEP;
                    if (Int32.TryParse(txtCantidadEmbalajePrimario.Text, out answerCEP))
                        sol.sa_cant_embalaje_primario = answerCEP;
                }
                catch { }
                try
                {
                    int answerCES;
                    if (Int32.TryParse(txtCantEmbalajeSecundario.Text, out answerCES))
                        sol.sa_cant_embalaje_secundario = answerCES;
                }
                catch { }
                try
                {
                    sol.sa_sabor = txtSabor.Text;
                }
                catch { }
                try
                {
                    sol.sa_aroma = txtAroma.Text;
                }
                catch { }
                try
                {
                    sol.sa_talla = txtTalla.Text;
                }
                catch { }
                try
                {
                    sol.sa_modo_empleo = txtModoEmpleo.Text;
                }
                catch { }
            }

            // New requests start as CREADO for both the supplier and the administrator; fields
            // that this form does not have are set to empty, zero or null before the save.
            if (tipo.Equals("guardar"))
            {
                //Variables establecidas en null o cero por que el modal no existe en la pantalla
                sol.sa_estado = "CREADO";
                sol.sa_estado_administrador = "CREADO";
                sol.sa_idsolicitud = sol.sa_idsolicitud.ToString();
                sol.sa_usuario_modificacion = nombresUsuario.usrpc_usuario;
                sol.li_clase = "";
                sol.li_compania = "";
                sol.li_linea = "";
                sol.sa_adquisicion = "";
                sol.sa_codigo = "";
                sol.sa_division = "";
                sol.sa_mensajeDevuelto = "";
                sol.sa_mensajeRechazado = "";
                sol.sa_producto_nuevo = null;
                sol.sa_reactivacion_producto = null;
                sol.sa_venta_fraccion = null;
                sol.sa_id_familia = 0;
                sol.sa_modelo = "";
                sol.sa_empaque = 0;
                sol.sa_cantidad_empaque = 0;
                sol.sa_id_tipo = 0;
                sol.sa_id_consumidor = 0;
                sol.sa_deducible = "";
                sol.sa_id_via_administracion = 0;
                sol.sa_codigo_msp = "";
                sol.sa_descripcion_cum_msp = "";
                sol.sa_cum_rs = "";
                sol.sa_autorizacion_distribucion = "";
                sol.sa_caducidad_distribucion = null;
                sol.sa_vadecum = null;
                sol.sa_id_nivel = 0;
                sol.sa_es_virtual = null;
                sol.sa_es_servicio = null;
                sol.sa_fac_venta_pos = 0;
                sol.sa_cantidad_fac_venta_pos = 0;
                sol.sa_fac_distribucion = 0;
                sol.sa_cantidad_fac_distribucion = 0;
                sol.sa_codigoCodificacion = "";

                //Llamado al método
                estadoGuardado = client.getGuardarPoducto(sol);
                // Only a successful save shows the send button and logs the CREADO state;
                // otherwise the service reply is shown as the error text.
                if (estadoGuardado.Equals("OK"))
                {
                    btnGuardarEnviarClick.Visible = true;
                    ScriptManager.RegisterStartupScript(this, GetType(),
                       "error", "warning('Guardado');", true);
                    guardarLogEstados(sol, "");
                }
                else
                    ScriptManager.RegisterStartupScript(this, GetType(),
                   "error", "error('" + estadoGuardado + "');", true);
            }
            else
            {
                // For an existing request the modifying user is recorded and the updated notice is
                // shown.
                sol.sa_usuario_modificacion = nombresUsuario.usrpc_usuario;
                estadoGuardado = "OK";
                if (estadoGuardado.Equals("OK"))
                {
                    ScriptManager.RegisterStartupScript(this, GetType(),
                       "error", "warning('Actualizado');", true);
                }
                else
                    ScriptManager.RegisterStartupScript(this, GetType(),
                   "error", "error('" + estadoGuardado + "');", true);
            }
        }
        /// <summary>
        /// Records a status change for the request: both statuses as they are on soli, the current
        /// server time, the supplier's business name as author and the given reason, which this
        /// page always passes empty. soli must not be null and the supplier must be in Session.
        /// </summary>
        public void guardarLogEstados(Entidades.tbl_SolicitudArticulos soli, string mensaje)
        {
            wcfProveedor.IwcfProveedorClient client = new wcfProveedor.IwcfProveedorClient();
            string nitP = Session["Proveedor"].ToString();
            Entidades.Proveedor nitProveedor = JsonConvert.DeserializeObject<Entidades.Proveedor>(nitP);
            Entidades.tbl_log_Estado_SolicitudArticulo log = new Entidades.tbl_log_Estado_SolicitudArticulo();
            log.esa_idsolicitud = soli.sa_idsolicitud;
            log.esa_estado_proveedor = soli.sa_estado;
            log.esa_estado_administrador = soli.sa_estado_administrador;
            log.esa_fecha_cambio = DateTime.Now;
            log.esa_usuario_cambio = nitProveedor.nombre_razon;
            log.esa_motivo = mensaje;
            client.SaveLog_Estado_SolicitudArticulo(log);
        }

        /// <summary>
        /// With cold chain (value 1) both limits are editable and required. Without it the minimum
        /// is cleared, made read-only and unchecked, while the maximum stays required; this matches
        /// Parciales storing min 0. An empty or non-numeric selection throws and is ignored.
        /// </summary>
        protected void rbCadenaFrio_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (int.Parse(rbCadenaFrio.SelectedValue.ToString()) == 1)
                {
                    rfTxtmin.Enabled = true;
                    rfTxtmax.Enabled = true;
                    reTxtmin.Enabled = true;
                    reTxtmax.Enabled = true;
                    txtmax.ReadOnly = false;
                    txtmin.ReadOnly = false;
                }
                else
                {
                    rfTxtmin.Enabled = false;
                    reTxtmin.Enabled = false;
                    rfTxtmax.Enabled = true;
                    reTxtmax.Enabled = true;
                    txtmax.ReadOnly = false;
                    txtmin.ReadOnly = true;
                    txtmin.Text = "";
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Sends the sample-photo PDF from the Files folder as an attachment when it exists.
        /// Response.End stops the page, so nothing else renders; when the file is missing nothing
        /// happens.
        /// </summary>
        protected void descargarPlantilla()
        {
            string filePath = "EjemploVisualizaciónFotografías.pdf";
            string filePathFold = "Files/";
            if (File.Exists(Server.MapPath(filePathFold + "/" + filePath)))
            {
                Response.Clear();
                Response.AddHeader("content-disposition", "attachment;filename=" + filePath);
                Response.WriteFile(Server.MapPath(filePathFold + "/" + filePath));
                Response.End();
            }
        }

        /// <summary>
        /// Previews a document from the modal. A newly chosen .jpg is saved under ~/Files with a
        /// unique temporary name and shown in the image control; a .pdf is written straight to the
        /// response; any other extension gets an error. With no file chosen, the stored document of
        /// the selected type for this request is downloaded, or an error is shown when none exists.
        /// </summary>
        protected void AbrirArchivo(Object sender, EventArgs e)
        {
            FileUpload archivoUpload1 = archivoUpload;
            byte[] data = null;
            if (archivoUpload1.HasFile && archivoUpload1.PostedFile != null)
            {
                string name = archivoUpload1.FileName.ToString();

                HttpPostedFile fileUploaded = archivoUpload.PostedFile;
                string extension = Path.GetExtension(archivoUpload1.FileName.ToString()).ToLower();
                if (extension.Equals(".jpg"))
                {
                    // En esta Ruta se Crea fisicamete el Archivo
                    string Folder = Server.MapPath("~/Files/");
                    if (!Directory.Exists(Folder))
                    {
                        Directory.CreateDirectory(Folder);
                    }
                    // A GUID in "N" format (32 hex digits) gives each preview its own file name,
                    // so previews never overwrite each other.
                    string nombreTemporal = "temporal" + Guid.NewGuid().ToString("N") + extension;
                    try
                    {
                        archivoUpload.SaveAs(Folder + nombreTemporal);
                        visualizadorImagenDoc.ImageUrl = "~/Files/" + nombreTemporal;
                    }
                    catch (Exception ex)
                    {
                        mensajeDocumento.Text = "Debe Cargar un archivo";
                        mensajeDocumento.ForeColor = Color.Red;
                        visualizadorImagenDoc.ImageUrl = "images/image.png";
                        ScriptManager.RegisterStartupScript(this.Page, GetType(),
                                "mensaje", " Modal.open();", true);
                        return;
                    }
                    visualizadorImagenDoc.ImageUrl = "~/Files/" + nombreTemporal;
                    ScriptManager.RegisterStartupScript(this.Page, GetType(),
                            "mensaje", " Modal.open();", true);

                }
                else if (extension.Equals(".pdf"))
                {
                    // Writes the PDF bytes inline with their length and ends the response, so the
                    // modal is not reopened on this path.
                    data = archivoUpload1.FileBytes;
                    Response.ContentType = "application/pdf";
                    Response.AddHeader("content-length", fileUploaded.ContentLength.ToString());
                    Response.BinaryWrite(data);
                    Response.Flush();
                    Response.End();

                }
                else
                {
                    mensajeDocumento.Text = "Formato no Válido se Requiere (.pdf o .jpg)";
                    mensajeDocumento.ForeColor = Color.Red;
                    ScriptManager.RegisterStartupScript(this.Page, GetType(),
                            "mensaje", " Modal.open();", true);
                    return;
                }
            }
            else
            {
                wcfProveedor.IwcfProveedorClient cliente = new wcfProveedor.IwcfProveedorClient();
                // The request number, product type and the type selected in ddltipoDocumento
                // identify the stored document, which is fetched together with its content.
                string documentoTraido = cliente.getDocumentoBySolicitudTipoProdAndModulo(lblNrosolicitud.Text, ddlProducto.SelectedValue.ToString(), ddltipoDocumento.SelectedValue.ToString(), true,"");
                Entidades.tbl_DocumentosSolicitudArticulos documentoBD = JsonConvert.DeserializeObject<Entidades.tbl_DocumentosSolicitudArticulos>(documentoTraido);
                if (documentoBD != null)
                {
                    // The reply is marked not cacheable and sent as a PDF attachment named after
                    // the stored file.
                    Response.Buffer = true;
                    Response.Charset = "";
                    Response.Cache.SetCacheability(HttpCacheability.NoCache);
                    Response.ContentType = "application/pdf";
                    Response.AddHeader("content-disposition",
                    "attachment;filename=" + documentoBD.dsa_nombrearchivo);
                    Response.BinaryWrite(documentoBD.dsa_dataarchivo);
                    Response.Flush();
                    Response.End();
                }
                else
                {
                    mensajeDocumento.Text = "Debe Cargar un archivo";
                    mensajeDocumento.ForeColor = Color.Red;
                    ScriptManager.RegisterStartupScript(this.Page, GetType(),
                            "mensaje", " Modal.open();", true);
                    return;
                }
            }
            // Reached only on the .jpg path, because every other path ends the response or returns
            // first.
            mensajeDocumento.Text = "";
        }
        /// <summary>
        /// Preview for the photo dialog: a chosen .png is saved under ~/Files with a unique
        /// temporary name and shown in visualizadorImagen. With no file chosen an error is shown
        /// and the modal reopened.
        /// </summary>
        protected void AbrirArchivoImagen(Object sender, EventArgs e)
        {
            FileUpload archivoUpload1 = archivoUploadImage;
            if (archivoUpload1.HasFile && archivoUpload1.PostedFile != null)
            {
                HttpPostedFile fileUploaded = archivoUploadImage.PostedFile;
                string extension = Path.GetExtension(archivoUpload1.FileName.ToString()).ToLower();
                if (extension.Equals(".png"))
                {
                    // En esta Ruta se Crea fisicamete el Archivo
                    string Folder = Server.MapPath("~/Files/");
                    if (!Directory.Exists(Folder))
                    {
                        Directory.CreateDirectory(Folder);
                    }
                    // The "temporalI" prefix keeps photo previews apart from the document previews
                    // made by AbrirArchivo.
                    string nombreTemporal = "temporalI" + Guid.NewGuid().ToString("N") + extension;
                    try
                    {
                        archivoUploadImage.SaveAs(Folder + nombreTemporal);
                        visualizadorImagen.ImageUrl = "~/Files/" + nombreTemporal;
                    }
                    catch (Exception ex)
                    {
                        mensajeDocumentoImagen.Text = "Debe Cargar un archivo";
                        mensajeDocumentoImagen.ForeColor = Color.Red;
                        visualizadorImagen.ImageUrl = "images/image.png";
                        ScriptManager.RegisterStartupScript(this.Page, GetType(),
                                "mensaje", " Modal.open();", true);
                        return;
                    }

                    ScriptManager.RegisterStartupScript(this.Page, GetType(),
                            "mensaje", " Modal.open();", true);
                }
            }
            else
            {
                mensajeDocumentoImagen.Text = "Debe Cargar un archivo";
                mensajeDocumentoImagen.ForeColor = Color.Red;
                ScriptManager.RegisterStartupScript(this.Page, GetType(),
                        "mensaje", " Modal.open();", true);
            }            
        }

        /// <summary>
        /// Blanks the document code and the three dates; btnAbrir_Dialogo calls it before loading
        /// any stored values.
        /// </summary>
        public void limpiarCamposModal()
        {
            codigoDocumento.Text = "";
            txtFechaInicio.Text = "";
            txtFechaFin.Text = "";
            txtFechaExtension.Text = "";
        }
        /// <summary>
        /// Resets every modal message, both previews and both file-name labels, and drops the
        /// FileUpload objects kept in Session, so a file chosen for one document is not reused for
        /// the next. The stored byte arrays stay in Session.
        /// </summary>
        protected void limpiarMensajesErrorModal()
        {
            mensajeFechaInicio.Text = "";
            mensajeFechafin.Text = "";
            mensajeFechaExtension.Text = "";
            mensajeDocumento.Text = "";
            mensajeCodigoDocumento.Text = "";
            mensajeDocumentoImagen.Text = "";
            visualizadorImagenDoc.ImageUrl = "images/image.png";
            visualizadorImagen.ImageUrl = "images/image.png";
            lblDocumentoNombre.Text = "";
            lblImageNombre.Text = "";
            Session["archivoUploadImage"] = null;
            Session["archivoUpload"] = null;
        }
        /// <summary>
        /// Defaults the extension date to the end date, which meets GuardarArchivos' rule that the
        /// extension is not before the end, and reopens the modal after the postback.
        /// </summary>
        protected void completarFechaExtension(object sender, EventArgs e)
        {
            txtFechaExtension.Text = txtFechaFin.Text.ToString();
            ScriptManager.RegisterStartupScript(this.Page, GetType(),
                        "mensaje", " Modal.open();", true);
        }
        /// <summary>
        /// Saves the document chosen in the modal for the type selected in ddltipoDocumento. The
        /// checks run in order: the code when the parametrization requires it; the three dates when
        /// required (each parseable, start not after end, extension not before end); then a file of
        /// at most 2 MB with a .pdf extension. An existing document of the same request, type and
        /// module is updated, otherwise a new one is inserted. Each failure reopens the modal with
        /// a message and stops.
        /// </summary>
        protected void GuardarArchivos(object sender, EventArgs e)
        {
            String mensaje = "";
            // Clearing the messages also removes the FileUpload kept in Session, but the byte
            // fallback under "archivoUploadbytes" is left in place.
            limpiarMensajesErrorModal();
            FileUpload archivoUpload1 = archivoUpload;
            byte[] data = null;
            wcfProveedor.IwcfProveedorClient cliente = new wcfProveedor.IwcfProveedorClient();
            Entidades.tbl_ParametrizadoTipoProducto parametrizado = new Entidades.tbl_ParametrizadoTipoProducto();
            string jsonParametrizado = cliente.getParametrizadoById(Convert.ToInt32(ddlProducto.SelectedValue), Convert.ToInt32(ddltipoDocumento.SelectedValue));
            parametrizado = JsonConvert.DeserializeObject<Entidades.tbl_ParametrizadoTipoProducto>(jsonParametrizado);
            Entidades.tbl_DocumentosSolicitudArticulos documento = new Entidades.tbl_DocumentosSolicitudArticulos();
            documento.dsa_idsolicitud = lblNrosolicitud.Text;
            documento.dsa_idtipodocumento = Convert.ToInt64(ddltipoDocumento.SelectedValue.ToString());

            // The code is required only when the parametrization sets ptp_codigo_documento;
            // otherwise an empty code is saved.
            if (codigoDocumento.Text.ToString().Equals("") && parametrizado.ptp_codigo_documento)
            {
                mensajeCodigoDocumento.Text = "El campo es obligatorio";
                mensajeCodigoDocumento.ForeColor = Color.Red;
                ScriptManager.RegisterStartupScript(this.Page, GetType(),
                        "mensaje", " Modal.open();", true);
                return;
            }
            else
            {
                documento.dsa_codigodocumento = codigoDocumento.Text.ToString();
                if (parametrizado.ptp_fechas_documento)
                {
                    try
                    {
                        // Each date is first parsed on its own, so the message points at the field
                        // that fails.
                        DateTime pru = DateTime.Parse(txtFechaInicio.Text.ToString());
                    }
                    catch (Exception ex)
                    {
                        mensajeFechaInicio.Text = "Fecha incorrecta";
                        ScriptManager.RegisterStartupScript(this.Page, GetType(),
                                "mensaje", " Modal.open();", true);
                        return;
                    }
                    try
                    {
                    DateTime pru1 = DateTime.Parse(txtFechaFin.Text.ToString());
                    }
                    catch (Exception ex)
                    {
                    mensajeFechafin.Text = "Fecha incorrecta";
                    ScriptManager.RegisterStartupScript(this.Page, GetType(),
                            "mensaje", " Modal.open();", true);
                    return;
                    }
                    try
                    {
                    DateTime pru2 = DateTime.Parse(txtFechaExtension.Text.ToString());
                    }
                    catch (Exception ex)
                    {
                    mensajeFechaExtension.Text = "Fecha incorrecta";
                    ScriptManager.RegisterStartupScript(this.Page, GetType(),
                            "mensaje", " Modal.open();", true);
                    return;
                    }
                    // A start after the end is rejected. An extension equal to the end passes, but
                    // one a day earlier fails.
                    if (DateTime.Compare(DateTime.Parse(txtFechaInicio.Text.ToString()), DateTime.Parse(txtFechaFin.Text.ToString())) > 0)
                    {
                        mensajeFechaInicio.Text = "No puede ser mayor a la final";
                        mensajeFechaInicio.ForeColor = Color.Red;
                        ScriptManager.RegisterStartupScript(this.Page, GetType(),
                                "mensaje", " Modal.open();", true);
                        return;
                    }
                    if (DateTime.Compare(DateTime.Parse(txtFechaExtension.Text.ToString()), DateTime.Parse(txtFechaFin.Text.ToString())) < 0)
                    {
                        mensajeFechaExtension.Text = "No puede ser menor a la final";
                        mensajeFechaExtension.ForeColor = Color.Red;
                        ScriptManager.RegisterStartupScript(this.Page, GetType(),
                                "mensaje", " Modal.open();", true);
                        return;
                    }
                    try
                    {
                        documento.dsa_fechainicio = DateTime.Parse(txtFechaInicio.Text.ToString());
                    }
                    catch (Exception ex)
                    {
                        string jo = ex.Message;
                        mensajeFechaInicio.Text = "Fecha no válida.";
                        mensajeFechaInicio.ForeColor = Color.Red;
                        ScriptManager.RegisterStartupScript(this.Page, GetType(),
                                "mensaje", " Modal.open();", true);
                        return;
                    }
                    try
                    {
                        documento.dsa_fechafin = DateTime.Parse(txtFechaFin.Text.ToString());
                    }
                    catch (Exception ex)
                    {
                        mensajeFechafin.Text = "Fecha no válida";
                        mensajeFechafin.ForeColor = Color.Red;
                        ScriptManager.RegisterStartupScript(this.Page, GetType(),
                                "mensaje", " Modal.open();", true);
                        return;
                    }
                    try
                    {
                        documento.dsa_fechaextension = DateTime.Parse(txtFechaExtension.Text.ToString());
                    }
                    catch (Exception ex)
                    {
                        mensajeFechaExtension.Text = "Fecha no válida";
                        mensajeFechaExtension.ForeColor = Color.Red;
                        ScriptManager.RegisterStartupScript(this.Page, GetType(),
                                "mensaje", " Modal.open();", true);
                        return;
                    }
                }
                else
                {
                    // Types without dates get one fixed placeholder date in all three fields.
                    documento.dsa_fechainicio = DateTime.Parse("01/01/2000");
                    documento.dsa_fechafin = DateTime.Parse("01/01/2000");
                    documento.dsa_fechaextension = DateTime.Parse("01/01/2000");
                }

                if (archivoUpload1.HasFile && archivoUpload1.PostedFile != null)
                {
                    string name = archivoUpload1.FileName.ToString();

                    HttpPostedFile fileUploaded = archivoUpload.PostedFile;
                    int tam = fileUploaded.ContentLength;
                    // 2097152 bytes is 2 × 1024 × 1024, the 2 MB limit named in the message.
                    if (tam > 2097152)
                    {
                        mensajeDocumento.Text = "El archivo supera el tamaño permitido (2MB)";
                        mensajeDocumento.ForeColor = Color.Red;
                        ScriptManager.RegisterStartupScript(this.Page, GetType(),
                                "mensaje", " Modal.open();", true);
                        return;
                    }
                    string extension = Path.GetExtension(archivoUpload1.FileName.ToString()).ToLower();
                    // The extension is taken from the file name only; the content is not
                    // inspected.
                    if (!extension.Equals(".pdf"))
                    {
                        mensajeDocumento.Text = "Formato no válido se requiere (.pdf)";
                        mensajeDocumento.ForeColor = Color.Red;
                        ScriptManager.RegisterStartupScript(this.Page, GetType(),
                                "mensaje", " Modal.open();", true);
                        return;
                    }
                    data = new byte[fileUploaded.ContentLength];
                    
                    try
                    {
                        // If reading FileBytes fails because the posted stream is already
                        // disposed, the bytes kept by guardarSessionDocumento are used instead.
                        data = archivoUpload1.FileBytes;
                    }
                    catch (System.ObjectDisposedException err)
                    {
                        string essa=err.Message;
                        data = (byte[])Session["archivoUploadbytes"];
                    }

                }
                else
                {
                    mensajeDocumento.Text = "Debe cargar un archivo.";
                    mensajeDocumento.ForeColor = Color.Red;
                    ScriptManager.RegisterStartupScript(this.Page, GetType(),
                            "mensaje", " Modal.open();", true);
                    return;
                }

                documento.dsa_nombrearchivo = archivoUpload1.FileName.ToString();
                documento.dsa_tipoarchivo = Path.GetExtension(archivoUpload1.FileName.ToString()).ToLower();
                // Names longer than 30 characters become the first 26 characters plus the
                // extension, so a 40-character name ending in ".pdf" becomes 26 + 4 = 30
                // characters. Commas become underscores only in these shortened names.
                if (documento.dsa_nombrearchivo.Length > 30)
                {
                    documento.dsa_nombrearchivo = documento.dsa_nombrearchivo.Substring(0, 26) + documento.dsa_tipoarchivo;
                    documento.dsa_nombrearchivo = documento.dsa_nombrearchivo.Replace(',', '_');
                }
                documento.dsa_dataarchivo = data;
                documento.dsa_idtipoproducto = Convert.ToInt32(ddlProducto.SelectedValue);
                documento.dsa_modulo = "CREACION";

                // Looks up an existing document for the same request, product type, document type
                // and CREACION module to choose between update and insert.
                Entidades.tbl_DocumentosSolicitudArticulos documentoBD = JsonConvert.DeserializeObject<Entidades.tbl_DocumentosSolicitudArticulos>(cliente.getDocumentoBySolicitudTipoProdAndModulo(documento.dsa_idsolicitud, documento.dsa_idtipoproducto.ToString(), documento.dsa_idtipodocumento.ToString(), false, documento.dsa_modulo));

                try
                {
                    Entidades.tbl_UsuarioProveedorComprador nombresUsuario = (Entidades.tbl_UsuarioProveedorComprador)Session["nombresUsuario"];
                    if (documentoBD != null)
                    {
                        // The update keeps the stored record's id and replaces its dates, code,
                        // name, type and content.
                        documentoBD.dsa_fechaextension = documento.dsa_fechaextension;
                        documentoBD.dsa_fechafin = documento.dsa_fechafin;
                        documentoBD.dsa_fechainicio = documento.dsa_fechainicio;
                        documentoBD.dsa_codigodocumento = documento.dsa_codigodocumento;
                        documentoBD.dsa_nombrearchivo = documento.dsa_nombrearchivo;
                        documentoBD.dsa_tipoarchivo = documento.dsa_tipoarchivo;
                        documentoBD.dsa_dataarchivo = documento.dsa_dataarchivo;
                        string state = cliente.updatetbl_DocumentosSolicitudArticulos(documentoBD);
                        // Appends a line with the server time, user, request, file name and
                        // document id to a text log on the server's disk.
                        System.IO.File.AppendAllText(@"C://compartido//logSolicitudes.txt", "\r\n" + "Fecha: " + DateTime.Now.ToString() + " Usuario: " + nombresUsuario.usrpc_usuario + " Solicitud: " + documentoBD.dsa_idsolicitud + " Archivo: " + documentoBD.dsa_nombrearchivo + " idDoc: "+documentoBD.dsa_iddocumento.ToString());
                    }
                    else
                    {
                        string state = cliente.GuardarDocumentosSolicitudArticulo(documento);
                        System.IO.File.AppendAllText(@"C://compartido//logSolicitudes.txt", "\r\n" + "Fecha: " + DateTime.Now.ToString() + " Usuario: " + nombresUsuario.usrpc_usuario + " Solicitud: " + documento.dsa_idsolicitud + " Archivo: " + documento.dsa_nombrearchivo+" idDoc: "+documento.dsa_iddocumento.ToString());
                        // A non-OK insert reply shows an error and stops before the icons are
                        // refreshed.
                        if (!state.Equals("OK"))
                        {
                            mensaje = "Error en los datos ingresados";
                            ScriptManager.RegisterStartupScript(this, GetType(),
                                "error", "error1('" + mensaje + "');", true);
                            return;
                        }
                    }
                    // Refreshes the row icons so the saved type shows the attached-PDF icon
                    // without another page load.
                    actualizarIconosBotonesImagenes();
                    mensaje = "Archivo guardado";
                    ScriptManager.RegisterStartupScript(this, GetType(),
                    "error", "error('" + mensaje + "');", true);
                }
                catch (Exception ex)
                {
                    mensaje = "Error en los datos ingresados";
                    ScriptManager.RegisterStartupScript(this, GetType(),
                        "error", "error1('" + mensaje + "');", true);
                }
            }
        }
        /// <summary>
        /// Binds gvDocumentosSolicitud to the request's .png documents in the CREACION module, that
        /// is, the uploaded product photos. It runs on every load and after each photo save or
        /// delete.
        /// </summary>
        public void CargarDocumentosSolicitudes()
        {
            wcfProveedor.IwcfProveedorClient cliente = new wcfProveedor.IwcfProveedorClient();
            string documentosjson = cliente.getDocumentosSolicitudes(lblNrosolicitud.Text, ".png", "CREACION");
            List<Entidades.tbl_DocumentosSolicitudArticulos> documentos = JsonConvert.DeserializeObject<List<Entidades.tbl_DocumentosSolicitudArticulos>>(documentosjson);
            gvDocumentosSolicitud.DataSource = documentos;
            gvDocumentosSolicitud.DataBind();
        }
        /// <summary>
        /// Streams the file currently chosen in archivoUpload as a PDF and ends the response; with
        /// no file chosen it does nothing.
        /// </summary>
        public void visualizarDocumentoSolicitud(object sender, EventArgs e)
        {
            FileUpload archivoUpload1 = archivoUpload;
            byte[] data = null;
            if (archivoUpload1.HasFile && archivoUpload1.PostedFile != null)
            {
                string name = archivoUpload1.FileName.ToString();

                HttpPostedFile fileUploaded = archivoUpload.PostedFile;
                data = archivoUpload1.FileBytes;

                Response.ContentType = "application/pdf";
                Response.AddHeader("content-length", fileUploaded.ContentLength.ToString());
                Response.BinaryWrite(data);
                Response.Flush();
                Response.End();
            }

        }
        /// <summary>
        /// Shows a stored photo. The clicked button's row gives the document id in its first cell;
        /// the document is fetched with its content and embedded as a base64 PNG data URI in
        /// visualizadorImagenGrid, and its name shown below. Bitmap conversion throws when the
        /// bytes are not a readable image.
        /// </summary>
        public void visualizarImagenDocumentos(object sender, EventArgs e)
        {
            wcfProveedor.IwcfProveedorClient cliente = new wcfProveedor.IwcfProveedorClient();
            ImageButton info = sender as ImageButton;
            GridViewRow row = info.NamingContainer as GridViewRow;
            // A button inside a GridView template has its GridViewRow as NamingContainer, and
            // DataItemIndex then picks the matching row of gvDocumentosSolicitud.
            string idDocumento = gvDocumentosSolicitud.Rows[row.DataItemIndex].Cells[0].Text;
            String documento = cliente.getDocumentoByID(Convert.ToInt32(idDocumento.ToString()), true);
            Entidades.tbl_DocumentosSolicitudArticulos documentoDevuelto = JsonConvert.DeserializeObject<Entidades.tbl_DocumentosSolicitudArticulos>(documento);
            byte[] imageByte = documentoDevuelto.dsa_dataarchivo;

            System.ComponentModel.TypeConverter converterPNG = System.ComponentModel.TypeDescriptor.GetConverter(typeof(Bitmap));
            Bitmap avatarImage = (Bitmap)converterPNG.ConvertFrom(imageByte);

            string imgBase64 = Convert.ToBase64String(imageByte);

            visualizadorImagenGrid.Src = String.Format("data:image/png;base64,{0}\"", imgBase64);
            lblImagenGrid.Text = "Imagen Visualizada: "+documentoDevuelto.dsa_nombrearchivo;
        }
        /// <summary>
        /// Deletes the photo of the clicked row and rebinds the photo grid whatever the outcome;
        /// only on success is the preview reset to the default image.
        /// </summary>
        public void eliminarImagenDocumentos(object sender, EventArgs e)
        {
            ImageButton info = sender as ImageButton;
            GridViewRow row = info.NamingContainer as GridViewRow;
            string idDocumento = gvDocumentosSolicitud.Rows[row.DataItemIndex].Cells[0].Text;
            wcfProveedor.IwcfProveedorClient cliente = new wcfProveedor.IwcfProveedorClient();
            // Fetches the stored document by the id from the row's first cell and passes that
            // object to the delete call.
            String documento = cliente.getDocumentoByID(Convert.ToInt32(idDocumento.ToString()), false);
            Entidades.tbl_DocumentosSolicitudArticulos documentoDevuelto = JsonConvert.DeserializeObject<Entidades.tbl_DocumentosSolicitudArticulos>(documento);

            string estado = cliente.eliminarDocumentoSolicitud(documentoDevuelto);
            CargarDocumentosSolicitudes();
            if (estado.Equals("OK"))
            {
                string error = "Se ha eliminado el archivo";
                ScriptManager.RegisterStartupScript(this, GetType(),
                "error", "error('" + error + "');", true);
                visualizadorImagenGrid.Src = "images/image.png";
            }
            else
            {
                string error = "Error al eliminar";
                ScriptManager.RegisterStartupScript(this, GetType(),
                "error", "error('" + error + "');", true);
            }
        }
        /// <summary>
        /// Saves one product photo for the request. At most eight photos are allowed: with seven
        /// stored an eighth is accepted, with eight the upload is refused. The file must be a .png
        /// of at most 2 MB, readable as an image and no larger than 1959 wide or 3456 high. It is
        /// stored with type id -1, today's date in every date field and module CREACION, and the
        /// photo grid is rebound.
        /// </summary>
        public void GuardarImagenes(object sender, EventArgs e)
        {
            limpiarMensajesErrorModal();
            wcfProveedor.IwcfProveedorClient cliente = new wcfProveedor.IwcfProveedorClient();
            string documentosjson = cliente.getDocumentosSolicitudes(lblNrosolicitud.Text, ".png", "CREACION");
            List<Entidades.tbl_DocumentosSolicitudArticulos> documentos = JsonConvert.DeserializeObject<List<Entidades.tbl_DocumentosSolicitudArticulos>>(documentosjson);
            if (documentos.Count < 8)
            {
                FileUpload uploadImg = archivoUploadImage;
                byte[] data = null;
                if (uploadImg.HasFile && uploadImg.PostedFile != null)
                {
                    uploadImg.FileName.ToString();

                    HttpPostedFile fileUploaded = archivoUploadImage.PostedFile;
                    int tam = fileUploaded.ContentLength;
                    if (tam > 2097152)
                    {
                        mensajeDocumentoImagen.Text = "El tamaño del archivo cargado supera 2M";
                        mensajeDocumento.ForeColor = Color.Red;
                        ScriptManager.RegisterStartupScript(this.Page, GetType(),
                                "mensaje", " Modal.open();", true);
                        return;
                    }
                    string extension = Path.GetExtension(uploadImg.FileName.ToString()).ToLower();
                    if (!extension.Equals(".png"))
                    {
                        mensajeDocumentoImagen.Text = "Formato no válido se requiere (.png)";
                        mensajeDocumentoImagen.ForeColor = Color.Red;
                        ScriptManager.RegisterStartupScript(this.Page, GetType(),
                                "mensaje", " Modal.open();", true);
                        return;
                    }
                    data = new byte[fileUploaded.ContentLength];
                    // Bytes kept by guardarSessionImagen take precedence over the posted stream,
                    // so a photo chosen in an earlier postback is still used.
                    if (Session["archivoUploadImagebytes"] != null)
                        data = (byte[])Session["archivoUploadImagebytes"];
                    else
                        data = archivoUploadImage.FileBytes;

                    Stream ms = new MemoryStream(data);
                    ms.Position = 0;
                    float widthPic=0, heightPic=0, widthRes = 0, heightRes = 0;
                    try
                    {
                        // Image.FromStream with data validation throws for bytes that are not an
                        // image; that case is reported as a file problem and nothing is saved.
                        System.Drawing.Image systemImage = System.Drawing.Image.FromStream(ms, true, true);

                        widthPic = systemImage.PhysicalDimension.Width;
                        heightPic = systemImage.PhysicalDimension.Height;
                        widthRes = systemImage.HorizontalResolution;
                        heightRes = systemImage.VerticalResolution;
                    }
                    catch(Exception jj)
                    {
                        string error = "Hay un problema con el archivo, revíselo por favor.";
                        ScriptManager.RegisterStartupScript(this, GetType(),
                            "error", "error('" + error + "');", true);
                        return;
                    }
                    

                    // For a bitmap, PhysicalDimension is its size in pixels. A 2000 × 1000 picture
                    // fails on width, while 1959 × 3456 passes.
                    if (widthPic > 1959 || heightPic > 3456)
                    {
                        mensajeDocumentoImagen.Text = "Resolución (ancho x alto) no permitida, se permite una resolución menor a (1959 x 3456)";
                        mensajeDocumentoImagen.ForeColor = Color.Red;
                        ScriptManager.RegisterStartupScript(this.Page, GetType(),
                                "mensaje", " Modal.open();", true);
                        return;

                    }
                }
                else
                {
                    mensajeDocumentoImagen.Text = "Debe cargar un archivo";
                    mensajeDocumentoImagen.ForeColor = Color.Red;
                    ScriptManager.RegisterStartupScript(this.Page, GetType(),
                            "mensaje", " Modal.open();", true);
                    return;
                }
                Entidades.tbl_DocumentosSolicitudArticulos documento = new Entidades.tbl_DocumentosSolicitudArticulos();

                documento.dsa_idsolicitud = lblNrosolicitud.Text;
                documento.dsa_idtipoproducto = Convert.ToInt32(ddlProducto.SelectedValue);
                // Photos carry type id -1, so validarGuardarEnviar counts them by their .png
                // extension and not by type.
                documento.dsa_idtipodocumento = -1;
                documento.dsa_codigodocumento = codigoDocumento.Text.ToString();
                documento.dsa_fechainicio = DateTime.Today;
                documento.dsa_fechafin = DateTime.Today;
                documento.dsa_fechaextension = DateTime.Today;
                documento.dsa_nombrearchivo = uploadImg.FileName.ToString();
                documento.dsa_tipoarchivo = Path.GetExtension(uploadImg.FileName.ToString()).ToLower();
                documento.dsa_dataarchivo = data;
                documento.dsa_modulo = "CREACION";
                // Long photo names are shortened the same way as documents (26 characters plus
                // extension), but commas are kept.
                if (documento.dsa_nombrearchivo.Length > 30)
                    documento.dsa_nombrearchivo = documento.dsa_nombrearchivo.Substring(0, 26) + documento.dsa_tipoarchivo;

                string state = cliente.GuardarDocumentosSolicitudArticulo(documento);
                // The grid is rebound before the result is checked, so it shows the stored photos
                // either way.
                CargarDocumentosSolicitudes();
                if (state.Equals("OK"))
                {
                    string error = "Archivo guardado.";
                    ScriptManager.RegisterStartupScript(this, GetType(),
                        "error", "error('" + error + "');", true);
                }
                else
                {
                    string error = "Error.";
                    ScriptManager.RegisterStartupScript(this, GetType(),
                        "error", "error('" + error + "');", true);
                }
            }
            else
            {
                string error = "No se puede cargar más de 8 Imágenes.";
                ScriptManager.RegisterStartupScript(this, GetType(),
                    "error", "error('" + error + "');", true);
            }
            
        }
        public void ddlMarcaCambio(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Rebuilds level 5 from the text chosen in level 4; for example "X12 Something" queries
        /// type "5" with "X12%". The placeholder is added last and selected.
        /// </summary>
        public void ddlCat4_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            wcfProveedor.IwcfProveedorClient cliente = new wcfProveedor.IwcfProveedorClient();
            string jsonClasificaciones = cliente.getClasificacionAtcByTipoYAbreviatura("5", ddlCat4.SelectedItem.Text.Split(' ')[0] + "%");
            List<Entidades.tbl_ClasificacionAtc> clasificacionAtc = JsonConvert.DeserializeObject<List<Entidades.tbl_ClasificacionAtc>>(jsonClasificaciones);

            ddlCat5.DataSource = clasificacionAtc;
            Entidades.tbl_ClasificacionAtc seleccione = new Entidades.tbl_ClasificacionAtc();
            seleccione.ca_descripcion = "--Seleccione--";
            seleccione.ca_id = -1;
            clasificacionAtc.Add(seleccione);
            ddlCat5.DataValueField = "ca_id";
            ddlCat5.DataTextField = "ca_descripcion";
            ddlCat5.DataBind();
            ddlCat5.SelectedValue = clasificacionAtc[clasificacionAtc.Count - 1].ca_id.ToString();
            ddlCat5.Enabled = true;
        }
        /// <summary>
        /// Rebuilds only level 4 from level 3; level 5 keeps its previous items until level 4
        /// changes.
        /// </summary>
        public void ddlCat3_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            wcfProveedor.IwcfProveedorClient cliente = new wcfProveedor.IwcfProveedorClient();
            string jsonClasificaciones = cliente.getClasificacionAtcByTipoYAbreviatura("4", ddlCat3.SelectedItem.Text.Split(' ')[0] + "%");
            List<Entidades.tbl_ClasificacionAtc> clasificacionAtc = JsonConvert.DeserializeObject<List<Entidades.tbl_ClasificacionAtc>>(jsonClasificaciones);

            ddlCat4.DataSource = clasificacionAtc;
            Entidades.tbl_ClasificacionAtc seleccione = new Entidades.tbl_ClasificacionAtc();
            seleccione.ca_descripcion = "--Seleccione--";
            seleccione.ca_id = -1;
            clasificacionAtc.Add(seleccione);
            ddlCat4.DataValueField = "ca_id";
            ddlCat4.DataTextField = "ca_descripcion";
            ddlCat4.DataBind();
            ddlCat4.SelectedValue = clasificacionAtc[clasificacionAtc.Count - 1].ca_id.ToString();
            ddlCat4.Enabled = true;
        }
        /// <summary>
        /// Rebuilds only level 3 from level 2; levels 4 and 5 keep their items until their own
        /// parent changes.
        /// </summary>
        public void ddlCat2_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            wcfProveedor.IwcfProveedorClient cliente = new wcfProveedor.IwcfProveedorClient();
            string jsonClasificaciones = cliente.getClasificacionAtcByTipoYAbreviatura("3", ddlCat2.SelectedItem.Text.Split(' ')[0] + "%");
            List<Entidades.tbl_ClasificacionAtc> clasificacionAtc = JsonConvert.DeserializeObject<List<Entidades.tbl_ClasificacionAtc>>(jsonClasificaciones);

            ddlCat3.DataSource = clasificacionAtc;
            Entidades.tbl_ClasificacionAtc seleccione = new Entidades.tbl_ClasificacionAtc();
            seleccione.ca_descripcion = "--Seleccione--";
            seleccione.ca_id = -1;
            clasificacionAtc.Add(seleccione);
            ddlCat3.DataValueField = "ca_id";
            ddlCat3.DataTextField = "ca_descripcion";
            ddlCat3.DataBind();
            ddlCat3.SelectedValue = clasificacionAtc[clasificacionAtc.Count - 1].ca_id.ToString();
            ddlCat3.Enabled = true;
        }
        /// <summary>
        /// Rebuilds level 2 from the first word of level 1's text; the deeper levels are left as
        /// they are.
        /// </summary>
        public void ddlCat1_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            wcfProveedor.IwcfProveedorClient cliente = new wcfProveedor.IwcfProveedorClient();
            string jsonClasificaciones = cliente.getClasificacionAtcByTipoYAbreviatura("2", ddlCat1.SelectedItem.Text.Split(' ')[0] + "%");
            List<Entidades.tbl_ClasificacionAtc> clasificacionAtc = JsonConvert.DeserializeObject<List<Entidades.tbl_ClasificacionAtc>>(jsonClasificaciones);
            

            ddlCat2.DataSource = clasificacionAtc;
            Entidades.tbl_ClasificacionAtc seleccione = new Entidades.tbl_ClasificacionAtc();
            seleccione.ca_descripcion = "--Seleccione--";
            seleccione.ca_id = -1;
            clasificacionAtc.Add(seleccione);
            ddlCat2.DataValueField = "ca_id";
            ddlCat2.DataTextField = "ca_descripcion";
            ddlCat2.DataBind();
            ddlCat2.SelectedValue = clasificacionAtc[clasificacionAtc.Count - 1].ca_id.ToString();
            ddlCat2.Enabled = true;
        }
        /// <summary>
        /// -2 is the "--Otros--" option. It shows the free-text form and enables its required
        /// validator; any other choice hides both but keeps the text, which Parciales still copies.
        /// </summary>
        protected void ddlFFarmaceutica_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ddlFFarmaceutica.SelectedValue.Equals("-2"))
            {
                txtOtraFormaFarmaceutica.Visible = true;
                rftxtOtraFormaFarmaceutica.Enabled = true;
            }
            else
            {
                txtOtraFormaFarmaceutica.Visible = false;
                rftxtOtraFormaFarmaceutica.Enabled = false;
            }
        }
        /// <summary>
        /// Same -2 rule as the pharmaceutical form, applied to the free-text concentration box and
        /// its validator.
        /// </summary>
        protected void ddlConcentracion_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ddlConcentracion.SelectedValue.Equals("-2"))
            {
                txtOtraConcentracion.Visible = true;
                rftxtOtraConcentracion.Enabled = true;
            }
            else
            {
                txtOtraConcentracion.Visible = false;
                rftxtOtraConcentracion.Enabled = false;
            }
        }
        /// <summary>
        /// Choosing "-- Otro --" (-2) shows the laboratory name field and its validator. Any other
        /// choice clears the name, so Parciales stores it empty.
        /// </summary>
        protected void ddlLFabricante_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ddlLFabricante.SelectedValue.Equals("-2"))
            {
                divTxtNombreLaboratorioFabrica.Visible = true;
                rftxtNombreLaboratorioFabrica.Enabled = true;
            }
            else
            {
                txtNombreLaboratorioFabrica.Text = "";
                divTxtNombreLaboratorioFabrica.Visible = false;
                rftxtNombreLaboratorioFabrica.Enabled = false;
            }
        }
    }
}
