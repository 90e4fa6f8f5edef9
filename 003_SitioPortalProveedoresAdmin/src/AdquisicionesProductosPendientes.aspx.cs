/*
 * Lists supplier requests waiting for acquisitions review and hands the chosen one to the product
 * form. Page_Load checks the session employee and their attribute for "PendientesAdquisiciones",
 * then binds the grid on first load. The search and clear buttons rebind it through cargarDatos.
 * The view button loads the request, its supplier and its contact, puts them in Session and
 * redirects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI.WebControls;
using Entidades;
using Newtonsoft.Json;

namespace SitioPortalProveedoresAdmin
{
    /// <summary>
    /// The acquisitions queue: the requests suppliers have sent (EN REVISION / PENDIENTE). Each is opened in
    /// FormularioProducto with the module "ADQUISICION", where it is approved ("APROBADO ADQUISICION") and goes on
    /// to the committee and inventory queues.
    /// </summary>
    public partial class AdquisicionesProductosPendientes : System.Web.UI.Page
    {
        /// <summary>
        /// A new client is created with each page instance, so every request opens its own
        /// connection to the service.
        /// </summary>
        wcfProveedor.IwcfProveedorClient cl = new wcfProveedor.IwcfProveedorClient();

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["Empleado"] == null)
            {
                Response.Redirect("Login.aspx");
            }
            else
            {
                Usuario user = JsonConvert.DeserializeObject<Usuario>(Session["Empleado"].ToString());
                // Access needs an attribute whose Modulo is "PendientesAdquisiciones".
                // Response.Redirect ends the response, so an employee without that attribute never
                // reaches the data load.
                List<Atribuciones> lstAtriber = JsonConvert.DeserializeObject<List<Atribuciones>>(cl.GetAtribuciones(user.NombreCorto, user.Perfil_Referencia, "PPRA"));
                if (lstAtriber.Find(x => x.Modulo.Equals("PendientesAdquisiciones")) == null)
                {
                    Response.Redirect("Login.aspx");
                }
                if (!IsPostBack)
                {
                    // Postbacks keep the bound rows through view state, so only the first visit
                    // loads them here.
                    cargarDatos("", "");
                }
            }
        }

        /// <summary>
        /// Requests in EN REVISION / PENDIENTE, by request number and supplier (RUC or name) when given.
        /// </summary>
        public void cargarDatos(string numSolicitud, string proveedor)
        {
            List<vta_CreacionProductos> lstsolicitudes = JsonConvert.DeserializeObject<List<vta_CreacionProductos>>(cl.GetVta_CreacionProductosByCompradorAndEstado("", "PENDIENTE", false, numSolicitud, proveedor));
            // The service is asked for state "PENDIENTE" with an empty buyer. Its result is then
            // narrowed in memory, and rows whose sa_estado is not exactly "EN REVISION" are
            // dropped.
            gvSolicitudes.DataSource = lstsolicitudes.Where(x => x.sa_estado.Equals("EN REVISION")).ToList();
            gvSolicitudes.DataBind();
        }

        protected void btnBuscar_Click(object sender, EventArgs e)
        {
            cargarDatos(txtNumSolicitud.Text.Trim(), txtRuc.Text.Trim());
        }

        protected void btnLimpiar_Click(object sender, EventArgs e)
        {
            txtNumSolicitud.Text = "";
            txtRuc.Text = "";
            cargarDatos("", "");
        }

        protected void btnVisualizar_Click(object sender, EventArgs e)
        {
            ImageButton lb = sender as ImageButton;
            GridViewRow grow = lb.NamingContainer as GridViewRow;
            // The request code is read from the second cell of the clicked row, so the grid's
            // column order must keep it there.
            string codSolicitud = gvSolicitudes.Rows[grow.DataItemIndex].Cells[1].Text;
            // First() needs at least one match, so a code that loads no request throws here.
            tbl_SolicitudArticulos solicitud = JsonConvert.DeserializeObject<List<tbl_SolicitudArticulos>>(cl.getCargarSolicitud(codSolicitud)).First();
            Proveedor prov = JsonConvert.DeserializeObject<Proveedor>(cl.getProveedorById(solicitud.sa_numero_idproveedor));
            List<tbl_UsuarioProveedorComprador> lstUsuariosCarpetas = JsonConvert.DeserializeObject<List<tbl_UsuarioProveedorComprador>>(cl.getUsuariosProveedorCompradorPorRucUsuario(solicitud.sa_numero_idproveedor, solicitud.sa_usuario_solicitud));

            // As in the other queues: without a contact of the supplier, a placeholder of class "-99" carrying the supplier.
            if (lstUsuariosCarpetas.Count == 0)
            {
                lstUsuariosCarpetas.Add(new tbl_UsuarioProveedorComprador() { usrpc_numero_idproveedor = solicitud.sa_numero_idproveedor, usrpc_clase = "-99" });
            }

            // Every Session value is set before the redirect, because Redirect ends the request.
            // The request is stored as an object and the supplier as a JSON string.
            Session["Solicitud"] = solicitud;
            Session["nombresUsuario"] = lstUsuariosCarpetas.FirstOrDefault();
            Session["modulo"] = "ADQUISICION";
            Session["Proveedor"] = JsonConvert.SerializeObject(prov);
            Response.Redirect("FormularioProducto.aspx");
        }

        protected void gvSolicitudes_PreRender(object sender, EventArgs e)
        {
            // This runs after binding, so the message shows only when the filter left no rows.
            lblgvSolicitudes.Text = gvSolicitudes.Rows.Count > 0 ? "" : "No hay datos.";
        }
    }
}
