/*
 * Sets up the supplier request entry page. On first load with a user in the query string, it
 * checks that user against the supplier stored in session and reloads the supplier from the WCF
 * service. It then either places an existing request in session (any id other than "-1") or
 * prepares an empty form. On every request where the request-number label is still empty, it reads
 * the last reserved number from tbl_IdSolicitudes, adds one, and inserts the result back under a
 * static lock. The session keys "Proveedor", "Solicitud", "Empleado" and "actualTab" carry state
 * between these steps and the page's other loaders.
 */
using Entidades;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Web.UI;

namespace SitioPortalProveedoresAdmin
{
    public partial class IngresoInformacionSolicitud : System.Web.UI.Page
    {
        /// <summary>
        /// One static lock shared by every request in this process, so the read of the last number
        /// and the insert of the next one run as a single step.
        /// </summary>
        private static readonly object bloqueoNroSolicitud = new object();

        /// <summary>
        /// The four helper calls before the IsPostBack check run on every request, postbacks
        /// included.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            CargarDocumentosSolicitudes();
            guardarSessionDocumento();
            guardarSessionImagen();
            cargarBotonesImagenes();
            String mensaje = "";
            String numemp = Request.QueryString["user"];
            String SolicituEdit = Request.QueryString["id"];
            String emp = Request.QueryString["emp"];
            bool vieneDeConsulta = false;
            String emp1 = string.Empty;
            String solicitud = lblNrosolicitud.Text;

            if (!IsPostBack)
            {
                if (!string.IsNullOrEmpty(numemp))
                {
                    // Only the supplier signed in on this session opens its requests.
                    Proveedor sesion = Session["Proveedor"] == null ? null : JsonConvert.DeserializeObject<Proveedor>(Session["Proveedor"].ToString());
                    // A missing session supplier or a different user name sends the browser to
                    // Login.aspx and stops processing here.
                    if (sesion == null || sesion.usuario != numemp)
                    {
                        Response.Redirect("Login.aspx");
                        return;
                    }
                    // Clearing the session drops every key set by earlier pages; the supplier is
                    // fetched again and stored under "Proveedor" just after.
                    Session.Clear();
                    wcfProveedor.IwcfProveedorClient wcfProveedorJsonCliente = new wcfProveedor.IwcfProveedorClient();
                    String Proveedor = wcfProveedorJsonCliente.LoguinProveedor(numemp, "CLAVE_SERVICIO_PLACEHOLDER");
                    var proveedor = JsonConvert.DeserializeObject<Proveedor>(Proveedor);
                    emp1 = proveedor.numero_idproveedor;
                    Session["Proveedor"] = Proveedor;

                    var listMaxSolicitud = JsonConvert.DeserializeObject<List<tbl_SolicitudArticulos>>(wcfProveedorJsonCliente.getCargarSolicitud(SolicituEdit));
                    TabPanel8.Visible = false;
                    TabPanel7.Visible = false;
                    divInformacion.Visible = false;
                    btnRegresar.Visible = false;

                    var proveedorInfo = JsonConvert.DeserializeObject<Proveedor>(Session["Proveedor"].ToString());
                    lblNombreProveedorInfo.Text = proveedorInfo.nombre_razon;
                    lblRucProveedorInfo.Text = proveedorInfo.numero_idproveedor.ToString();
                    lblCompradorInfo.Text = ddlComprador.Text;

                    String listaUsuarios = wcfProveedorJsonCliente.getUsuariosProveedorCompradorPorRucUsuario(emp1,numemp);
                    List<tbl_UsuarioProveedorComprador> listaUsuariosObj = JsonConvert.DeserializeObject<List<tbl_UsuarioProveedorComprador>>(listaUsuarios);
                    Session["nombresUsuario"] = listaUsuariosObj.FirstOrDefault();

                    // "-1" marks a new request. Any other id keeps the first returned row as the
                    // request being edited, and First() throws if the service returns no rows.
                    if (!SolicituEdit.Equals("-1"))
                    {
                        Session["Solicitud"] = listMaxSolicitud.First();

                        String proveedorDatos = listMaxSolicitud.First().sa_numero_idproveedor;
                        string usuario = listMaxSolicitud.First().sa_usuario_solicitud;

                        TabPanel7.Visible = false;
                        TabPanel6.Visible = false;
                        TabPanel6.Enabled = false;
                    }
                    else
                    {
                        TabPanel7.Visible = false;
                        // solicitud was read from the label before any reservation. When it is
                        // empty, every screen is disabled and vieneDeConsulta is set so the edit
                        // block below is skipped.
                        if (!string.IsNullOrEmpty(solicitud))
                        {
                            Session["actualTab"] = null;
                        }
                        else
                        {
                            Session["actualTab"] = null;
                            desactivarTodasPantallas();
                            vieneDeConsulta = true;
                        }
                    }

                    Session["modulo"] = "CODIFICACION_GUARDAR";

                    var listUsuarios = listaUsuariosObj.FirstOrDefault();

                    String empleado = wcfProveedorJsonCliente.getDatosEmpleado("usuario.demo");

                    // The service returns the literal text "null" when no employee matches. The
                    // alert is shown and Page_Load returns, so the loaders below and the number
                    // reservation don't run on this request.
                    if (empleado.Equals("null"))
                    {
                        String alert = string.Format("alert('{0}')", "Usuario o contraseña incorrectos");
                        ScriptManager.RegisterStartupScript(this, typeof(Page),"error", alert, true);
                        return;
                    }

                    Session["Empleado"] = numemp;
                }

                // These also run when no user was given, and they depend on Session["Proveedor"]
                // already holding a supplier JSON, which the next line deserializes.
                cargarDatosCodificacion();
                cargarTipoProducto();
                getCompradorAsignado(JsonConvert.DeserializeObject<Proveedor>(Session["Proveedor"].ToString()).numero_idproveedor);

                // Only an existing request reaches this point, with its data taken from the row
                // stored under "Solicitud".
                if (!vieneDeConsulta && Session["Solicitud"] != null)
                {
                    cargarDatos();
                    TabPanel6.Visible = false;
                    TabPanel6.Enabled = false;
                    tbl_SolicitudArticulos listaInformacionUsuario = (tbl_SolicitudArticulos)Session["Solicitud"];
                    txtNombre.Text = listaInformacionUsuario.sa_descripcion; // the name cargarCamposSolicitudEdit copies
                    cargarCamposSolicitudEdit(listaInformacionUsuario);
                    activarDocumentosPorParametrizado();
                    // Index 1 makes the second tab the one shown first.
                    TabContainer1.ActiveTabIndex = 1;
                    var infoStatus = listaInformacionUsuario.sa_estado_administrador.ToString();
                }

                Session["actualTab"] = null;
            }

            try
            {
                // The check runs on postbacks as well. While the label keeps a number, no further
                // reservation is made.
                if (lblNrosolicitud.Text == "")
                {
                    // For example, if the newest stored value is 41, the label becomes 42 and 42
                    // is inserted before another request in this process can read the table.
                    lock (bloqueoNroSolicitud)
                    {
                        ultimaSolicitudBorrador();
                        solicitud = lblNrosolicitud.Text;
                        GuardarIdSolicitud(solicitud);
                    }
                }
            }
            catch (Exception)
            {
                // GuardarIdSolicitud handles its own errors, so this branch mostly catches
                // failures while reading or converting the last number.
                mensaje = "Error al cargar la solicitud.";
                ScriptManager.RegisterStartupScript(this, GetType(), "error", "error('" + mensaje + "');", true);
            }
            // Runs whether or not a number was reserved.
            cargaDocumentos2();
        }

        /// <summary>
        /// Takes the maximum request id from the service and writes it plus one into the label and
        /// nuevaSolicitud. With several rows the last one wins, and an empty list leaves the label
        /// as it was.
        /// </summary>
        public void ultimaSolicitud()
        {
            wcfProveedor.IwcfProveedorClient wcfProveedorJsonCliente = new wcfProveedor.IwcfProveedorClient();

            string resultado = wcfProveedorJsonCliente.getMaxSolicitud();

            List<tbl_SolicitudArticulos> listaInformacionProducto = JsonConvert.DeserializeObject<List<tbl_SolicitudArticulos>>(resultado);
            foreach (var _listaInformacionProducto in listaInformacionProducto)
                lblNrosolicitud.Text = (Convert.ToInt32(_listaInformacionProducto.sa_idsolicitud.ToString()) + 1).ToString();

            nuevaSolicitud = lblNrosolicitud.Text;
        }

        /// <summary>
        /// Reads the value stored in the most recently inserted row, ordered by id_soli, not the
        /// largest sa_idsolicitud.
        /// </summary>
        public void ultimaSolicitudBorrador()
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                connection.Open();

                string query = "SELECT TOP 1 [sa_idsolicitud] FROM [EasygestionEmpresarial].[ppr].[tbl_IdSolicitudes] ORDER BY [id_soli] DESC";

                using (SqlCommand command = new SqlCommand(query, connection))
                {
                    object result = command.ExecuteScalar();

                    // With no rows, the label stays empty and the message goes only to the
                    // console, so the page receives an empty number.
                    if (result != null)
                    {
                        string lastColumnValue = result.ToString();
                        string valor = lastColumnValue;

                        lblNrosolicitud.Text = (Convert.ToInt32(valor) + 1).ToString();
                    }
                    else
                    {
                        Console.WriteLine("No se encontraron resultados en la consulta.");
                    }
                }
            }
        }

        /// <summary>
        /// Inserts the reserved number with estado 'A'. Any error is only written to the console,
        /// so the caller continues as if the number had been saved.
        /// </summary>
        public void GuardarIdSolicitud(string valor)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                try
                {
                    connection.Open();

                    string query = "INSERT INTO [EasygestionEmpresarial].[ppr].[tbl_IdSolicitudes] ([sa_idsolicitud],[estado]) VALUES (@Valor,'A')";

                    using (SqlCommand command = new SqlCommand(query, connection))
                    {
                        command.Parameters.AddWithValue("@Valor", valor);
                        command.ExecuteNonQuery();
                    }
                    Console.WriteLine("Valor guardado exitosamente en la base de datos.");
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Error al intentar guardar el valor en la base de datos: " + ex.Message);
                }
            }
        }
    }
}
