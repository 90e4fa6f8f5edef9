/*
 * Handles server-side events of the new product request form. It looks up article codes through
 * the supplier service to fill name labels and validators, and manages the EAN-13 barcode list and
 * the concentration lists. It also binds the buyers for a supplier, composes the product name from
 * the form's fields and opens upload pages in a popup window. Handlers read and write page
 * controls directly; the cl field serves the methods that do not create their own client.
 * getCodigoBarras and getOtraConcentracion build arrays of records keyed by the request id.
 */
using AccesoZALNETRA_API;
using Entidades;
using Entidades.BaseProveedores;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SitioPortalProveedoresAdmin
{
    public partial class frmCreacionSolicitudNueva : System.Web.UI.Page
    {
        /// <summary>
        /// A page instance lives for one request, so this client is created again on every
        /// postback; several handlers below create their own local client instead.
        /// </summary>
        wcfProveedor.IwcfProveedorClient cl = new wcfProveedor.IwcfProveedorClient();
        int cont = 0;
        int index = 0;
        string lastTab = "";
        string principioActivoTable = "";
        string concentracionTable = "";
        string[] CodigoATCRestringido = { "--Seleccione--", "N/A N/A", "", "N/A" };

        /// <summary>
        /// Runs on postback when the replacement code changes: an empty lookup result clears the
        /// name label and marks the validator invalid; otherwise the first description returned is
        /// shown as the product name.
        /// </summary>
        protected void txtCodigoReemplazo_TextChanged(object sender, EventArgs e)
        {
            wcfProveedor.IwcfProveedorClient cl = new wcfProveedor.IwcfProveedorClient();
            var descripcionArticulo = cl.getArticuloPorCodigo(txtCodigoReemplazo.Text).ToList();
            if (descripcionArticulo.Count == 0)
            {
                labNombreProductoReemplazo.Text = "";
                cvCodigoReemplazo.ErrorMessage = "El artículo a reemplazar no existe";
                cvCodigoReemplazo.IsValid = false;
            }
            else
            {
                labNombreProductoReemplazo.Text = descripcionArticulo.FirstOrDefault();
                cvCodigoReemplazo.IsValid = true;
            }
        }
        /// <summary>
        /// Server validation for the main article code. args.IsValid feeds Page.IsValid, and the
        /// name label is refreshed from the same lookup so it matches the result.
        /// </summary>
        protected void cvtxtCodigo_ServerValidate(object source, ServerValidateEventArgs args)
        {
            wcfProveedor.IwcfProveedorClient cl = new wcfProveedor.IwcfProveedorClient();
            var descripcionArticulo = cl.getArticuloPorCodigo(txtCodigo.Text).ToList();
            if (descripcionArticulo.Count == 0)
            {
                labNombreProducto.Text = "";
                cvtxtCodigo.ErrorMessage = "El artículo no existe";
                args.IsValid = false;
            }
            else
            {
                labNombreProducto.Text = descripcionArticulo.FirstOrDefault();
                args.IsValid = true;
            }
        }
        /// <summary>
        /// Same lookup as txtCodigoReemplazo_TextChanged, but reports through args so the result
        /// counts toward page validation.
        /// </summary>
        protected void cvCodigoReemplazo_ServerValidate(object source, ServerValidateEventArgs args)
        {
            wcfProveedor.IwcfProveedorClient cl = new wcfProveedor.IwcfProveedorClient();
            var descripcionArticulo = cl.getArticuloPorCodigo(txtCodigoReemplazo.Text).ToList();
            if (descripcionArticulo.Count == 0)
            {
                labNombreProductoReemplazo.Text = "";
                cvCodigoReemplazo.ErrorMessage = "El artículo no existe";
                args.IsValid = false;
            }
            else
            {
                labNombreProductoReemplazo.Text = descripcionArticulo.FirstOrDefault();
                args.IsValid = true;
            }
        }

        /// <summary>
        /// The placeholder is added to the list after it is assigned as DataSource but before
        /// DataBind, so it is bound as the last item and then selected. Example: two buyers give
        /// three items, and index 2 ("-1") becomes the selection.
        /// </summary>
        public void getCompradorAsignado(string ruc)
        {
            string resul = cl.getCompradoresProveedor(ruc);
            var compradores_asoc = JsonConvert.DeserializeObject<List<tbl_proveedores_compradores>>(resul);
            ddlComprador.DataSource = compradores_asoc;
            var compra = new tbl_proveedores_compradores();
            compra.nombre_comercial = "--Seleccione--";
            compra.numero_idcomprador = "-1";
            compradores_asoc.Add(compra);
            ddlComprador.DataValueField = "numero_idcomprador";
            ddlComprador.DataTextField = "nombre_comercial";
            ddlComprador.DataBind();
            ddlComprador.SelectedValue = compradores_asoc[compradores_asoc.Count - 1].numero_idcomprador.ToString();
        }

        /// <summary>
        /// Adds one barcode to ltsCodigoEan13 after several checks, each of which shows an alert
        /// and keeps the text box visible on failure. The catalog checks run only when
        /// VerificarSolicitudCodigoBarra returns false. After them the form rejects a code already
        /// in the list, and on success it hides the add controls so only one code can be entered
        /// until it is removed.
        /// </summary>
        protected void btnAgregarCodigoEan13_Click(object sender, EventArgs e)
        {
            string codigo = txtCB13.Text.Trim();
            if (String.IsNullOrEmpty(codigo))
            {
                txtCB13.Visible = true;
                ScriptManager.RegisterStartupScript(this, this.GetType(), "PopupScript", "alert('Ingrese un código de barras!.');", true);               
            }
            else            
            {
                wcfProveedor.IwcfProveedorClient clw = new wcfProveedor.IwcfProveedorClient();
                // Requests already holding this barcode; the first one's id is quoted in the alert
                // below.
                var solicitudCodigo = clw.getCodSolBarras(codigo);
                string SolicitudCodigo = "";

                if (solicitudCodigo != null && solicitudCodigo.Length != 0)
                {
                    SolicitudCodigo = solicitudCodigo[0].sa_idsolicitud.ToString();                    
                }

                bool estadoInactivo = VerificarSolicitudCodigoBarra(codigo);
                bool existe = VerificarExistenciaCodigoBarra(codigo);
                // Returns JSON text, so "[]" below means no article carries this barcode.
                string articuloz = clw.getTbl_articulos_codigosbarrasByCodigo(codigo);

                if (estadoInactivo == false)
                {
                    // Any request holding the code stops the add here, before the article check is
                    // reached.
                    if (solicitudCodigo.Length != 0)
                    {
                        string script = "alert('El código de barras ya se encuentra en el catálogo, codificado a la solicitud " +
                            SolicitudCodigo + ".');";
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "PopupScript", script, true);
                        txtCB13.Visible = true;
                        return;
                    }
                    else
                    {
                        // The article check only blocks when an article carries the code and
                        // VerificarExistenciaCodigoBarra returned false.
                        if (!articuloz.Equals("[]"))
                        {
                            if (existe == false)
                            {
                                ScriptManager.RegisterStartupScript(this, this.GetType(), "PopupScript", "alert('El código de barras pertenece a un producto ya ingresado.');", true);
                                txtCB13.Visible = true;
                                return;
                            }
                        }                       
                    }
                }

                if (String.IsNullOrEmpty(codigo))
                {
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "PopupScript", "alert('El código de barras no puede estar vacío');", true);
                    txtCB13.Visible = true;
                }
                else if (ltsCodigoEan13.Items.Contains(new ListItem { Text = codigo, Value = codigo }))
                {
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "PopupScript", "alert('El código de barras ya se encuentra ingresado en el formulario.');", true);
                    txtCB13.Visible = true;
                }
                else
                {
                    // Swapping the add controls for the delete button limits the list to one code;
                    // btnEliminarCodigoEan13_Click restores them.
                    txtCB13.Visible = false;
                    btnAgregarCodigoEan13.Visible = false;
                    btnEliminarCodigoEan13.Visible = true;
                    ltsCodigoEan13.Items.Add(codigo);
                    ltsCodigoEan13.SelectedValue = codigo;                    
                    txtCB13.Text = String.Empty;
                    txtCB13.Focus();
                }
            }
        }

        /// <summary>
        /// Removes the selected concentration and, through ListItem's Text and Value equality, any
        /// matching item in ltsOtroPrincipio. Nothing happens when no item is selected.
        /// </summary>
        protected void btnEliminarPrincipioN_Click(object sender, EventArgs e)
        {
            ListItem menuItem = ltsOtraConcentracion.SelectedItem;
            if (menuItem != null)
            {
                ltsOtraConcentracion.Items.Remove(menuItem);
                ltsOtroPrincipio.Items.Remove(menuItem);
            }
        }

        /// <summary>
        /// Writes an inline script ahead of the page markup that opens the document upload page for
        /// the request number in lblNrosolicitud. The fixed window name makes later calls reuse the
        /// same popup.
        /// </summary>
        protected void btnCargarDocumentos(object sender, EventArgs e)
        {
            string texto = "https://portalproveedores.example/ProyectoCarga/Documento/index?id=" + lblNrosolicitud.Text;
            Response.Write("<script language=\"javascript\">window.open('" + texto + "','SportZip',toolbar='0,scrollbars=-1,resizable=-1,width=700,height=480');void(0);</script>");
        }

        /// <summary>
        /// Opens the same document page as btnCargarDocumentos, in the same named window.
        /// </summary>
        protected void btnCargarDocumentosImagenes(object sender, EventArgs e)
        {
            string texto = "https://portalproveedores.example/ProyectoCarga/Documento/index?id=" + lblNrosolicitud.Text;
            Response.Write("<script language=\"javascript\">window.open('" + texto + "','SportZip',toolbar='0,scrollbars=-1,resizable=-1,width=700,height=480');void(0);</script>");
        }

        /// <summary>
        /// Opens the health registration upload page for the current request number in the shared
        /// popup window.
        /// </summary>
        protected void btnCargarRegistroSanitario(object sender, EventArgs e)
        {
            string texto = "https://portalproveedores.example/ProyectoCarga/RegistroSanitario/Index?id=" + lblNrosolicitud.Text;
            Response.Write("<script language=\"javascript\">window.open('" + texto + "','SportZip',toolbar='0,scrollbars=-1,resizable=-1,width=700,height=480');void(0);</script>");
        }

        /// <summary>
        /// Rebuilds the product name in txtNombre and lblarticulo from the form's fields, then
        /// opens the concentration page in the popup.
        /// </summary>
        protected void btnAgregarConcentracion(object sender, EventArgs e)
        {
            #region Descripction
            var idSolicitud = Request.QueryString["id"];
            string ffarmaceutico;
            string opcionFarmaceutico = ddlFFarmaceutica.SelectedItem.ToString();
            // The "--Otros--" choice takes the dosage form from the free text box instead of the
            // list.
            if (opcionFarmaceutico.Equals("--Otros--"))
            {
                ffarmaceutico = txtOtraFormaFarmaceutica.Text;
            }
            else
            {
                ffarmaceutico = ddlFFarmaceutica.SelectedItem.ToString();
            }
            string tipMedicina = lbTipoMedicina.SelectedValue.ToString();
            string allconcentraciones = string.Empty;

            // With TabPanel2 enabled, the name includes the dosage form and the request's
            // concentrations. Otherwise it is brand, family, model and presentation only.
            if (TabPanel2.Enabled.Equals(true))
            {
                string concentracionFormula = "";
                var lstConcentraciones = cl.loadOtraConcentracion(lblNrosolicitud.Text).ToList();
                // Up to two concentrations are sorted and joined with "/", for example "500mg" and
                // "250mg" give "250mg/500mg". Three or more leave the part empty, which yields two
                // adjacent spaces in the name.
                if (lstConcentraciones.Count > 2)
                {
                    concentracionFormula = "";
                }
                else
                {
                    concentracionFormula = string.Join("/", from d in lstConcentraciones
                                                            orderby d.sa_concentracion
                                                            select d.sa_concentracion);
                }
                allconcentraciones = concentracionFormula;
                if (tipMedicina != "8")
                {
                    // Example: brand "X", form "Tableta", "250mg/500mg", model "M", presentation
                    // "Caja 10" give "X Tableta 250mg/500mg M Caja 10".
                    txtNombre.Text = txtMarca.Text
                        + ' '
                        + ffarmaceutico
                        + ' '
                        + allconcentraciones
                        + ' '
                        + txtModelo.Text
                        + ' '
                        + txtPresentacion.Text;

                    lblarticulo.Text = txtNombre.Text;
                }
                else
                {
                    // Medicine type "8" puts the selected family in front of the same sequence.
                    txtNombre.Text = ddlFamilia.SelectedItem.ToString()
                        + ' '
                        + txtMarca.Text
                        + ' '
                        + ffarmaceutico
                        + ' '
                        + allconcentraciones
                        + ' '
                        + txtModelo.Text
                        + ' '
                        + txtPresentacion.Text;

                    lblarticulo.Text = txtNombre.Text;
                }
            }
            else
            {
                txtNombre.Text = txtMarca.Text
                        + ' '
                        + ddlFamilia.SelectedItem.ToString()
                        + ' '
                        + txtModelo.Text
                        + ' '
                        + txtPresentacion.Text;

                lblarticulo.Text = txtNombre.Text;
            }
            #endregion

            string texto = "https://portalproveedores.example/ProyectoCarga/Concentracion/index?id=" + lblNrosolicitud.Text;
            Response.Write("<script language=\"javascript\">window.open('" + texto + "','SportZip',toolbar='0,scrollbars=-1,resizable=-1,width=700,height=480');void(0);</script>");
        }

        /// <summary>
        /// Removes the selected barcode and brings back the add controls hidden by
        /// btnAgregarCodigoEan13_Click; with no selection nothing changes.
        /// </summary>
        protected void btnEliminarCodigoEan13_Click(object sender, EventArgs e)
        {
            ListItem menuItem = ltsCodigoEan13.SelectedItem;
            if (menuItem != null)
            {
                ltsCodigoEan13.Items.Remove(menuItem);
                btnEliminarCodigoEan13.Visible = false;
                txtCB13.Visible = true;
                btnAgregarCodigoEan13.Visible = true;
            }
        }

        /// <summary>
        /// Maps each list item's Value to a barcode record for the request, keeping list order; an
        /// empty list gives an empty array.
        /// </summary>
        private tbl_SolicitudCodigoBarras[] getCodigoBarras(ListItemCollection controlEan13, string id_solicitud)
        {
            List<tbl_SolicitudCodigoBarras> codigos_barras = new List<tbl_SolicitudCodigoBarras>();

            foreach (ListItem item in controlEan13)
            {
                codigos_barras.Add(new tbl_SolicitudCodigoBarras { sa_idsolicitud = id_solicitud, sca_ean13 = item.Value });
            }
            return codigos_barras.ToArray();
        }

        /// <summary>
        /// Always returns one record that carries only the request id.
        /// </summary>
        private tbl_OtraConcentracion[] getOtraConcentracion(string id_solicitud)
        {
            List<tbl_OtraConcentracion> concentracion = new List<tbl_OtraConcentracion>();
            concentracion.Add(new tbl_OtraConcentracion { sa_idsolicitud = id_solicitud});
            return concentracion.ToArray();
        }
    }
}
