namespace SitioPortalProveedoresAdmin
{
    public partial class AdministracionDocumentos
    {
        protected global::System.Web.UI.WebControls.TextBox txtNombreDocumento;

        protected global::System.Web.UI.WebControls.GridView gvDocumento;
    }
}
