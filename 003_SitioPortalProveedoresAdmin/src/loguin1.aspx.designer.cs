namespace SitioPortalProveedoresAdmin
{
    public partial class loguin1
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.TextBox txtUsuario;
        protected global::System.Web.UI.WebControls.TextBox txtClave;
        protected global::System.Web.UI.WebControls.Button btnIngresar;
        protected global::System.Web.UI.WebControls.Label lblMensaje;
    }
}
