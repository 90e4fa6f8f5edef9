namespace SitioPortalProveedoresAdmin
{
    public partial class AdministracionUsuarios
    {
        protected global::System.Web.UI.WebControls.TextBox txtNombres;

        protected global::System.Web.UI.WebControls.TextBox txtApellidos;

        protected global::System.Web.UI.WebControls.TextBox txtCorreo;

        protected global::System.Web.UI.WebControls.TextBox txtTelefono;

        protected global::System.Web.UI.WebControls.RadioButtonList rbOpcionesBusqueda;

        protected global::System.Web.UI.WebControls.TextBox txtRucProveedor;

        protected global::System.Web.UI.WebControls.TextBox txtProveedor;

        protected global::System.Web.UI.WebControls.DropDownList dlLaboratorio;

        protected global::System.Web.UI.WebControls.GridView gvUsuarios;

        protected global::System.Web.UI.WebControls.TextBox txtNombreUsuario;

        protected global::System.Web.UI.WebControls.TextBox txtProveedorBus;

        protected global::System.Web.UI.WebControls.GridView gvProveedores;
    }
}
