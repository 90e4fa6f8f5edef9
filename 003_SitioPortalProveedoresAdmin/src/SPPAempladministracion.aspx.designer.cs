namespace SitioPortalProveedoresAdmin
{
    public partial class AdministracionParametrizacionCompradores
    {
        protected global::System.Web.UI.ScriptManager scriptmanager1;
        protected global::System.Web.UI.WebControls.MultiView mtvContenedor;
        protected global::System.Web.UI.WebControls.View vVista1;
        protected global::System.Web.UI.WebControls.TextBox txtRuc;
        protected global::System.Web.UI.WebControls.Label lblTipoIdProveedor;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton2;
        protected global::System.Web.UI.WebControls.TextBox txtProveedor;
        protected global::System.Web.UI.WebControls.TextBox txtRazon;
        protected global::System.Web.UI.WebControls.Button btnPorComprador;
        protected global::System.Web.UI.WebControls.Button btnReplicar;
        protected global::System.Web.UI.WebControls.Button btnLimpiar;
        protected global::System.Web.UI.WebControls.Button btnGuardar;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.GridView gvCompradores;
        protected global::System.Web.UI.WebControls.View vVista2;
        protected global::System.Web.UI.WebControls.DropDownList ddlComprador;
        protected global::System.Web.UI.WebControls.TextBox txtRucComprador;
        protected global::System.Web.UI.WebControls.Label lblTipoIDComprador;
        protected global::System.Web.UI.WebControls.TextBox txtNombreComprador;
        protected global::System.Web.UI.WebControls.Button btnPorProveedor;
        protected global::System.Web.UI.WebControls.Button btnGuardarProveedores;
        protected global::System.Web.UI.UpdatePanel upGvProveedoresDeComprador;
        protected global::System.Web.UI.WebControls.GridView gvProveedoresDeComprador;
        protected global::System.Web.UI.UpdatePanel uptxtProveedorBus;
        protected global::System.Web.UI.WebControls.TextBox txtProveedorBus;
        protected global::System.Web.UI.WebControls.Button btnBuscarProv;
        protected global::System.Web.UI.UpdatePanel upRbOpcionesBusqueda;
        protected global::System.Web.UI.WebControls.RadioButtonList rbOpcionesBusqueda;
        protected global::System.Web.UI.WebControls.GridView gvProveedores;
        protected global::System.Web.UI.UpdatePanel UpdatePanel2;
        protected global::System.Web.UI.WebControls.Label lblMensaje;
        protected global::System.Web.UI.UpdatePanel UpdatePanel3;
        protected global::System.Web.UI.WebControls.Label lblConfirmacion;
        protected global::System.Web.UI.WebControls.Button btnConfirmar;
        protected global::System.Web.UI.WebControls.Button btnCerrar;
        protected global::System.Web.UI.UpdatePanel upgvCompradores1;
        protected global::System.Web.UI.WebControls.GridView gvCompradores1;
        protected global::System.Web.UI.UpdatePanel upgvCompradores2;
        protected global::System.Web.UI.WebControls.GridView gvCompradores2;
        protected global::System.Web.UI.WebControls.Button btnCopiar;
        protected global::System.Web.UI.WebControls.Button btnCopiarReemplazar;
    }
}
