namespace SitioPortalProveedoresAdmin
{
    public partial class EstadoSolicitudes
    {
        protected global::System.Web.UI.ScriptManager ScriptManager;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl seccion1;

        protected global::System.Web.UI.WebControls.TextBox txtFechaDesde;

        protected global::System.Web.UI.WebControls.Label mensajeFechaDesde;

        protected global::System.Web.UI.WebControls.TextBox txtFechaHasta;

        protected global::System.Web.UI.WebControls.Label mensajeFechaHasta;

        protected global::System.Web.UI.WebControls.ImageButton btnBuscar;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl seccion2;

        protected global::System.Web.UI.WebControls.DropDownList ddlEstado;

        protected global::System.Web.UI.WebControls.DropDownList ddlTipoProducto;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl seccion3;

        protected global::System.Web.UI.WebControls.Label lblMensajeCargaMasiva;

        protected global::System.Web.UI.WebControls.Label lblgvSolicitudes;

        protected global::System.Web.UI.WebControls.GridView gvSolicitudes;

        protected global::System.Web.UI.WebControls.Label lblmensaje;
    }
}
