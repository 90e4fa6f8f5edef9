/*
 * Lists controlled product requests in the committee-approved status, filters them by buyer, date
 * range and supplier, and lets staff open, approve or return a request. Every service call goes
 * through the proxy in cl, and its JSON string replies are deserialized with Newtonsoft.Json. The
 * supplier search dialog stores the picked supplier id in view state, which btnBuscar_Click then
 * sends as a filter. Approve and return work in two steps: the row button saves the request id in
 * Session["idSolicitud"] and shows a modal, and the confirm handler reads it back. The confirm
 * handler then changes the status, writes a log row, saves the request with its barcodes and sends
 * an email.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SitioPortalProveedoresAdmin.wcfProveedor;
using Entidades;
using ExcelDataReader;
using System.Drawing.Imaging;
using System.Drawing;
using SitioPortalProveedoresAdmin;
using Entidades.BaseProveedores;
using System.Text.RegularExpressions;
using System.Data.SqlClient;


namespace SitioPortalProveedoresAdmin
{
    public partial class ControladosProductosPendientes : System.Web.UI.Page
    {
        /// <summary>
        /// A page object is built for each request, so a new proxy is created on every request.
        /// Most handlers use this instance, but some create a second client just to load barcodes.
        /// </summary>
        IwcfProveedorClient cl = new IwcfProveedorClient();
        /// <summary>
        /// Kept in view state, so the supplier picked in the search dialog survives postbacks of
        /// this page only and is not shared with other users.
        /// </summary>
        private string numProvedorBusqueda
        {
            get { return ViewState["numProvedorBusqueda"] as string; }
            set { ViewState["numProvedorBusqueda"] = value; }
        }
        /// <summary>
        /// Only btn_BuscarProveedor writes this field. It does not survive postbacks, so it holds
        /// the option for that one request.
        /// </summary>
        string opcion = "";

        /// <summary>
        /// Sends the user to the login page when the session has no employee. Permissions come from
        /// GetAtribuciones for the "PPRA" key. The user must have an entry whose Modulo is
        /// "PendientesControlados", or they are redirected as well. Response.Redirect(string) ends
        /// the response, so nothing after a redirect runs.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {

            if (Session["Empleado"] == null)
            {
                Response.Redirect("Login.aspx");
            }
            else
            {
                string recibeString = Session["Empleado"].ToString();
                Usuario usuario = JsonConvert.DeserializeObject<Usuario>(recibeString);
                string recibeAtrib = cl.GetAtribuciones(usuario.NombreCorto, usuario.Perfil_Referencia, "PPRA");
                List<Atribuciones> listaAtribuciones = JsonConvert.DeserializeObject<List<Atribuciones>>(recibeAtrib);
                Atribuciones menu = listaAtribuciones.Find(x => x.Modulo.Equals("PendientesControlados"));
                if (menu == null)
                {
                    Response.Redirect("Login.aspx");

                }
                // The grid and the buyer dropdown are loaded only on the first GET. On postbacks
                // they come from view state, because binding the dropdown again would lose the
                // buyer the user picked.
                if (!IsPostBack == true)
                {
                    cargarDatos();
                }
            }
        }

        /// <summary>
        /// Clears both date error labels before each search, so an earlier error does not stay on
        /// screen after the input is corrected.
        /// </summary>
        public void vaciarMensajes()
        {
            mensajeFechaDesde.Text = "";
            mensajeFechaHasta.Text = "";
        }

        /// <summary>
        /// Handles the buttons in the supplier results grid. CommandArgument must hold the row
        /// index, because int.Parse throws on any other value.
        /// </summary>
        protected void gvProveedores_RowCommand(object sender, GridViewCommandEventArgs e)
        {

            int rowIndex = int.Parse(e.CommandArgument.ToString());

            string comando = e.CommandName;


            if (comando == "seleccionar")
            {
                GridViewRow row = gvProveedores.Rows[rowIndex];
                // Closes the search dialog on the client once a supplier is picked.
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.close();", true);

                Proveedor proveedor = new Proveedor();

                // Reads the type, id, legal name and commercial name from the button text in the
                // first four cells. The Proveedor object only carries these values.
                proveedor.tipo_idproveedor = ((System.Web.UI.WebControls.Button)row.Cells[0].FindControl("linkTipo")).Text;
                proveedor.numero_idproveedor = ((System.Web.UI.WebControls.Button)row.Cells[1].FindControl("linkId")).Text;
                proveedor.nombre_razon = ((System.Web.UI.WebControls.Button)row.Cells[2].FindControl("linkRazon")).Text;
                proveedor.nombre_comercial = ((System.Web.UI.WebControls.Button)row.Cells[3].FindControl("linkComercial")).Text;

                // The id goes to view state for the next search and the commercial name to the
                // visible textbox. A later filter search needs both to reflect the same pick.
                numProvedorBusqueda = proveedor.numero_idproveedor;
                txtProveedor.Text = proveedor.nombre_comercial;

            }


        }


        #region Busqueda
        /// <summary>
        /// Checks the two dates, then asks the service for committee-approved controlled requests
        /// and binds them to gvSolicitudes. Every failed check sets a red label and skips the
        /// query.
        /// </summary>
        protected void btnBuscar_Click(object sender, EventArgs e)
        {
            vaciarMensajes();

            // The parse is only a format check. DateTime.Parse uses the current culture and throws
            // FormatException on empty or malformed text, so an empty Desde is reported here and
            // the method returns.
            try
            {
                DateTime startDate = DateTime.Parse(txtFechaDesde.Text.ToString());
            }
            catch (Exception ex)
            {
                mensajeFechaDesde.Text = "Fecha Incorrecta.";
                mensajeFechaDesde.ForeColor = System.Drawing.Color.Red;
                return;
            }

            // Same check for Hasta. It runs only after Desde has passed, so at most one date label
            // is filled per click.
            try
            {
                DateTime startDate = DateTime.Parse(txtFechaHasta.Text.ToString());
            }
            catch (Exception ex)
            {
                mensajeFechaHasta.Text = "Fecha Incorrecta.";
                mensajeFechaHasta.ForeColor = System.Drawing.Color.Red;
                return;
            }

            // Rejects a range whose start comes after its end. For example, Desde three days after
            // Hasta makes DateTime.Compare return a positive value, and the error goes under
            // Desde.
            if (DateTime.Compare(DateTime.Parse(txtFechaDesde.Text.ToString() == "" ? "01/01/2000" : txtFechaDesde.Text.ToString()), DateTime.Parse(txtFechaHasta.Text.ToString() == "" ? "01/01/2000" : txtFechaHasta.Text.ToString())) > 0)
            {
                mensajeFechaDesde.Text = "No puede ser mayor que fecha Hasta.";
                mensajeFechaDesde.ForeColor = System.Drawing.Color.Red;

            }
            else if (txtFechaDesde.Text.ToString() == "" || DateTime.Compare(DateTime.Now, DateTime.Parse(txtFechaDesde.Text.ToString() == "" ? "01/01/2000" : txtFechaDesde.Text.ToString())) < 0)
            {
                mensajeFechaDesde.Text = "Fecha Incorrecta o Futura.";
                mensajeFechaDesde.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                String recibeString = Session["Empleado"].ToString();
                Usuario usuario = JsonConvert.DeserializeObject<Usuario>(recibeString);






                List<vta_CreacionProductos> productos = new List<vta_CreacionProductos>();

                // When no buyer is chosen this is the placeholder id "-1" inserted in cargarDatos,
                // and it is passed on unchanged.
                string comprador = dlComprador.SelectedValue;

                // The fixed status and module arguments limit the list to committee-approved
                // controlled products. If no supplier has been picked on this page,
                // numProvedorBusqueda is null.
                productos = JsonConvert.DeserializeObject<List<vta_CreacionProductos>>(cl.GetVta_CreacionProductosFiltroAdministracion(comprador, "APROBADO COMITE", true, txtFechaDesde.Text.ToString(), txtFechaHasta.Text.ToString(), "", "CONTROLADOS", numProvedorBusqueda, ""));

                // The grid is bound even when the list is empty. gvSolicitudes_PreRender then
                // shows the no-data label.
                gvSolicitudes.DataSource = productos;
                gvSolicitudes.DataBind();

                // Shows a toast through the page's client functions success or error1, depending
                // on whether any row came back.
                if (productos.Count > 0)
                {
                    string message = "Filtro aplicado.";
                    ScriptManager.RegisterStartupScript(this, GetType(), "success", "success('" + message + "')", true);

                }
                else
                {
                    string message = "No se han encontrado registros.";
                    ScriptManager.RegisterStartupScript(this, GetType(), "error", "error1('" + message + "')", true);
                }
            }
        }
        #endregion


        #region Busqueda Proveedor

        /// <summary>
        /// Resets the dialog to an empty text and the first search option, "1", so each opening
        /// starts from the same state.
        /// </summary>
        public void limpiarDialogoProveedor()
        {
            txtProveedorBus.Text = "";
            // ClearSelection runs first, so that only option "1" is left selected.
            rbOpcionesBusqueda.ClearSelection();
            rbOpcionesBusqueda.SelectedValue = "1";
        }

        /// <summary>
        /// Opens the supplier dialog and hides results left from an earlier search. The server
        /// controls are reset first, so the dialog does not show stale text.
        /// </summary>
        public void btnAbrir_Dialogo(object sender, EventArgs e)
        {
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
            limpiarDialogoProveedor();
            gvProveedores.Visible = false;
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
        }

        public void btnCerrar_Dialogo(object sender, EventArgs e)
        {
            limpiarDialogoProveedor();
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.close();", true);
        }

        /// <summary>
        /// Builds the starting list from a fixed start date up to now with no buyer filter. The
        /// supplier filter comes from lblRuc.Text, not from the view state value. It also fills the
        /// buyer dropdown. Handlers call it again after an approval or return to refresh the grid.
        /// </summary>
        public void cargarDatos()
        {
            //obtener usuario

            String recibeString = Session["Empleado"].ToString();
            Usuario usuario = JsonConvert.DeserializeObject<Usuario>(recibeString);



            List<vta_CreacionProductos> productos = new List<vta_CreacionProductos>();

            string fechaInicialCodificacion = "2020-01-01";
            // The end bound is sent as DateTime.Now.ToString(), which formats in the current
            // culture, while the start is a fixed literal string.
            DateTime fechaActual = DateTime.Now;

            productos = JsonConvert.DeserializeObject<List<vta_CreacionProductos>>(cl.GetVta_CreacionProductosFiltroAdministracion("", "APROBADO COMITE", true, fechaInicialCodificacion, fechaActual.ToString(), "", "CONTROLADOS", lblRuc.Text, ""));

            gvSolicitudes.DataSource = productos;
            gvSolicitudes.DataBind();

            string listaCompradores = cl.getpa_CompradoresProveedorAll("");
            List<pa_CompradoresProveedor> comp = JsonConvert.DeserializeObject<List<pa_CompradoresProveedor>>(listaCompradores);

            // Buyer names are sorted first and the placeholder is inserted at index 0 afterwards,
            // so it always stays the first entry.
            List<Combo> listaComprador = cl.getNombreCompradorSolicitudArticulo().OrderBy(y => y.nombre).ToList();
            listaComprador.Insert(0, new Combo { id = "-1", nombre = "--Selecccione--" });

            dlComprador.DataSource = listaComprador;
            dlComprador.DataValueField = "id";
            dlComprador.DataTextField = "nombre";
            dlComprador.DataBind();


        }

        /// <summary>
        /// Opens a request in FormularioProducto.aspx. The clicked button's NamingContainer gives
        /// its row, and the second cell of that row holds the request id as text.
        /// </summary>
        protected void btnVisualizar_Click(object sender, EventArgs e)
        {

            ImageButton btn = sender as ImageButton;
            GridViewRow r = (btn.NamingContainer as GridViewRow);

            string idSolicitud = gvSolicitudes.Rows[r.DataItemIndex].Cells[1].Text;


            // First() throws InvalidOperationException if the service returns no request for the
            // id. The supplier record is then loaded by the request's supplier id.
            List<tbl_SolicitudArticulos> listaSolicitudes = JsonConvert.DeserializeObject<List<tbl_SolicitudArticulos>>(cl.getCargarSolicitud(idSolicitud));
            Proveedor datosProveedor = JsonConvert.DeserializeObject<Proveedor>(cl.getProveedorById(listaSolicitudes.First().sa_numero_idproveedor));

            string proveedor = listaSolicitudes.First().sa_numero_idproveedor;
            string id = listaSolicitudes.First().sa_usuario_solicitud;



            // Looks up the user record that links the supplier with the user who created the
            // request.
            string repNegociador = cl.getUsuariosProveedorCompradorPorRucUsuario(proveedor, id);
            List<tbl_UsuarioProveedorComprador> UsuarioProveedorComprador = JsonConvert.DeserializeObject<List<tbl_UsuarioProveedorComprador>>(repNegociador);


            if (UsuarioProveedorComprador.Count == 0)
            {
                tbl_UsuarioProveedorComprador temporal = new tbl_UsuarioProveedorComprador();
                temporal.usrpc_numero_idproveedor = proveedor;
                temporal.usrpc_clase = "-99";
                UsuarioProveedorComprador.Add(temporal);
            }


            // The request, negotiator record, module name and supplier JSON go into session. The
            // redirect URL has no query string, so session is the only carrier for them.
            Session["Solicitud"] = listaSolicitudes.First();
            Session["nombresUsuario"] = UsuarioProveedorComprador.FirstOrDefault();
            Session["modulo"] = "CONTROLADOS";
            Session["Proveedor"] = JsonConvert.SerializeObject(datosProveedor);
            Response.Redirect("FormularioProducto.aspx");




        }

        /// <summary>
        /// Runs the supplier search inside the dialog. Each path registers Modal.open again,
        /// because the postback would otherwise leave the dialog closed.
        /// </summary>
        public void btn_BuscarProveedor(object sender, EventArgs e)
        {
            String resultado = "";
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
            string parametro = txtProveedorBus.Text;

            // An empty search text shows an error and skips the service call.
            if (txtProveedorBus.Text.Equals(""))
            {
                resultado = "Estimado usuario, ingrese el parámetro de búsqueda.";
                ScriptManager.RegisterStartupScript(this, typeof(Page), "error", "error1('" + resultado + "')", true);
            }
            else
            {

                opcion = rbOpcionesBusqueda.SelectedValue;

                string recibeString = Session["Empleado"].ToString();
                Usuario usuario = JsonConvert.DeserializeObject<Usuario>(recibeString);

                if (string.IsNullOrEmpty(opcion))
                {
                    resultado = "Estimado usuario, seleccione una opción de búsqueda.";
                    ScriptManager.RegisterStartupScript(this, GetType(), "error", "error1('" + resultado + "');", true);
                }
                else
                {
                    // The option value ("1", "2" or "3") is parsed to an int and sent as the
                    // search mode. A non-numeric value would throw.
                    string busqueda = cl.GetProveedoresByFiltro(parametro, int.Parse(opcion));
                    List<Proveedor> listaProveedores = JsonConvert.DeserializeObject<List<Proveedor>>(busqueda);
                    gvProveedores.DataSource = listaProveedores;
                    gvProveedores.DataBind();
                    gvProveedores.Visible = true;
                    // Empty results are still bound and the grid made visible, so earlier results
                    // are replaced by an empty grid. tabla() is registered in both cases.
                    if (listaProveedores.Count == 0)
                    {
                        resultado = "No existen datos para mostrar!!";
                        ScriptManager.RegisterStartupScript(this, GetType(), "error", "error1('" + resultado + "');", true);
                    }
                    ScriptManager.RegisterStartupScript(this, GetType(), "script", "tabla();", true);

                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
                }
            }

        }

        /// <summary>
        /// Runs when the search option changes. It checks the current text against the new option,
        /// empties the results grid and sets the textbox length limit.
        /// </summary>
        public void Seleccion_Busqueda(object sender, EventArgs e)
        {
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
            validarFiltros();
            string opcionSeleccionada = rbOpcionesBusqueda.SelectedItem.Value;
            List<Proveedor> datos = new List<Proveedor>();
            gvProveedores.DataSource = datos;
            gvProveedores.DataBind();

            // Name searches allow 100 characters and an ID search allows 13. Switching to ID with
            // a 20-character text clears it, because 20 > 13.
            if (opcionSeleccionada.Equals("1") || opcionSeleccionada.Equals("3"))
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
        /// Only remembers the row's request id in session and shows the approval modal. The change
        /// itself happens in btnConfirmarAprobar_ServerClick, which reloads the request by this id.
        /// </summary>
        protected void btnAprobar_Click(object sender, ImageClickEventArgs e)
        {
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " $('#modalAprobar').modal('show');", true);
            ImageButton btn = sender as ImageButton;
            GridViewRow r = (btn.NamingContainer as GridViewRow);

            // Session keeps a single pending id per user, so clicking another row first replaces
            // it.
            string idSolicitud = gvSolicitudes.Rows[r.DataItemIndex].Cells[1].Text;
            Session["idSolicitud"] = idSolicitud;
        }



        /// <summary>
        /// Prepares a return. It stores the request id and the first negotiator record in session,
        /// or null when there is none, and then shows the return modal. The confirm handlers reload
        /// everything from the id and do not use the stored record.
        /// </summary>
        protected void btnDevolver_Click(object sender, ImageClickEventArgs e)
        {
            ImageButton btn = sender as ImageButton;
            GridViewRow r = (btn.NamingContainer as GridViewRow);

            string idSolicitud = gvSolicitudes.Rows[r.DataItemIndex].Cells[1].Text;


            List<tbl_SolicitudArticulos> listaSolicitudes = JsonConvert.DeserializeObject<List<tbl_SolicitudArticulos>>(cl.getCargarSolicitud(idSolicitud));
            Proveedor datosProveedor = JsonConvert.DeserializeObject<Proveedor>(cl.getProveedorById(listaSolicitudes.First().sa_numero_idproveedor));


            string respUsuarios = cl.getUsuariosProveedorCompradorPorRucUsuario(listaSolicitudes.First().sa_numero_idproveedor, listaSolicitudes.First().sa_usuario_solicitud);
            List<tbl_UsuarioProveedorComprador> UsuarioProveedorComprador = JsonConvert.DeserializeObject<List<tbl_UsuarioProveedorComprador>>(respUsuarios);


            tbl_UsuarioProveedorComprador usu = new tbl_UsuarioProveedorComprador();

            Session["nombresUsuario"] = UsuarioProveedorComprador.FirstOrDefault();
            Session["idSolicitud"] = idSolicitud;
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " $('#modalDevolver').modal('show');", true);
        }


        /// <summary>
        /// Returns a request to the supplier or to the buyer, depending on rbCorreo. A reason is
        /// required, and on an empty one the modal is shown again so the user can type it. The
        /// request is saved first, and an email goes out only when the save returns "OK".
        /// </summary>
        protected void btnConfirmarDevolver_ServerClick(object sender, EventArgs e)
        {

            if (string.IsNullOrEmpty(txtMensajeDevolver.Text))
            {
                string message = "Debe ingresar un motivo por el cual se devuelve la solicitud.";
                ScriptManager.RegisterStartupScript(this, GetType(), "error", "error1('" + message + "');", true);
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " $('#modalDevolver').modal('show');", true);
            }
            else
            {

                // Reloads the request with the id saved by btnDevolver_Click. This throws if the
                // session has lost the id or the service returns nothing.
                tbl_SolicitudArticulos soli = JsonConvert.DeserializeObject<List<tbl_SolicitudArticulos>>(cl.getCargarSolicitud(Session["idSolicitud"].ToString())).First();
                string repNegociador = cl.getUsuariosProveedorCompradorPorRucUsuario(soli.sa_numero_idproveedor, soli.sa_usuario_solicitud);
                tbl_UsuarioProveedorComprador UsuarioProveedorComprador = JsonConvert.DeserializeObject<List<tbl_UsuarioProveedorComprador>>(repNegociador).FirstOrDefault();

                // When the requesting user has no link to the supplier, the first negotiator of
                // the supplier is used. First() throws if the supplier has none at all.
                if (UsuarioProveedorComprador == null)
                {
                    string listaNegoc = cl.getUsuariosProveedorCompradorPorIdProveedor(soli.sa_numero_idproveedor);
                    UsuarioProveedorComprador = JsonConvert.DeserializeObject<List<tbl_UsuarioProveedorComprador>>(listaNegoc).First();
                }

                tbl_UsuarioProveedorComprador usu = new tbl_UsuarioProveedorComprador();

                // The buyer's employee record supplies the address used when the email goes to the
                // buyer.
                string recibeEmpleado = cl.getDatosEmpleadoPorCedula(soli.sa_numero_idcomprador);
                Usuario emp = JsonConvert.DeserializeObject<Usuario>(recibeEmpleado);

                vta_CreacionProductos categoria = JsonConvert.DeserializeObject<List<vta_CreacionProductos>>(cl.GetVta_CreacionProductosByIdSolicitud(soli.sa_idsolicitud)).FirstOrDefault();

                Proveedor proveedor = JsonConvert.DeserializeObject<Proveedor>(cl.getProveedorById(soli.sa_numero_idproveedor));


                string msg = "";
                string cuerpo = "";
                string tipoCorreo = rbCorreo.SelectedValue.ToString();
                cuerpo = UsuarioProveedorComprador.usrpc_correo_contacto.ToString();
                msg = emp.Email;

                String recibeString = Session["Empleado"].ToString();
                Usuario usuario = JsonConvert.DeserializeObject<Usuario>(recibeString);


                // Option "1" sends the request back to the supplier and sets the proveedor status
                // to DEVUELTO and the admin status to DEVUELTO CALIDAD. Any other value only
                // stores the reason and leaves both statuses unchanged.
                if (tipoCorreo.Equals("1"))
                {

                    CorreoOffice365 correo = new CorreoOffice365();
                    string mensaje = correo.getMsn("DevolucionSolicitudCalidad.html");
                    // The user's reason and the names are HTML-encoded before going into the
                    // template. The request id and the signature are inserted as they are.
                    mensaje = mensaje.Replace("@nombreComercial", HttpUtility.HtmlEncode(proveedor.nombre_comercial));
                    mensaje = mensaje.Replace("@nroSolicitud", soli.sa_idsolicitud);
                    mensaje = mensaje.Replace("@motivo", HttpUtility.HtmlEncode(txtMensajeDevolver.Text));
                    mensaje = mensaje.Replace("@nombreProd", HttpUtility.HtmlEncode(soli.sa_descripcion));
                    mensaje = mensaje.Replace("@firma", usuario.Nombre + " " + usuario.Apellido);

                    soli.sa_mensajeDevuelto = txtMensajeDevolver.Text;
                    soli.sa_mensajeRechazado = "";
                    soli.sa_estado = "DEVUELTO";
                    soli.sa_estado_administrador = "DEVUELTO CALIDAD";

                    string respuesta = "OK";
                    IwcfProveedorClient cli = new IwcfProveedorClient();
                    // The current barcodes are loaded and sent back with the update, so the save
                    // writes the request together with its existing codes.
                    tbl_SolicitudCodigoBarras[] cod = cli.loadCodigoBarra(soli.sa_idsolicitud);
                    // The log row is written before the update. It records the new statuses even
                    // if getUpdatePoducto then fails.
                    guardarLogEstados(soli, soli.sa_mensajeDevuelto);
                    respuesta = cl.getUpdatePoducto(soli, cod);

                    if (respuesta.Equals("OK"))
                    {
                        correo.EnviarCorreo(UsuarioProveedorComprador.usrpc_correo_contacto, "inventarios@empresa.example,comite@empresa.example", "copia@empresa.example", "Solicitud Devuelta Calidad Proveedor", mensaje, "");
                        string mensajeString = "La Solicitud #" + soli.sa_idsolicitud + " ha sido Devuelta con éxito y se ha enviado el correo.";
                        ScriptManager.RegisterStartupScript(this, GetType(), "alerta", "alerta('" + mensajeString + "', 'ControladosProductosPendientes.aspx');", true);
                        // Rebinds the grid, so the returned request disappears once its status has
                        // left the filtered one.
                        cargarDatos();
                    }
                    else
                    {
                        string message = "Se ha producido un error.";
                        ScriptManager.RegisterStartupScript(this, GetType(), "error", "error1('" + message + "');", true);
                    }

                }
                else
                {
                    // Buyer branch. It uses the buyer template, sends to the employee email in
                    // msg, and leaves sa_estado and sa_estado_administrador as they were.
                    CorreoOffice365 correo = new CorreoOffice365();
                    string mensaje = correo.getMsn("DevolucionSolicitudCalidadComprador.html");
                    mensaje = mensaje.Replace("@nombreComercial", HttpUtility.HtmlEncode(proveedor.nombre_comercial));
                    mensaje = mensaje.Replace("@nroSolicitud", soli.sa_idsolicitud);
                    mensaje = mensaje.Replace("@motivo", HttpUtility.HtmlEncode(txtMensajeDevolver.Text));
                    mensaje = mensaje.Replace("@nombreProd", HttpUtility.HtmlEncode(soli.sa_descripcion));
                    mensaje = mensaje.Replace("@firma", usuario.Nombre + " " + usuario.Apellido);

                    soli.sa_mensajeDevuelto = txtMensajeDevolver.Text;
                    soli.sa_mensajeRechazado = "";


                    string respuesta = "OK";
                    IwcfProveedorClient cli = new IwcfProveedorClient();
                    tbl_SolicitudCodigoBarras[] cod = cli.loadCodigoBarra(soli.sa_idsolicitud);
                    guardarLogEstados(soli, soli.sa_mensajeDevuelto);
                    respuesta = cl.getUpdatePoducto(soli, cod);

                    if (respuesta.Equals("OK"))
                    {
                        correo.EnviarCorreo(msg, "inventarios@empresa.example,comite@empresa.example", "copia@empresa.example", "Solicitud Devuelta Calidad Negociador", mensaje, "");
                        string mensajeString = "La Solicitud #" + soli.sa_idsolicitud + " ha sido Devuelta con éxito y se ha enviado el correo.";

                        ScriptManager.RegisterStartupScript(this, GetType(), "alerta", "alerta('" + mensajeString + "', 'ControladosProductosPendientes.aspx');", true);
                        cargarDatos();
                    }
                    else
                    {
                        string message = "Se ha producido un error.";
                        ScriptManager.RegisterStartupScript(this, GetType(), "error", "error1('" + message + "');", true);
                    }
                }
            }
        }

        /// <summary>
        /// Does the same return as btnConfirmarDevolver_ServerClick with one difference: the email
        /// is sent before the request is saved, so it goes out even when the update does not return
        /// "OK". The subject for the buyer branch also differs.
        /// </summary>
        protected void btnConfirmarDevolverControlados_ServerClick(object sender, EventArgs e)
        {

            if (string.IsNullOrEmpty(txtMensajeDevolver.Text))
            {
                string message = "Debe ingresar un motivo por el cual se devuelve la solicitud.";
                ScriptManager.RegisterStartupScript(this, GetType(), "error", "error1('" + message + "');", true);
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " $('#modalDevolver').modal('show');", true);
            }
            else
            {

                tbl_SolicitudArticulos soli = JsonConvert.DeserializeObject<List<tbl_SolicitudArticulos>>(cl.getCargarSolicitud(Session["idSolicitud"].ToString())).First();
                string repNegociador = cl.getUsuariosProveedorCompradorPorRucUsuario(soli.sa_numero_idproveedor, soli.sa_usuario_solicitud);
                tbl_UsuarioProveedorComprador UsuarioProveedorComprador = JsonConvert.DeserializeObject<List<tbl_UsuarioProveedorComprador>>(repNegociador).FirstOrDefault();

                if (UsuarioProveedorComprador == null)
                {
                    string listaNegoc = cl.getUsuariosProveedorCompradorPorIdProveedor(soli.sa_numero_idproveedor);
                    UsuarioProveedorComprador = JsonConvert.DeserializeObject<List<tbl_UsuarioProveedorComprador>>(listaNegoc).First();
                }

                tbl_UsuarioProveedorComprador usu = new tbl_UsuarioProveedorComprador();

                string recibeEmpleado = cl.getDatosEmpleadoPorCedula(soli.sa_numero_idcomprador);
                Usuario emp = JsonConvert.DeserializeObject<Usuario>(recibeEmpleado);

                vta_CreacionProductos categoria = JsonConvert.DeserializeObject<List<vta_CreacionProductos>>(cl.GetVta_CreacionProductosByIdSolicitud(soli.sa_idsolicitud)).FirstOrDefault();

                Proveedor proveedor = JsonConvert.DeserializeObject<Proveedor>(cl.getProveedorById(soli.sa_numero_idproveedor));

                string msg = "";
                string cuerpo = "";
                string tipoCorreo = rbCorreo.SelectedValue.ToString();
                cuerpo = UsuarioProveedorComprador.usrpc_correo_contacto.ToString();
                msg = emp.Email;

                String recibeString = Session["Empleado"].ToString();
                Usuario usuario = JsonConvert.DeserializeObject<Usuario>(recibeString);


                if (tipoCorreo.Equals("1"))
                {

                    CorreoOffice365 correo = new CorreoOffice365();
                    string mensaje = correo.getMsn("DevolucionSolicitudCalidad.html");
                    mensaje = mensaje.Replace("@nombreComercial", HttpUtility.HtmlEncode(proveedor.nombre_comercial));
                    mensaje = mensaje.Replace("@nroSolicitud", soli.sa_idsolicitud);
                    mensaje = mensaje.Replace("@motivo", HttpUtility.HtmlEncode(txtMensajeDevolver.Text));
                    mensaje = mensaje.Replace("@nombreProd", HttpUtility.HtmlEncode(soli.sa_descripcion));
                    mensaje = mensaje.Replace("@firma", usuario.Nombre + " " + usuario.Apellido);
                    // The email is sent here, before the status fields are set and saved.
                    correo.EnviarCorreo(UsuarioProveedorComprador.usrpc_correo_contacto, "inventarios@empresa.example,comite@empresa.example", "copia@empresa.example", "Solicitud Devuelta Calidad Proveedor", mensaje, "");

                    soli.sa_mensajeDevuelto = txtMensajeDevolver.Text;
                    soli.sa_mensajeRechazado = "";
                    soli.sa_estado = "DEVUELTO";
                    soli.sa_estado_administrador = "DEVUELTO CALIDAD";

                    string respuesta = "OK";
                    IwcfProveedorClient cli = new IwcfProveedorClient();
                    tbl_SolicitudCodigoBarras[] cod = cli.loadCodigoBarra(soli.sa_idsolicitud);
                    guardarLogEstados(soli, soli.sa_mensajeDevuelto);
                    respuesta = cl.getUpdatePoducto(soli, cod);

                    if (respuesta.Equals("OK"))
                    {
                        string mensajeString = "La Solicitud #" + soli.sa_idsolicitud + " ha sido Devuelta con éxito y se ha enviado el correo.";
                        ScriptManager.RegisterStartupScript(this, GetType(), "alerta", "alerta('" + mensajeString + "', 'ControladosProductosPendientes.aspx');", true);
                        cargarDatos();
                    }
                    else
                    {
                        string message = "Se ha producido un error.";
                        ScriptManager.RegisterStartupScript(this, GetType(), "error", "error1('" + message + "');", true);
                    }

                }
                else
                {
                    CorreoOffice365 correo = new CorreoOffice365();
                    string mensaje = correo.getMsn("DevolucionSolicitudCalidadComprador.html");
                    mensaje = mensaje.Replace("@nombreComercial", HttpUtility.HtmlEncode(proveedor.nombre_comercial));
                    mensaje = mensaje.Replace("@nroSolicitud", soli.sa_idsolicitud);
                    mensaje = mensaje.Replace("@motivo", HttpUtility.HtmlEncode(txtMensajeDevolver.Text));
                    mensaje = mensaje.Replace("@nombreProd", HttpUtility.HtmlEncode(soli.sa_descripcion));
                    mensaje = mensaje.Replace("@firma", usuario.Nombre + " " + usuario.Apellido);
                    // The buyer email is also sent before the save, with a subject of its own.
                    correo.EnviarCorreo(msg, "inventarios@empresa.example,comite@empresa.example", "copia@empresa.example", "Solicitud devuelta comité", mensaje, "");

                    soli.sa_mensajeDevuelto = txtMensajeDevolver.Text;
                    soli.sa_mensajeRechazado = "";


                    string respuesta = "OK";
                    IwcfProveedorClient cli = new IwcfProveedorClient();
                    tbl_SolicitudCodigoBarras[] cod = cli.loadCodigoBarra(soli.sa_idsolicitud);
                    guardarLogEstados(soli, soli.sa_mensajeDevuelto);
                    respuesta = cl.getUpdatePoducto(soli, cod);

                    if (respuesta.Equals("OK"))
                    {
                        string mensajeString = "La Solicitud #" + soli.sa_idsolicitud + " ha sido Devuelta con éxito y se ha enviado el correo.";

                        ScriptManager.RegisterStartupScript(this, GetType(), "alerta", "alerta('" + mensajeString + "', 'ControladosProductosPendientes.aspx');", true);
                        cargarDatos();
                    }
                    else
                    {
                        string message = "Se ha producido un error.";
                        ScriptManager.RegisterStartupScript(this, GetType(), "error", "error1('" + message + "');", true);
                    }
                }
            }
        }



        #region Validar si se encuentran datos en el gridview
        /// <summary>
        /// Runs before every render, after any binding, so the label matches the final row count
        /// even on postbacks that do not rebind the grid.
        /// </summary>
        protected void gvSolicitudes_PreRender(object sender, EventArgs e)
        {
            if (gvSolicitudes.Rows.Count > 0)
            {
                lblgvSolicitudes.Text = "";
            }
            else
            {
                lblgvSolicitudes.Text = "No hay datos.";
            }
        }

        #endregion 

        #endregion

        /// <summary>
        /// Approves the pending request. It sets the proveedor status to EN REVISION and the admin
        /// status to APROBADO CALIDAD, emails the committee, writes the log and saves. The email
        /// goes out before the save, so it is sent whatever the update returns.
        /// </summary>
        protected void btnConfirmarAprobar_ServerClick(object sender, EventArgs e)
        {
            Page.Validate();
            tbl_SolicitudArticulos soli = JsonConvert.DeserializeObject<List<tbl_SolicitudArticulos>>(cl.getCargarSolicitud(Session["idSolicitud"].ToString())).First();
            // FirstOrDefault gives null when the view has no row for the request, and the template
            // step reading tp_descripcion would then throw.
            vta_CreacionProductos categoria = JsonConvert.DeserializeObject<List<vta_CreacionProductos>>(cl.GetVta_CreacionProductosByIdSolicitud(soli.sa_idsolicitud)).FirstOrDefault();

            IwcfProveedorClient cli = new IwcfProveedorClient();
            // The existing barcodes are loaded so the update writes them back with the changed
            // request.
            tbl_SolicitudCodigoBarras[] cod = cli.loadCodigoBarra(soli.sa_idsolicitud);

            String recibeString = Session["Empleado"].ToString();
            Usuario usuario = JsonConvert.DeserializeObject<Usuario>(recibeString);



            CorreoOffice365 correo = new CorreoOffice365();

            string mensaje = correo.getMsn("AprobacionSolicitudComite.html");
            mensaje = mensaje.Replace("@solicitud", soli.sa_idsolicitud);
            mensaje = mensaje.Replace("@nombreProd", HttpUtility.HtmlEncode(soli.sa_descripcion));
            mensaje = mensaje.Replace("@tipoProd", categoria.tp_descripcion);
            mensaje = mensaje.Replace("@firma", usuario.Nombre + " " + usuario.Apellido);


            correo.EnviarCorreo("comite@empresa.example", "codificacion@empresa.example", "copia@empresa.example", "Solicitud aprobada calidad", mensaje, "");
            soli.sa_estado = "EN REVISION";
            soli.sa_estado_administrador = "APROBADO CALIDAD";
            // The log is written after the statuses are set, because guardarLogEstados copies them
            // from the request.
            guardarLogEstados(soli, "");

            string respuesta = cl.getUpdatePoducto(soli, cod);
            if (respuesta.Equals("OK"))
            {
                string mensajeString = "La Solicitud #" + soli.sa_idsolicitud + " ha sido aprobada con éxito y se ha enviado el correo.";
                ScriptManager.RegisterStartupScript(this, GetType(), "alerta", "alerta('" + mensajeString + "', 'ControladosProductosPendientes.aspx');", true);
                cargarDatos();
            }
            else
            {
                string message = "No se ha podido actualizar.";
                ScriptManager.RegisterStartupScript(this, GetType(), "error", "error1('" + message + "');", true);
            }

        }

        /// <summary>
        /// Appends a status history row for the request. It copies sa_estado and
        /// sa_estado_administrador from the object it receives, so callers must set them first. It
        /// stamps the server's local time and the session user's full name, and uses the given
        /// reason, which may be empty.
        /// </summary>
        public void guardarLogEstados(tbl_SolicitudArticulos soli, string mensaje)
        {

            String recibeString = Session["Empleado"].ToString();
            Usuario usuario = JsonConvert.DeserializeObject<Usuario>(recibeString);

            tbl_log_Estado_SolicitudArticulo log = new tbl_log_Estado_SolicitudArticulo();
            log.esa_idsolicitud = soli.sa_idsolicitud;
            log.esa_estado_proveedor = soli.sa_estado;
            log.esa_estado_administrador = soli.sa_estado_administrador;
            log.esa_fecha_cambio = DateTime.Now;
            log.esa_usuario_cambio = usuario.Nombre + " " + usuario.Apellido;
            log.esa_motivo = mensaje;

            cl.SaveLog_Estado_SolicitudArticulo(log);
        }

        /// <summary>
        /// Turns each item's Value in the list into a barcode row for the given request, keeping
        /// list order. An empty collection gives an empty array.
        /// </summary>
        private tbl_SolicitudCodigoBarras[] getCodigoBarras(ListItemCollection controlEan13, string id_solicitud)
        {
            List<tbl_SolicitudCodigoBarras> resp = new List<tbl_SolicitudCodigoBarras>();
            foreach (ListItem item in controlEan13)
            {
                resp.Add(new tbl_SolicitudCodigoBarras()
                {
                    sa_idsolicitud = id_solicitud,
                    sca_ean13 = item.Value
                });
            }

            return resp.ToArray();
        }

        /// <summary>
        /// Returns an empty barcode array in every case.
        /// </summary>
        private tbl_SolicitudCodigoBarras[] getCodigoBarras2()
        {
            List<tbl_SolicitudCodigoBarras> resp = new List<tbl_SolicitudCodigoBarras>();


            return resp.ToArray();
        }


        /// <summary>
        /// Checks the search text again whenever it changes, using the currently selected option.
        /// </summary>
        protected void txtProveedorBus_TextChanged(object sender, EventArgs e)
        {
            validarFiltros();
        }

        /// <summary>
        /// Option "1" (razón social) and option "3" (nombre comercial) accept any text without digits.
        /// Option "2" (ID) accepts only digits. An empty text matches both patterns. Rejected text
        /// is cleared and an alert is shown.
        /// </summary>
        public void validarFiltros()
        {

            // Matches only digits, or an empty string. For example, "1234567890123" passes and
            // "12-34" fails.
            Regex validarNumero = new Regex(@"^[0-9]*$");
            // Any text without digits matches, so names with spaces, accents or punctuation pass.
            Regex validarLetra = new Regex(@"^[^0-9]*$");
            string opcionSeleccionada = "";

            // With no option selected the value stays empty, so none of the branches runs and the
            // text is left as it is.
            if (rbOpcionesBusqueda.SelectedItem != null)
                opcionSeleccionada = rbOpcionesBusqueda.SelectedItem.Value;

            // Option "1" checks the text with the no-digits pattern. "Comercial Andina" passes and
            // "Tienda 24" is cleared.
            if (opcionSeleccionada.Equals("1"))
            {

                bool resultado = validarLetra.IsMatch(txtProveedorBus.Text);
                if (!resultado)
                {
                    txtProveedorBus.Text = "";
                    String alerta = "Razón social no puede contener números.";
                    ScriptManager.RegisterStartupScript(this, GetType(), "error", "error1('" + alerta + "');", true);
                }
                else
                {
                }

            }
            else if (opcionSeleccionada.Equals("3"))
            {

                // Option "3" applies the same no-digits rule as option "1", with its own error
                // text.
                bool resultado = validarLetra.IsMatch(txtProveedorBus.Text);
                if (!resultado)
                {
                    txtProveedorBus.Text = "";
                    String alerta = "Nombre comercial no puede contener números.";
                    ScriptManager.RegisterStartupScript(this, GetType(), "error", "error1('" + alerta + "');", true);
                }
                else
                {

                }

            }
            else if (opcionSeleccionada.Equals("2"))
            {


                bool resultado = validarNumero.IsMatch(txtProveedorBus.Text);
                if (!resultado)
                {
                    txtProveedorBus.Text = "";
                    String alerta = "ID no puede contener letras.";
                    ScriptManager.RegisterStartupScript(this, GetType(), "error", "error1('" + alerta + "');", true);
                }
                else
                {

                }

            }
            else
            { }
        }
    }
}
