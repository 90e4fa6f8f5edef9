namespace SitioPortalProveedoresAdmin
{
    public partial class AdministracionParametrizacionRetenciones
    {
        protected global::System.Web.UI.ScriptManager ScriptManager;
        protected global::System.Web.UI.WebControls.LinkButton btnGuardar;
        protected global::System.Web.UI.WebControls.DropDownList ddlceFuente;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfddlceFuente;
        protected global::System.Web.UI.WebControls.DropDownList ddlceiva;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfddlceiva;
        protected global::System.Web.UI.WebControls.DropDownList ddlnceFuente;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfddlnceFuente;
        protected global::System.Web.UI.WebControls.DropDownList ddlnceIva;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfddlnceIva;
        protected global::System.Web.UI.WebControls.DropDownList ddlsflFuente;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfddlsflFuente;
        protected global::System.Web.UI.WebControls.DropDownList ddlptcFuente;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfddlptcFuente;
        protected global::System.Web.UI.WebControls.DropDownList ddlptcIva;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfddlptcIva;
        protected global::System.Web.UI.WebControls.DropDownList ddlehIva;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfddlehIva;
        protected global::System.Web.UI.WebControls.DropDownList ddliceFuente;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfddliceFuente;
        protected global::System.Web.UI.WebControls.DropDownList ddlrimpeEmprendedorFuente;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfddlrimpeEmprendedorFuente;
        protected global::System.Web.UI.WebControls.DropDownList ddlrimpeEmprendedorIva;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfddlrimpeEmprendedorIva;
        protected global::System.Web.UI.WebControls.DropDownList ddlrimpeNegocioPopularFuente;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfddlrimpeNegocioPopularFuente;
        protected global::System.Web.UI.WebControls.DropDownList ddlGranContribuyenteFuente;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfddlGranContribuyenteFuente;
        protected global::System.Web.UI.WebControls.DropDownList ddlGranContribuyenteIva;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfddlGranContribuyenteIva;
    }
}
