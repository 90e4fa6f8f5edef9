/*
 * Lists a supplier's product-creation requests in a grid and handles the actions on them.
 * Page_PreInit and Page_Load take the user from the query string and check it against the supplier
 * stored in session. They then reload the supplier and its buyer-user record from the wcfProveedor
 * service and store them in Session as "Proveedor" (JSON) and "nombresUsuario" (a
 * tbl_UsuarioProveedorComprador object). CargarSolicitudes, the button handlers and the filter
 * read these keys back, so Page_Load must run before them. Edit and create both hand off to
 * IngresoInformacionSolicitud.aspx through the query string and Session. gvSolicitudes_PreRender
 * enables the row buttons by the state text in column 5, and gvSolicitudes_RowCommand shows that
 * state's message in a modal.
 */
using Entidades;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SitioPortalProveedoresAdmin
{
    public partial class EstadoSolicitudes : System.Web.UI.Page
    {
        /// <summary>
        /// The master page can only be swapped at this stage, before it is applied. Any non-empty
        /// user in the query string selects MasterPage2.master.
        /// </summary>
        protected void Page_PreInit(object sender, EventArgs e)
        {
            string mws_request = Request.QueryString["user"];
            if (!string.IsNullOrEmpty(mws_request))
            {
                this.MasterPageFile = "MasterPage2.master";
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            string rucProveedor = string.Empty;

            var pruebaUsu = Request.QueryString["user"];
            var contraseña = "<PASSWORD>";
            // Only the supplier signed in on this session (loguin1) opens its own list; the service
            // key below just reloads its data.
            Proveedor sesion = Session["Proveedor"] == null ? null : JsonConvert.DeserializeObject<Proveedor>(Session["Proveedor"].ToString());
            // A missing session supplier, or one whose usuario differs from the query-string user,
            // sends the request to Login.aspx. The return stops the rest of the method from
            // running after the redirect.
            if (sesion == null || sesion.usuario != pruebaUsu)
            {
                Response.Redirect("Login.aspx");
                return;
            }

            SitioPortalProveedoresAdmin.wcfProveedor.IwcfProveedorClient wcfProvUser = new SitioPortalProveedoresAdmin.wcfProveedor.IwcfProveedorClient();
            // Logs the supplier in again with the query-string user to get fresh supplier JSON,
            // which replaces the session copy below.
            var itemsProvWTo = wcfProvUser.LoguinProveedor(pruebaUsu,contraseña);

            Proveedor prov = JsonConvert.DeserializeObject<Proveedor>(itemsProvWTo);
            if (prov == null)
            {
                Response.Redirect("Login.aspx");
                return;
            }

            // Empleado keeps the plain user name. nombresUsuario holds it only until it is
            // overwritten with the buyer-user record a few lines down, and CargarSolicitudes casts
            // that key to tbl_UsuarioProveedorComprador, so this order matters.
            Session["Proveedor"] = itemsProvWTo;
            Session["nombresUsuario"] = pruebaUsu;
            Session["Empleado"] = pruebaUsu;
            rucProveedor = prov.numero_idproveedor;
            Session["Proveedor"] = itemsProvWTo;

            var itemUsuProv = wcfProvUser.getUsuariosProveedorCompradorPorRucUsuario(rucProveedor, pruebaUsu);
            var items = JsonConvert.DeserializeObject<List<tbl_UsuarioProveedorComprador>>(itemUsuProv);
            // FirstOrDefault leaves the key null when the service returns an empty list, and the
            // next check then redirects to Login.aspx.
            Session["nombresUsuario"] = items.FirstOrDefault();

            // Proveedor has just been set, so in practice this catches a missing buyer-user
            // record.
            if (Session["Proveedor"] == null || Session["nombresUsuario"] == null)
            {
                var mensaje = "Sesión caducada";
                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('" + mensaje + "')", true);
                Response.Redirect("Login.aspx");
            }
            // The full list is bound only on the first request. Postbacks do not rebind it here
            // unless the bulk-load branch below does.
            if (!IsPostBack)
            {
                CargarSolicitudes(null);
                cargarTipoProducto();
            }
            // Both keys must be present. The grid is then rebound to only the requests in
            // numSolicitudes, on every load including postbacks, and on a first request this
            // replaces the unfiltered binding above. FlistrarSolicitudes removes
            // mensajeCargaMasiva after a filter with results, which switches this branch off.
            if (Session["numSolicitudes"] != null)
            {
                if (Session["mensajeCargaMasiva"] != null)
                {
                    lblMensajeCargaMasiva.Text = Session["mensajeCargaMasiva"].ToString();
                    CargarSolicitudes((List<string>)Session["numSolicitudes"]);
                }
            }
        
        }
        /// <summary>
        /// Clears the date error labels before FlistrarSolicitudes validates again, so an old
        /// message does not stay on screen.
        /// </summary>
        public void vaciarMensajes()
        {
            mensajeFechaDesde.Text = "";
            mensajeFechaHasta.Text = "";
        }

        public void cargarTipoProducto()
        {
            SitioPortalProveedoresAdmin.wcfProveedor.IwcfProveedorClient wcfTProducto = new SitioPortalProveedoresAdmin.wcfProveedor.IwcfProveedorClient();
            var itemsTPro = wcfTProducto.cargarProductos(true);
            var items = JsonConvert.DeserializeObject<List<tbl_TipoProducto>>(itemsTPro);
            ddlTipoProducto.DataSource = items;
            // The placeholder is added to the list after it is set as DataSource but before
            // DataBind, so it is bound as the last item. With three product types it becomes the
            // fourth entry, and the final line selects it by its tp_id of -1.
            tbl_TipoProducto c = new tbl_TipoProducto();
            c.tp_descripcion = "--Seleccione--";
            c.tp_id = -1;
            items.Add(c);
            ddlTipoProducto.DataValueField = "tp_id";
            ddlTipoProducto.DataTextField = "tp_descripcion";
            ddlTipoProducto.DataBind();
            ddlTipoProducto.SelectedValue = items[items.Count - 1].tp_id.ToString();
        }

        /// <summary>
        /// Finds the grid row that owns the clicked image button, reads the request id from column
        /// 1 and loads that request's articles from the service.
        /// </summary>
        protected void btnEditarSolicitud(object sender, EventArgs e)
        {

            ImageButton button = sender as ImageButton;
            GridViewRow row = button.NamingContainer as GridViewRow;

            var idsol = gvSolicitudes.Rows[row.DataItemIndex].Cells[1].Text;
            SitioPortalProveedoresAdmin.wcfProveedor.IwcfProveedorClient wsProveedorCargaSolicitudEditar = new SitioPortalProveedoresAdmin.wcfProveedor.IwcfProveedorClient();
            var itemsSoli = wsProveedorCargaSolicitudEditar.getCargarSolicitud(idsol);

            List<tbl_SolicitudArticulos> itemsArticuloS = JsonConvert.DeserializeObject<List<tbl_SolicitudArticulos>>(itemsSoli);
            Entidades.tbl_SolicitudArticulos solicitudArt=null;
          
            //marcar el primer articulo seleccionado
            if (itemsArticuloS!=null) {
                // An empty article list falls through with no redirect and no message. The error
                // script below runs only when the service result deserializes to null.
                if (itemsArticuloS.Count > 0)
                {
                    solicitudArt = itemsArticuloS.First();

             // The first article stands for the whole request: it goes into Session["Solicitud"]
             // with the "Editar" flag, and the target page also gets the user and request id in
             // its query string.
             Session["EditarSolicitud"] = "Editar";
            Session["Solicitud"] = solicitudArt;
            string p = Session["Proveedor"].ToString();
            Proveedor provI = JsonConvert.DeserializeObject<Proveedor>(p);
             Response.Redirect("IngresoInformacionSolicitud.aspx?user=" + provI.usuario + "&id=" + idsol);
                }
            } else
            {
                var mensaje = "Algo salió mal";
                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('" + mensaje + "')", true);
            }
        }

        /// <summary>
        /// Runs after the event handlers, so it sees the grid as last bound by Page_Load,
        /// CargarSolicitudes or the filter.
        /// </summary>
        protected void gvSolicitudes_PreRender(object sender, EventArgs e)
        {
            if (!(gvSolicitudes.Rows.Count > 0))
            {
                lblgvSolicitudes.Text = "No hay datos.";
            }
            else
            {
                lblgvSolicitudes.Text = "";
            }

            // Column 5 holds the state text. Edit stays enabled only for DEVUELTO and CREADO, and
            // the message button only for DEVUELTO and RECHAZADO. A RECHAZADO row first has both
            // buttons disabled by the outer branch, then gets its message button enabled again
            // below.
            foreach (GridViewRow row in gvSolicitudes.Rows)
            {
                if (!row.Cells[5].Text.Equals("DEVUELTO")) {
                    if (row.Cells[5].Text != "CREADO")
                    {
                        ImageButton editar = (ImageButton)row.Cells[0].FindControl("btnEditar");
                        editar.Enabled = false;
                        editar.ImageUrl = "~/images/editDisable.jpg";
                        editar.ToolTip = "No se puede Editar si no es Devuelto";

                    }
                    ImageButton view = (ImageButton)row.Cells[0].FindControl("btnMessage");
                    view.Enabled = false;
                    view.ToolTip = "No se puede Ver si no es Devuelto";
                    view.ImageUrl = "~/images/mesaggeDisable.jpg";
                }
                if (row.Cells[5].Text.Equals("RECHAZADO")) {
                    ImageButton view = (ImageButton)row.Cells[0].FindControl("btnMessage");
                    view.Enabled = true;
                    view.ToolTip = "Mensaje del Negociador";
                    view.ImageUrl = "~/images/message.jpg";
                }
            }
        }
        /// <summary>
        /// Binds gvSolicitudes to the session supplier's requests. A non-null id list shows only
        /// those requests; null shows all of them.
        /// </summary>
        public void CargarSolicitudes(List<string> solicitudesMasiva)
        {
            if (Session["Proveedor"] == null)
            {
                var mensaje = "Sesión caducada";
                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('" + mensaje + "')", true);
                Response.Redirect("Login.aspx");
            }
            else
            {


                var Proveedorr = Session["Proveedor"].ToString();
                Proveedor prov = JsonConvert.DeserializeObject<Proveedor>(Proveedorr);

                SitioPortalProveedoresAdmin.wcfProveedor.IwcfProveedorClient wsVtaConvenios = new SitioPortalProveedoresAdmin.wcfProveedor.IwcfProveedorClient();
                // Relies on Page_Load having replaced nombresUsuario with a
                // tbl_UsuarioProveedorComprador. usrpc_clase must parse as an integer, or
                // Int32.Parse throws.
                var temp = (tbl_UsuarioProveedorComprador)Session["nombresUsuario"];
                var jsonListado = wsVtaConvenios.getConvenioUsuarioNoAdministrativoPorIdProvClase(temp.usrpc_numero_idproveedor, Int32.Parse(temp.usrpc_clase));
                var Convenios = JsonConvert.DeserializeObject<List<vta_ConveniosUsuariosNoAdministrativos>>(jsonListado);

               LinkedList<Entidades.vta_CreacionProductos> listSolicitudes = new LinkedList<Entidades.vta_CreacionProductos>();
                List<vta_CreacionProductos> vta = new List<vta_CreacionProductos>();
                var itemVtaProveedor = wsVtaConvenios.getVta_CreacionProductosByRucAndClase(temp.usrpc_numero_idproveedor, true);
                vta = JsonConvert.DeserializeObject<List<vta_CreacionProductos>>(itemVtaProveedor);

                var itemproveedorCompradores = wsVtaConvenios.getCompradoresProveedor(prov.numero_idproveedor);
                List<tbl_proveedores_compradores> itemsProveedorProveedorComprador = JsonConvert.DeserializeObject<List<tbl_proveedores_compradores>>(itemproveedorCompradores);
                

                // The filter keeps vta's order, not the order of solicitudesMasiva. With requests
                // A, B, C from the service and ids [C, A], the grid shows A then C. Ids with no
                // matching request are dropped, and a non-null empty list binds an empty grid.
                if (solicitudesMasiva != null)
                {
                    foreach (var item in vta)
                    {
                        var s = solicitudesMasiva.Find(x => x.Equals(item.sa_idsolicitud));
                        if (s != null)
                        {
                            listSolicitudes.AddLast(item); 
                        }
                    }
                    gvSolicitudes.DataSource = listSolicitudes;
                    gvSolicitudes.DataBind();
                }
                else
                {
                    gvSolicitudes.DataSource = vta;
                    gvSolicitudes.DataBind();
                }

            }
        }

        /// <summary>
        /// Clears the edit keys set by btnEditarSolicitud, along with solcitudesCargaMasiva and
        /// actualTab, so they do not carry over. It then opens the entry page with id -1 in place
        /// of a real request id.
        /// </summary>
        protected void btnCrearProducto(object sender, EventArgs e)
        {
            Session.Remove("solcitudesCargaMasiva");
            Session.Remove("EditarSolicitud");
            Session.Remove("Solicitud");
            Session.Remove("actualTab");

            var Proveedorr = Session["Proveedor"].ToString();
            Proveedor proveedor = JsonConvert.DeserializeObject<Proveedor>(Proveedorr);
            Response.Redirect("IngresoInformacionSolicitud.aspx?user=" + proveedor.usuario+"&id=-1");
        }
        
        /// <summary>
        /// Validates the date range, then asks the service for requests filtered by dates, product
        /// type text, state text and supplier id, and binds the result.
        /// </summary>
        protected void FlistrarSolicitudes(object sender, ImageClickEventArgs e)
        {
            var Proveedorr = Session["Proveedor"].ToString();
            Entidades.Proveedor prov = JsonConvert.DeserializeObject<Entidades.Proveedor>(Proveedorr);
            vaciarMensajes();
            SitioPortalProveedoresAdmin.wcfProveedor.IwcfProveedorClient wsProveedorCargas = new SitioPortalProveedoresAdmin.wcfProveedor.IwcfProveedorClient();
            var itemVtaProveedor = wsProveedorCargas.getVta_CreacionProductosByRucAndClase(prov.numero_idproveedor, false);
            List<vta_CreacionProductos> tempZero = JsonConvert.DeserializeObject<List<vta_CreacionProductos>>(itemVtaProveedor);

            var itemproveedorCompradores = wsProveedorCargas.getCompradoresProveedor(prov.numero_idproveedor);
            List<tbl_proveedores_compradores> itemsProveedorProveedorComprador = JsonConvert.DeserializeObject<List<tbl_proveedores_compradores>>(itemproveedorCompradores);

            // Replaces each buyer id with that buyer's commercial name where
            // getCompradoresProveedor lists the buyer; ids with no match keep their value.
            foreach (var vts in tempZero)
            {
                var itemsPF=itemsProveedorProveedorComprador.Find(x => x.numero_idcomprador.Equals(vts.sa_numero_idcomprador));
                if (itemsPF != null)
                {
                    vts.sa_numero_idcomprador = itemsPF.nombre_comercial;
                }
            }

            DateTime fechaValida;
            // The checks run in order, the first failure wins, and the error always goes to
            // mensajeFechaDesde. The order is: an unparseable non-empty date, then Desde later
            // than Hasta, then Desde empty or in the future. Empty fields count as 01/01/2000 in
            // the comparison, so a Desde after 2000 with Hasta left empty fails the second check,
            // and the third check makes Desde required.
            if ((txtFechaDesde.Text.ToString() != "" && !DateTime.TryParse(txtFechaDesde.Text.ToString(), out fechaValida)) || (txtFechaHasta.Text.ToString() != "" && !DateTime.TryParse(txtFechaHasta.Text.ToString(), out fechaValida)))
            {
                mensajeFechaDesde.Text = "Fecha Incorrecta o Futura.";
                mensajeFechaDesde.ForeColor = System.Drawing.Color.Red;
            }
            else if (DateTime.Compare(DateTime.Parse((txtFechaDesde.Text.ToString() == "") ? "01/01/2000" : txtFechaDesde.Text.ToString()), DateTime.Parse((txtFechaHasta.Text.ToString() == "") ? "01/01/2000" : txtFechaHasta.Text.ToString())) > 0)
            {
                mensajeFechaDesde.Text = "No puede ser mayor que fecha Hasta.";
                mensajeFechaDesde.ForeColor = System.Drawing.Color.Red;
            }
            else if (txtFechaDesde.Text.ToString() == "" || DateTime.Compare(DateTime.Now, DateTime.Parse((txtFechaDesde.Text.ToString() == "") ? "01/01/2000" : txtFechaDesde.Text.ToString())) < 0)
            {
                mensajeFechaDesde.Text = "Fecha Incorrecta o Futura.";
                mensajeFechaDesde.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                // Sends the raw textbox values and the display text of both dropdowns, so an
                // unchosen product type is sent as "--Seleccione--".
                var items = JsonConvert.DeserializeObject<List<vta_CreacionProductos>>(wsProveedorCargas.GetVta_CreacionProductosFiltro(Convert.ToString(txtFechaDesde.Text),
                                                                                                                                                    Convert.ToString(txtFechaHasta.Text),
                                                                                                                                                    ddlTipoProducto.SelectedItem.Text,
                                                                                                                                                    ddlEstado.SelectedItem.Text,
                                                                                                                                                    prov.numero_idproveedor));


                gvSolicitudes.DataSource = items;
                gvSolicitudes.DataBind();
                // Only a non-empty result removes mensajeCargaMasiva, which stops Page_Load from
                // rebinding the bulk-load subset on later postbacks. An empty result leaves that
                // key in place.
                if (items.Count > 0)
                {
                    Session.Remove("mensajeCargaMasiva");
                    var mensaje = "Filtro Aplicado";
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "success", "success('" + mensaje + "')", true);
                }
                else
                {
                    var mensaje = "No hay datos";
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('" + mensaje + "')", true);
                }
            }
        }

        /// <summary>
        /// Treats CommandArgument as a row index into gvSolicitudes and reads the request id from
        /// column 1 of that row. First then throws if the service returns no articles.
        /// </summary>
        protected void gvSolicitudes_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            SitioPortalProveedoresAdmin.wcfProveedor.IwcfProveedorClient wsProveedorSolicitud = new SitioPortalProveedoresAdmin.wcfProveedor.IwcfProveedorClient();
            int r = Int32.Parse(e.CommandArgument.ToString());
            var itemsSoli = wsProveedorSolicitud.getCargarSolicitud(gvSolicitudes.Rows[r].Cells[1].Text);

            List<tbl_SolicitudArticulos> itemsArticuloS = JsonConvert.DeserializeObject<List<tbl_SolicitudArticulos>>(itemsSoli);
            //tomar los valores de la solicitud
            Entidades.tbl_SolicitudArticulos solicitudArt = itemsArticuloS.First();
            // Only DEVUELTO and RECHAZADO set lblmensaje. For any other state the label keeps its
            // previous text, yet the modal still opens.
            if (solicitudArt.sa_estado.Equals("DEVUELTO"))
            {
                lblmensaje.Text = solicitudArt.sa_mensajeDevuelto;
            }
            else if (solicitudArt.sa_estado.Equals("RECHAZADO"))
            {
                lblmensaje.Text = solicitudArt.sa_mensajeRechazado;
            }
            // The modal is opened by a startup script that the browser runs once the postback
            // response arrives.
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " $('#exampleModalCenter').modal('show');", true);
        }
    }

}
