namespace SitioPortalProveedoresAdmin
{
    public partial class ComiteProductosPendientes
    {
        protected global::System.Web.UI.ScriptManager ScriptManager;
        protected global::System.Web.UI.WebControls.TextBox txtNumSolicitud;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::System.Web.UI.WebControls.TextBox txtRuc;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::System.Web.UI.WebControls.Button btnBuscar;
        protected global::System.Web.UI.WebControls.Button btnLimpiar;
        protected global::System.Web.UI.WebControls.TextBox txtFecha;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rftxtFecha;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.DropDownList ddlLinea;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfddlLinea;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtCorreos;
        protected global::System.Web.UI.WebControls.Label lblMensajeCorreo;
        protected global::System.Web.UI.HtmlControls.HtmlInputText lblCorreos;
        protected global::System.Web.UI.HtmlControls.HtmlInputText lblCorreosValores;
        protected global::System.Web.UI.WebControls.Label lblgvSolicitudes;
        protected global::System.Web.UI.WebControls.GridView gvSolicitudes;
        protected global::System.Web.UI.UpdatePanel UpdatePanel9;
        protected global::System.Web.UI.HtmlControls.HtmlButton btnConfirmarAprobar;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl P19;
        protected global::System.Web.UI.WebControls.RadioButtonList rbCorreo;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel19;
        protected global::System.Web.UI.WebControls.TextBox txtMensajeDevolver;
        protected global::System.Web.UI.HtmlControls.HtmlButton btnConfirmarDevolver;
        protected global::System.Web.UI.UpdatePanel UpdatePanel21;
        protected global::System.Web.UI.WebControls.TextBox txtMensajeRechazar;
        protected global::System.Web.UI.HtmlControls.HtmlButton btnConfirmarRechazar;
    }
}
