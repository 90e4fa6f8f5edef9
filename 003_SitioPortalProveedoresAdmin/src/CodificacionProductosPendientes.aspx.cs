/*
 * Lists product-coding requests in committee-approved states and lets an administrator filter,
 * view, approve or return them. Page_Load checks that an employee is in Session and holds the
 * "PendientesCodificacion" permission, then on the first request cargarDatos binds the requests
 * grid and buyer drop-down. A provider dialog (btnAbrir_Dialogo, btn_BuscarProveedor,
 * gvProveedores_RowCommand) stores the chosen provider id in ViewState, and btnBuscar_Click later
 * reads it together with the date range and buyer to refilter. Row buttons put the request id and
 * supplier contact in Session, and the confirm handlers or FormularioProducto.aspx read them back.
 * Every data call goes through the single service client, mostly as JSON strings read with
 * Newtonsoft.
 */
using ClosedXML.Excel;
using Entidades;
using Entidades.BaseProveedores;
using Newtonsoft.Json;
using SitioPortalProveedoresAdmin.wcfProveedor;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SitioPortalProveedoresAdmin
{
    public partial class CodificacionProductosPendientes : System.Web.UI.Page
    {
        /// <summary>
        /// Holds the provider picked in the dialog for this page. It is kept in ViewState so it
        /// survives postbacks until another row is selected.
        /// </summary>
        private string numProvedorBusqueda;
        /// <summary>
        /// Service client created with each page instance; every handler below uses it, and most
        /// calls return JSON text that is deserialized on the spot.
        /// </summary>
        private IwcfProveedorClient cl = new IwcfProveedorClient();

        /// <summary>
        /// Set by btn_BuscarProveedor from the radio list; as a plain field it starts empty on
        /// every request and is not kept between postbacks.
        /// </summary>
        private string opcion = "";

        /// <summary>
        /// Runs on every request, postbacks included, so the session check and the permission
        /// service call happen before any button handler.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Session["Empleado"] holds the logged-in user as JSON text; several handlers
            // deserialize it again rather than keeping it in a field.
            if (Session["Empleado"] == null)
            {
                Response.Redirect("Login.aspx");
            }
            else
            {
                string jsonusuario = (string)Session["Empleado"].ToString();
                Usuario usuario = JsonConvert.DeserializeObject<Usuario>(jsonusuario);
                string atribuciones = cl.GetAtribuciones(usuario.NombreCorto, usuario.Perfil_Referencia, "PPRA");
                List<Atribuciones> permisos_acceso = JsonConvert.DeserializeObject<List<Atribuciones>>(atribuciones);
                // Access needs an entry whose Modulo is exactly "PendientesCodificacion";
                // string.Equals here is ordinal and case-sensitive.
                var pend = permisos_acceso.Find(x => x.Modulo.Equals("PendientesCodificacion"));
                if (pend == null)
                {
                    Response.Redirect("Login.aspx");
                }
                    // Binding only on the first request leaves the grid and buyer list as restored
                    // from view state, so postback handlers see the user's current selections.
                    if (!IsPostBack)
                {
                    cargarDatos();
                }
                
            }
        }
       
        /// <summary>
        /// Clears both date messages so an error from an earlier search does not stay visible after
        /// the dates are corrected.
        /// </summary>
        public void vaciarMensajes()
        {
            this.mensajeFechaDesde.Text = "";
            this.mensajeFechaHasta.Text = "";
        }

        /// <summary>
        /// Handles the provider dialog grid; CommandArgument is read as the row index in
        /// gvProveedores.Rows, and int.Parse throws if a command carries non-numeric text.
        /// </summary>
        protected void gvProveedores_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            int rowIndex = int.Parse(e.CommandArgument.ToString());
            string comando = e.CommandName;
            if (comando == "seleccionar")
            {
                GridViewRow row = gvProveedores.Rows[rowIndex];

                // Closes the dialog on the client once a provider is picked; the values are read
                // from the row on the server below.
                System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.close();", true);

                // Each value is the Text of a button found by its id in the row template, so these
                // ids must match the grid markup.
                String linkTipo = ((Button)row.Cells[0].FindControl("linkTipo")).Text;
                String linkId = ((Button)row.Cells[1].FindControl("linkId")).Text;
                String linkRazon = ((Button)row.Cells[2].FindControl("linkRazon")).Text;
                String linkComercial = ((Button)row.Cells[3].FindControl("linkComercial")).Text;

                Proveedor proveedor = new Proveedor();
                proveedor.tipo_idproveedor = linkTipo;
                proveedor.numero_idproveedor = linkId;
                proveedor.nombre_razon = linkRazon;
                proveedor.nombre_comercial = linkComercial;
                // Only the id number is kept for filtering, in ViewState because fields are
                // rebuilt each request; the textbox shows just the trade name.
                numProvedorBusqueda = proveedor.numero_idproveedor;
                ViewState["numProvedorBusqueda"] = numProvedorBusqueda;
                txtProveedor.Text = proveedor.nombre_comercial;
            }
        }

        /// <summary>
        /// Validation runs in order: each date must parse, then Desde must not be after Hasta, then
        /// Desde must not be in the future. The first failure shows a red message and stops the
        /// search.
        /// </summary>
        protected void btnBuscar_Click(object sender, EventArgs e)
        {
            vaciarMensajes();

            try
            {
                // The parsed value is discarded; this only tests the format. An empty box fails
                // DateTime.Parse, so empty dates stop here, and parsing follows the server's
                // current culture.
                DateTime fd = DateTime.Parse(this.txtFechaDesde.Text.ToString());
            }
            catch (Exception)
            {
                this.mensajeFechaDesde.Text = "Fecha Incorrecta.";
                this.mensajeFechaDesde.ForeColor = System.Drawing.Color.Red;
                return;
            }

            try
            {
                DateTime fh = DateTime.Parse(this.txtFechaHasta.Text.ToString());
            }
            catch (Exception)
            {
                this.mensajeFechaHasta.Text = "Fecha Incorrecta.";
                this.mensajeFechaHasta.ForeColor = System.Drawing.Color.Red;
                return;
            }

            // The "01/01/2000" fallbacks only apply to empty text, which the two parses above
            // already reject. Example: Desde one day after Hasta gives Compare 1, so the "mayor"
            // message is shown.
            if (DateTime.Compare(
                DateTime.Parse(txtFechaDesde.Text.ToString() == "" ? "01/01/2000" : txtFechaDesde.Text.ToString()),
                DateTime.Parse(txtFechaHasta.Text.ToString() == "" ? "01/01/2000" : txtFechaHasta.Text.ToString())) > 0)
            {
                this.mensajeFechaDesde.Text = "No puede ser mayor que fecha Hasta.";
                this.mensajeFechaDesde.ForeColor = System.Drawing.Color.Red;
                return;
            }
            else if (txtFechaDesde.Text.ToString() == "" || DateTime.Compare(DateTime.Now,
                                         DateTime.Parse(txtFechaDesde.Text.ToString() == "" ? "01/01/2000" : txtFechaDesde.Text.ToString())) < 0
)
            {
                // A date without time parses to midnight, so today's date is earlier than
                // DateTime.Now and passes, while tomorrow's date compares later and is rejected
                // here.
                this.mensajeFechaDesde.Text = "Fecha Incorrecta o Futura.";
                this.mensajeFechaDesde.ForeColor = System.Drawing.Color.Red;
                return;
            }
            string jsonusuario = (string)Session["Empleado"].ToString();
            Usuario usuario = JsonConvert.DeserializeObject<Usuario>(jsonusuario);
            List<vta_CreacionProductos> productos = new List<vta_CreacionProductos>();
            string numero_proveedor = txtProveedor.Text;
            // Reads the id stored by gvProveedores_RowCommand; it is null when no provider was
            // chosen, and that null is what reaches the service call.
            numProvedorBusqueda = ViewState["numProvedorBusqueda"] as string;
            string numeroProveedor = numProvedorBusqueda;
            string comprador = dlComprador.SelectedValue;
            // Always asks for state "APROBADO COMITE" with the buyer, both date texts and the
            // provider id; with no buyer chosen the value sent is the placeholder's "-1".
            productos = JsonConvert.DeserializeObject<List<vta_CreacionProductos>>(cl.GetVta_CreacionProductosFiltroAdministracion(comprador, "APROBADO COMITE", true, txtFechaDesde.Text.ToString(), txtFechaHasta.Text.ToString(), "", "", numProvedorBusqueda, ""));
            
            gvSolicitudes.DataSource = productos;
            gvSolicitudes.DataBind();
            // Results are reported through the page's client functions success and error1,
            // registered under separate script keys.
            if (productos.Count > 0)
            {
                string mensajeConsulta = "Filtro aplicado.";

                ScriptManager.RegisterStartupScript(this, this.GetType(), "success", "success('" + mensajeConsulta + "')", true);
            }
            else
            {
                string mensajeConsulta = "No se han encontrado registros.";
                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + mensajeConsulta + "')", true);
            }
        }

        /// <summary>
        /// Resets the dialog to option "1", a name search for which validarFiltros rejects digits
        /// and Seleccion_Busqueda allows 100 characters.
        /// </summary>
        public void limpiarDialogoProveedor()
        {
            txtProveedorBus.Text = "";
            rbOpcionesBusqueda.ClearSelection();
            rbOpcionesBusqueda.SelectedValue = "1";
        }

        /// <summary>
        /// Opens the dialog with an empty search box and hides the provider grid so results from an
        /// earlier search are not shown.
        /// </summary>
        public void btnAbrir_Dialogo(object sender, EventArgs e)
        {
            System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
            limpiarDialogoProveedor();
            gvProveedores.Visible = false;
            System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
        }

        /// <summary>
        /// Clears the search inputs first so the dialog opens empty next time, then closes it on
        /// the client.
        /// </summary>
        public void btnCerrar_Dialogo(object sender, EventArgs e)
        {
            limpiarDialogoProveedor();
            System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.close();", true);
        }

        /// <summary>
        /// Fills the requests grid with those in "APROBADO COMITE" or "APROBADO CALIDAD" state for
        /// an empty buyer and null dates, then rebuilds the buyer list. Both confirm handlers call
        /// it again, which also rebinds dlComprador.
        /// </summary>
        public void cargarDatos()
        {
            var jsonusuario = (string)Session["Empleado"].ToString();
            Usuario usuario = JsonConvert.DeserializeObject<Usuario>(jsonusuario);
            List<vta_CreacionProductos> solicitudes = new List<vta_CreacionProductos>();
            solicitudes = JsonConvert.DeserializeObject<List<vta_CreacionProductos>>(cl.GetVta_CreacionProductosByCompradorAndEstado2("", "APROBADO COMITE", "APROBADO CALIDAD", true,null,null));
            gvSolicitudes.DataSource = solicitudes;
            gvSolicitudes.DataBind();

            List<vta_CreacionProductos> productos = new List<vta_CreacionProductos>();
            //Codificación
            tbl_SolicitudCodigoBarras[] controlEan13 = getCodigoBarras2();

            string compradores = cl.getpa_CompradoresProveedorAll("");
            List<Entidades.pa_CompradoresProveedor> CompradoresDS = JsonConvert.DeserializeObject<List<Entidades.pa_CompradoresProveedor>>(compradores);

            var datos = cl.getNombreCompradorSolicitudArticulo().ToList();

            // Sorted by name before the placeholder is inserted, so "--Selecccione--" with id "-1"
            // always stays first.
            List<Combo> combo = datos.OrderBy(y => y.nombre).ToList();
            combo.Insert(0, new Combo() { id = "-1", nombre = "--Selecccione--" });
            dlComprador.DataSource = combo;
            dlComprador.DataValueField = "id";
            dlComprador.DataTextField = "nombre";
            dlComprador.DataBind();
        }

        /// <summary>
        /// The clicked ImageButton's NamingContainer is its GridViewRow; cell 1 of that row holds
        /// the request id as rendered text.
        /// </summary>
        protected void btnVisualizar_Click(object sender, EventArgs e)
        {
            ImageButton btnVisualizar = sender as ImageButton;
            GridViewRow row = btnVisualizar.NamingContainer as GridViewRow;

            string id_solicitud = gvSolicitudes.Rows[row.DataItemIndex].Cells[1].Text;

            // A request can return several article rows; the first one supplies the provider id
            // and the requesting user used below.
            List<tbl_SolicitudArticulos> productos = JsonConvert.DeserializeObject<List<tbl_SolicitudArticulos>>(cl.getCargarSolicitud(id_solicitud));
            Proveedor proveedor = JsonConvert.DeserializeObject<Proveedor>(cl.getProveedorById(productos.First().sa_numero_idproveedor));
            string ruc = productos.First().sa_numero_idproveedor;
            string usuario = productos.First().sa_usuario_solicitud;
            string jsonUsuarioPCP = cl.getUsuariosProveedorCompradorPorRucUsuario(ruc, usuario);
            List<tbl_UsuarioProveedorComprador> usuariosPCP = JsonConvert.DeserializeObject<List<tbl_UsuarioProveedorComprador>>(jsonUsuarioPCP);

            // With no matching contact, a placeholder holding only the provider id and clase "-99"
            // is added so the session gets a non-null contact.
            if (usuariosPCP.Count == 0)
            {
                tbl_UsuarioProveedorComprador user = new tbl_UsuarioProveedorComprador();
                user.usrpc_numero_idproveedor = ruc;
                user.usrpc_clase = "-99";
                usuariosPCP.Add(user);
            }
            // Hands the request, contact, mode and provider JSON to FormularioProducto.aspx
            // through Session; "modulo" is "DESCRIPCIÓN ARTÍCULO" here and "CODIFICACION_APROBAR"
            // in the approval path.
            Session["Solicitud"] = productos.First();
            Session["nombresUsuario"] = usuariosPCP.FirstOrDefault();
            Session["modulo"] = "DESCRIPCIÓN ARTÍCULO";
            Session["Proveedor"] = JsonConvert.SerializeObject(proveedor);
            Response.Redirect("FormularioProducto.aspx");

        }

        /// <summary>
        /// Keeps the dialog open across the postback. A search needs non-empty text and a selected
        /// option, and each missing input shows its own message and returns before the service is
        /// called.
        /// </summary>
        public void btn_BuscarProveedor(object sender, EventArgs e)
        {
            string jsonproveedor;
            string mensajeConsulta = "";
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
            string parametro_busqueda = txtProveedorBus.Text;
            if (txtProveedorBus.Text.Equals(""))
            {
                mensajeConsulta = "Estimado usuario, ingrese el parámetro de búsqueda.";
                System.Web.UI.ScriptManager.RegisterStartupScript(this, typeof(Page), "error", "error1('" + mensajeConsulta + "')", true);
                return;
            }

            opcion = rbOpcionesBusqueda.SelectedValue;

            string jsonusuario = (string)Session["Empleado"].ToString();
            Usuario usuario = JsonConvert.DeserializeObject<Usuario>(jsonusuario);
            if (string.IsNullOrEmpty(opcion))
            {
                mensajeConsulta = "Estimado usuario, seleccione una opción de búsqueda.";
                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + mensajeConsulta + "');", true);
                return;
            }

            // The option value ("1", "2" or "3") is parsed to an int and passed with the text to
            // the provider search.
            jsonproveedor = cl.GetProveedoresByFiltro(parametro_busqueda, Int32.Parse(opcion));
            List<Proveedor> proveedor = JsonConvert.DeserializeObject<List<Proveedor>>(jsonproveedor);

            gvProveedores.DataSource = proveedor;
            gvProveedores.DataBind();
            gvProveedores.Visible = true;
            // An empty result still binds and shows the grid; the message is added, and the table
            // script and dialog still run below.
            if (proveedor.Count == 0)
            {
                mensajeConsulta = "No existen datos para mostrar!!";
                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + mensajeConsulta + "');", true);

            }
            // tabla() runs on the client after the new rows render, then the dialog is opened
            // again.
            ScriptManager.RegisterStartupScript(this, this.GetType(), "script", "tabla();", true);
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);

        }

        public void Seleccion_Busqueda(object sender, EventArgs e)
        {
            System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
            // validarFiltros checks the current text against the newly chosen option first, so a
            // name with letters is cleared when switching to ID.
            this.validarFiltros();
            String items = rbOpcionesBusqueda.SelectedItem.Value;

            List<Proveedor> gvPropietario2 = new List<Proveedor>();
            // Binding an empty list clears provider results from the previous option.
            gvProveedores.DataSource = gvPropietario2;
            gvProveedores.DataBind();
            // Options "1" and "3" are name searches allowed 100 characters, and any other option
            // is an ID allowed 13. Longer text is cleared; for example a 20-character name is
            // emptied when switching to ID.
            if (items.Equals("1") || items.Equals("3"))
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


        /// <summary>
        /// Only opens the approval modal and stores the request id for
        /// btnConfirmarAprobar_ServerClick; the request itself is not changed here.
        /// </summary>
        protected void btnAprobar_Click(object sender, ImageClickEventArgs e)
        {
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " $('#modalAprobar').modal('show');", true);
            
            ImageButton btnAprobar = sender as ImageButton;
            GridViewRow row = btnAprobar.NamingContainer as GridViewRow;

            string id_solicitud = gvSolicitudes.Rows[row.DataItemIndex].Cells[1].Text;
            Session["idSolicitud"] = id_solicitud;           
            
        }

        /// <summary>
        /// Stores the first supplier contact and the request id for
        /// btnConfirmarDevolver_ServerClick, then shows the return modal. Unlike the view path, no
        /// placeholder contact is built.
        /// </summary>
        protected void btnDevolver_Click(object sender, ImageClickEventArgs e)
        {
            ImageButton btnDevolver = sender as ImageButton;
            GridViewRow row = btnDevolver.NamingContainer as GridViewRow;

            string id_solicitud = gvSolicitudes.Rows[row.DataItemIndex].Cells[1].Text;
            List<tbl_SolicitudArticulos> productos = JsonConvert.DeserializeObject<List<tbl_SolicitudArticulos>>(cl.getCargarSolicitud(id_solicitud));
            Proveedor proveedor = JsonConvert.DeserializeObject<Proveedor>(cl.getProveedorById(productos.First().sa_numero_idproveedor));
            string jsonUsuarioPCP = cl.getUsuariosProveedorCompradorPorRucUsuario(productos.First().sa_numero_idproveedor, productos.First().sa_usuario_solicitud);
            List<tbl_UsuarioProveedorComprador> usuariosPCP = JsonConvert.DeserializeObject<List<tbl_UsuarioProveedorComprador>>(jsonUsuarioPCP);
            tbl_UsuarioProveedorComprador usuario = new tbl_UsuarioProveedorComprador();
            Session["nombresUsuario"] = usuariosPCP.FirstOrDefault();
            Session["idSolicitud"] = id_solicitud;
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " $('#modalDevolver').modal('show');", true);

        }

        /// <summary>
        /// A return needs a reason. With an empty reason the error is shown and the modal reopened,
        /// so the user stays in the dialog.
        /// </summary>
        protected void btnConfirmarDevolver_ServerClick(object sender, EventArgs e)
        {
            if(string.IsNullOrEmpty(txtMensajeDevolver.Text))
            {
                string mensajeConsulta = "Debe ingresar un motivo por el cual se devuelve la solicitud.";
                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + mensajeConsulta + "');", true);
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " $('#modalDevolver').modal('show');", true);
            }
            else
            {
                // If the supplier had no contact row, btnDevolver_Click stored null here, and
                // the e-mail below is skipped in that case.
                tbl_UsuarioProveedorComprador usuario = (tbl_UsuarioProveedorComprador)Session["nombresUsuario"];
                // Reloads the request by the id stored in Session, and the first row returned is
                // the one that gets updated.
                tbl_SolicitudArticulos solicitud = JsonConvert.DeserializeObject<List<tbl_SolicitudArticulos>>(cl.getCargarSolicitud(Session["idSolicitud"].ToString())).First();
                string emple = cl.getDatosEmpleadoPorCedula(solicitud.sa_numero_idcomprador);
                Usuario comprador = JsonConvert.DeserializeObject<Usuario>(emple);
                vta_CreacionProductos productos = JsonConvert.DeserializeObject<List<vta_CreacionProductos>>(cl.GetVta_CreacionProductosByIdSolicitud(solicitud.sa_idsolicitud)).FirstOrDefault();
                Proveedor proveedor = JsonConvert.DeserializeObject<Proveedor>(cl.getProveedorById(solicitud.sa_numero_idproveedor));
                CorreoOffice365 correo_dispositivo = new CorreoOffice365();
                // Loads the mail template text and fills @nombreComercial, @nroSolicitud, @motivo
                // and @nombreProd; string.Replace replaces every occurrence.
                var mensaje = correo_dispositivo.getMsn("DevolucionSolicitudCodificacion.txt");
                mensaje = mensaje.Replace("@nombreComercial", proveedor.nombre_comercial);
                mensaje = mensaje.Replace("@nroSolicitud", solicitud.sa_idsolicitud);
                mensaje = mensaje.Replace("@motivo", txtMensajeDevolver.Text);
                mensaje = mensaje.Replace("@nombreProd", solicitud.sa_descripcion);
                // Sets the supplier-facing state "DEVUELTO" and the admin state "DEVUELTO COMITE",
                // saves the reason and clears any earlier rejection message.
                solicitud.sa_mensajeDevuelto = txtMensajeDevolver.Text;
                solicitud.sa_mensajeRechazado = "";
                solicitud.sa_estado = "DEVUELTO";
                solicitud.sa_estado_administrador= "DEVUELTO COMITE";
                string resultado = cl.getUpdatePoducto(solicitud, null);
                if (resultado.Equals("OK"))
                {
                    // The e-mail is sent only after getUpdatePoducto returns "OK". The recipients are
                    // the supplier contact saved in session by btnDevolver_Click and the buyer looked
                    // up by the request's buyer id.
                    if (usuario != null)
                        correo_dispositivo.EnviarCorreo(usuario.usrpc_correo_contacto, comprador.Email, "codificacion@proveedores.example", "Solicitud devuelta codificación", mensaje, "");
                    // On success the page shows the message and cargarDatos rebinds the grid and
                    // buyer list with the service's current data.
                    string insertMensaje = "La Solicitud #" + solicitud.sa_idsolicitud + " ha sido devuelta con éxito y se ha enviado el correo.";
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "success('" + insertMensaje + "');", true);
                    cargarDatos();
                }
                else
                {
                    string mensajeConsulta = "Se ha producido un error.";
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + mensajeConsulta + "');", true);
                }
            }
        }
        /// <summary>
        /// PreRender runs after the event handlers, so the empty-grid label reflects whatever
        /// binding the request ended with.
        /// </summary>
        protected void gvSolicitudes_PreRender(object sender, EventArgs e)
        {
            if (gvSolicitudes.Rows.Count > 0)
            {
                this.lblgvSolicitudes.Text = "";
            }
            else
            {
                this.lblgvSolicitudes.Text = "No hay datos.";
            }
        }

        /// <summary>
        /// Reloads the request by the stored id and sets the approved states on that object only;
        /// no update call is made here. The object, its contact and the provider go to
        /// FormularioProducto.aspx in "CODIFICACION_APROBAR" mode.
        /// </summary>
        protected void btnConfirmarAprobar_ServerClick(object sender, EventArgs e)
        {
            tbl_SolicitudArticulos solicitud = JsonConvert.DeserializeObject<List<tbl_SolicitudArticulos>>(cl.getCargarSolicitud(Session["idSolicitud"].ToString())).First();
            solicitud.sa_estado = "APROBADO";
            solicitud.sa_estado_administrador = "APROBADO CODIFICACION";
            string resultado = "OK"; 
            if (resultado.Equals("OK"))
            {
                Proveedor proveedor = JsonConvert.DeserializeObject<Proveedor>(cl.getProveedorById(solicitud.sa_numero_idproveedor));
                string jsonUsuarioPCP = cl.getUsuariosProveedorCompradorPorRucUsuario(solicitud.sa_numero_idproveedor, solicitud.sa_usuario_solicitud);
                List<tbl_UsuarioProveedorComprador> usuariosPCP = JsonConvert.DeserializeObject<List<tbl_UsuarioProveedorComprador>>(jsonUsuarioPCP);
                tbl_UsuarioProveedorComprador usuario = new tbl_UsuarioProveedorComprador();
                Session["Solicitud"] = solicitud;
                // One contact, as FormularioProducto reads it (the view path's placeholder when the supplier has none).
                Session["nombresUsuario"] = usuariosPCP.FirstOrDefault() ?? new tbl_UsuarioProveedorComprador() { usrpc_numero_idproveedor = solicitud.sa_numero_idproveedor, usrpc_clase = "-99" };
                Session["modulo"] = "CODIFICACION_APROBAR";
                Session["Proveedor"] = JsonConvert.SerializeObject(proveedor);
                Response.Redirect("FormularioProducto.aspx");
                string insertMensaje = "La Solicitud #" + solicitud.sa_idsolicitud + " ha sido aprobada con éxito y se ha enviado el correo.";
                ScriptManager.RegisterStartupScript(this, this.GetType(), "alerta", "alerta('" + insertMensaje + "', 'FormularioProducto.aspx');", true);
                cargarDatos();
            }
            else
            {
                string mensajeConsulta = "No se ha podido aprobar la solicitud.";
                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + mensajeConsulta + "');", true);
            }
        }
        /// <summary>
        /// Builds one barcode row per list item, each tagged with the request id and taking the
        /// item's Value as its EAN13; an empty collection gives an empty array.
        /// </summary>
        private tbl_SolicitudCodigoBarras[] getCodigoBarras(ListItemCollection controlEan13, string id_solicitud)
        {
            List<tbl_SolicitudCodigoBarras> barras = new List<tbl_SolicitudCodigoBarras>();

            foreach (ListItem item in controlEan13)
            {
                barras.Add(new tbl_SolicitudCodigoBarras() { sa_idsolicitud = id_solicitud, sca_ean13 = item.Value });
            }
            return barras.ToArray();
        }
        /// <summary>
        /// Returns an empty array every time.
        /// </summary>
        private tbl_SolicitudCodigoBarras[] getCodigoBarras2()
        {
            List<tbl_SolicitudCodigoBarras> barras = new List<tbl_SolicitudCodigoBarras>();
            return barras.ToArray();
        }
        /// <summary>
        /// Reruns the same option-based checks whenever the search text posts back.
        /// </summary>
        protected void txtProveedorBus_TextChanged(object sender, EventArgs e)
        {
            this.validarFiltros();
            return;
        }

        /// <summary>
        /// Options "1" (razón social) and "3" (nombre comercial) reject any digit, and "2" (ID)
        /// rejects anything but digits. With no option selected the text is left as is. Example:
        /// option "2" with "17A" fails, so the box is cleared and the error shown.
        /// </summary>
        public void validarFiltros()
        {
            // Both patterns use *, so an empty string matches and passes. The name pattern rejects
            // only digits, so a name containing a digit fails it and clears the box.
            Regex isNumber = new Regex("^[0-9]*$");
            Regex matriculaCheck = new Regex("^[^0-9]*$");
            string rbSeleccionado = "";
            if (this.rbOpcionesBusqueda.SelectedItem != null)
                rbSeleccionado = this.rbOpcionesBusqueda.SelectedItem.Value;

            if (rbSeleccionado.Equals("1"))
            {
                bool resultado = matriculaCheck.IsMatch(txtProveedorBus.Text);
                if (!resultado)
                {

                    this.txtProveedorBus.Text = "";
                    string mensajeConsulta = "Razón social no puede contener números.";
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + mensajeConsulta + "');", true);
                }

            }
            else
            if (rbSeleccionado.Equals("3"))
            {
                bool resultado = matriculaCheck.IsMatch(txtProveedorBus.Text);
                if (!resultado)
                {

                    this.txtProveedorBus.Text = "";
                    string mensajeConsulta = "Nombre comercial no puede contener números.";
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + mensajeConsulta + "');", true);
                }
            }else
            if (rbSeleccionado.Equals("2"))
            {
                bool resultado = isNumber.IsMatch(txtProveedorBus.Text);
                if (!resultado)
                {
                    
                    this.txtProveedorBus.Text = "";
                    string mensajeConsulta = "ID no puede contener letras.";
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + mensajeConsulta + "');", true);

                }
                
            }
        }
    }
}
