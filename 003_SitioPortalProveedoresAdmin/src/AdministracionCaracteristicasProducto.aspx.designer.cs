namespace SitioPortalProveedoresAdmin
{
    public partial class AdministracionCaracteristicasProducto
    {
        protected global::System.Web.UI.WebControls.TextBox txtNombreUnidadMedida;

        protected global::System.Web.UI.WebControls.TextBox txtEmbalajePrimario;

        protected global::System.Web.UI.WebControls.TextBox txtEmbalajeSecundario;

        protected global::System.Web.UI.WebControls.GridView gvUnidadMedida;

        protected global::System.Web.UI.WebControls.GridView gvEmbalajePrimario;

        protected global::System.Web.UI.WebControls.GridView gvEmbalajeSecundario;
    }
}
