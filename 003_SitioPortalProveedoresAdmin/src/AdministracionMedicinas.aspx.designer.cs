namespace SitioPortalProveedoresAdmin
{
    public partial class AdministracionMedicinas
    {
        protected global::System.Web.UI.WebControls.TextBox txtNombreMedicina;

        protected global::System.Web.UI.WebControls.ImageButton btnGuardar;

        protected global::System.Web.UI.WebControls.GridView gvMedicina;
    }
}
