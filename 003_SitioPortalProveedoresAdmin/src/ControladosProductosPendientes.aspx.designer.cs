namespace SitioPortalProveedoresAdmin
{
    public partial class ControladosProductosPendientes
    {
        protected global::System.Web.UI.ScriptManager scriptmanager1;
        protected global::System.Web.UI.WebControls.TextBox txtFechaDesde;
        protected global::System.Web.UI.WebControls.Label mensajeFechaDesde;
        protected global::System.Web.UI.WebControls.TextBox txtFechaHasta;
        protected global::System.Web.UI.WebControls.Label mensajeFechaHasta;
        protected global::System.Web.UI.WebControls.Button btnBuscar;
        protected global::System.Web.UI.WebControls.TextBox txtProveedor;
        protected global::System.Web.UI.WebControls.Label lblRuc;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton2;
        protected global::System.Web.UI.WebControls.DropDownList dlComprador;
        protected global::System.Web.UI.WebControls.Label lblgvSolicitudes;
        protected global::System.Web.UI.WebControls.GridView gvSolicitudes;
        protected global::System.Web.UI.UpdatePanel uptxtProveedorBus;
        protected global::System.Web.UI.WebControls.TextBox txtProveedorBus;
        protected global::System.Web.UI.WebControls.Button btnBuscarProv;
        protected global::System.Web.UI.UpdatePanel upRbOpcionesBusqueda;
        protected global::System.Web.UI.WebControls.RadioButtonList rbOpcionesBusqueda;
        protected global::System.Web.UI.WebControls.GridView gvProveedores;
        protected global::System.Web.UI.UpdatePanel UpdatePanel9;
        protected global::System.Web.UI.HtmlControls.HtmlButton btnConfirmarAprobar;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl P19;
        protected global::System.Web.UI.WebControls.RadioButtonList rbCorreo;
        protected global::System.Web.UI.UpdatePanel UpdatePanel19;
        protected global::System.Web.UI.WebControls.TextBox txtMensajeDevolver;
        protected global::System.Web.UI.HtmlControls.HtmlButton btnConfirmarDevolver;
    }
}
