/*
 * Runs the committee screen for product-creation requests that are in state "APROBADO
 * ADQUISICION", for employees whose attributions include the module "PendientesComite". Each
 * service call on `cl` returns a JSON string, which is then deserialized with Newtonsoft. A row
 * button puts the row's request code in `Session["idSolicitud"]` and opens a modal. That modal's
 * confirm handler reads the key back, sets the request's state fields, logs the change through
 * `guardarLogEstados`, saves it through `getUpdatePoducto` and sends a templated e-mail. After a
 * successful change, `cargarDatos` rebinds the grid and each row's branch list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using AccesoZALNETRA_API;
using Entidades;
using Newtonsoft.Json;

namespace SitioPortalProveedoresAdmin
{
    public partial class ComiteProductosPendientes : System.Web.UI.Page
    {
        /// <summary>
        /// One service client per page instance, shared by every handler and helper below; a few
        /// handlers still create their own `proxy` just to load barcodes.
        /// </summary>
        wcfProveedor.IwcfProveedorClient cl = new wcfProveedor.IwcfProveedorClient();
        private string opcion = "";

        protected void Page_Load(object sender, EventArgs e)
        {
            // `Session["Empleado"]` holds the logged-in employee as a JSON-serialized `Usuario`;
            // without it the user is sent to the login page.
            if (Session["Empleado"] == null)
            {
                Response.Redirect("Login.aspx");
            }
            else
            {
                string codEmpleado = Session["Empleado"].ToString();
                Usuario user = JsonConvert.DeserializeObject<Usuario>(codEmpleado);
                // The attributions are fetched for the user's short name and profile reference
                // under the key "PPRA" and come back as a JSON list.
                string atr = cl.GetAtribuciones(user.NombreCorto, user.Perfil_Referencia, "PPRA");
                List<Entidades.Atribuciones> lstAtriber = JsonConvert.DeserializeObject<List<Entidades.Atribuciones>>(atr);
                // Access needs at least one attribution whose `Modulo` is exactly
                // "PendientesComite"; if `Find` returns null, the user is redirected to login.
                if (lstAtriber.Find(x => x.Modulo.Equals("PendientesComite")) == null)
                {
                    Response.Redirect("Login.aspx");
                }
                // Data is bound only on the first load, so on postbacks the grid rows, and the
                // request codes in their cells, come from view state.
                if (!IsPostBack)
                {

                    cargarDatos();

                }
            }
        }

        /// <summary>
        /// Fills the filter date with today, loads every pending request with no request-number or
        /// RUC filter, fills the responsible-line list and then the per-row branch lists, in that
        /// order.
        /// </summary>
        public void cargarDatos()
        {
            txtFecha.Text = DateTime.Now.ToString("yyyy-MM-dd");
            string codEmpleado = Session["Empleado"].ToString();
            Usuario user = JsonConvert.DeserializeObject<Usuario>(codEmpleado);
            List<vta_CreacionProductos> lstsolicitudes = new List<vta_CreacionProductos>();
            // The first argument is an empty buyer and the last two are null; `btnBuscar_Click`
            // makes the same call but passes the number and RUC filter boxes there instead.
            lstsolicitudes = JsonConvert.DeserializeObject<List<vta_CreacionProductos>>(cl.GetVta_CreacionProductosByCompradorAndEstado("", "APROBADO ADQUISICION", true,null,null));
            string resul = cl.GetSI_Responsable_Articulo();
            List<Entidades.SI_Responsable_Articulo> lstResponsables = JsonConvert.DeserializeObject<List<Entidades.SI_Responsable_Articulo>>(resul);
            // `DataSource` holds a reference to the same list, so the placeholder added next is
            // still part of the bind because `DataBind` runs after it.
            ddlLinea.DataSource = lstResponsables;
            SI_Responsable_Articulo objSelect = new SI_Responsable_Articulo();
            objSelect.rea_descripcion = "--Seleccione--";
            objSelect.rea_id_responsable = -1;
            // The "--Seleccione--" placeholder with id -1 is appended last; with three
            // responsables it lands at index 3, and the next lines select it, giving
            // `SelectedValue` "-1".
            lstResponsables.Add(objSelect);
            ddlLinea.DataValueField = "rea_id_responsable";
            ddlLinea.DataTextField = "rea_descripcion";
            ddlLinea.DataBind();
            ddlLinea.SelectedValue = lstResponsables[lstResponsables.Count - 1].rea_id_responsable.ToString();
            gvSolicitudes.DataSource = lstsolicitudes;
            gvSolicitudes.DataBind();
            // This must run after `gvSolicitudes.DataBind()`, because it looks up the dropdowns
            // inside the rows that bind just created.
            cargarSucursalesGridView(lstsolicitudes);

        }

        /// <summary>
        /// Pairs each request with the grid row at the same position, using `count` as the row
        /// index, and fills that row's `ddlSucursales` with every branch except those already
        /// listed in the request's restrictions.
        /// </summary>
        public void cargarSucursalesGridView(List<vta_CreacionProductos> lstsolicitudes)
        {
            string StrSucursales = cl.getVSucursal();
            List<VSucursal> lstSucursalesAll = JsonConvert.DeserializeObject<List<VSucursal>>(StrSucursales);
            int count = 0;

            // The walk relies on the grid rows being in the same order as `lstsolicitudes`, which
            // holds when it runs right after binding that list.
            foreach (vta_CreacionProductos item in lstsolicitudes)
            {

                GridViewRow rowGrid = gvSolicitudes.Rows[count];

                List<VSucursal> lstSucursales = new List<VSucursal>();


                DropDownList ddlSucursales = (DropDownList)rowGrid.FindControl("ddlSucursales");
                // The branch list is deserialized again for every row, so removals made for one
                // request do not carry over to the next.
                lstSucursales = JsonConvert.DeserializeObject<List<VSucursal>>(StrSucursales);
                // The value field is filled here, as the other pages do ("Compania-Sucursal"): Mono's list binding refuses a null value.
                lstSucursales.ForEach(x => x.vs_primaryKey = x.Compania + "-" + x.Sucursal);
                // A restriction with a null `VSucursal` is skipped; otherwise the branch with the
                // same `Compania` and `Sucursal` is dropped. If none matches, `Find` yields null
                // and `Remove(null)` just returns false.
                foreach (tbl_SolicitudArticulosRestricciones restriccion in item.tbl_SolicitudArticulosRestricciones)
                {
                    if (restriccion.VSucursal != null)
                    {
                        lstSucursales.Remove(lstSucursales.Find((x) => x.Compania.Equals(restriccion.VSucursal.Compania) && x.Sucursal.Equals(restriccion.VSucursal.Sucursal)));
                    }

                }

                try
                {
                    ddlSucursales.DataSource = lstSucursales;
                    // The value of each option is the composite "Compania-Sucursal" key built
                    // above; the text shown is `Nombre`.
                    ddlSucursales.DataValueField = "vs_primaryKey";
                    ddlSucursales.DataTextField = "Nombre";
                    ddlSucursales.DataBind();
                    count++;
                }
                catch (Exception)
                {
                    
                }

            }
        }

        /// <summary>
        /// Opens the product form for the clicked row's request: it loads the request, its supplier
        /// and the supplier-user record, puts them in session, then redirects.
        /// </summary>
        protected void btnVisualizar_Click(object sender, EventArgs e)
        {
            ImageButton lb = sender as ImageButton;
            // The button's `NamingContainer` is its grid row; the request code is read from the
            // text of the row's second cell (`Cells[1]`).
            GridViewRow grow = lb.NamingContainer as GridViewRow;
            string codSolicitud = gvSolicitudes.Rows[grow.DataItemIndex].Cells[1].Text;
            List<tbl_SolicitudArticulos> solicitud = JsonConvert.DeserializeObject<List<tbl_SolicitudArticulos>>(cl.getCargarSolicitud(codSolicitud));
            Proveedor prov = JsonConvert.DeserializeObject<Proveedor>(cl.getProveedorById(solicitud.First().sa_numero_idproveedor));
            // The request's `sa_numero_idproveedor` serves both as the supplier id for
            // `getProveedorById` and as the RUC for the supplier-user lookup.
            string _rucP = solicitud.First().sa_numero_idproveedor;
            string _usuario = solicitud.First().sa_usuario_solicitud;

            string StrUsuariosCarpetas = cl.getUsuariosProveedorCompradorPorRucUsuario(_rucP, _usuario);
            List<tbl_UsuarioProveedorComprador> lstUsuariosCarpetas = JsonConvert.DeserializeObject<List<tbl_UsuarioProveedorComprador>>(StrUsuariosCarpetas);

            // When no supplier-user record matches the RUC and requesting user, a placeholder that
            // carries only the RUC and class "-99" is added, so `Session["nombresUsuario"]` is
            // never null.
            if (lstUsuariosCarpetas.Count == 0)
            {
                tbl_UsuarioProveedorComprador usu = new tbl_UsuarioProveedorComprador();
                usu.usrpc_numero_idproveedor = _rucP;
                usu.usrpc_clase = "-99";
                lstUsuariosCarpetas.Add(usu);
            }

            // `FormularioProducto.aspx` is reached with the request object, the supplier-user
            // record, the module "COMITE" and the supplier as a JSON string in session.
            Session["Solicitud"] = solicitud.First();
            Session["nombresUsuario"] = lstUsuariosCarpetas.FirstOrDefault();
            Session["modulo"] = "COMITE";
            Session["Proveedor"] = JsonConvert.SerializeObject(prov);
            Response.Redirect("FormularioProducto.aspx");
        }

        /// <summary>
        /// Sends the analysis document stored for the row's request under module "INVENTARIO" as a
        /// PDF download, or shows a client-side error when there is none.
        /// </summary>
        protected void btnDescargar_Click(object sender, ImageClickEventArgs e)
        {
            ImageButton lb = sender as ImageButton;
            GridViewRow grow = lb.NamingContainer as GridViewRow;
            string codSolicitud = gvSolicitudes.Rows[grow.DataItemIndex].Cells[1].Text;
            tbl_DocumentosSolicitudArticulos documento = JsonConvert.DeserializeObject<tbl_DocumentosSolicitudArticulos>(cl.getDocumentoBySolicitudAndModulo(codSolicitud, "INVENTARIO"));

            if (documento != null)
            {
                Response.Buffer = true;
                Response.Charset = "";
                Response.Cache.SetCacheability(HttpCacheability.NoCache);
                Response.ContentType = "application/pdf";
                // Control characters and double quotes are stripped so the name cannot break the
                // quoted header value; for example a stored name of `a"b` plus a carriage return
                // plus `.pdf` becomes `ab.pdf`. A null name gives an empty string.
                string nombreArchivo = new string((documento.dsa_nombrearchivo ?? "").Where(c => !char.IsControl(c) && c != '"').ToArray());
                Response.AddHeader("content-disposition", "attachment;filename=\"" + nombreArchivo + "\"");
                Response.BinaryWrite(documento.dsa_dataarchivo);
                Response.Flush();
                // `Response.End` stops the rest of the page lifecycle, so only the PDF bytes are
                // sent.
                Response.End();
            }
            else
            {
                string script = "Pendiente por cargar análisis.";
                ScriptManager.RegisterStartupScript(this, GetType(), "error", "error1('" + script + "');", true);
            }
        }

        /// <summary>
        /// Only stores the row's request code and opens the approval modal; the actual change
        /// happens in `btnConfirmarAprobar_ServerClick`. The script runs on the client after the
        /// response, so registering it before the session write does not matter.
        /// </summary>
        protected void btnAprobar_Click(object sender, ImageClickEventArgs e)
        {

            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " $('#modalAprobar').modal('show');", true);
            ImageButton lb = sender as ImageButton;
            GridViewRow grow = lb.NamingContainer as GridViewRow;
            string codSolicitud = gvSolicitudes.Rows[grow.DataItemIndex].Cells[1].Text;
            Session["idSolicitud"] = codSolicitud;
        }
        /// <summary>
        /// Stores the row's code for `btnConfirmarDevolver_ServerClick` and opens the return modal.
        /// </summary>
        protected void btnDevolver_Click(object sender, ImageClickEventArgs e)
        {

            ImageButton lb = sender as ImageButton;
            GridViewRow grow = lb.NamingContainer as GridViewRow;
            string codSolicitud = gvSolicitudes.Rows[grow.DataItemIndex].Cells[1].Text;
            Session["idSolicitud"] = codSolicitud;
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " $('#modalDevolver').modal('show');", true);
        }

        /// <summary>
        /// Stores the row's code for `btnConfirmarRechazar_ServerClick` and opens the reject modal.
        /// </summary>
        protected void btnRechazar_Click(object sender, ImageClickEventArgs e)
        {

            ImageButton lb = sender as ImageButton;
            GridViewRow grow = lb.NamingContainer as GridViewRow;
            string codSolicitud = gvSolicitudes.Rows[grow.DataItemIndex].Cells[1].Text;
            Session["idSolicitud"] = codSolicitud;
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " $('#modalRechazar').modal('show');", true);
        }

        /// <summary>
        /// Returns the request stored in `Session["idSolicitud"]`. The `rbCorreo` choice selects
        /// the state pair: "1" gives DEVUELTO / DEVUELTO COMITE, anything else gives EN REVISION /
        /// PENDIENTE. Both paths save with the barcodes and mail the supplier contact and buyer.
        /// </summary>
        protected void btnConfirmarDevolver_ServerClick(object sender, EventArgs e)
        {
            // An empty reason shows an error and reopens the modal so the user can type one;
            // nothing is loaded or saved.
            if (string.IsNullOrEmpty(txtMensajeDevolver.Text))
            {
                string script = "Debe ingresar un motivo por el cual se devuelve la solicitud.";
                ScriptManager.RegisterStartupScript(this, GetType(), "error", "error1('" + script + "');", true);
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " $('#modalDevolver').modal('show');", true);
            }
            else
            {
                //Se cargan los datos de la solicitud tbl_SolicitudArticulos.
                tbl_SolicitudArticulos solicitud = JsonConvert.DeserializeObject<List<tbl_SolicitudArticulos>>(cl.getCargarSolicitud(Session["idSolicitud"].ToString())).First();
                // The supplier contact is first looked up by RUC plus the requesting user.
                string StrUsuariosCarpetas = cl.getUsuariosProveedorCompradorPorRucUsuario(solicitud.sa_numero_idproveedor, solicitud.sa_usuario_solicitud);
                tbl_UsuarioProveedorComprador lstUsuariosCarpetas = JsonConvert.DeserializeObject<List<tbl_UsuarioProveedorComprador>>(StrUsuariosCarpetas).FirstOrDefault();

                List<tbl_SolicitudArticulos> lstsolicitud = new List<tbl_SolicitudArticulos>();
                lstsolicitud = JsonConvert.DeserializeObject<List<tbl_SolicitudArticulos>>(cl.getCargarSolicitud(solicitud.sa_idsolicitud));
                Proveedor provee = JsonConvert.DeserializeObject<Proveedor>(cl.getProveedorById(lstsolicitud.First().sa_numero_idproveedor));

                string nomComercial = provee.nombre_comercial;
                List<tbl_UsuarioProveedorComprador> lstCorreos = JsonConvert.DeserializeObject<List<tbl_UsuarioProveedorComprador>>(StrUsuariosCarpetas);
                var correoAdquisicionUsuario = lstCorreos.FirstOrDefault()?.usrpc_correo_contacto;

                // With no match, the first contact registered for the supplier is used instead;
                // `First` throws if the supplier has none at all.
                if (lstUsuariosCarpetas == null)
                {
                    string StrUsuariosCarpetasPrim = cl.getUsuariosProveedorCompradorPorIdProveedor(solicitud.sa_numero_idproveedor);
                    lstUsuariosCarpetas = JsonConvert.DeserializeObject<List<tbl_UsuarioProveedorComprador>>(StrUsuariosCarpetasPrim).First();
                }

                var lstUsuariosCarpetas2 = new tbl_UsuarioProveedorComprador();
                //----------------------Correos--------------------------------
                string _StrUser1 = cl.getDatosEmpleadoPorCedula(solicitud.sa_numero_idcomprador);
                Usuario _lstUser1 = JsonConvert.DeserializeObject<Usuario>(_StrUser1);
                vta_CreacionProductos _resulNP = JsonConvert.DeserializeObject<List<vta_CreacionProductos>>(cl.GetVta_CreacionProductosByIdSolicitud(solicitud.sa_idsolicitud)).FirstOrDefault();

                string codEmpleado = Session["Empleado"].ToString();
                Usuario user = JsonConvert.DeserializeObject<Usuario>(codEmpleado);
                string StrAux = "";
                if (rbCorreo.SelectedValue.Equals("1"))
                {
                    CorreoOffice365 cor = new CorreoOffice365();
                    string mensa = cor.getMsn("DevolucionSolicitudComite.html");
                    // Every value put into the HTML template is HTML-encoded, so the reason text
                    // or names cannot inject markup into the mail.
                    mensa = mensa.Replace("@nombreComercial", HttpUtility.HtmlEncode(provee.nombre_comercial));
                    mensa = mensa.Replace("@nroSolicitud", HttpUtility.HtmlEncode(solicitud.sa_idsolicitud));
                    mensa = mensa.Replace("@motivo", HttpUtility.HtmlEncode(txtMensajeDevolver.Text));
                    mensa = mensa.Replace("@nombreProd", HttpUtility.HtmlEncode(solicitud.sa_descripcion));
                    mensa = mensa.Replace("@firma", HttpUtility.HtmlEncode(user.Nombre + " " + user.Apellido));

                    // The reject message is cleared so that only the return reason stays on the
                    // request.
                    solicitud.sa_mensajeDevuelto = txtMensajeDevolver.Text;
                    solicitud.sa_mensajeRechazado = "";
                    solicitud.sa_estado = "DEVUELTO";
                    solicitud.sa_estado_administrador = "DEVUELTO COMITE";

                    wcfProveedor.IwcfProveedorClient proxy = new wcfProveedor.IwcfProveedorClient();
                    // The stored barcodes are loaded and sent back with the update.
                    Entidades.BaseProveedores.tbl_SolicitudCodigoBarras[] strCba = proxy.loadCodigoBarra(solicitud.sa_idsolicitud);

                    StrAux = cl.getUpdatePoducto(solicitud, strCba);
                    // The e-mail goes out only when getUpdatePoducto returns "OK".
                    if (StrAux.Equals("OK"))
                        cor.EnviarCorreo(lstUsuariosCarpetas.usrpc_correo_contacto, _lstUser1.Email + ",inventariosportal@empresa.example,comiteportal@empresa.example", "copia.sistemas@empresa.example", "Solicitud devuelta comité", mensa, "");
                    // In this branch the log is written after the update and regardless of its
                    // result.
                    guardarLogEstados(solicitud, solicitud.sa_mensajeDevuelto);

                }
                else
                {
                    CorreoOffice365 cor = new CorreoOffice365();
                    string mensa = cor.getMsn("DevolucionSolicitudComite.html");
                    mensa = mensa.Replace("@nombreComercial", HttpUtility.HtmlEncode(provee.nombre_comercial));
                    mensa = mensa.Replace("@nroSolicitud", HttpUtility.HtmlEncode(solicitud.sa_idsolicitud));
                    mensa = mensa.Replace("@motivo", HttpUtility.HtmlEncode(txtMensajeDevolver.Text));
                    mensa = mensa.Replace("@nombreProd", HttpUtility.HtmlEncode(solicitud.sa_descripcion));
                    mensa = mensa.Replace("@firma", HttpUtility.HtmlEncode(user.Nombre + " " + user.Apellido));

                    solicitud.sa_mensajeDevuelto = txtMensajeDevolver.Text;
                    solicitud.sa_mensajeRechazado = "";
                    solicitud.sa_estado = "EN REVISION";
                    solicitud.sa_estado_administrador = "PENDIENTE";
                    wcfProveedor.IwcfProveedorClient proxy = new wcfProveedor.IwcfProveedorClient();
                    Entidades.BaseProveedores.tbl_SolicitudCodigoBarras[] strCbas = proxy.loadCodigoBarra(solicitud.sa_idsolicitud);
                    // In this branch the log entry is written before the update is attempted.
                    guardarLogEstados(solicitud, solicitud.sa_mensajeDevuelto);

                    StrAux = cl.getUpdatePoducto(solicitud, strCbas);
                    if (StrAux.Equals("OK"))
                        cor.EnviarCorreo(lstUsuariosCarpetas.usrpc_correo_contacto, _lstUser1.Email + ",inventariosportal@empresa.example,comiteportal@empresa.example", "copia.sistemas@empresa.example", "Solicitud devuelta comité", mensa, "");
                }

                // `StrAux` still holds "" if neither branch reached the update; it is "OK" only
                // when the service reported success. On success the client `alerta` gets the page
                // itself as its target, and the grid is rebound.
                if (StrAux.Equals("OK"))
                {
                    string script = "La Solicitud #" + solicitud.sa_idsolicitud + " ha sido Devuelta con éxito y se ha enviado el correo.";
                    ScriptManager.RegisterStartupScript(this, GetType(), "alerta", "alerta('" + script + "', 'ComiteProductosPendientes.aspx');", true);
                    cargarDatos();
                }
                else
                {
                    string script = "Se ha producido un error.";
                    ScriptManager.RegisterStartupScript(this, GetType(), "error", "error1('" + script + "');", true);
                }

            }
        }

        /// <summary>
        /// Rejects the request stored in `Session["idSolicitud"]`: it requires a reason, sets
        /// RECHAZADO / RECHAZADO COMITE, logs, saves with no barcodes, and mails only if the save
        /// returns "OK".
        /// </summary>
        protected void btnConfirmarRechazar_ServerClick(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtMensajeRechazar.Text))
            {
                string script = "Debe ingresar un motivo por el cual se rechaza la solicitud.";
                ScriptManager.RegisterStartupScript(this, GetType(), "error", "error1('" + script + "');", true);
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " $('#modalRechazar').modal('show');", true);
            }
            else
            {
                //Se cargan los datos de la solicitud tbl_SolicitudArticulos.
                tbl_SolicitudArticulos solicitud = JsonConvert.DeserializeObject<List<tbl_SolicitudArticulos>>(cl.getCargarSolicitud(Session["idSolicitud"].ToString())).First();
                string StrUsuariosCarpetas = cl.getUsuariosProveedorCompradorPorRucUsuario(solicitud.sa_numero_idproveedor, solicitud.sa_usuario_solicitud);
                tbl_UsuarioProveedorComprador lstUsuariosCarpetas = JsonConvert.DeserializeObject<List<tbl_UsuarioProveedorComprador>>(StrUsuariosCarpetas).FirstOrDefault();

                // Same fallback as on return: the supplier's first contact is used when none
                // matches the requesting user.
                if (lstUsuariosCarpetas == null)
                {
                    string StrUsuariosCarpetasPrim = cl.getUsuariosProveedorCompradorPorIdProveedor(solicitud.sa_numero_idproveedor);
                    lstUsuariosCarpetas = JsonConvert.DeserializeObject<List<tbl_UsuarioProveedorComprador>>(StrUsuariosCarpetasPrim).First();
                }

                //----------------------Correos--------------------------------
                string _StrUser1 = cl.getDatosEmpleadoPorCedula(solicitud.sa_numero_idcomprador);
                Usuario _lstUser1 = JsonConvert.DeserializeObject<Usuario>(_StrUser1);
                vta_CreacionProductos _resulNP = JsonConvert.DeserializeObject<List<vta_CreacionProductos>>(cl.GetVta_CreacionProductosByIdSolicitud(solicitud.sa_idsolicitud)).FirstOrDefault();

                Proveedor prov = JsonConvert.DeserializeObject<Proveedor>(cl.getProveedorById(solicitud.sa_numero_idproveedor));
                string codEmpleado = Session["Empleado"].ToString();
                Usuario user = JsonConvert.DeserializeObject<Usuario>(codEmpleado);

                CorreoOffice365 cor = new CorreoOffice365();
                string mensa = cor.getMsn("RechazoSolicitudComite.html");
                mensa = mensa.Replace("@nombreComercial", HttpUtility.HtmlEncode(prov.nombre_comercial));
                mensa = mensa.Replace("@nroSolicitud", HttpUtility.HtmlEncode(solicitud.sa_idsolicitud));
                mensa = mensa.Replace("@motivo", HttpUtility.HtmlEncode(txtMensajeRechazar.Text));
                mensa = mensa.Replace("@nombreProd", HttpUtility.HtmlEncode(solicitud.sa_descripcion));
                mensa = mensa.Replace("@firma", HttpUtility.HtmlEncode(user.Nombre + " " + user.Apellido));

                // The return message is cleared so that only the rejection reason stays on the
                // request.
                solicitud.sa_mensajeDevuelto = "";
                solicitud.sa_mensajeRechazado = txtMensajeRechazar.Text;
                solicitud.sa_estado = "RECHAZADO";
                solicitud.sa_estado_administrador = "RECHAZADO COMITE";
                string strAux = "OK";
                // The log entry is written before the update, so it exists even when the update
                // does not return "OK".
                guardarLogEstados(solicitud, solicitud.sa_mensajeRechazado);
                // Passing null for the barcodes, unlike the other two actions, which reload and
                // pass them.
                strAux = cl.getUpdatePoducto(solicitud, null);

                if (strAux.Equals("OK"))
                {
                    cor.EnviarCorreo(lstUsuariosCarpetas.usrpc_correo_contacto, _lstUser1.Email + ",inventariosportal@empresa.example,comiteportal@empresa.example", "copia.sistemas@empresa.example", "Solicitud rechazada comité", mensa, "");
                    string script = "La Solicitud #" + solicitud.sa_idsolicitud + " ha sido rechazada con éxito y se ha enviado el correo.";
                    ScriptManager.RegisterStartupScript(this, GetType(), "alerta", "alerta('" + script + "', 'ComiteProductosPendientes.aspx');", true);
                    cargarDatos();
                }
                else
                {
                    string script = "Se ha producido un error.";
                    ScriptManager.RegisterStartupScript(this, GetType(), "error", "error1('" + script + "');", true);
                }
            }
        }

        /// <summary>
        /// Runs on every render, so the empty-grid message reflects the latest bind, including
        /// after a search or an action.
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

        /// <summary>
        /// Approves the request stored in `Session["idSolicitud"]`: the committee mails the
        /// addresses the user entered as chips, then the request is set to EN REVISION / APPROBADO
        /// COMITE, logged and saved with its barcodes.
        /// </summary>
        protected void btnConfirmarAprobar_ServerClick(object sender, EventArgs e)
        {
           
            lblMensajeCorreo.Text = "";

            List<Chips> lstChips = new List<Chips>();
            // The hidden input holds "-1" when no addresses were entered, and otherwise a JSON
            // array of objects with a `tag` property, deserialized into `Chips`.
            string aux3 = lblCorreos.Value;
            if (!aux3.Equals("-1"))
            {
                lstChips = JsonConvert.DeserializeObject<List<Chips>>(aux3);

            }
            else
            {
                lblMensajeCorreo.Text = "Por favor Ingrese al menos un correo";
            }
            Page.Validate();
            

            // An empty chip list, either from "-1" or from an empty JSON array, reaches the
            // generic "campos solicitados" error instead of approving.
            if (lstChips.Count > 0)
            {
                tbl_SolicitudArticulos solicitud = JsonConvert.DeserializeObject<List<tbl_SolicitudArticulos>>(cl.getCargarSolicitud(Session["idSolicitud"].ToString())).First();
                vta_CreacionProductos _resulNP = JsonConvert.DeserializeObject<List<vta_CreacionProductos>>(cl.GetVta_CreacionProductosByIdSolicitud(solicitud.sa_idsolicitud)).FirstOrDefault();
                wcfProveedor.IwcfProveedorClient proxy = new wcfProveedor.IwcfProveedorClient();
                Entidades.BaseProveedores.tbl_SolicitudCodigoBarras[] strCbas = proxy.loadCodigoBarra(solicitud.sa_idsolicitud);

                //-------------correos a los que se les va a enviar.
                List<string> lstCorreos = new List<string>();
                // Each chip's `tag` is one address; chips tagged "uno" and "dos" join into
                // "uno,dos", to which a fixed address is appended for the recipient line.
                foreach (Chips item in lstChips)
                {
                    lstCorreos.Add(item.tag);
                }


                string codEmpleado = Session["Empleado"].ToString();
                Usuario user = JsonConvert.DeserializeObject<Usuario>(codEmpleado);
                CorreoOffice365 cor = new CorreoOffice365();
                string msn = cor.getMsn("AprobacionSolicitudComite.html");
                msn = msn.Replace("@solicitud", HttpUtility.HtmlEncode(solicitud.sa_idsolicitud));
                msn = msn.Replace("@nombreProd", HttpUtility.HtmlEncode(solicitud.sa_descripcion));
                msn = msn.Replace("@tipoProd", HttpUtility.HtmlEncode(_resulNP.tp_descripcion));
                msn = msn.Replace("@firma", HttpUtility.HtmlEncode(user.Nombre + " " + user.Apellido));
                // The approval mail is sent before the state change is saved, so it goes out
                // whatever `getUpdatePoducto` returns.
                cor.EnviarCorreo("comiteportal@empresa.example", string.Join(",", lstCorreos) + ",codificacion@empresa.example", "copia.sistemas@empresa.example", "Solicitud aprobada comité", msn, "");
 
                solicitud.sa_estado = "EN REVISION";
                solicitud.sa_estado_administrador = "APROBADO COMITE";
                guardarLogEstados(solicitud, "");
                string StrResultado = cl.getUpdatePoducto(solicitud, strCbas);
                if (StrResultado.Equals("OK"))
                {
                    string script = "La Solicitud #" + solicitud.sa_idsolicitud + " ha sido aprobada con éxito y se ha enviado el correo.";
                    ScriptManager.RegisterStartupScript(this, GetType(), "alerta", "alerta('" + script + "', 'ComiteProductosPendientes.aspx');", true);
                    cargarDatos();

                }
                else
                {
                    string script = "No se ha podido actualizar.";
                    ScriptManager.RegisterStartupScript(this, GetType(), "error", "error1('" + script + "');", true);
                }
            }
            else
            {
                string script = "Estimado usuario, no se puede aprobar la solicitud si no se han llenado los campos solicitados.";
                ScriptManager.RegisterStartupScript(this, GetType(), "error", "error1('" + script + "');", true);
            }
        }

        /// <summary>
        /// Shape of each element of the JSON array in `lblCorreos`; only `tag` is read.
        /// </summary>
        public class Chips
        {
            public string tag { get; set; }
        }

        /// <summary>
        /// Writes one state-history entry from the request's current `sa_estado` and
        /// `sa_estado_administrador`, so callers must set both before calling. It stamps the
        /// server's local time and the session user's full name.
        /// </summary>
        public void guardarLogEstados(tbl_SolicitudArticulos soli, string mensaje)
        {
            string codEmpleado = Session["Empleado"].ToString();
            Usuario user = JsonConvert.DeserializeObject<Usuario>(codEmpleado);
            tbl_log_Estado_SolicitudArticulo log = new tbl_log_Estado_SolicitudArticulo();
            log.esa_idsolicitud = soli.sa_idsolicitud;
            log.esa_estado_proveedor = soli.sa_estado;
            log.esa_estado_administrador = soli.sa_estado_administrador;
            log.esa_fecha_cambio = DateTime.Now;
            log.esa_usuario_cambio = user.Nombre + " " + user.Apellido;
            log.esa_motivo = mensaje;
            cl.SaveLog_Estado_SolicitudArticulo(log);
        }

        /// <summary>
        /// Clears only the two filter boxes; the grid keeps its current rows until the next search.
        /// </summary>
        protected void btnLimpiar_Click(object sender, EventArgs e)
        {
            txtRuc.Text = "";
            txtNumSolicitud.Text = "";

        }

        /// <summary>
        /// Repeats `cargarDatos`, but filters by the trimmed request number and the RUC as typed.
        /// Empty boxes are passed as empty strings rather than the nulls `cargarDatos` sends.
        /// </summary>
        protected void btnBuscar_Click(object sender, EventArgs e)
        {
            txtFecha.Text = DateTime.Now.ToString("yyyy-MM-dd");
            string codEmpleado = Session["Empleado"].ToString();
            Usuario user = JsonConvert.DeserializeObject<Usuario>(codEmpleado);
            List<vta_CreacionProductos> lstsolicitudes = new List<vta_CreacionProductos>();
            lstsolicitudes = JsonConvert.DeserializeObject<List<vta_CreacionProductos>>(cl.GetVta_CreacionProductosByCompradorAndEstado("", "APROBADO ADQUISICION", true,txtNumSolicitud.Text.Trim(),txtRuc.Text));
            string resul = cl.GetSI_Responsable_Articulo();
            List<Entidades.SI_Responsable_Articulo> lstResponsables = JsonConvert.DeserializeObject<List<Entidades.SI_Responsable_Articulo>>(resul);
            ddlLinea.DataSource = lstResponsables;
            SI_Responsable_Articulo objSelect = new SI_Responsable_Articulo();
            objSelect.rea_descripcion = "--Seleccione--";
            objSelect.rea_id_responsable = -1;
            lstResponsables.Add(objSelect);
            ddlLinea.DataValueField = "rea_id_responsable";
            ddlLinea.DataTextField = "rea_descripcion";
            ddlLinea.DataBind();
            ddlLinea.SelectedValue = lstResponsables[lstResponsables.Count - 1].rea_id_responsable.ToString();
            gvSolicitudes.DataSource = lstsolicitudes;
            gvSolicitudes.DataBind();
            cargarSucursalesGridView(lstsolicitudes);
        }
    }
}
