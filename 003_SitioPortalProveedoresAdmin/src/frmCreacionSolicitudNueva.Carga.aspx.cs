/*
 * Drives the supplier-side page for creating or editing an article request. On first load it
 * checks the signed-in supplier against the `user` query value, reloads supplier, request and
 * employee data from the wcfProveedor service into Session, and fills the form. On every request
 * it also derives the next request number from the service's highest id and sets which document
 * upload buttons and download links show for the selected product type. Session carries state
 * between steps: Proveedor holds supplier JSON, Solicitud the loaded request, modulo the screen
 * mode read by activarSegunModulo, and Empleado the employee JSON. Other helpers query the
 * EasyGestionEmpresarial database for barcode checks and country lists, or switch form inputs off
 * for read-only modes.
 */
using Entidades;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using ClosedXML.Excel;
using ExcelDataReader;
using System.Data.SqlClient;
using System.Data;
using AjaxControlToolkit;
using System.Web.UI;
using System.Web;
using Newtonsoft.Json.Linq;

namespace SitioPortalProveedoresAdmin
{
    public partial class frmCreacionSolicitudNueva : System.Web.UI.Page
    {
        /// <summary>
        /// Runs in a fixed order: session-backed grids and buttons first, then the first-load
        /// setup, then the request-number step, and last the document button visibility from
        /// cargaDocumentos2. The setup inside !IsPostBack runs once per page visit, but the
        /// request-number step and cargaDocumentos2 also run on every postback.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // These four calls sit outside the IsPostBack check, so they rerun on every postback
            // before any event handler fires.
            CargarDocumentosSolicitudes();
            guardarSessionDocumento();
            guardarSessionImagen();
            cargarBotonesImagenes();
            String Mensaje = "";
            // The query string supplies the supplier user name (`user`) and the request id (`id`,
            // where "-1" means a new request). A missing `user` skips the whole login and reload
            // block.
            String vUsuario = Request.QueryString["user"];
            String vSolicitud = Request.QueryString["id"];
            String vEmpleado = Request.QueryString["emp"];
            bool bndNueva = false;
            String strRuc = string.Empty;
            String nrosolicitud = lblNrosolicitud.Text;

            // On postbacks the controls keep their values through view state, so the service
            // lookups below are not repeated.
            if (!IsPostBack)
            {
                // Without a `user` value this block is skipped. Session["Proveedor"] must then
                // already hold supplier JSON from an earlier visit, because the
                // getCompradorAsignado call further down deserializes it unconditionally.
                if (!string.IsNullOrEmpty(vUsuario))
                {
                    // Only the supplier signed in on this session opens its requests.
                    Entidades.Proveedor sesion = Session["Proveedor"] == null ? null : JsonConvert.DeserializeObject<Entidades.Proveedor>(Session["Proveedor"].ToString());
                    if (sesion == null || sesion.usuario != vUsuario)
                    {
                        Response.Redirect("Login.aspx");
                        return;
                    }
                    // The session check above has to run before this clear, since clearing wipes
                    // Proveedor and every other key. The supplier record is then stored again from
                    // the service response, so stale Solicitud or actualTab values from a previous
                    // request do not carry over.
                    Session.Clear();
                    // The same user name is logged in again through the service. Its JSON reply is
                    // both parsed here for the RUC and stored verbatim as the new
                    // Session["Proveedor"].
                    wcfProveedor.IwcfProveedorClient client = new wcfProveedor.IwcfProveedorClient();
                    String result = client.LoguinProveedor(vUsuario, "<PROVEEDOR_LOGIN_SECRET>");
                    var p = JsonConvert.DeserializeObject<Entidades.Proveedor>(result);
                    strRuc = p.numero_idproveedor;
                    Session["Proveedor"] = result;
                    // The request rows are fetched for any id, including "-1". They are used only
                    // when an existing request is opened.
                    var result2 = client.getCargarSolicitud(vSolicitud);
                    var Solicitud = JsonConvert.DeserializeObject<List<tbl_SolicitudArticulos>>(result2);
                    // These tabs, the information panel and the back button start hidden. The
                    // branches below hide further tabs depending on whether the request is new or
                    // existing.
                    TabPanel8.Visible = false;
                    TabPanel7.Visible = false;
                    divInformacion.Visible = false;
                    btnRegresar.Visible = false;

                    // Proveedor is read back from Session rather than reusing p, so the labels
                    // show exactly what later postbacks will deserialize.
                    Entidades.Proveedor proveedor = JsonConvert.DeserializeObject<Entidades.Proveedor>(Session["Proveedor"].ToString());
                    lblNombreProveedorInfo.Text = proveedor.nombre_razon;
                    lblRucProveedorInfo.Text = proveedor.numero_idproveedor.ToString();
                    // This runs before getCompradorAsignado at the end of the first-load block, so
                    // it copies whatever text the buyer dropdown shows at this point.
                    lblCompradorInfo.Text = ddlComprador.Text;

                    // The lookup is keyed by RUC plus user name. Only the first matching row is
                    // kept in Session; if the list is empty, the stored value is null.
                    var response = client.getUsuariosProveedorCompradorPorRucUsuario(strRuc, vUsuario);
                    List<tbl_UsuarioProveedorComprador> lst = JsonConvert.DeserializeObject<List<tbl_UsuarioProveedorComprador>>(response);
                    Session["nombresUsuario"] = lst.FirstOrDefault();

                    //Cargamos Datos Solicitud
                    if (!vSolicitud.Equals("-1"))
                    {

                        // Existing request: the service must return at least one row for this id,
                        // or First() throws. The first row becomes the session request that
                        // cargarDatos and cargarCamposSolicitudEdit read later.
                        Session["Solicitud"] = Solicitud.First();
                        String strRucSolic = Solicitud.First().sa_numero_idproveedor;
                        String strUsuarioSoli = Solicitud.First().sa_usuario_solicitud;
                        TabPanel7.Visible = false;
                        TabPanel6.Visible = false;
                        TabPanel6.Enabled = false;

                    }
                    else
                    {
                        // New request path. nrosolicitud was read from the label at the start of
                        // Page_Load, before any number was generated. An empty label marks a fresh
                        // form: screens are deactivated and bndNueva stops the existing-request
                        // loading below.
                        TabPanel7.Visible = false;
                        if (!string.IsNullOrEmpty(nrosolicitud))
                        {
                            Session["actualTab"] = null;
                        }
                        else
                        {

                            Session["actualTab"] = null;
                            desactivarTodasPantallas();
                            bndNueva = true;
                        }
                    }

                    // Fixes the screen mode for this visit. activarSegunModulo matches it against
                    // its branch names, and CODIFICACION_GUARDAR is the branch that shows
                    // btnGuardarEnviarClick.
                    Session["modulo"] = "CODIFICACION_GUARDAR";

                    // If the employee lookup returns the literal text "null", an alert is queued
                    // and Page_Load returns here. That early return skips the codification and
                    // product-type loading, the request-number step and cargaDocumentos2.
                    var resp = client.getDatosEmpleado("usuario.prueba");
                    if (resp.Equals("null"))
                    {
                        String resp1 = String.Format("alert('{0}')", "Usuario o contraseña incorrectos");
                        ScriptManager.RegisterStartupScript(this, typeof(Page), "error", resp1, true);
                        return;
                    }
                    else
                    {
                        // The raw JSON string is stored, not a deserialized object, so readers of
                        // Session["Empleado"] must parse it themselves.
                        Session["Empleado"] = resp;
                    }


                }

                // These three loads run on every first load, whether or not the `user` block ran.
                // The last one requires Session["Proveedor"] to be present.
                cargarDatosCodificacion();
                cargarTipoProducto();
                getCompradorAsignado(JsonConvert.DeserializeObject<Entidades.Proveedor>(Session["Proveedor"].ToString()).numero_idproveedor);

                // The existing-request form is filled only when the request is not new and a
                // request object sits in Session. After the Session.Clear above, that object can
                // only come from the "-1" check branch.
                if (!bndNueva && Session["Solicitud"] != null)
                {
                    // cargarDatos runs before the field copy so the lists the request values
                    // select from are filled first. The tab index then jumps to the second tab,
                    // index 1.
                    cargarDatos();
                    TabPanel6.Visible = false;
                    TabPanel6.Enabled = false;
                    Entidades.tbl_SolicitudArticulos solicitud = (Entidades.tbl_SolicitudArticulos)Session["Solicitud"];

                    txtNombre.Text = solicitud.sa_descripcion; // the name cargarCamposSolicitudEdit copies
                    cargarCamposSolicitudEdit(solicitud);
                    activarDocumentosPorParametrizado();
                    TabContainer1.ActiveTabIndex = 1;
                    string estadoAdministrador = solicitud.sa_estado_administrador.ToString();

                }


                // actualTab is reset once more after all loading, whatever branch ran.
                Session["actualTab"] = null;
            }

            // Any exception while reading the maximum id is caught here. Instead of failing the
            // page, the message is passed to a client-side error() function through a startup
            // script.
            try
            {
                // The number is generated only while the label is empty, so a value already in the
                // label (from view state or markup) is never replaced. Example: a service list
                // holding one row with sa_idsolicitud 41 sets the label to "42".
                if (lblNrosolicitud.Text == "")
                {
                    wcfProveedor.IwcfProveedorClient client = new wcfProveedor.IwcfProveedorClient();
                    var result2 = client.getMaxSolicitud();
                    var ultimasolicitud = JsonConvert.DeserializeObject<List<tbl_SolicitudArticulos>>(result2);
                    // The loop writes the label on every pass, so with several rows the last one
                    // wins. With an empty list the label stays empty and no number is shown.
                    foreach (tbl_SolicitudArticulos soli in ultimasolicitud)
                        lblNrosolicitud.Text = ((Convert.ToInt32(soli.sa_idsolicitud.ToString()) + 1)).ToString();

                    // nrosolicitud is refreshed here, but only this method uses it afterwards.
                    nrosolicitud = lblNrosolicitud.Text;
                }


            }
            catch (Exception ex)
            {
                // The message text is placed inside single quotes in the script string, so it must
                // not contain a quote character.
                Mensaje = "Error al cargar la solicitud.";
                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('" + Mensaje + "');", true);
            }

            // Runs on every request, including postbacks and after a failed number lookup, so
            // document buttons follow the current product-type label.
            cargaDocumentos2();
        }

        /// <summary>
        /// Uses the same max-id-plus-one rule as Page_Load, but always overwrites the label and
        /// also copies the result into nuevaSolicitud. Example: a highest id of 99 gives "100".
        /// </summary>
        public void ultimaSolicitud()
        {
            wcfProveedor.IwcfProveedorClient client = new wcfProveedor.IwcfProveedorClient();
            var result2 = client.getMaxSolicitud();
            var ultimasolicitud = JsonConvert.DeserializeObject<List<tbl_SolicitudArticulos>>(result2);
            foreach (tbl_SolicitudArticulos soli in ultimasolicitud)
                lblNrosolicitud.Text = ((Convert.ToInt32(soli.sa_idsolicitud.ToString()) + 1)).ToString();

            // If the service list is empty, the label keeps its previous text, and that text is
            // what gets copied.
            nuevaSolicitud = lblNrosolicitud.Text;
        }


        /// <summary>
        /// Reacts to the EAN-13 selection list. "manual" shows the code textbox and the add button.
        /// "0" hides both buttons but leaves the textbox as it was. Any other value is treated as a
        /// chosen code: the textbox hides and only the delete button shows.
        /// </summary>
        protected void ddlOptions_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Get selected value.
            if(ltsCodigoEan13.SelectedValue == "manual")
            {
                // The textbox is made visible only in this branch, so switching from another value
                // back to "manual" is what brings it back.
                txtCB13.Visible = true;
                btnAgregarCodigoEan13.Visible = true;
                btnEliminarCodigoEan13.Visible = false;
            }
            else if(ltsCodigoEan13.SelectedValue == "0")
            {
                // The "0" branch leaves txtCB13 visibility unchanged.
                btnAgregarCodigoEan13.Visible = false;
                btnEliminarCodigoEan13.Visible = false;
            }
            else
            {
                // Any other selected value counts as an existing code, so only removal is offered.
                txtCB13.Visible = false;
                btnAgregarCodigoEan13.Visible = false;
                btnEliminarCodigoEan13.Visible = true;
            }
        }

        protected bool VerificarExistenciaCodigoBarra(string codigo_barra)
        {
            /*Consulta SQL*/
            var _strConexion = System.Configuration.ConfigurationManager.ConnectionStrings["EasyGestionEmpresarial"].ConnectionString;
            // The barcode is sent as a parameter, not concatenated. NOLOCK reads can see
            // uncommitted rows, so a barcode being inserted by another transaction may already
            // count as existing.
            string _strSQL = "SELECT TOP (1) * FROM [EasygestionEmpresarial].[dbo].[tbl_articulos] art WITH(NOLOCK) INNER JOIN [EasygestionEmpresarial].dbo.tbl_articulos_codigosbarra cod WITH(NOLOCK) ON art.codigo=cod.codigo WHERE art.status IN ('G','V','D','I','R') AND cod.codigo_barra=@codigo_barra";

            //se genero una variable que a su vez genera su Coneccion
            //Definir instancia de conexion a la BD
            var bolExisteCodigoBarra = false;
            // The using block disposes the connection even when the query throws.
            using (var _connection = new SqlConnection(_strConexion))
            {
                //Se genera el comando a ejecutar por medio de la var de la conexion (Consulta SQL y Cosulta del Stored Procedure)
                var _command = new SqlCommand(_strSQL, _connection);
                // AddWithValue infers the parameter type from the .NET string, so the value is
                // sent as nvarchar.
                _command.Parameters.AddWithValue("@codigo_barra", codigo_barra);

                // Any exception, including a failed open or a bad connection string, is swallowed.
                // The method then returns false, the same result as "barcode not found".
                try
                {
                    _connection.Open();

                    //Atraves de la var del comando se pasa a la vista de Sql Server
                    SqlDataReader reader = _command.ExecuteReader();
                    // HasRows is read before Close, because the reader has to be open for the
                    // check.
                    bolExisteCodigoBarra = reader.HasRows;
                    reader.Close();


                }
                catch (Exception ex)
                {
                }
            }
            // False covers both "no matching article" and "query failed".
            return bolExisteCodigoBarra;
        }

        /// <summary>
        /// Returns true when some request in state RECHAZADO or CREADO already carries this
        /// barcode. Requests in any other state are not checked.
        /// </summary>
        protected bool VerificarSolicitudCodigoBarra(string codigo_barra)
        {
            /*Consulta SQL*/
            var _strConexion = System.Configuration.ConfigurationManager.ConnectionStrings["EasyGestionEmpresarial"].ConnectionString;
            // Same pattern as VerificarExistenciaCodigoBarra: parameterized, NOLOCK, top one row,
            // with only row presence mattering.
            string _strSQL = "SELECT TOP(1) sa_codigoBarra FROM[EasygestionEmpresarial].[ppr].[tbl_SolicitudArticulos] WITH(NOLOCK) WHERE sa_estado IN ('RECHAZADO','CREADO') AND sa_codigoBarra = @codigo_barra";

            //se genero una variable que a su vez genera su Coneccion
            //Definir instancia de conexion a la BD
            var bolExisteCodigoBarra = false;
            using (var _connection = new SqlConnection(_strConexion))
            {
                //Se genera el comando a ejecutar por medio de la var de la conexion (Consulta SQL y Cosulta del Stored Procedure)
                var _command = new SqlCommand(_strSQL, _connection);
                _command.Parameters.AddWithValue("@codigo_barra", codigo_barra);

                try
                {
                    _connection.Open();

                    //Atraves de la var del comando se pasa a la vista de Sql Server
                    SqlDataReader reader = _command.ExecuteReader();
                    // As in the article check, an exception anywhere in the try leaves the flag
                    // false.
                    bolExisteCodigoBarra = reader.HasRows;
                    reader.Close();


                }
                catch (Exception ex)
                {
                }
            }
            // False means either no such request or a query failure, and the caller cannot tell
            // which.
            return bolExisteCodigoBarra;
        }

        /// <summary>
        /// Maps the selected product type to a module number, then, for each document kind 1–7, 15,
        /// 18 and 19, asks the service for its parametrization. If a setting exists, its ptp_estado
        /// shows or hides the upload button. The matching download link follows the same flag only
        /// when a document for request "000000" and that kind exists.
        /// </summary>
        public void cargaDocumentos2()
        {
            // The label text must match a case exactly, accents and upper case included. Example:
            // "COSMÉTICOS" gives 2, while "COSMETICOS" without the accent matches nothing.
            var tipoProductoSeleccionado = lblTipoProductoSeleccionado.Text;
            var tipomodulo = 0;
            // Unmatched text leaves tipomodulo at 0, which is still passed to every
            // getParametrizadoById call below.
            switch (tipoProductoSeleccionado)
            {
                case "MEDICAMENTOS":
                    tipomodulo = 1;
                    break;
                case "COSMÉTICOS":
                    tipomodulo = 2;
                    break;
                case "ALIMENTOS":
                    tipomodulo = 3;
                    break;
                case "DISPOSITIVOS MÉDICOS-REACTIVOS":
                    tipomodulo = 4;
                    break;
                case "MEDICINA NATURAL":
                    tipomodulo = 5;
                    break;
                case "MEDICINA HOMEOPÁTICA":
                    tipomodulo = 6;
                    break;
                case "BAZAR":
                    tipomodulo = 7;
                    break;
                case "HIGIENE DOMÉSTICA":
                    tipomodulo = 8;
                    break;
                case "ABSORBENTES DE HIGIENE PERSONAL":
                    tipomodulo = 9;
                    break;
                case "MEDICAMENTOS CONTROLADOS":
                    tipomodulo = 10;
                    break;
                case "ALIMENTOS MASCOTAS":
                    tipomodulo = 11;
                    break;
            }

            // The same object is overwritten by each block. Each button therefore takes only the
            // ptp_estado of its own document kind.
            var ParametrizadoTipoProducto = new Entidades.tbl_ParametrizadoTipoProducto();
            // The service signals "no setting" with the literal text "null". In that case neither
            // the button nor the link is touched and both keep their earlier visibility.
            var result1 = cl.getParametrizadoById(tipomodulo, 1);
            if (result1 != "null")
            {
                ParametrizadoTipoProducto = JsonConvert.DeserializeObject<Entidades.tbl_ParametrizadoTipoProducto>(result1);
                // Example: for MEDICAMENTOS (1), a setting for kind 1 with ptp_estado true shows
                // the sanitary-registration upload button.
                btnCargaRegistroSanitario.Visible = ParametrizadoTipoProducto.ptp_estado;
                // The document lookup uses the fixed request number "000000", not lblNrosolicitud,
                // so it checks for a document stored under that number rather than under the
                // current request.
                var result3 = cl.getDocumentoBySolicitudAndModulo("000000", "1");
                if (result3 != "null")
                {
                    // The download link is shown or hidden only when that document exists.
                    // Otherwise its visibility is left as it was.
                    lbDescargarRegistroSanitario.Visible = ParametrizadoTipoProducto.ptp_estado;
                }
            }

            // Kind 2 controls the SB notification upload button and the sanitary notification
            // download link.
            var result2 = cl.getParametrizadoById(tipomodulo, 2);
            if (result2 != "null")
            {
                ParametrizadoTipoProducto = JsonConvert.DeserializeObject<Entidades.tbl_ParametrizadoTipoProducto>(result2);
                btnCargarNotificacionSB.Visible = ParametrizadoTipoProducto.ptp_estado;
                var result3 = cl.getDocumentoBySolicitudAndModulo("000000", "2");
                if(result3 != "null")
                {
                    lbDescargarNotificacionSanitaria.Visible = ParametrizadoTipoProducto.ptp_estado;
                }
            }

            var result3o = cl.getParametrizadoById(tipomodulo, 3);
            if (result3o != "null")
            {
                ParametrizadoTipoProducto = JsonConvert.DeserializeObject<Entidades.tbl_ParametrizadoTipoProducto>(result3o);
                btnCargarNotificacionSO.Visible = ParametrizadoTipoProducto.ptp_estado;
                var result3 = cl.getDocumentoBySolicitudAndModulo("000000", "3");
                if (result3 != "null")
                {
                    lbDescargarNotSanitariaObl.Visible = ParametrizadoTipoProducto.ptp_estado;
                }
            }

            var result3o2 = cl.getParametrizadoById(tipomodulo, 4);
            if (result3o2 != "null")
            {
                ParametrizadoTipoProducto = JsonConvert.DeserializeObject<Entidades.tbl_ParametrizadoTipoProducto>(result3o2);
                btnCargarNotificacionSO.Visible = ParametrizadoTipoProducto.ptp_estado;
                var result3 = cl.getDocumentoBySolicitudAndModulo("000000", "4");
                if (result3 != "null")
                {
                    lbDescargarNotSanitariaObl.Visible = ParametrizadoTipoProducto.ptp_estado;
                }
            }

            var result5 = cl.getParametrizadoById(tipomodulo, 5);
            if (result5 != "null")
            {
                ParametrizadoTipoProducto = JsonConvert.DeserializeObject<Entidades.tbl_ParametrizadoTipoProducto>(result5);
                btnCargarHojaSeguridad.Visible = ParametrizadoTipoProducto.ptp_estado;
                var result3 = cl.getDocumentoBySolicitudAndModulo("000000", "5");
                if (result3 != "null")
                {
                    lbDescargarHojaSeguridad.Visible = ParametrizadoTipoProducto.ptp_estado;
                }
            }

            var result6 = cl.getParametrizadoById(tipomodulo, 6);
            if (result6 != "null")
            {
                ParametrizadoTipoProducto = JsonConvert.DeserializeObject<Entidades.tbl_ParametrizadoTipoProducto>(result6);
                btnCargarNotificacionPrecios.Visible = ParametrizadoTipoProducto.ptp_estado;
                var result3 = cl.getDocumentoBySolicitudAndModulo("000000", "6");
                if (result3 != "null")
                {
                    lbDescargarNotificacionPrecios.Visible = ParametrizadoTipoProducto.ptp_estado;
                }
            }

            var result7 = cl.getParametrizadoById(tipomodulo, 7);
            if (result7 != "null")
            {
                ParametrizadoTipoProducto = JsonConvert.DeserializeObject<Entidades.tbl_ParametrizadoTipoProducto>(result7);
                btnCargarLicencia.Visible = ParametrizadoTipoProducto.ptp_estado;
                var result3 = cl.getDocumentoBySolicitudAndModulo("000000", "7");
                if (result3 != "null")
                {
                    lbDescargarCargarLicencia.Visible = ParametrizadoTipoProducto.ptp_estado;
                }
            }

            // Kind 15 controls the image upload button and its download link.
            var result15 = cl.getParametrizadoById(tipomodulo, 15);
            if (result15 != "null")
            {
                ParametrizadoTipoProducto = JsonConvert.DeserializeObject<Entidades.tbl_ParametrizadoTipoProducto>(result15);
                btnCargarImagenes.Visible = ParametrizadoTipoProducto.ptp_estado;
                var result3 = cl.getDocumentoBySolicitudAndModulo("000000", "15");
                if (result3 != "null")
                {
                    lbDescargarCargaImagenes.Visible = ParametrizadoTipoProducto.ptp_estado;
                }
            }

            // Kind 18 drives btnCargarProyeccion and lbDescargarCargaControlados together.
            var result18 = cl.getParametrizadoById(tipomodulo, 18);
            if (result18 != "null")
            {
                ParametrizadoTipoProducto = JsonConvert.DeserializeObject<Entidades.tbl_ParametrizadoTipoProducto>(result18);
                btnCargarProyeccion.Visible = ParametrizadoTipoProducto.ptp_estado;
                var result3 = cl.getDocumentoBySolicitudAndModulo("000000", "18");
                if (result3 != "null")
                {
                    lbDescargarCargaControlados.Visible = ParametrizadoTipoProducto.ptp_estado;
                }
            }

            // Kind 19 drives btnCargarCliControlados and lbDescargarPosiblesControlados.
            var result19 = cl.getParametrizadoById(tipomodulo, 19);
            if (result19 != "null")
            {
                ParametrizadoTipoProducto = JsonConvert.DeserializeObject<Entidades.tbl_ParametrizadoTipoProducto>(result19);
                btnCargarCliControlados.Visible = ParametrizadoTipoProducto.ptp_estado;
                var result3 = cl.getDocumentoBySolicitudAndModulo("000000", "19");
                if (result3 != "null")
                {
                    lbDescargarPosiblesControlados.Visible = ParametrizadoTipoProducto.ptp_estado;
                }
            }
        }

        /// <summary>
        /// Runs any SQL text against EasyGestionEmpresarial and returns the results in a new
        /// DataSet, one table per result set. Callers in this file pass only fixed query strings.
        /// </summary>
        public DataSet Consultar(string strSQL)
        {
            SqlDataAdapter da;
            DataSet ds;
            string sConexion;
            SqlConnection _Conn;


            // The connection string is read from configuration on every call.
            sConexion = System.Configuration.ConfigurationManager.ConnectionStrings["EasyGestionEmpresarial"].ConnectionString;

            _Conn = new SqlConnection(sConexion);
            // Fill would open a closed connection by itself; it is opened here explicitly and
            // closed after the fill.
            _Conn.Open();
            SqlCommand cmd = new SqlCommand(strSQL, _Conn);
            da = new SqlDataAdapter(cmd);
            ds = new DataSet();
            // If the query throws, the exception goes to the caller and the Close below is never
            // reached.
            da.Fill(ds);
            // The DataSet keeps its data after the close, so the dropdown can still bind to it.
            _Conn.Close();

            // Callers bind this DataSet directly, and data binding uses its first table.
            return ds;
        }

        /// <summary>
        /// Reloads the manufacturer-country list for origin values "2" to "7". Each branch binds at
        /// most 50 rows from tbl_pais_articulo with the matching id_origen, using id_pais as value
        /// and pais as text. Any other value leaves the current list unchanged.
        /// </summary>
        protected void ddlPLFabricante_TextChanged(object sender, EventArgs e)
        {
            // Example: choosing "3" binds only countries whose id_origen is '3', replacing
            // whatever "2" had loaded.
            if (ddlPLFabricante.SelectedValue.Equals("2"))
            {
                // The origin id is written into the query text as a fixed literal per branch, not
                // taken from user input.
                ddlPaisFabricante.DataSource = Consultar("SELECT TOP (50) * FROM [EasygestionEmpresarial].[ppr].[tbl_pais_articulo] WITH (NOLOCK) WHERE id_origen='2';");
                ddlPaisFabricante.DataValueField = "id_pais";
                ddlPaisFabricante.DataTextField = "pais";
                ddlPaisFabricante.DataBind();
            }
            else if (ddlPLFabricante.SelectedValue.Equals("3"))
            {
                ddlPaisFabricante.DataSource = Consultar("SELECT TOP (50) * FROM [EasygestionEmpresarial].[ppr].[tbl_pais_articulo] WITH (NOLOCK) WHERE id_origen='3';");
                ddlPaisFabricante.DataValueField = "id_pais";
                ddlPaisFabricante.DataTextField = "pais";
                ddlPaisFabricante.DataBind();
            }
            else if (ddlPLFabricante.SelectedValue.Equals("4"))
            {
                ddlPaisFabricante.DataSource = Consultar("SELECT TOP (50) * FROM [EasygestionEmpresarial].[ppr].[tbl_pais_articulo] WITH (NOLOCK) WHERE id_origen='4';");
                ddlPaisFabricante.DataValueField = "id_pais";
                ddlPaisFabricante.DataTextField = "pais";
                ddlPaisFabricante.DataBind();
            }
            else if (ddlPLFabricante.SelectedValue.Equals("5"))
            {
                ddlPaisFabricante.DataSource = Consultar("SELECT TOP (50) * FROM [EasygestionEmpresarial].[ppr].[tbl_pais_articulo] WITH (NOLOCK) WHERE id_origen='5';");
                ddlPaisFabricante.DataValueField = "id_pais";
                ddlPaisFabricante.DataTextField = "pais";
                ddlPaisFabricante.DataBind();
            }
            else if (ddlPLFabricante.SelectedValue.Equals("6"))
            {
                ddlPaisFabricante.DataSource = Consultar("SELECT TOP (50) * FROM [EasygestionEmpresarial].[ppr].[tbl_pais_articulo] WITH (NOLOCK) WHERE id_origen='6';");
                ddlPaisFabricante.DataValueField = "id_pais";
                ddlPaisFabricante.DataTextField = "pais";
                ddlPaisFabricante.DataBind();
            }
            else if (ddlPLFabricante.SelectedValue.Equals("7"))
            {
                ddlPaisFabricante.DataSource = Consultar("SELECT TOP (50) * FROM [EasygestionEmpresarial].[ppr].[tbl_pais_articulo] WITH (NOLOCK) WHERE id_origen='7';");
                ddlPaisFabricante.DataValueField = "id_pais";
                ddlPaisFabricante.DataTextField = "pais";
                ddlPaisFabricante.DataBind();
            }
        }

        /// <summary>
        /// Configures the page for the mode in Session["modulo"]. Each branch sets the breadcrumb
        /// link and label, turns off the relevant controls and hides the action buttons that mode
        /// may not use. A value matching no branch leaves the page as it is.
        /// </summary>
        public void activarSegunModulo()
        {
            // Session["modulo"] must be set before this is called; a null value throws here.
            string rol = Session["modulo"].ToString();

            // INVENTARIO is a read-only view: all validation and input groups it touches are
            // turned off, and every approval and save button is hidden.
            if (Session["modulo"].Equals("INVENTARIO"))
            {
                lkmodulo.HRef = "InventarioProductosPendientes.aspx";
                this.lblmodulo.Text = "INVENTARIO";
                TabPanel8.Visible = false;
                deshabilitarValidacionesCodificacion();
                deshabilitarValidacionesDescripcion();
                deshabilitarValidaciones();
                deshabilitarControles();
                btnAprobar.Visible = false;
                btnRechazar.Visible = false;
                btnDevolver.Visible = false;
                btnGuardar.Visible = false;
                btnGuardarCodificacionAprobar.Visible = false;
                btnAprobarCodificacion.Visible = false;
                btnDevolverCodificacion.Visible = false;
                btnCancelarReporte.Visible = false;
                btnCancelarReporte.Enabled = false;
                this.btnRegresar.Attributes.Add("href", "InventarioProductosPendientes.aspx");

            }
            else if (Session["modulo"].Equals("COMITE"))
            {

                // COMITÉ keeps the description inputs enabled but hides approve, reject, return
                // and the codification actions.
                lkmodulo.HRef = "ComiteProductosPendientes.aspx";
                this.lblmodulo.Text = "COMITÉ";
                TabPanel8.Visible = false;
                deshabilitarValidacionesCodificacion();
                deshabilitarValidaciones();
                btnAprobar.Visible = false;
                btnRechazar.Visible = false;
                btnDevolver.Visible = false;
                btnVolver.Visible = false;
                btnAprobarCodificacion.Visible = false;
                btnDevolverCodificacion.Visible = false;
                btnGuardarCodificacionAprobar.Visible = false;
                btnCancelarReporte.Visible = false;
                btnCancelarReporte.Enabled = false;
                this.btnRegresar.Attributes.Add("href", "ComiteProductosPendientes.aspx");
            }
            else if (Session["modulo"].Equals("ADQUISICION"))
            {

                // ADQUISICIÓN keeps approve, reject and return visible but hides save, back and
                // the codification actions.
                lkmodulo.HRef = "AdquisicionesProductosPendientes.aspx";
                this.lblmodulo.Text = "ADQUISICIÓN";
                TabPanel8.Visible = false;
                deshabilitarValidacionesCodificacion();
                deshabilitarValidaciones();
                btnVolver.Visible = false;
                btnGuardar.Visible = false;
                btnAprobarCodificacion.Visible = false;
                btnDevolverCodificacion.Visible = false;
                btnGuardarCodificacionAprobar.Visible = false;
                btnCancelarReporte.Visible = false;
                btnCancelarReporte.Enabled = false;
                this.btnRegresar.Attributes.Add("href", "AdquisicionesProductosPendientes.aspx");
            }
            else if (Session["modulo"].Equals("DESCRIPCIÓN ARTÍCULO"))
            {
                // Matching needs the accented text "DESCRIPCIÓN ARTÍCULO" exactly, even though the
                // label shown is CODIFICACIÓN.
                lkmodulo.HRef = "CodificacionProductosPendientes.aspx";
                this.lblmodulo.Text = "CODIFICACIÓN";

                // The codification lists are loaded before the tab switch so tab 8 opens with its
                // dropdowns filled.
                cargarDatosCodificacion();
                // Tab index 8 is the codification tab reached in this mode, and
                // btnGuardarCodificacionAprobar is its only save action.
                TabContainer1.ActiveTabIndex = 8;
                deshabilitarValidaciones();
                btnAprobar.Visible = false;
                btnRechazar.Visible = false; // se hado false para que se aprueben con novedades
                btnDevolver.Visible = false;
                btnVolver.Visible = false;
                btnGuardar.Visible = false;
                btnGuardarCodificacionAprobar.Visible = true;
                btnCancelarReporte.Visible = false;
                btnCancelarReporte.Enabled = false;
                this.btnRegresar.Attributes.Add("href", "CodificacionProductosPendientes.aspx");


            }
            else if (Session["modulo"].Equals("REPORTE"))
            {
                // REPORTE opens on tab 1, locks both the request and codification inputs, and
                // leaves btnCancelarReporte as the only visible action.
                lkmodulo.HRef = "Reportes.aspx";
                this.lblmodulo.Text = "REPORTE";
                TabContainer1.ActiveTabIndex = 1;
                deshabilitarValidacionesCodificacion();
                deshabilitarControlesCodificacion();
                deshabilitarValidacionesDescripcion();
                deshabilitarValidaciones();
                deshabilitarControles();
                btnAprobar.Visible = false;
                btnGuardarEnviarClick.Visible = false;
                btnRechazar.Visible = false;
                btnRegresar.Visible = false;
                btnDevolver.Visible = false;
                btnGuardar.Visible = false;
                btnAprobarCodificacion.Visible = false;
                btnDevolverCodificacion.Visible = false;
                btnGuardarCodificacionAprobar.Visible = false;
                btnCancelarReporte.Visible = true;
                this.btnRegresar.Attributes.Add("href", "Reportes.aspx");
                this.btnVolver.Attributes.Add("href", "Reportes.aspx");
            
                // This branch requires Session["Solicitud"] to hold a tbl_SolicitudArticulos; a
                // null value makes the property read below throw.
                Entidades.tbl_SolicitudArticulos solicitud = (Entidades.tbl_SolicitudArticulos)Session["Solicitud"];
                // The article code label pair is shown only when the request already has a
                // codification code. Otherwise those labels keep their current visibility.
                if(!string.IsNullOrEmpty(solicitud.sa_codigoCodificacion))
                {
                    lblArticuloCodigoL.Visible = true;
                    lblArticuloCodigo.Visible = true;
                }
            }
            else if (Session["modulo"].Equals("CODIFICACION_GUARDAR"))
            {
                // This is the mode Page_Load stores after a supplier login. It shows
                // btnGuardarEnviarClick and reloads the codification lists.
                lblmodulo.Text = "CODIFICACION_GUARDAR";
                cargarDatosCodificacion();
                btnAprobar.Visible = false;
                btnRechazar.Visible = false;
                btnDevolver.Visible = false;
                btnVolver.Visible = false;
                btnGuardar.Visible = false;
                btnCancelarReporte.Visible = false;
                btnCancelarReporte.Enabled = false;
                btnGuardarEnviarClick.Visible = true;
            }
        }

        /// <summary>
        /// Turns off the rf-prefixed controls that pair with the codification inputs. The inputs
        /// themselves stay enabled, so a mode can relax submission checks while keeping fields
        /// editable.
        /// </summary>
        public void deshabilitarValidacionesCodificacion()
        {
            this.rfddlFamilia.Enabled = false;
            this.rfddlEmpaque.Enabled = false;
            this.rftxtCantidad.Enabled = false;
            this.rfddlTipo.Enabled = false;
            this.rfddlConsumidor.Enabled = false;
            this.rfddlDeducible.Enabled = false;
            this.rfrbVadecum.Enabled = false;
            this.rfrbVirtual.Enabled = false;
            this.rfrbServicio.Enabled = false;
            this.rfddlVentaPos.Enabled = false;
            this.rfddlfactorDistribucion.Enabled = false;
            this.rftxtcantidadVentaPos.Enabled = false;
            this.rftxtcantidadFactorDistribucion.Enabled = false;
        }
        /// <summary>
        /// Turns off only the family control from the codification group.
        /// </summary>
        public void deshabilitarValidacionesMedicinas()
        {
            this.rfddlFamilia.Enabled = false;
        }

        /// <summary>
        /// Locks every codification input, also turns off three rf controls tied to the medical
        /// fields, and hides the assign button.
        /// </summary>
        public void deshabilitarControlesCodificacion()
        {
            this.ddlFamilia.Enabled = false;
            this.txtModelo.Enabled = false;
            this.ddlEmpaque.Enabled = false;
            this.txtCantidad.Enabled = false;
            this.ddlTipo.Enabled = false;
            this.ddlConsumidor.Enabled = false;
            this.ddlDeducible.Enabled = false;
            this.ddlviaAdministracion.Enabled = false;
            this.txtCodigoATC.Enabled = false;
            this.txtdescripcionMSP.Enabled = false;
            this.txtCumRS.Enabled = false;
            this.txtAutorizacion.Enabled = false;
            this.txtFechaDistribucion.Enabled = false;
            this.rbVadecum.Enabled = false;
            this.rbVirtual.Enabled = false;
            this.rbServicio.Enabled = false;
            this.ddlVentaPos.Enabled = false;
            this.ddlfactorDistribucion.Enabled = false;
            this.txtcantidadVentaPos.Enabled = false;
            this.txtcantidadFactorDistribucion.Enabled = false;
            // These three rf controls are not in deshabilitarValidacionesCodificacion. A mode that
            // calls only that method leaves them active.
            this.rfddlviaAdministracion.Enabled = false;
            this.rftxtdescripcionMSP.Enabled = false;
            this.rftxtCumRS.Enabled = false;
            // Hiding btnAsignar blocks assigning a code while the codification inputs are locked.
            this.btnAsignar.Visible = false;
        }

        public void deshabilitarValidacionesDescripcion()
        {
        }

        public void deshabilitarValidaciones()
        {
        }

        /// <summary>
        /// Locks the request inputs, hides row delete buttons, upload buttons and the approve,
        /// return and reject actions, and disables the replacement-code fields.
        /// </summary>
        public void deshabilitarControles()
        {
            // Setting Enabled to false on a web control also stops the browser from posting its
            // value back.
            this.ddlProducto.Enabled = false;
            this.ddlComprador.Enabled = false;
            this.rbCargaIndividualOMasiva.Enabled = false;
            this.ddlLFabricante.Enabled = false;
            this.ddlPLFabricante.Enabled = false;
            this.txtNombre.Enabled = false;
            this.txtPresentacion.Enabled = false;
            this.ddlCondiciones.Enabled = false;
            this.txtMarca.Enabled = false;
            this.txtCB13.Enabled = false;
            this.ddlMasterP.Enabled = false;
            this.txtMasterP.Enabled = false;
            this.txtCB14.Enabled = false;
            this.lbTipoMedicina.Enabled = false;
            this.ddlRegimenPrecio.Enabled = false;
            this.rbCadenaFrio.Enabled = false;
            this.rbTemperaturaA.Enabled = false;
            this.ddlCTipoMedicina.Enabled = false;
            this.ddlCat1.Enabled = false;
            this.txtmin.Enabled = false;
            this.txtmax.Enabled = false;
            this.txtPrincipio.Enabled = false;
            this.ddlCat2.Enabled = false;
            this.ddlFFarmaceutica.Enabled = false;
            this.ddlCat3.Enabled = false;
            this.ddlConcentracion.Enabled = false;
            this.ddlCat4.Enabled = false;
            this.ddlCat5.Enabled = false;
            this.txtIndicaciones.Enabled = false;
            this.txtPosologia.Enabled = false;
            this.txtContraInd.Enabled = false;
            this.txtrecomenda.Enabled = false;
            this.txtProdSimilar.Enabled = false;
            this.txtpeso.Enabled = false;
            this.txtTiempoVida.Enabled = false;
            this.txtAlto.Enabled = false;
            this.txtAncho.Enabled = false;
            this.txtProfundidad.Enabled = false;
            this.rbIva.Enabled = false;
            this.rbIce.Enabled = false;
            this.rbVerde.Enabled = false;
            this.rbDescuento.Enabled = false;
            this.txtDescuentoProdNuevo.Enabled = false;
            this.txtDescuentoCompra.Enabled = false;
            this.txtBonificacionCompra.Enabled = false;
            this.txtBDCantidad.Enabled = false;
            this.txtBDBonificacion.Enabled = false;
            this.txtcosto.Enabled = false;
            this.txtdevCad.Enabled = false;
            this.txtpvf.Enabled = false;
            this.txtpvp.Enabled = false;

            // Every row of gvDocumentosSolicitud must contain a control with id btnEliminar;
            // otherwise FindControl returns null and the Visible assignment throws. Rows bound
            // later are not affected.
            foreach (GridViewRow row in gvDocumentosSolicitud.Rows)
            {
                // Only rows present at call time are changed, so a rebind of the grid after this
                // call brings the delete buttons back.
                ImageButton lb = (ImageButton)row.FindControl("btnEliminar");
                lb.Visible = false;
            }

            btUpload.Visible = false;
            btnGuardarImagen.Visible = false;
            rbNuevo.Enabled = false;
            rbReactivacion.Enabled = false;
            txtCodigo.Enabled = false;
            ddlDivision.Enabled = false;
            ddlAdquisicion.Enabled = false;
            rbVenta.Enabled = false;
            // lbRestricciones is disabled through the rendered HTML disabled attribute rather than
            // the Enabled property.
            lbRestricciones.Attributes.Add("disabled", "");
            // These three buttons are hidden here as well as in the activarSegunModulo branches,
            // so any caller of this method gets a view with no approval actions.
            btnAprobar.Visible = false;
            btnDevolver.Visible = false;
            btnRechazar.Visible = false;
            rbReemplazoHerencia.Enabled = false;
            txtCodigoReemplazo.Enabled = false;


        }

    }
}
