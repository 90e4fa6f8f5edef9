/*
 * Code-behind for the supplier request entry page, covering the barcode list, article-code
 * validation, buyer selection, product-name composition and the pop-up upload windows. Article
 * codes are checked against the supplier service, both while the user types and during page
 * validation, and the found article name is copied into a label. An EAN-13 code has to pass checks
 * against the catalog, existing articles and the codes already on the form before it joins the
 * list box. Other handlers build the article name from the form fields, or write a script that
 * opens an upload window keyed by the request number.
 */
using SitioPortalProveedoresAdmin.wcfProveedor;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using Entidades.BaseProveedores;
using Entidades;
using AccesoZALNETRA_API;
using System.Data.SqlClient;
using ClosedXML.Excel;
using System.Data.OleDb;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web;
using Newtonsoft.Json;
using System.Web.UI.HtmlControls;

namespace SitioPortalProveedoresAdmin
{
    public partial class IngresoInformacionSolicitud : System.Web.UI.Page
    {
        /// <summary>
        /// Service client shared by the page-level methods; several handlers create their own local
        /// client with the same name, which hides this one inside them.
        /// </summary>
        wcfProveedor.IwcfProveedorClient cl = new wcfProveedor.IwcfProveedorClient();
        int cont = 0;
        int index = 0;
        string lastTab = "";
        /// <summary>
        /// Read each time the page object is created; if the named entry is absent from
        /// configuration, ConnectionStrings returns null and reading ConnectionString throws, so
        /// the page cannot be built.
        /// </summary>
        string connectionString = System.Configuration.ConfigurationManager.ConnectionStrings["EasyGestionEmpresarial"].ConnectionString;
        string principioActivoTable = "";
        string concentracionTable = "";
        /// <summary>
        /// Placeholder and not-applicable selection texts kept together so a chosen ATC value can
        /// be compared against all of them at once.
        /// </summary>
        string[] CodigoATCRestringido = new string[] { "--Seleccione--", "N/A N/A", "", "N/A" };

        /// <summary>
        /// Runs on postback when the replacement code text changes, and sets the validator's
        /// IsValid directly so the message or the product name shows without waiting for page
        /// validation.
        /// </summary>
        protected void txtCodigoReemplazo_TextChanged(object sender, EventArgs e)
        {
            wcfProveedor.IwcfProveedorClient cl = new wcfProveedor.IwcfProveedorClient();
            string display = "";
            var listarticulos = cl.getArticuloPorCodigo(txtCodigoReemplazo.Text).ToList();
            if (listarticulos.Count == 0)
            {

                labNombreProductoReemplazo.Text = "";
                cvCodigoReemplazo.ErrorMessage = "El artículo a reemplazar no existe";
                cvCodigoReemplazo.IsValid = false;
            }
            else
            {
                // The service returns a list of strings, and the first one is shown as the
                // article's display name.
                display = listarticulos.FirstOrDefault();
                labNombreProductoReemplazo.Text = display;
                cvCodigoReemplazo.IsValid = true;
            }
        }
        /// <summary>
        /// Server-side validation of the main article code; the result goes through args, so
        /// Page.IsValid reflects it, and the product-name label is filled or cleared as a side
        /// effect.
        /// </summary>
        protected void cvtxtCodigo_ServerValidate(object source, ServerValidateEventArgs args)
        {
            wcfProveedor.IwcfProveedorClient cl = new wcfProveedor.IwcfProveedorClient();
            string display = "";
            var listarticulos = cl.getArticuloPorCodigo(txtCodigo.Text).ToList();
            if (listarticulos.Count == 0)
            {
                labNombreProducto.Text = "";
                cvtxtCodigo.ErrorMessage = "El artículo no existe";
                args.IsValid = false;
            }
            else
            {
                display = listarticulos.FirstOrDefault();
                labNombreProducto.Text = display;
                args.IsValid = true;
            }
        }

        /// <summary>
        /// Same lookup as the TextChanged handler, but used during page validation, so a stale or
        /// mistyped replacement code still blocks submission.
        /// </summary>
        protected void cvCodigoReemplazo_ServerValidate(object source, ServerValidateEventArgs args)
        {
            wcfProveedor.IwcfProveedorClient cl = new wcfProveedor.IwcfProveedorClient();
            string display = "";
            var listarticulos = cl.getArticuloPorCodigo(txtCodigoReemplazo.Text).ToList();
            if (listarticulos.Count == 0)
            {
                labNombreProductoReemplazo.Text = "";
                cvCodigoReemplazo.ErrorMessage = "El artículo no existe";
                args.IsValid = false;
            }
            else
            {
                display = listarticulos.FirstOrDefault();
                labNombreProductoReemplazo.Text = display;
                args.IsValid = true;
            }
        }

        /// <summary>
        /// Fills the buyer drop-down from the service's JSON for the given RUC and leaves the
        /// placeholder entry selected.
        /// </summary>
        public void getCompradorAsignado(string ruc)
        {
            string json = cl.getCompradoresProveedor(ruc);
            List<Entidades.tbl_proveedores_compradores> lst = JsonConvert.DeserializeObject<List<Entidades.tbl_proveedores_compradores>>(json);
            ddlComprador.DataSource = lst;
            Entidades.tbl_proveedores_compradores item = new Entidades.tbl_proveedores_compradores();
            item.nombre_comercial = "--Seleccione--";
            item.numero_idcomprador = "-1";
            // The placeholder is added after the list becomes the DataSource but before DataBind,
            // so it is bound as the last option; for example, two buyers give three options with
            // "-1" third.
            lst.Add(item);
            ddlComprador.DataValueField = "numero_idcomprador";
            ddlComprador.DataTextField = "nombre_comercial";
            ddlComprador.DataBind();
            // Selects the last entry, which is always the "-1" placeholder just appended, so no
            // buyer is chosen until the user picks one.
            ddlComprador.SelectedValue = (lst[lst.Count - 1].numero_idcomprador).ToString();
        }

        /// <summary>
        /// Adds one EAN-13 code to the form. Order: reject empty input, look the code up in the
        /// request barcode table, run the two verification helpers, then check the catalog,
        /// existing articles and the current list before adding.
        /// </summary>
        protected void btnAgregarCodigoEan13_Click(object sender, EventArgs e)
        {
            string codigo = txtCB13.Text.Trim();
            if (string.IsNullOrEmpty(codigo))
            {
                txtCB13.Visible = true;
                ScriptManager.RegisterStartupScript(this, this.GetType(), "PopupScript", "alert('Ingrese un código de barras!.');", true);
                return;
            }
            wcfProveedor.IwcfProveedorClient cl = new wcfProveedor.IwcfProveedorClient();
            Entidades.BaseProveedores.tbl_SolicitudCodigoBarras[] result = cl.getCodSolBarras(codigo);
            String idSA = "";
            if (result != null && result.Length > 0)
            {
                // The request number of the first matching record is kept only to name it in the
                // alert below.
                idSA = result[0].sa_idsolicitud.ToString();
            }

            bool codigoVerificado = VerificarSolicitudCodigoBarra(codigo);
            bool agregadoEditado = VerificarExistenciaCodigoBarra(codigo);
            string lstcodigosRelacionados = cl.getTbl_articulos_codigosbarrasByCodigo(codigo);

            // The catalog and existing-article checks apply only when
            // VerificarSolicitudCodigoBarra returns false.
            if (!codigoVerificado)
            {
                if (result.Length > 0)
                {
                    string alerta = "alert('El código de barras ya se encuentra en el catálogo, codificado a la solicitud " + idSA + ".');";

                    ScriptManager.RegisterStartupScript(this, this.GetType(), "PopupScript", alerta, true);
                    txtCB13.Visible = true;
                    return;
                }
                else if (!lstcodigosRelacionados.Equals("[]"))
                {
                    // A code linked to an article is still allowed when
                    // VerificarExistenciaCodigoBarra returns true.
                    if (!agregadoEditado)//VERIFICA SI SE ESTA EDITANDO O INGRESANDO UN PRODUCTO
                    {
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "PopupScript", "alert('El código de barras pertenece a un producto ya ingresado.');", true);
                        txtCB13.Visible = true;
                        return;
                    }
                }
            }

            if (string.IsNullOrEmpty(codigo))
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "PopupScript", "alert('El código de barras no puede estar vacío');", true);
                txtCB13.Visible = true;
                return;
            }
            else if (ltsCodigoEan13.Items.Contains(new ListItem() { Text = codigo, Value = codigo }))
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "PopupScript", "alert('El código de barras ya se encuentra ingresado en el formulario.');", true);
                txtCB13.Visible = true;
                return;
            }
            else
            {
                // After a successful add, the input and the add button are hidden and the delete
                // button shown, so the form holds one code until it is removed.
                txtCB13.Visible = false;
                btnAgregarCodigoEan13.Visible = false;
                btnEliminarCodigoEan13.Visible = true;
                ltsCodigoEan13.Items.Add(codigo);
                ltsCodigoEan13.SelectedValue = codigo;
                txtCB13.Text = string.Empty;
                txtCB13.Focus();
            }

        }



        /// <summary>
        /// Removes the selected concentration together with the equal item in the
        /// other-active-ingredient list; nothing happens when no concentration is selected.
        /// </summary>
        protected void btnEliminarPrincipioN_Click(object sender, EventArgs e)
        {
            var op = ltsOtraConcentracion.SelectedItem;
            if (op != null)
            {
                ltsOtraConcentracion.Items.Remove(op);
                ltsOtroPrincipio.Items.Remove(op);
            }
        }

        /// <summary>
        /// Response.Write puts the script ahead of the page markup, so the window opens when the
        /// response loads; the fixed window name makes repeat clicks reuse one pop-up.
        /// </summary>
        protected void btnCargarDocumentos(object sender, EventArgs e)
        {
            String url = "https://portalproveedores.example/ProyectoCarga/Documento/index?id=" + lblNrosolicitud.Text;
            Response.Write("<script language=\"javascript\">window.open('" + url + "','SportZip',toolbar='0,scrollbars=-1,resizable=-1,width=700,height=480');void(0);</script>");
        }
        
        protected void btnCargarDocumentosImagenes(object sender, EventArgs e)
        {
            String url = "https://portalproveedores.example/ProyectoCarga/Documento/index?id=" + lblNrosolicitud.Text;
            Response.Write("<script language=\"javascript\">window.open('" + url + "','SportZip',toolbar='0,scrollbars=-1,resizable=-1,width=700,height=480');void(0);</script>");
        }

        protected void btnCargarRegistroSanitario(object sender, EventArgs e)
        {
            // Opens the sanitary-registration upload window for the request number shown in the
            // label.
            String url = "https://portalproveedores.example/ProyectoCarga/RegistroSanitario/Index?id=" + lblNrosolicitud.Text;
            Response.Write("<script language=\"javascript\">window.open('" + url + "','SportZip',toolbar='0,scrollbars=-1,resizable=-1,width=700,height=480');void(0);</script>");
        }

        /// <summary>
        /// Rebuilds the article name from the form, copies it into the article label, then opens
        /// the concentration window for the current request.
        /// </summary>
        protected void btnAgregarConcentracion(object sender, EventArgs e)
        {


            String id = Request.QueryString["id"];


            // clase a la que pertenece
            string nombreForma;
            string medicamento = ddlFFarmaceutica.SelectedItem.ToString();

            // The "--Otros--" choice means the dosage form was typed in the free-text box instead
            // of chosen from the list.
            if (medicamento.Equals("--Otros--"))
            {
                nombreForma = txtOtraFormaFarmaceutica.Text;
            }
            else
            {
                nombreForma = ddlFFarmaceutica.SelectedItem.ToString();
            }


            //medicamento o producto
            string TipoMedicina = lbTipoMedicina.SelectedValue.ToString();

            // With the pharmaceutical tab enabled, the name includes the dosage form and the saved
            // concentrations; otherwise it uses brand, family, model and presentation only.
            if (TabPanel2.Enabled.Equals(true))
            {
                // Nombre de las concentraciones
                string nombreOtraConcentracion = "";
                var otraConcentracion = cl.loadOtraConcentracion(lblNrosolicitud.Text).ToList();
                // More than two saved concentrations leave that part of the name empty; one or two
                // are sorted and joined, for example "500 mg" and "250 mg" become "250 mg/500 mg".
                if (otraConcentracion.Count > 2)
                {
                    nombreOtraConcentracion = "";
                }
                else
                {
                    nombreOtraConcentracion = String.Join("/", otraConcentracion.OrderBy(d => d.sa_concentracion).Select(d => d.sa_concentracion));
                }

                // For type "8" the family name is put in front of the brand; every other type
                // starts with the brand.
                if (TipoMedicina != "8")
                {
                    txtNombre.Text = txtMarca.Text + " " + nombreForma + " " + nombreOtraConcentracion + " " + txtModelo.Text + " " + txtPresentacion.Text;
                    lblarticulo.Text = txtNombre.Text;
                }
                else
                {
                    txtNombre.Text = ddlFamilia.SelectedItem.ToString() + " " + txtMarca.Text + " " + nombreForma + " " + nombreOtraConcentracion + " " + txtModelo.Text + " " + txtPresentacion.Text;
                    lblarticulo.Text = txtNombre.Text;
                }
            }


            else
            {
                txtNombre.Text = txtMarca.Text + " " + ddlFamilia.SelectedItem.ToString() + " " + txtModelo.Text + " " + txtPresentacion.Text;
                lblarticulo.Text = txtNombre.Text;

            }

            String url = "https://portalproveedores.example/ProyectoCarga/Concentracion/index?id=" + lblNrosolicitud.Text;
            Response.Write("<script language=\"javascript\">window.open('" + url + "','SportZip',toolbar='0,scrollbars=-1,resizable=-1,width=700,height=480');void(0);</script>");
        }

        /// <summary>
        /// Undoes a successful add: removes the selected code and brings back the input and the add
        /// button so another code can be entered.
        /// </summary>
        protected void btnEliminarCodigoEan13_Click(object sender, EventArgs e)
        {

            var emin = ltsCodigoEan13.SelectedItem;
            if (emin != null)
            {
                ltsCodigoEan13.Items.Remove(emin);
                btnEliminarCodigoEan13.Visible = false;
                txtCB13.Visible = true;
                btnAgregarCodigoEan13.Visible = true;
            }
        }
        /// <summary>
        /// Turns each list item into a barcode record for the given request, using the item's Value
        /// as the EAN-13; an empty list gives an empty array.
        /// </summary>
        private Entidades.BaseProveedores.tbl_SolicitudCodigoBarras[] getCodigoBarras(ListItemCollection controlEan13, String id_solicitud)
        {
            List<Entidades.BaseProveedores.tbl_SolicitudCodigoBarras> lst = new List<Entidades.BaseProveedores.tbl_SolicitudCodigoBarras>();
            foreach (ListItem op in controlEan13)
            {
                lst.Add(new Entidades.BaseProveedores.tbl_SolicitudCodigoBarras
                {
                    sa_idsolicitud = id_solicitud,
                    sca_ean13 = op.Value
                });
            }
            return lst.ToArray();



        }
        /// <summary>
        /// Returns a one-element array whose only set field is the request number.
        /// </summary>
        private Entidades.BaseProveedores.tbl_OtraConcentracion[] getOtraConcentracion(String id_solicitud)
        {
            List<Entidades.BaseProveedores.tbl_OtraConcentracion> lst = new List<Entidades.BaseProveedores.tbl_OtraConcentracion>();
            lst.Add(new Entidades.BaseProveedores.tbl_OtraConcentracion
            {
                sa_idsolicitud = id_solicitud,
            });
            return lst.ToArray();
        }

    }
}
