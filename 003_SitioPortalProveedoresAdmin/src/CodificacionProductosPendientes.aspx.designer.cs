namespace SitioPortalProveedoresAdmin
{
    public partial class CodificacionProductosPendientes
    {
        protected global::System.Web.UI.WebControls.Label mensajeFechaDesde;

        protected global::System.Web.UI.WebControls.Label mensajeFechaHasta;

        protected global::System.Web.UI.WebControls.GridView gvProveedores;

        protected global::System.Web.UI.WebControls.TextBox txtProveedor;

        protected global::System.Web.UI.WebControls.TextBox txtFechaDesde;

        protected global::System.Web.UI.WebControls.TextBox txtFechaHasta;

        protected global::System.Web.UI.WebControls.DropDownList dlComprador;

        protected global::System.Web.UI.WebControls.GridView gvSolicitudes;

        protected global::System.Web.UI.WebControls.TextBox txtProveedorBus;

        protected global::System.Web.UI.WebControls.RadioButtonList rbOpcionesBusqueda;

        protected global::System.Web.UI.WebControls.TextBox txtMensajeDevolver;

        protected global::System.Web.UI.WebControls.Label lblgvSolicitudes;
    }
}
