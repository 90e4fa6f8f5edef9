namespace SitioPortalProveedoresAdmin
{
    public partial class RevisionDocumentos
    {
        protected global::System.Web.UI.ScriptManager ScriptManager;
        protected global::AjaxControlToolkit.TabContainer tcDocumentos;
        protected global::AjaxControlToolkit.TabPanel tpAprobacion;
        protected global::System.Web.UI.WebControls.DropDownList ddlProveedor;
        protected global::System.Web.UI.WebControls.TextBox txtCodigoEan;
        protected global::System.Web.UI.WebControls.DropDownList dllTipoDocumento;
        protected global::System.Web.UI.WebControls.DropDownList ddlLaboratorio;
        protected global::System.Web.UI.WebControls.TextBox txtNombreProd;
        protected global::System.Web.UI.WebControls.ImageButton btnBuscar;
        protected global::System.Web.UI.WebControls.ImageButton btnLimpiar;
        protected global::System.Web.UI.WebControls.GridView gvDocumentos;
        protected global::AjaxControlToolkit.TabPanel tpReporte;
        protected global::System.Web.UI.WebControls.TextBox txtProveedor;
        protected global::System.Web.UI.WebControls.LinkButton btnBuscarProveedor;
        protected global::System.Web.UI.WebControls.Label lblRucProveedor;
        protected global::System.Web.UI.WebControls.TextBox txtCodigoEan2;
        protected global::System.Web.UI.WebControls.DropDownList ddlTipoDocumento2;
        protected global::System.Web.UI.WebControls.DropDownList ddlLaboratorio2;
        protected global::System.Web.UI.WebControls.TextBox txtNombreProducto2;
        protected global::System.Web.UI.WebControls.DropDownList ddlEstadoDocumento;
        protected global::System.Web.UI.WebControls.ImageButton btnExcel;
        protected global::System.Web.UI.WebControls.ImageButton btnBuscar2;
        protected global::System.Web.UI.WebControls.ImageButton btnLimpiar1;
        protected global::System.Web.UI.WebControls.GridView gvDocumentos2;
        protected global::System.Web.UI.UpdatePanel UpdatePanel9;
        protected global::System.Web.UI.HtmlControls.HtmlButton btnAprobar;
        protected global::System.Web.UI.UpdatePanel UpdatePanel21;
        protected global::System.Web.UI.WebControls.TextBox txtMensajeRechazar;
        protected global::System.Web.UI.HtmlControls.HtmlButton btnConfirmarRechazar;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.TextBox txtMotivo;
        protected global::System.Web.UI.HtmlControls.HtmlButton btnConfirmarSolicitud;
        protected global::System.Web.UI.UpdatePanel uptxtProveedorBus;
        protected global::System.Web.UI.WebControls.TextBox txtProveedorBus;
        protected global::System.Web.UI.WebControls.Button btnBuscarProv;
        protected global::System.Web.UI.UpdatePanel upRbOpcionesBusqueda;
        protected global::System.Web.UI.WebControls.RadioButtonList rbOpcionesBusqueda;
        protected global::System.Web.UI.WebControls.GridView gvProveedores;
    }
}
