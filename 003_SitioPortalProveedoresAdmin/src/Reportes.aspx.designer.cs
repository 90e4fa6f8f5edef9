namespace SitioPortalProveedoresAdmin
{
    public partial class Reportes
    {
        protected global::System.Web.UI.WebControls.DropDownList cAnio;
        protected global::System.Web.UI.WebControls.DropDownList cMes;
        protected global::System.Web.UI.WebControls.Button btnBuscar;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl P1;
        protected global::System.Web.UI.WebControls.TextBox txtNombreProducto;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl P2;
        protected global::System.Web.UI.WebControls.DropDownList ddlProducto;
        protected global::System.Web.UI.WebControls.TextBox txtProveedor;
        protected global::System.Web.UI.WebControls.Label lblRuc;
        protected global::System.Web.UI.WebControls.LinkButton btnAbrir;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl P3;
        protected global::System.Web.UI.WebControls.DropDownList ddlEstadoAdministrador;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl P4;
        protected global::System.Web.UI.WebControls.TextBox txtNumeroSolicitud;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl P5;
        protected global::System.Web.UI.WebControls.DropDownList ddlComprador;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl mensajeSolicitudes;
        protected global::System.Web.UI.WebControls.Label lblgvSolicitudes;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl cabeceraTabla;
        protected global::System.Web.UI.WebControls.ImageButton btnExportarExcel;
        protected global::System.Web.UI.WebControls.GridView gvSolicitudes;
        protected global::System.Web.UI.ScriptManager scriptmanager1;
        protected global::System.Web.UI.UpdatePanel uptxtProveedorBus;
        protected global::System.Web.UI.WebControls.TextBox txtProveedorBus;
        protected global::System.Web.UI.WebControls.Button btnBuscarProv;
        protected global::System.Web.UI.UpdatePanel upRbOpcionesBusqueda;
        protected global::System.Web.UI.WebControls.RadioButtonList rbOpcionesBusqueda;
        protected global::System.Web.UI.WebControls.GridView gvProveedores;
    }
}
