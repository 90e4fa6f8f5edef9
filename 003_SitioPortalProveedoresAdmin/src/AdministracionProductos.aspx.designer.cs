namespace SitioPortalProveedoresAdmin
{
    public partial class AdministracionProductos
    {
        protected global::System.Web.UI.WebControls.TextBox txtNombreProducto;
        protected global::System.Web.UI.WebControls.ImageButton btnGuardar;
        protected global::System.Web.UI.WebControls.GridView gvProducto;
    }
}
