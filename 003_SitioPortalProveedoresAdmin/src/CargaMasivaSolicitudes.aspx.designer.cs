namespace SitioPortalProveedoresAdmin
{
    public partial class CargaMasivaSolicitudes
    {
        protected global::System.Web.UI.ScriptManager ScriptManager;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl seccion1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Div3;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl seccion2;
        protected global::System.Web.UI.WebControls.Label mensajeCargaMasiva;
        protected global::System.Web.UI.WebControls.FileUpload fuCargaMasiva;
        protected global::System.Web.UI.WebControls.DropDownList ddlComprador;
        protected global::System.Web.UI.WebControls.Label lblMensajeComprador;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Button btnCargarLote;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Div1;
        protected global::System.Web.UI.WebControls.Button btnGuardarDialog;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Div2;
        protected global::System.Web.UI.WebControls.Label lblMensajeError;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divGvSolicitudes;
        protected global::System.Web.UI.WebControls.GridView gvSolicitudes;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divGvErrores;
        protected global::System.Web.UI.WebControls.GridView gdError;
        protected global::System.Web.UI.WebControls.Label lblCompradorAsignado;
        protected global::System.Web.UI.UpdatePanel UpdatePanel2;
        protected global::System.Web.UI.WebControls.Button btnGuardar;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
    }
}
