namespace SitioPortalProveedoresAdmin
{
    public partial class AdministracionParametrizacionAtributos
    {
        protected global::System.Web.UI.WebControls.TextBox txtRuc;

        protected global::System.Web.UI.WebControls.LinkButton LinkButton2;

        protected global::System.Web.UI.WebControls.TextBox txtProveedor;

        protected global::System.Web.UI.WebControls.TextBox txtRazon;

        protected global::System.Web.UI.WebControls.Button btnLimpiar;

        protected global::System.Web.UI.WebControls.Button btnAgregar;

        protected global::System.Web.UI.WebControls.Label lblAtributos;

        protected global::System.Web.UI.WebControls.GridView gvAtributos;

        protected global::System.Web.UI.ScriptManager scriptmanager1;

        protected global::System.Web.UI.UpdatePanel uptxtProveedorBus;

        protected global::System.Web.UI.WebControls.TextBox txtProveedorBus;

        protected global::System.Web.UI.WebControls.Button btnBuscarProv;

        protected global::System.Web.UI.UpdatePanel upRbOpcionesBusqueda;

        protected global::System.Web.UI.WebControls.RadioButtonList rbOpcionesBusqueda;

        protected global::System.Web.UI.WebControls.GridView gvProveedores;
    }
}
