/*
 * Handles server-side events of the product form page: it builds the article name from brand,
 * dosage form, concentration, model and presentation, switches fields on or off as radio buttons
 * change, derives the ATC code from the category drop-downs, and checks article codes against the
 * supplier service. Article lookups go through the `wcfProveedor` client, and the same code can be
 * checked twice in one request, once on text change and again in the custom validator. Database
 * access uses the `EasyGestionEmpresarial` connection string, both for plain query helpers and for
 * updating the three bonus levels A, B and C. Control state lives only in the page's controls, so
 * each handler reads the current selections and writes back visibility, read-only flags and texts.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using AjaxControlToolkit;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using Entidades.BaseProveedores;
using System.Linq;
using Newtonsoft.Json;
using Entidades;

namespace SitioPortalProveedoresAdmin
{
    public partial class FormularioProducto : System.Web.UI.Page
    {
        /// <summary>
        /// Service client created with each page instance and used by the concentration handler;
        /// several other methods create their own local client with the same name, which hides this
        /// field inside them.
        /// </summary>
        wcfProveedor.IwcfProveedorClient cl = new wcfProveedor.IwcfProveedorClient();

        int cont = 0;
        int index = 0;
        /// <summary>
        /// Drop-down texts that `ddlCat5_SelectedIndexChanged` treats as "no real category chosen",
        /// so they never become part of an ATC code.
        /// </summary>
        string[] CodigoATCRestringido = new String[] { "--Seleccione--", "N/A N/A", "", "N/A" };
        string lastTab = "";
        int contador = 1;

        protected void btnAgregarConcentracion(object sender, EventArgs e) {

            // A request with no `id` in the query string gives null here, which differs from "-1"
            // and so still passes the check below.
            string id_solicitud = Request.QueryString["id"];
            string strOtraFormaFarmaceutica;
            // When "--Otros--" is chosen, the free text typed by the user replaces the selected
            // dosage form in the composed name.
            string strFormaFarmaceutica = ddlFFarmaceutica.SelectedItem.ToString();
            if (strFormaFarmaceutica.Equals("--Otros--"))
            {
                strOtraFormaFarmaceutica = txtOtraFormaFarmaceutica.Text;
            }
            else {
                strOtraFormaFarmaceutica = ddlFFarmaceutica.SelectedItem.ToString();
            }

            // The value "8" selects the branch below that can put the family name in front of the
            // brand.
            string TipoMedicina = lbTipoMedicina.SelectedValue.ToString();

            //Llenado el LabelArticulo con el Label Marca
            if (TabPanel2.Enabled.Equals(true))
            {
                if (id_solicitud != "-1")
                {
                    // Loads the concentrations stored for the request number in `lblNrosolicitud`;
                    // if none come back, the name and label keep their current text.
                    List<tbl_OtraConcentracion> lstOtraconcemtracion = cl.loadOtraConcentracion(lblNrosolicitud.Text).ToList();
                    int ctd = lstOtraconcemtracion.Count();
                    if (ctd != 0)
                    {
                        tbl_OtraConcentracion primerValor = lstOtraconcemtracion.First();
                        tbl_OtraConcentracion ultimoValor = lstOtraconcemtracion.Last();
                        var valor = "";
                        var concentracion1 = primerValor.sa_concentracion;
                        var concentracion2 = ultimoValor.sa_concentracion;
                        // Only the first and last entries are used. One entry such as "500mg"
                        // gives "500mg", because first and last are the same item; two entries
                        // "500mg" and "250mg" give "500mg/250mg"; three or more leave the
                        // concentration part empty.
                        var cantidadConcentraciones = lstOtraconcemtracion.Count();
                        if (cantidadConcentraciones >= 3){
                            valor = "";
                        }
                        else
                        {
                            if (concentracion1.Equals(concentracion2))
                            {
                                valor = concentracion1;
                            }
                            else
                            {
                                valor = concentracion1 + "/" + concentracion2;
                            }
                        }
                        if (TipoMedicina != "8")
                        {
                            // The parts are joined with single spaces, so an empty concentration
                            // or model leaves double spaces in the name. Example: brand "Acme",
                            // form "Tableta", concentration "500mg", model "X", presentation
                            // "Caja" give "Acme Tableta 500mg X Caja".
                            txtNombre.Text = txtMarca.Text + " " + strOtraFormaFarmaceutica + " " + valor + " " + txtModelo.Text + " " + txtPresentacion.Text;
                            lblarticulo.Text = txtNombre.Text;
                        }
                        else
                        {
                            if (ddlFamilia.SelectedItem.ToString().Equals("--Seleccione--"))
                            {
                                txtNombre.Text = txtMarca.Text + " " + strOtraFormaFarmaceutica + " " + valor + " " + txtModelo.Text + " " + txtPresentacion.Text;
                                lblarticulo.Text = txtNombre.Text;
                            }
                            else {
                                // With a family chosen, the family goes first, followed by the
                                // same sequence as the other branch.
                                txtNombre.Text = ddlFamilia.SelectedItem.ToString() + " " + txtMarca.Text + " " + strOtraFormaFarmaceutica + " " + valor + " " + txtModelo.Text + " " + txtPresentacion.Text;
                                lblarticulo.Text = txtNombre.Text;
                            }
                        }
                    }
                }
            }
            else
            {
                // With `TabPanel2` disabled, no concentration or dosage form is used, and a chosen
                // family goes between brand and model rather than in front.
                if (ddlFamilia.SelectedItem.ToString().Equals("--Seleccione--"))
                {
                    txtNombre.Text = txtMarca.Text + " " + txtModelo.Text + " " + txtPresentacion.Text;
                    lblarticulo.Text = txtNombre.Text;
                }
                else {
                    txtNombre.Text = txtMarca.Text + " " + ddlFamilia.SelectedItem.ToString() + " " + txtModelo.Text + " " + txtPresentacion.Text;
                    lblarticulo.Text = txtNombre.Text;
                }
            }
            //Aqui hay que pasarle por QueryString y por GET un parametro en cada script pues no es un postback
            string url = "https://portalproveedores.torrarex.example/ProyectoCarga/Concentracion/index?id=" + lblNrosolicitud.Text;
            // This runs on every path through the method, including when the name was not rebuilt.
            // It writes an inline script into the response that opens the concentration page for
            // the current request number in a separate sized window.
            Response.Write("<script language=\"javascript\">window.open('" + url + "','SportZip',toolbar='0,scrollbars=-1,resizable=-1,width=700,height=480,top=150, left=400');void(0);</script>");
        }

        protected void btnEliminarCodigoEan13_Click(object sender, EventArgs e)
        {
            // Does nothing when no barcode is selected.
            ListItem itemSelected = ltsCodigoEan13.SelectedItem;
            if (itemSelected != null)
            {
                ltsCodigoEan13.Items.Remove(itemSelected);
                // After a removal, the entry box and the add button are shown again and the delete
                // button is hidden.
                btnEliminarCodigoEan13.Visible = false;
                txtCB13.Visible = true;
                btnAgregarCodigoEan13.Visible = true;
            }

        }

        protected void rbTemperaturaA_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // `int.Parse` throws when nothing is selected, and the catch then leaves every
                // control as it was.
                if (int.Parse(rbTemperaturaA.SelectedValue.ToString()) == 1)
                {
                    // Value 1 makes only `txtmaxT` editable, clears and locks the min/max range,
                    // and presets cold chain to "0". Any other number unlocks min/max, locks
                    // `txtmaxT` and presets cold chain to "1".
                    txtmaxT.ReadOnly = false;
                    txtmin.Text = "";
                    txtmax.Text = "";
                    txtmax.ReadOnly = true;
                    txtmin.ReadOnly = true;

                    rbCadenaFrio.Enabled = true;
                    rbCadenaFrio.SelectedValue = "0";
                }
                else
                {
                    // The selection is cleared before the new value is set, and the list is
                    // enabled on both paths.
                    rbCadenaFrio.ClearSelection();
                    txtmin.ReadOnly = false;
                    txtmax.ReadOnly = false;
                    txtmaxT.ReadOnly = true;

                    rbCadenaFrio.Enabled = true;
                    rbCadenaFrio.SelectedValue = "1";
                }
            }
            catch (Exception)
            {
            }
        }

        protected void ddlCat5_SelectedIndexChanged(object sender, EventArgs e)
        {
            // para dar formacion al codigo atc teniendo en cuenta los niveles
            if (!CodigoATCRestringido.Contains(ddlCat5.SelectedItem.Text))
            {
                string rest = ddlCat5.SelectedItem.Text;
                string[] parte = rest.Split(' ');
                // Only the text before the first space is kept as the code.
                txtCodigoATC.Text = parte[0];
            }
            else
            {
                if (!CodigoATCRestringido.Contains(ddlCat4.SelectedItem.Text))
                {
                    string h = ddlCat4.SelectedItem.Text;
                    string[] u = h.Split(' ');
                    // The level-4 code gets "00" appended as its level-5 part.
                    txtCodigoATC.Text = u[0] + "00";
                }
                else
                {
                    txtCodigoATC.Text = "N/A";
                }

            }
        }

        /// <summary>
        /// Turns every item of the EAN-13 list into a barcode row tied to `id_solicitud`, using the
        /// item's Value rather than its Text. An empty list gives an empty array.
        /// </summary>
        private tbl_SolicitudCodigoBarras[] getCodigoBarras(ListItemCollection controlEan13, string id_solicitud)
        {
            List<tbl_SolicitudCodigoBarras> resl = new List<tbl_SolicitudCodigoBarras>();
            foreach (ListItem item in controlEan13)
            {
                resl.Add(new tbl_SolicitudCodigoBarras { sa_idsolicitud = id_solicitud, sca_ean13 = item.Value });
            }
            return resl.ToArray();
        }

        /// <summary>
        /// Fills `txtCodigoCodificacion` in only two cases: a new article that replaces another
        /// takes the replacement code, and a non-new article being reactivated takes its existing
        /// code. Every other combination leaves the field empty, since it is cleared first.
        /// </summary>
        public void ValidarControles()
        {
            txtCodigoCodificacion.Text = string.Empty;
            if (rbNuevo.SelectedValue.Equals("1"))
            {
                if (rbReemplazoHerencia.SelectedValue.Equals("1"))
                {
                    txtCodigoCodificacion.Text = txtCodigoReemplazo.Text;
                }
            }
            else
            {
                if (rbReactivacion.SelectedValue.Equals("1"))
                {
                    txtCodigoCodificacion.Text = txtCodigo.Text;
                }
            }
        }

        /// <summary>
        /// The label shows the first article name the service returns, directly followed by the
        /// code with no separator. When the service finds nothing, `FirstOrDefault` gives null and
        /// the label shows only the code.
        /// </summary>
        public void getCodigoProdcuto(string codigo_producto)
        {
            wcfProveedor.IwcfProveedorClient cl = new wcfProveedor.IwcfProveedorClient();
            List<string> codigo = cl.getArticuloPorCodigo(codigo_producto).ToList();
            labNombreProducto.Text = codigo.FirstOrDefault() + codigo_producto;
        }

        /// <summary>
        /// Shows the article name for the typed code, or clears the label if the service finds
        /// nothing.
        /// </summary>
        protected void txtCodigo_TextChanged(object sender, EventArgs e)
        {
            wcfProveedor.IwcfProveedorClient cl = new wcfProveedor.IwcfProveedorClient();
            List<string> codigo = cl.getArticuloPorCodigo(txtCodigo.Text).ToList();
            if (codigo.Count == 0)
            {
                labNombreProducto.Text = "";
            }
            else
            {
                labNombreProducto.Text = codigo.FirstOrDefault();
            }

            // para que la tab aparezca
            cvtxtCodigo.Validate();
        }

        /// <summary>
        /// Checks the replacement code as soon as it changes and sets the validator's state
        /// directly. The message here says the article to be replaced does not exist, while
        /// `cvCodigoReemplazo_ServerValidate` overwrites it with a shorter one when it runs.
        /// </summary>
        protected void txtCodigoReemplazo_TextChanged(object sender, EventArgs e)
        {
            wcfProveedor.IwcfProveedorClient cl = new wcfProveedor.IwcfProveedorClient();

            List<string> codigo = cl.getArticuloPorCodigo(txtCodigoReemplazo.Text).ToList();
            if (codigo.Count == 0)
            {
                labNombreProductoReemplazo.Text = "";
                cvCodigoReemplazo.ErrorMessage = "El artículo a reemplazar no existe";
                cvCodigoReemplazo.IsValid = false;
            }
            else
            {
                labNombreProductoReemplazo.Text = codigo.FirstOrDefault();
                cvCodigoReemplazo.IsValid = true;
            }
        }

        /// <summary>
        /// Custom validator for the reactivation code: the code is valid only when the service
        /// returns at least one article name, and the label is refreshed either way.
        /// </summary>
        protected void cvtxtCodigo_ServerValidate(object source, ServerValidateEventArgs args)
        {
            wcfProveedor.IwcfProveedorClient cl = new wcfProveedor.IwcfProveedorClient();
            List<string> codigo = cl.getArticuloPorCodigo(txtCodigo.Text).ToList();
            if (codigo.Count == 0)
            {
                labNombreProducto.Text = "";
                cvtxtCodigo.ErrorMessage = "El artículo no existe";
                args.IsValid = false;
            }
            else
            {
                labNombreProducto.Text = codigo.FirstOrDefault();
                args.IsValid = true;
            }
        }

        /// <summary>
        /// Runs any SQL text against the `EasyGestionEmpresarial` database and returns all result
        /// sets in a `DataSet`. The caller gives the complete statement, and the connection is
        /// opened explicitly before filling and closed afterwards.
        /// </summary>
        public DataSet Consultar(string strSQL)
        {
            string conn = System.Configuration.ConfigurationManager.ConnectionStrings["EasyGestionEmpresarial"].ConnectionString;
            SqlConnection oDBConexion = new SqlConnection(conn);
            oDBConexion.Open();

            SqlCommand sql = new SqlCommand(strSQL, oDBConexion);
            SqlDataAdapter da = new SqlDataAdapter(sql);
            DataSet ds = new DataSet();
            da.Fill(ds);
            oDBConexion.Close();
            return ds;

        }

        /// <summary>
        /// Both document lookups happen before the selection is checked: the first is filtered by
        /// the selected product, the second by an empty product value. The JSON answers are read
        /// into `tbl_DocumentosSolicitudArticulos`, and null means no matching document.
        /// </summary>
        protected void rbEnvioMuestra_SelectedIndexChanged(object sender, EventArgs e)
        {
            wcfProveedor.IwcfProveedorClient cl = new wcfProveedor.IwcfProveedorClient();
            //primer documentos 
            string documnetoName = cl.getDocumentoBySolicitudTipoProdAndModulo(lblNrosolicitud.Text, ddlProducto.SelectedValue, "-1", true, "");
            tbl_DocumentosSolicitudArticulos documnetoConfil = JsonConvert.DeserializeObject<tbl_DocumentosSolicitudArticulos>(documnetoName);
            //segundo documentos 
            string documentoName1 = cl.getDocumentoBySolicitudTipoProdAndModulo(lblNrosolicitud.Text, "", "-1", true, "");
            tbl_DocumentosSolicitudArticulos documentoImagen = JsonConvert.DeserializeObject<tbl_DocumentosSolicitudArticulos>(documentoName1);
            
            string tempeartura = rbEnvioMuestra.SelectedValue.ToString();

            try
            {
                // Value "1" only shows a five-second centered reminder about sending the sample
                // and skips the document checks.
                if (tempeartura == "1")
                {
                    string mensajeTexto = "Recuerde que el producto debe ser enviado a Torrarex máximo en 48 horas.";
                    string script = "var mensajeElement = document.createElement('div');" +
                                    "mensajeElement.className = 'mensaje-centrado';" +
                                    "mensajeElement.innerHTML = '" + mensajeTexto + "';" +
                                    "document.body.appendChild(mensajeElement);" +
                                    "setTimeout(function() { mensajeElement.remove(); }, 5000);";

                    // The same key "PopupScript" is used by both centered messages; only one of
                    // them can be registered in a single request, because each branch returns.
                    ScriptManager.RegisterStartupScript(this, GetType(), "PopupScript", script, true);
                    return;
                }
                // A message is shown only when the product-filtered document is missing. It is a
                // timed centered note if the second document is missing too, and otherwise a call
                // to the page's `error` function. When the first document exists, nothing is
                // shown.
                if (documnetoConfil == null)
                {
                    if (documentoImagen == null)
                    {
                        string mensajeTexto = "Debe cargar la Imagen.";
                        string script = "var mensajeElement = document.createElement('div');" +
                                        "mensajeElement.className = 'mensaje-centrado';" +
                                        "mensajeElement.innerHTML = '" + mensajeTexto + "';" +
                                        "document.body.appendChild(mensajeElement);" +
                                        "setTimeout(function() { mensajeElement.remove(); }, 5000);";

                        ScriptManager.RegisterStartupScript(this, GetType(), "PopupScript", script, true);
                        return;
                    }
                    string message = "Debe Cargar el archivo de IMAGEN.";
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('" + message + "');", true);
                    return;
                }
            }
            catch (Exception) {
               
            }
        }

        /// <summary>
        /// Does the same as `Consultar` but fills a single `DataTable`, which suits callers that
        /// expect only the first result set.
        /// </summary>
        public System.Data.DataTable ConsultarNivel(string strSQL)
        {
            string conn = System.Configuration.ConfigurationManager.ConnectionStrings["EasyGestionEmpresarial"].ConnectionString;
            SqlConnection oDBConexion = new SqlConnection(conn);
            oDBConexion.Open();

            SqlCommand sql = new SqlCommand(strSQL, oDBConexion);
            SqlDataAdapter da = new SqlDataAdapter(sql);
            DataTable ds = new DataTable();
            da.Fill(ds);
            oDBConexion.Close();
            return ds;

        }

        /// <summary>
        /// Writes the quantity and bonus for levels A, B and C of the current request, one UPDATE
        /// for each level, each on its own connection that `using` closes. The text box values are
        /// sent as parameters without conversion, and a level row that does not exist is simply
        /// left without changes.
        /// </summary>
        public void ConsultarNivelActu()
        {
            string conn = System.Configuration.ConfigurationManager.ConnectionStrings["EasyGestionEmpresarial"].ConnectionString;
            string idSolicitud = lblNrosolicitud.Text;
            using (SqlConnection cn = new SqlConnection(conn))
            {
                // Level A takes `txtBDCantidad` and `txtBDBonificacion`, the fields that have no
                // letter suffix.
                SqlCommand cmd = new SqlCommand(" UPDATE [ppr].[tbl_NivelBonificacion] SET [sa_cantidadB] = @cantidad ,[sa_bonificacionB] = @bonificacion WHERE sa_idsolicitud=@idSolicitud AND sa_nivel='A';", cn);
                cmd.Parameters.AddWithValue("@cantidad", txtBDCantidad.Text);
                cmd.Parameters.AddWithValue("@bonificacion", txtBDBonificacion.Text);
                cmd.Parameters.AddWithValue("@idSolicitud", idSolicitud);
                cmd.CommandType = CommandType.Text;
                cn.Open();
                cmd.ExecuteNonQuery();
            }
            using (SqlConnection cn = new SqlConnection(conn))
            {
                SqlCommand cmd = new SqlCommand(" UPDATE [ppr].[tbl_NivelBonificacion] SET [sa_cantidadB] = @cantidad ,[sa_bonificacionB] = @bonificacion WHERE sa_idsolicitud=@idSolicitud AND sa_nivel='B';", cn);
                cmd.Parameters.AddWithValue("@cantidad", txtBDCantidadB.Text);
                cmd.Parameters.AddWithValue("@bonificacion", txtBDBonificacionB.Text);
                cmd.Parameters.AddWithValue("@idSolicitud", idSolicitud);
                cmd.CommandType = CommandType.Text;
                cn.Open();
                cmd.ExecuteNonQuery();
            }
            using (SqlConnection cn = new SqlConnection(conn))
            {
                SqlCommand cmd = new SqlCommand(" UPDATE [ppr].[tbl_NivelBonificacion] SET [sa_cantidadB] = @cantidad ,[sa_bonificacionB] = @bonificacion WHERE sa_idsolicitud=@idSolicitud AND sa_nivel='C';", cn);
                cmd.Parameters.AddWithValue("@cantidad", txtBDCantidadC.Text);
                cmd.Parameters.AddWithValue("@bonificacion", txtBDBonificacionC.Text);
                cmd.Parameters.AddWithValue("@idSolicitud", idSolicitud);
                cmd.CommandType = CommandType.Text;
                cn.Open();
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// For origin values "2" to "7", reloads the manufacturer-country list with at most 50
        /// countries whose `id_origen` equals the selected value. Example: choosing "4" binds the
        /// countries with `id_origen` '4', showing `pais` and storing `id_pais`. Any other value
        /// leaves the list as it was.
        /// </summary>
        protected void ddlPLFabricante_TextChanged(object sender, EventArgs e)
        {
            if (ddlPLFabricante.SelectedValue.Equals("2"))
            {
                // `DataBind` on a `DataSet` source binds its first table, which holds the rows of
                // this single SELECT.
                ddlPaisFabricante.DataSource = (Consultar("SELECT TOP (50) * FROM [EasygestionEmpresarial].[ppr].[tbl_pais_articulo] WITH (NOLOCK) WHERE id_origen='2';"));
                ddlPaisFabricante.DataValueField = "id_pais";
                ddlPaisFabricante.DataTextField = "pais";
                ddlPaisFabricante.DataBind();
            }
            else
            {
                if (ddlPLFabricante.SelectedValue.Equals("3"))
                {
                    ddlPaisFabricante.DataSource = (Consultar("SELECT TOP (50) * FROM [EasygestionEmpresarial].[ppr].[tbl_pais_articulo] WITH (NOLOCK) WHERE id_origen='3';"));
                    ddlPaisFabricante.DataValueField = "id_pais";
                    ddlPaisFabricante.DataTextField = "pais";
                    ddlPaisFabricante.DataBind();
                }
                else
                {
                    if (ddlPLFabricante.SelectedValue.Equals("4"))
                    {
                        ddlPaisFabricante.DataSource = (Consultar("SELECT TOP (50) * FROM [EasygestionEmpresarial].[ppr].[tbl_pais_articulo] WITH (NOLOCK) WHERE id_origen='4';"));
                        ddlPaisFabricante.DataValueField = "id_pais";
                        ddlPaisFabricante.DataTextField = "pais";
                        ddlPaisFabricante.DataBind();
                    }
                    else
                    {
                        if (ddlPLFabricante.SelectedValue.Equals("5"))
                        {
                            ddlPaisFabricante.DataSource = (Consultar("SELECT TOP (50) * FROM [EasygestionEmpresarial].[ppr].[tbl_pais_articulo] WITH (NOLOCK) WHERE id_origen='5';"));
                            ddlPaisFabricante.DataValueField = "id_pais";
                            ddlPaisFabricante.DataTextField = "pais";
                            ddlPaisFabricante.DataBind();
                        }
                        else
                        {
                            if (ddlPLFabricante.SelectedValue.Equals("6"))
                            {
                                ddlPaisFabricante.DataSource = (Consultar("SELECT TOP (50) * FROM [EasygestionEmpresarial].[ppr].[tbl_pais_articulo] WITH (NOLOCK) WHERE id_origen='6';"));
                                ddlPaisFabricante.DataValueField = "id_pais";
                                ddlPaisFabricante.DataTextField = "pais";
                                ddlPaisFabricante.DataBind();
                            }
                            else
                            {
                                if (ddlPLFabricante.SelectedValue.Equals("7"))
                                {
                                    ddlPaisFabricante.DataSource = (Consultar("SELECT TOP (50) * FROM [EasygestionEmpresarial].[ppr].[tbl_pais_articulo] WITH (NOLOCK) WHERE id_origen='7';"));
                                    ddlPaisFabricante.DataValueField = "id_pais";
                                    ddlPaisFabricante.DataTextField = "pais";
                                    ddlPaisFabricante.DataBind();
                                }
                            }
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Custom validator for the replacement code. It follows the same rule as
        /// `cvtxtCodigo_ServerValidate`, using the replacement text box, label and validator.
        /// </summary>
        protected void cvCodigoReemplazo_ServerValidate(object source, ServerValidateEventArgs args)
        {
            wcfProveedor.IwcfProveedorClient cl = new wcfProveedor.IwcfProveedorClient();
            List<string> codigo = cl.getArticuloPorCodigo(txtCodigoReemplazo.Text).ToList();
            if (codigo.Count == 0)
            {
                labNombreProductoReemplazo.Text = "";
                cvCodigoReemplazo.ErrorMessage = "El artículo no existe";
                args.IsValid = false;
            }
            else
            {
                labNombreProductoReemplazo.Text = codigo.FirstOrDefault();
                args.IsValid = true;
            }
        }

        //Para colocar como obligatorio o no dependiendo de los controles
        private void ControlRadios()
        {
            // A new article turns off everything for reactivation, including the existing-code box
            // and its validator. The replacement question becomes required, and the replacement
            // code is enabled only when that answer is "1".
            if (rbNuevo.SelectedValue.Equals("1"))
            {
                asteriscoCodigo.Visible = false;
                asteriscoReactivacion.Visible = false;
                rfrbReactivacion.Enabled = false;
                rbReactivacion.Enabled = false;
                cvtxtCodigo.Enabled = false;
                txtCodigo.Enabled = false;

                RFVrbReemplazoHerencia.Enabled = true;

                if (rbReemplazoHerencia.SelectedValue.Equals("1"))
                {
                    AsteriscoCodigoReemplazo.Visible = true;
                    txtCodigoReemplazo.Enabled = true;
                    cvCodigoReemplazo.Enabled = true;
                }
                else
                {
                    AsteriscoCodigoReemplazo.Visible = false;
                    txtCodigoReemplazo.Enabled = false;
                    cvCodigoReemplazo.Enabled = false;
                }
            }
            else
            {
                // A non-new article makes the reactivation answer required. The existing-code box
                // is enabled at first and then kept enabled only when reactivation is "1", while
                // the whole replacement path is switched off.
                rfrbReactivacion.Enabled = true;
                rbReactivacion.Enabled = true;
                asteriscoReactivacion.Visible = true;
                cvtxtCodigo.Enabled = true;
                txtCodigo.Enabled = true;

                RFVrbReemplazoHerencia.Enabled = false;

                if (rbReactivacion.SelectedValue.Equals("1"))
                {
                    asteriscoCodigo.Visible = true;
                    txtCodigo.Enabled = true;
                }
                else
                {
                    asteriscoCodigo.Visible = false;
                    txtCodigo.Enabled = false;
                }
                AsteriscoCodigoReemplazo.Visible = false;
                txtCodigoReemplazo.Enabled = false;
                cvCodigoReemplazo.Enabled = false;
            }
        }
        /// <summary>
        /// Builds a one-element array whose only row has nothing set but the request id, no matter
        /// what concentrations exist.
        /// </summary>
        private tbl_OtraConcentracion[] getOtraConcentracion(string id_solicitud)
        {
            List<tbl_OtraConcentracion> resl = new List<tbl_OtraConcentracion>();
            resl.Add(new tbl_OtraConcentracion
            {
                sa_idsolicitud = id_solicitud
            });
            return resl.ToArray();
        }
    }
}
