/*
 * Declares the server controls of a multi-tab ASP.NET Web Forms page that edits a product request:
 * read-only info labels, a TabContainer whose panels hold the input fields, document upload and
 * download buttons, pop-up confirmation boxes and a TreeView. ASP.NET fills each protected field
 * with the control whose ID equals the field name when it builds the page's control tree; until
 * then every field is null, and renaming a field without its control ID breaks that link. Many
 * inputs are directly followed by a RequiredFieldValidator, RegularExpressionValidator or
 * CustomValidator field. UpdatePanels, driven by the single ScriptManager, let parts of the form
 * refresh through asynchronous postbacks. One static integer is the only state here that outlives
 * a request.
 */
namespace SitioPortalProveedoresAdmin
{
    public partial class FormularioProducto : System.Web.UI.Page
    {
        /// <summary>
        /// Being static, this integer is not tied to a page instance, ViewState or Session: every
        /// request and every user in the application domain reads and writes the same single value,
        /// which starts at 0 and goes back to 0 only when the application domain restarts.
        /// </summary>
        public static int id_nivel = 0;

        /// <summary>
        /// UpdatePanel and the AjaxControlToolkit tab controls need a ScriptManager on the page,
        /// and a page allows only one, so this is the instance that the partial-rendering panels
        /// below depend on.
        /// </summary>
        protected global::System.Web.UI.ScriptManager ScriptManager;
        /// <summary>
        /// Setting Visible to false on an HtmlGenericControl drops the element and everything
        /// inside it from the rendered HTML, and the value is kept across postbacks in view state.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl padregrande;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divInformacion;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor lkmodulo;
        protected global::System.Web.UI.WebControls.Label lblmodulo;
        protected global::System.Web.UI.WebControls.Label lblSolicitud;
        protected global::System.Web.UI.WebControls.Label lblNrosolicitud;
        protected global::System.Web.UI.WebControls.Label lblNombreProveedorInfoEt;
        protected global::System.Web.UI.WebControls.Label lblNombreProveedorInfo;
        protected global::System.Web.UI.WebControls.Label lblDescripcion;
        protected global::System.Web.UI.WebControls.Label lblarticulo;
        protected global::System.Web.UI.WebControls.Label lblRucProveedorInfoEt;
        protected global::System.Web.UI.WebControls.Label lblRucProveedorInfo;
        /// <summary>
        /// A LinkButton posts back through client script. With CausesValidation left at its default
        /// of true, Page.Validate runs before its Click handler. The handler still runs on the
        /// server when a validator fails, so code behind a save or send button has to check
        /// Page.IsValid itself.
        /// </summary>
        protected global::System.Web.UI.WebControls.LinkButton btnGuardarEnviarClick;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.Label lblTipoProductoSeleccionado;
        protected global::System.Web.UI.WebControls.Label lblCompradorInfoEt;
        protected global::System.Web.UI.WebControls.Label lblCompradorInfo;
        protected global::System.Web.UI.WebControls.LinkButton btnRegresar;
        protected global::System.Web.UI.WebControls.LinkButton btnSoloGuardar;
        protected global::System.Web.UI.WebControls.Label lblArticuloCodigoL;
        protected global::System.Web.UI.WebControls.Label lblArticuloCodigo;
        /// <summary>
        /// The TabContainer tracks which panel is shown through ActiveTabIndex and keeps that value
        /// across postbacks. A TabPanel set to Visible = false is not rendered, and the index
        /// counts panels in the order they were declared.
        /// </summary>
        protected global::AjaxControlToolkit.TabContainer TabContainer1;
        protected global::AjaxControlToolkit.TabPanel TabPanel6;
        /// <summary>
        /// During an asynchronous postback, only controls inside an UpdatePanel that gets refreshed
        /// are re-rendered in the browser. A change made on the server to a control outside every
        /// refreshed panel is not shown until a full postback.
        /// </summary>
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblTipoProducto;
        protected global::System.Web.UI.UpdatePanel UpdatePanel5;
        protected global::System.Web.UI.WebControls.DropDownList ddlProducto;
        protected global::System.Web.UI.WebControls.Label lblMensajeTipoProducto;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblCompradorAsignado;
        protected global::System.Web.UI.WebControls.DropDownList ddlComprador;
        protected global::System.Web.UI.WebControls.Label lblMensajeComprador;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblrbCargaIndividualOMasiva;
        /// <summary>
        /// When no item in a RadioButtonList is chosen, SelectedIndex is -1 and SelectedValue is an
        /// empty string. Reading SelectedItem in that state gives null.
        /// </summary>
        protected global::System.Web.UI.WebControls.RadioButtonList rbCargaIndividualOMasiva;
        protected global::System.Web.UI.WebControls.Label lblMensajeCargaIndividualOMasiva;
        protected global::AjaxControlToolkit.TabPanel TabPanel1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel2;
        protected global::System.Web.UI.WebControls.TextBox txtNombre;
        protected global::System.Web.UI.WebControls.TextBox txtMarca;
        /// <summary>
        /// A RequiredFieldValidator trims the input before comparing it with its InitialValue,
        /// which is empty by default, so a box holding only spaces fails exactly like an empty one.
        /// </summary>
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rftxtMarca;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl P7;
        protected global::System.Web.UI.WebControls.DropDownList ddlFamilia;
        /// <summary>
        /// For a DropDownList the validator compares SelectedValue with InitialValue. For example,
        /// a placeholder item with value "" fails, but a placeholder with value "0" passes unless
        /// InitialValue is set to "0".
        /// </summary>
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfddlFamilia;
        protected global::System.Web.UI.WebControls.TextBox txtModelo;
        protected global::System.Web.UI.WebControls.TextBox txtPresentacion;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfTxtPresentacion;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl P8;
        protected global::System.Web.UI.WebControls.DropDownList ddlEmpaque;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfddlEmpaque;
        protected global::System.Web.UI.WebControls.TextBox txtCantidad;
        /// <summary>
        /// A RegularExpressionValidator does not check empty text. If txtCantidad is left blank it
        /// passes, and only non-empty text that does not match the pattern fails.
        /// </summary>
        protected global::System.Web.UI.WebControls.RegularExpressionValidator rftxtCantidad;
        /// <summary>
        /// Items in this DropDownList persist across postbacks through view state. With event
        /// validation on, a value posted back that the server never rendered as an item raises an
        /// invalid postback argument error, so items added only by browser script are not accepted.
        /// </summary>
        protected global::System.Web.UI.WebControls.DropDownList ltsCodigoEan13;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvCodigoEan13;
        protected global::System.Web.UI.WebControls.TextBox txtCB13;
        /// <summary>
        /// An HtmlButton raises its ServerClick event on the server. Like a LinkButton it has
        /// CausesValidation, true by default, so a click validates the page before the handler
        /// runs.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlButton btnAgregarCodigoEan13;
        protected global::System.Web.UI.HtmlControls.HtmlButton btnEliminarCodigoEan13;
        protected global::System.Web.UI.WebControls.TextBox txtCB14;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvEan14;
        protected global::System.Web.UI.WebControls.DropDownList ddlPLFabricante;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfddlPLFabricante;
        protected global::System.Web.UI.WebControls.DropDownList ddlPaisFabricante;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator frddlPaisFabricante;
        protected global::System.Web.UI.WebControls.TextBox txtTiempoVida;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfTtxtTiempoVida;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::System.Web.UI.WebControls.RadioButtonList rbFotosensible;
        protected global::System.Web.UI.WebControls.RadioButtonList rbInflamable;
        /// <summary>
        /// A RequiredFieldValidator on a RadioButtonList fails only while no item is selected. The
        /// value of the chosen item makes no difference.
        /// </summary>
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfrbInflamable;
        protected global::System.Web.UI.WebControls.DropDownList ddlCondiciones;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfddlCondiciones;
        /// <summary>
        /// With the default UpdateMode of Always, this panel and the other UpdatePanels are
        /// re-rendered on every asynchronous postback. With Conditional, a panel is re-rendered
        /// only when one of its triggers fires or Update() is called on it.
        /// </summary>
        protected global::System.Web.UI.UpdatePanel UpdatePanel129;
        protected global::System.Web.UI.WebControls.RadioButtonList rbTemperaturaA;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvrbTemperaturaA;
        protected global::System.Web.UI.UpdatePanel UpdatePanel130;
        protected global::System.Web.UI.WebControls.TextBox txtmaxT;
        /// <summary>
        /// Empty text skips this regular-expression check, so a blank maximum passes validation
        /// here.
        /// </summary>
        protected global::System.Web.UI.WebControls.RegularExpressionValidator reTxtmaxT;
        protected global::System.Web.UI.UpdatePanel UpdatePanel10;
        protected global::System.Web.UI.WebControls.RadioButtonList rbCadenaFrio;
        protected global::System.Web.UI.UpdatePanel UpdatePanel11;
        protected global::System.Web.UI.WebControls.TextBox txtmin;
        /// <summary>
        /// reTxtmin and reTxtmax each check only the format of their own box. A
        /// RegularExpressionValidator cannot compare two controls, so it accepts any relationship
        /// between the minimum and the maximum.
        /// </summary>
        protected global::System.Web.UI.WebControls.RegularExpressionValidator reTxtmin;
        protected global::System.Web.UI.UpdatePanel UpdatePanel12;
        protected global::System.Web.UI.WebControls.TextBox txtmax;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator reTxtmax;
        protected global::System.Web.UI.WebControls.RadioButtonList rbCertificado;
        protected global::AjaxControlToolkit.TabPanel TabPanel2;
        /// <summary>
        /// A RequiredFieldValidator on a ListBox fails while no item is selected. If the ListBox
        /// allows multiple selection, SelectedValue returns only the first selected item, so
        /// collecting every choice means looping over Items and reading Selected.
        /// </summary>
        protected global::System.Web.UI.WebControls.ListBox lbTipoMedicina;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rvallbTipoMedicina;
        protected global::System.Web.UI.WebControls.DropDownList ddlCTipoMedicina;
        protected global::System.Web.UI.WebControls.DropDownList ltsOtroPrincipio;
        protected global::System.Web.UI.WebControls.TextBox txtPrincipio;
        protected global::System.Web.UI.WebControls.DropDownList ltsOtraConcentracion;
        protected global::System.Web.UI.UpdatePanel uptxtOtraConcentracion;
        protected global::System.Web.UI.WebControls.TextBox txtOtraConcentracion;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rftxtOtraConcentracion;
        protected global::System.Web.UI.UpdatePanel upddlConcentracion;
        protected global::System.Web.UI.WebControls.DropDownList ddlConcentracion;
        protected global::System.Web.UI.UpdatePanel UpdatePanel13;
        protected global::System.Web.UI.WebControls.DropDownList ddlFFarmaceutica;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfbddlFFarmaceutica;
        /// <summary>
        /// Validators report valid when they or any ancestor has Visible set to false or Enabled
        /// set to false. So hiding a container around an optional text box, together with its
        /// RequiredFieldValidator, turns off that requirement.
        /// </summary>
        protected global::System.Web.UI.UpdatePanel uptxtOtraFormaFarmaceutica;
        protected global::System.Web.UI.WebControls.TextBox txtOtraFormaFarmaceutica;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rftxtOtraFormaFarmaceutica;
        protected global::System.Web.UI.WebControls.DropDownList ddlFormaAgrupada;
        protected global::System.Web.UI.WebControls.TextBox txtIndicaciones;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfTxtIndicaciones;
        protected global::System.Web.UI.WebControls.TextBox txtPosologia;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfTxtPosologia;
        protected global::System.Web.UI.WebControls.TextBox txtContraInd;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfTxtContraInd;
        protected global::System.Web.UI.WebControls.TextBox txtrecomenda;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rftxtrecomenda;
        protected global::System.Web.UI.WebControls.TextBox txtEfectosSecundarios;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rftxtEfectosSecundarios;
        protected global::System.Web.UI.WebControls.DropDownList ddlRegimenPrecio;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
        /// <summary>
        /// TextBox values arrive on the server as strings. Parsing a price with decimal.Parse uses
        /// the current culture, so "12,50" and "12.50" can give different results depending on the
        /// thread's culture.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtPrecioTecho;
        /// <summary>
        /// Both price boxes carry only RegularExpressionValidators, which skip empty text, so blank
        /// prices pass validation.
        /// </summary>
        protected global::System.Web.UI.WebControls.RegularExpressionValidator fttxtPrecioTecho;
        protected global::System.Web.UI.WebControls.TextBox txtPreciotechoPresen;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator fttxtPreciotechoPresen;
        protected global::System.Web.UI.WebControls.TextBox txtFechaFijacion;
        protected global::System.Web.UI.UpdatePanel UpdatePanel14;
        /// <summary>
        /// The five category dropdowns each sit in their own UpdatePanel with their own
        /// RequiredFieldValidator. Each validator checks only its own list against its
        /// InitialValue.
        /// </summary>
        protected global::System.Web.UI.WebControls.DropDownList ddlCat1;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfddlCat1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel15;
        protected global::System.Web.UI.WebControls.DropDownList ddlCat2;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfddlCat2;
        protected global::System.Web.UI.UpdatePanel UpdatePanel16;
        protected global::System.Web.UI.WebControls.DropDownList ddlCat3;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfddlCat3;
        protected global::System.Web.UI.UpdatePanel UpdatePanel17;
        protected global::System.Web.UI.WebControls.DropDownList ddlCat4;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfddlCat4;
        protected global::System.Web.UI.UpdatePanel UpdatePanel18;
        protected global::System.Web.UI.WebControls.DropDownList ddlCat5;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfddlCat5;
        protected global::AjaxControlToolkit.TabPanel TabPanel3;
        protected global::System.Web.UI.WebControls.TextBox txtProdSimilar;
        /// <summary>
        /// txtProdSimilar carries two validators. The RequiredFieldValidator rejects blank or
        /// whitespace input, and the regular-expression one, which ignores empty text, checks the
        /// format of anything entered. Both must pass.
        /// </summary>
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rftxtProdSimilar;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator2;
        protected global::System.Web.UI.WebControls.TextBox txtpeso;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfTxtPeso;
        /// <summary>
        /// Like lbTipoMedicina, this ListBox fails its RequiredFieldValidator only when nothing is
        /// selected.
        /// </summary>
        protected global::System.Web.UI.WebControls.ListBox lbRestricciones;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rflbRestricciones;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl P6;
        protected global::System.Web.UI.WebControls.RadioButtonList rbVenta;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfrbVenta;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator3;
        protected global::System.Web.UI.WebControls.TextBox txtAlto;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfTxtAlto;
        protected global::System.Web.UI.WebControls.DropDownList ddlEmbalajePrimario;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfddlEmbalajePrimario;
        protected global::System.Web.UI.WebControls.TextBox txtCantidadEmbalajePrimario;
        /// <summary>
        /// This quantity has only a RegularExpressionValidator, so an empty box passes and the
        /// value must be treated as possibly blank when read.
        /// </summary>
        protected global::System.Web.UI.WebControls.RegularExpressionValidator retxtCantidadEmbalajePrimario;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator4;
        protected global::System.Web.UI.WebControls.TextBox txtAncho;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfTxtAncho;
        protected global::System.Web.UI.WebControls.DropDownList ddlEmbalajeSecundario;
        protected global::System.Web.UI.WebControls.TextBox txtCantEmbalajeSecundario;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator5;
        protected global::System.Web.UI.WebControls.TextBox txtProfundidad;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfTxtProfundidad;
        /// <summary>
        /// dllUnidadMedida is a DropDownList despite its prefix. Its RequiredFieldValidator follows
        /// the same SelectedValue-versus-InitialValue rule as the other dropdowns.
        /// </summary>
        protected global::System.Web.UI.WebControls.DropDownList dllUnidadMedida;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfdllUnidadMedida;
        protected global::System.Web.UI.WebControls.TextBox txtSabor;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rftxtSabor;
        protected global::System.Web.UI.WebControls.TextBox txtAroma;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rftxtAroma;
        protected global::System.Web.UI.WebControls.TextBox txtTalla;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rftxtTalla;
        protected global::System.Web.UI.WebControls.TextBox txtModoEmpleo;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rftxtModoEmpleo;
        protected global::AjaxControlToolkit.TabPanel TabPanel4;
        protected global::System.Web.UI.WebControls.RadioButtonList rbIva;
        protected global::System.Web.UI.WebControls.DropDownList ddlMasterP;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfddlMasterP;
        /// <summary>
        /// txtMasterP is paired with a RegularExpressionValidator, which leaves an empty entry
        /// unchecked, while ddlMasterP beside it is required.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtMasterP;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator rftxtMasterP;
        protected global::System.Web.UI.WebControls.RadioButtonList rbIce;
        protected global::System.Web.UI.WebControls.RadioButtonList rbVerde;
        protected global::System.Web.UI.WebControls.TextBox txtcosto;
        protected global::System.Web.UI.WebControls.TextBox txtDescuentoProdNuevo;
        /// <summary>
        /// The discount and bonus boxes on this tab are each checked only by a
        /// RegularExpressionValidator, so each may be left empty, and a non-empty value is rejected
        /// only if it does not match its pattern.
        /// </summary>
        protected global::System.Web.UI.WebControls.RegularExpressionValidator retxtDescuentoProdNuevo;
        protected global::System.Web.UI.WebControls.TextBox txtpvf;
        protected global::System.Web.UI.WebControls.TextBox txtDescuentoCompra;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator retxtDescuentoCompra;
        protected global::System.Web.UI.WebControls.TextBox txtpvp;
        protected global::System.Web.UI.WebControls.TextBox txtBonificacionCompra;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator retxtBonificacionCompra;
        protected global::System.Web.UI.WebControls.TextBox txtdevCad;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfTxtdevCad;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::AjaxControlToolkit.TabPanel TabPanel5;
        /// <summary>
        /// A GridView rebuilds its rows from view state on postback without a new DataBind. Calling
        /// DataBind again replaces the rows and resets any per-row state held in the row controls.
        /// </summary>
        protected global::System.Web.UI.WebControls.GridView gvDocumentos;
        protected global::System.Web.UI.WebControls.LinkButton btnCargaRegistroSanitario;
        /// <summary>
        /// A handler that writes a file to the Response cannot complete inside an asynchronous
        /// UpdatePanel postback. Any download button placed in a panel has to be registered to
        /// cause a full postback.
        /// </summary>
        protected global::System.Web.UI.WebControls.LinkButton lbDescargarRegistroSanitario;
        protected global::System.Web.UI.WebControls.LinkButton btnCargarNotificacionSB;
        protected global::System.Web.UI.WebControls.LinkButton lbDescargarNotificacionSanitaria;
        protected global::System.Web.UI.WebControls.LinkButton btnCargarNotificacionSO;
        protected global::System.Web.UI.WebControls.LinkButton lbDescargarNotSanitariaObl;
        protected global::System.Web.UI.WebControls.LinkButton btnCargarHojaSeguridad;
        protected global::System.Web.UI.WebControls.LinkButton lbDescargarHojaSeguridad;
        protected global::System.Web.UI.WebControls.LinkButton btnCargarNotificacionPrecios;
        protected global::System.Web.UI.WebControls.LinkButton lbDescargarNotificacionPrecios;
        protected global::System.Web.UI.WebControls.LinkButton btnCargarImagenes;
        protected global::System.Web.UI.WebControls.LinkButton lbDescargarCargaImagenes;
        protected global::System.Web.UI.UpdatePanel UpdatePanel36;
        protected global::System.Web.UI.WebControls.RadioButtonList rbEnvioMuestra;
        protected global::System.Web.UI.WebControls.LinkButton btnCargarProyeccion;
        protected global::System.Web.UI.WebControls.LinkButton lbDescargarCargaControlados;
        protected global::System.Web.UI.WebControls.LinkButton btnCargarCliControlados;
        protected global::System.Web.UI.WebControls.LinkButton lbDescargarPosiblesControlados;
        /// <summary>
        /// upActualizadorGrid and upActualizadorImagen wrap the second document grid and the image
        /// preview. Server-side changes to those controls during an asynchronous postback show up
        /// only if the panel around them is refreshed.
        /// </summary>
        protected global::System.Web.UI.UpdatePanel upActualizadorGrid;
        protected global::System.Web.UI.WebControls.GridView gvDocumentosSolicitud;
        protected global::System.Web.UI.UpdatePanel upActualizadorImagen;
        /// <summary>
        /// An HtmlImage shows whatever URL is placed in its Src property. An empty Src still
        /// renders an img element.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlImage visualizadorImagenGrid;
        protected global::System.Web.UI.WebControls.Label lblImagenGrid;
        protected global::AjaxControlToolkit.TabPanel TabPanel7;
        protected global::System.Web.UI.WebControls.LinkButton btnSiguienteAdquisiciones;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl P1;
        protected global::System.Web.UI.WebControls.Label AsteriscoProductoNuevo;
        protected global::System.Web.UI.WebControls.RadioButtonList rbNuevo;
        /// <summary>
        /// rbNuevo and rbReactivacion each have a RequiredFieldValidator, so neither passes
        /// validation until one of its items is chosen.
        /// </summary>
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfrbNuevo;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl P2;
        protected global::System.Web.UI.WebControls.Label asteriscoReactivacion;
        protected global::System.Web.UI.WebControls.RadioButtonList rbReactivacion;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfrbReactivacion;
        protected global::System.Web.UI.UpdatePanel UpdatePanel23;
        protected global::System.Web.UI.WebControls.Label asteriscoCodigo;
        protected global::System.Web.UI.WebControls.TextBox txtCodigo;
        protected global::System.Web.UI.WebControls.Label labNombreProducto;
        /// <summary>
        /// A CustomValidator raises ServerValidate, and client validation if a client function is
        /// set. With ValidateEmptyText left false, it is skipped when txtCodigo is empty, so the
        /// code check runs only once something has been typed.
        /// </summary>
        protected global::System.Web.UI.WebControls.CustomValidator cvtxtCodigo;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl P18;
        protected global::System.Web.UI.WebControls.Label AsteriscoReemplazoHerencia;
        protected global::System.Web.UI.WebControls.RadioButtonList rbReemplazoHerencia;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RFVrbReemplazoHerencia;
        protected global::System.Web.UI.WebControls.Label AsteriscoCodigoReemplazo;
        protected global::System.Web.UI.WebControls.TextBox txtCodigoReemplazo;
        protected global::System.Web.UI.WebControls.Label labNombreProductoReemplazo;
        /// <summary>
        /// The same empty-text rule applies to cvCodigoReemplazo: a blank txtCodigoReemplazo is not
        /// sent to its ServerValidate handler unless ValidateEmptyText is true.
        /// </summary>
        protected global::System.Web.UI.WebControls.CustomValidator cvCodigoReemplazo;
        protected global::System.Web.UI.WebControls.DropDownList ddlLFabricante;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfddlLFabricante;
        /// <summary>
        /// Hiding divTxtNombreLaboratorioFabrica removes the text box inside it from the output. If
        /// rftxtNombreLaboratorioFabrica sits inside it too, that validator then counts as valid.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divTxtNombreLaboratorioFabrica;
        protected global::System.Web.UI.WebControls.TextBox txtNombreLaboratorioFabrica;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rftxtNombreLaboratorioFabrica;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl P3;
        protected global::System.Web.UI.WebControls.DropDownList ddlDivision;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfddlDivision;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl P21;
        protected global::System.Web.UI.WebControls.DropDownList ddlLinea;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfddlLinea;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl P20;
        protected global::System.Web.UI.WebControls.DropDownList ddlAdquisicion;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfddlAdquisicion;
        protected global::System.Web.UI.WebControls.RadioButtonList rbDescuento;
        /// <summary>
        /// txtNivelA, txtNivelB and txtNivelC have no validator field right after them. Each pair
        /// of quantity and bonus boxes that follows (A, B, C) has only a
        /// RegularExpressionValidator, so all six may be blank.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtNivelA;
        protected global::System.Web.UI.WebControls.TextBox txtNivelB;
        protected global::System.Web.UI.WebControls.TextBox txtNivelC;
        protected global::System.Web.UI.WebControls.TextBox txtBDCantidad;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator retxtBDCantidad;
        protected global::System.Web.UI.WebControls.TextBox txtBDCantidadB;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator retxtBDCantidadB;
        protected global::System.Web.UI.WebControls.TextBox txtBDCantidadC;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator retxtBDCantidadC;
        protected global::System.Web.UI.WebControls.TextBox txtBDBonificacion;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator retxtBDBonificacion;
        protected global::System.Web.UI.WebControls.TextBox txtBDBonificacionB;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator retxtBDBonificacionB;
        protected global::System.Web.UI.WebControls.TextBox txtBDBonificacionC;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator retxtBDBonificacionC;
        /// <summary>
        /// The ValidationSummary lists the ErrorMessage of every failed validator in its
        /// ValidationGroup. Validators with no group and a summary with no group belong to the same
        /// default group.
        /// </summary>
        protected global::System.Web.UI.WebControls.ValidationSummary ValidationSummary1;
        protected global::System.Web.UI.WebControls.LinkButton btnVolver;
        /// <summary>
        /// These LinkButtons validate with their ValidationGroup before their Click handlers run,
        /// unless CausesValidation is false. With no group set, they trigger every ungrouped
        /// validator on the page, including those on tabs that are not currently shown.
        /// </summary>
        protected global::System.Web.UI.WebControls.LinkButton btnGuardarCodificacionAprobar;
        protected global::System.Web.UI.WebControls.LinkButton btnGuardar;
        protected global::System.Web.UI.WebControls.LinkButton btnAprobar;
        protected global::System.Web.UI.WebControls.LinkButton btnDevolver;
        protected global::System.Web.UI.WebControls.LinkButton btnRechazar;
        protected global::AjaxControlToolkit.TabPanel TabPanel10;
        protected global::System.Web.UI.UpdatePanel UpdatePanel27;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl asteriscoAutoriControlados;
        protected global::System.Web.UI.WebControls.TextBox txtAutorizacion;
        protected global::System.Web.UI.UpdatePanel UpdatePanel28;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl asteriscoCaduControlados;
        /// <summary>
        /// The distribution date is a plain TextBox, so its value reaches the server as unparsed
        /// text and any date parsing depends on the format and culture used.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtFechaDistribucion;
        protected global::System.Web.UI.WebControls.Label lblFechaCaducidadDistri;
        protected global::System.Web.UI.WebControls.LinkButton btnCargarLicencia;
        protected global::System.Web.UI.WebControls.LinkButton lbDescargarCargarLicencia;
        protected global::System.Web.UI.WebControls.LinkButton btnGuardarCalidad;
        protected global::System.Web.UI.WebControls.LinkButton btnAprobarControlados;
        protected global::System.Web.UI.WebControls.LinkButton btnDevolverControlados;
        protected global::AjaxControlToolkit.TabPanel TabPanel8;
        protected global::System.Web.UI.WebControls.TextBox txtItemStfp;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator rftxtItemStfp;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl P9;
        protected global::System.Web.UI.WebControls.DropDownList ddlTipo;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfddlTipo;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl P10;
        protected global::System.Web.UI.WebControls.DropDownList ddlConsumidor;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfddlConsumidor;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl P11;
        protected global::System.Web.UI.WebControls.DropDownList ddlDeducible;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfddlDeducible;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl P4;
        protected global::System.Web.UI.WebControls.LinkButton btnAsignar;
        /// <summary>
        /// A Label keeps its Text across postbacks through view state, so text set on one request
        /// stays visible on later ones until code changes it.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblNivel;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl P14;
        protected global::System.Web.UI.WebControls.RadioButtonList rbVirtual;
        /// <summary>
        /// rbVirtual and rbServicio each fail validation only while no option is selected.
        /// </summary>
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfrbVirtual;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl P15;
        protected global::System.Web.UI.WebControls.RadioButtonList rbServicio;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfrbServicio;
        protected global::System.Web.UI.WebControls.LinkButton btnAnteriorView;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl P16;
        protected global::System.Web.UI.WebControls.DropDownList ddlVentaPos;
        /// <summary>
        /// The point-of-sale and distribution-factor rows each pair a required DropDownList with a
        /// required quantity TextBox, so each row needs both a selection and non-blank text to
        /// pass.
        /// </summary>
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfddlVentaPos;
        protected global::System.Web.UI.WebControls.TextBox txtcantidadVentaPos;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rftxtcantidadVentaPos;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl P17;
        protected global::System.Web.UI.WebControls.DropDownList ddlfactorDistribucion;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfddlfactorDistribucion;
        protected global::System.Web.UI.WebControls.TextBox txtcantidadFactorDistribucion;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rftxtcantidadFactorDistribucion;
        protected global::System.Web.UI.UpdatePanel upDescripcionMedicamentoSeccion;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl P12;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl asteriscoVia;
        protected global::System.Web.UI.WebControls.DropDownList ddlviaAdministracion;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfddlviaAdministracion;
        protected global::System.Web.UI.UpdatePanel UpdatePanel24;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl asteriscoCodigoATC;
        protected global::System.Web.UI.UpdatePanel UpdatePanel33;
        protected global::System.Web.UI.WebControls.TextBox txtCodigoATC;
        /// <summary>
        /// txtCodigoATC, txtdescripcionMSP and txtCumRS each sit in their own UpdatePanel with a
        /// RequiredFieldValidator. If any of them is hidden, the same Visible rule means its
        /// validator stops enforcing the field.
        /// </summary>
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rftxtCodigoATC;
        protected global::System.Web.UI.UpdatePanel UpdatePanel25;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl asteriscoCumMSP;
        protected global::System.Web.UI.WebControls.TextBox txtdescripcionMSP;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rftxtdescripcionMSP;
        protected global::System.Web.UI.UpdatePanel UpdatePanel26;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl asteriscoCumRS;
        protected global::System.Web.UI.WebControls.TextBox txtCumRS;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rftxtCumRS;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl P13;
        protected global::System.Web.UI.WebControls.RadioButtonList rbVadecum;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfrbVadecum;
        protected global::System.Web.UI.WebControls.LinkButton btnAprobarCodificacion;
        protected global::System.Web.UI.WebControls.LinkButton btnDevolverCodificacion;
        /// <summary>
        /// The seccion containers are HtmlGenericControls. Switching their Visible flags changes
        /// which block of the document dialog is rendered on each response.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl seccion1;
        protected global::System.Web.UI.WebControls.DropDownList ddltipoDocumento;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl titleCodigoDoc;
        protected global::System.Web.UI.WebControls.TextBox codigoDocumento;
        /// <summary>
        /// Message labels such as mensajeCodigoDocumento keep their last Text through view state,
        /// so a message from an earlier attempt stays shown until it is overwritten or cleared.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label mensajeCodigoDocumento;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl seccion2;
        protected global::System.Web.UI.WebControls.TextBox txtFechaInicio;
        protected global::System.Web.UI.WebControls.Label mensajeFechaInicio;
        protected global::System.Web.UI.UpdatePanel UpdatePanel6;
        protected global::System.Web.UI.WebControls.TextBox txtFechaFin;
        protected global::System.Web.UI.WebControls.Label mensajeFechafin;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl seccion3;
        protected global::System.Web.UI.UpdatePanel UpdatePanel7;
        protected global::System.Web.UI.WebControls.TextBox txtFechaExtension;
        protected global::System.Web.UI.WebControls.Label mensajeFechaExtension;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl seccion4;
        /// <summary>
        /// A FileUpload sends its file only on a full postback; during an asynchronous UpdatePanel
        /// postback HasFile is false. HasFile is also false when the user chose nothing.
        /// </summary>
        protected global::System.Web.UI.WebControls.FileUpload archivoUpload;
        protected global::System.Web.UI.WebControls.Label lblDocumentoNombre;
        protected global::System.Web.UI.WebControls.Label mensajeDocumento;
        protected global::System.Web.UI.WebControls.Image visualizadorImagenDoc;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl seccion5;
        /// <summary>
        /// archivoUploadImage follows the same full-postback rule as archivoUpload. The selected
        /// file is not kept across postbacks, so it has to be handled in the same request it is
        /// posted in.
        /// </summary>
        protected global::System.Web.UI.WebControls.FileUpload archivoUploadImage;
        protected global::System.Web.UI.WebControls.Label lblImageNombre;
        protected global::System.Web.UI.WebControls.Label mensajeDocumentoImagen;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton1;
        /// <summary>
        /// visualizadorImagen and visualizadorImagenDoc are WebControls Images showing their
        /// ImageUrl. An empty ImageUrl still renders an img tag with no source.
        /// </summary>
        protected global::System.Web.UI.WebControls.Image visualizadorImagen;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl seccion6;
        protected global::System.Web.UI.WebControls.Button btUpload;
        protected global::System.Web.UI.WebControls.Button Button3;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl seccion7;
        protected global::System.Web.UI.WebControls.Button btnGuardarImagen;
        protected global::System.Web.UI.WebControls.Button Button5;
        protected global::System.Web.UI.UpdatePanel UpdatePanel22;
        protected global::System.Web.UI.WebControls.TextBox txtCodigoCodificacion;
        /// <summary>
        /// The confirmation HtmlButtons raise ServerClick. HtmlButton.CausesValidation defaults to
        /// true, so unless it is turned off or given a ValidationGroup, clicking one also validates
        /// every ungrouped validator on the page before the handler runs.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlButton btnConfirmarAprobarCodificacion;
        protected global::System.Web.UI.UpdatePanel UpdatePanel35;
        protected global::System.Web.UI.HtmlControls.HtmlButton btnConfirmarAprobarCalidad;
        protected global::System.Web.UI.UpdatePanel UpdatePanel9;
        protected global::System.Web.UI.HtmlControls.HtmlButton btnConfirmarAprobar;
        /// <summary>
        /// rbCorreoCodificacion and rbCorreo are RadioButtonLists with no validator declared beside
        /// them, so their SelectedIndex can be -1 when they are read.
        /// </summary>
        protected global::System.Web.UI.WebControls.RadioButtonList rbCorreoCodificacion;
        protected global::System.Web.UI.UpdatePanel UpdatePanel20;
        protected global::System.Web.UI.WebControls.TextBox txtMensajeDevolverCodificacion;
        protected global::System.Web.UI.HtmlControls.HtmlButton btnConfirmarDevolverCodificacion;
        protected global::System.Web.UI.UpdatePanel UpdatePanel19;
        /// <summary>
        /// The reason boxes for returning or rejecting are plain TextBoxes whose Text arrives as a
        /// string, which may be empty since no validator field is paired with them.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtMensajeDevolver;
        protected global::System.Web.UI.HtmlControls.HtmlButton btnConfirmarDevolver;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl P19;
        protected global::System.Web.UI.WebControls.RadioButtonList rbCorreo;
        protected global::System.Web.UI.UpdatePanel UpdatePanel38;
        protected global::System.Web.UI.WebControls.TextBox txtMensajeDevolverCalidad;
        protected global::System.Web.UI.HtmlControls.HtmlButton btnConfirmarDevolverCalidad;
        protected global::System.Web.UI.UpdatePanel UpdatePanel21;
        protected global::System.Web.UI.WebControls.TextBox txtMensajeRechazar;
        protected global::System.Web.UI.HtmlControls.HtmlButton btnConfirmarRechazar;
        /// <summary>
        /// A TreeView keeps its nodes and SelectedNode across postbacks through view state.
        /// SelectedNode is null until a node has been selected.
        /// </summary>
        protected global::System.Web.UI.WebControls.TreeView tvNiveles;
    }
}
