namespace SitioPortalProveedoresAdmin
{
    public partial class AdquisicionesProductosPendientes
    {
        protected global::System.Web.UI.WebControls.TextBox txtNumSolicitud;
        protected global::System.Web.UI.WebControls.TextBox txtRuc;
        protected global::System.Web.UI.WebControls.Button btnBuscar;
        protected global::System.Web.UI.WebControls.Button btnLimpiar;
        protected global::System.Web.UI.WebControls.Label lblgvSolicitudes;
        protected global::System.Web.UI.WebControls.GridView gvSolicitudes;
    }
}
