/*
 * Sets up the server side of an ASP.NET Web Forms page: protected fields that the page framework
 * fills with the controls whose IDs match their names, three private fields, and a PreInit
 * handler. The only logic that runs is Page_PreInit, which reads the "user" query-string value
 * and, when it is present and non-empty, switches the page to MasterPage2.master before the rest
 * of the page lifecycle runs. The two static strings hold one value shared by every request in the
 * application domain. tipoGenerico lives only as long as one page object, which means one request.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Entidades;
using System.Net.Mail;
using System.Web.Services;
using System.Drawing;
using System.Web.Mvc;
using System.Data.SqlClient;
using System.ServiceModel;
using ClosedXML.Excel;
using System.Linq.Expressions;


namespace SitioPortalProveedoresAdmin
{
    public partial class frmCreacionSolicitudNueva : System.Web.UI.Page
    {
        /// <summary>
        /// This field is static, so the application domain holds a single value that every user and
        /// every request of this page see at once. A value written during one user's request is
        /// what the next request from any user reads. It keeps that value until code overwrites it
        /// or the application restarts, and it is null until first assigned.
        /// </summary>
        private static string nuevaSolicitud;
        /// <summary>
        /// This is an instance field, and ASP.NET creates a new page object for every request,
        /// postbacks included. So a value stored here is gone on the next postback unless it is
        /// saved somewhere that outlives the request, such as ViewState or Session, and read back.
        /// It starts as null on each request.
        /// </summary>
        private string tipoGenerico;


        /// <summary>
        /// Like nuevaSolicitud, this field is static and null until assigned. Every request
        /// therefore reads whatever value any request wrote last, so one user's state written here
        /// is visible to all other users of the page.
        /// </summary>
        private static string EstadoSolicitudesCreacion;

        /// <summary>
        /// The field has the same name as its type. C# lets ScriptManager.X reach either an
        /// instance member of this field or a static member of the type, so calls such as
        /// ScriptManager.RegisterStartupScript still compile inside this class. A page can hold
        /// only one ScriptManager, and the UpdatePanels and AjaxControlToolkit controls declared
        /// below need it to render.
        /// </summary>
        protected System.Web.UI.ScriptManager ScriptManager;
        /// <summary>
        /// An HtmlGenericControl wraps a plain HTML element that runs on the server. Setting
        /// Visible to false drops the element and all its children from the output. Its InnerHtml,
        /// InnerText and Attributes can be changed from code.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlGenericControl padregrande;
        protected System.Web.UI.HtmlControls.HtmlGenericControl divInformacion;
        /// <summary>
        /// An HtmlAnchor exposes HRef and Target. When a ServerClick handler is attached, clicking
        /// it posts back to the server instead of simply following HRef.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlAnchor lkmodulo;
        /// <summary>
        /// A Label renders as a span and writes its Text into the page without HTML-encoding it.
        /// Text that comes from user input therefore has to be passed through
        /// HttpUtility.HtmlEncode before it is assigned here.
        /// </summary>
        protected System.Web.UI.WebControls.Label lblmodulo;
        /// <summary>
        /// During an asynchronous postback, an UpdatePanel sends back only its own content.
        /// Controls that sit in no panel being refreshed keep their old HTML in the browser, even
        /// if server code changes them during that postback. A panel with UpdateMode set to
        /// Conditional refreshes only through a trigger or an explicit Update() call.
        /// </summary>
        protected System.Web.UI.UpdatePanel UpdatePanel31;
        protected System.Web.UI.WebControls.Label lblSolicitud;
        protected System.Web.UI.WebControls.Label lblNrosolicitud;
        protected System.Web.UI.UpdatePanel UpdatePanel3;
        protected System.Web.UI.WebControls.Label lblDescripcion;
        protected System.Web.UI.WebControls.Label lblarticulo;
        protected System.Web.UI.UpdatePanel UpdatePanel4;
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.Label lblTipoProductoSeleccionado;
        protected System.Web.UI.UpdatePanel UpdatePanel37;
        /// <summary>
        /// A DropDownList with no items reports SelectedIndex -1 and SelectedValue as an empty
        /// string, so reading it needs no null check but does need to handle the empty case.
        /// Assigning SelectedValue a value that is not among the items of a populated list throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        protected System.Web.UI.WebControls.DropDownList ddlProducto2;
        protected System.Web.UI.UpdatePanel UpdatePanel30;
        protected System.Web.UI.WebControls.Label lblNombreProveedorInfoEt;
        protected System.Web.UI.WebControls.Label lblNombreProveedorInfo;
        protected System.Web.UI.UpdatePanel UpdatePanel29;
        protected System.Web.UI.WebControls.Label lblRucProveedorInfoEt;
        protected System.Web.UI.WebControls.Label lblRucProveedorInfo;
        protected System.Web.UI.UpdatePanel UpdatePanel34;
        protected System.Web.UI.WebControls.Label lblArticuloCodigoL;
        protected System.Web.UI.WebControls.Label lblArticuloCodigo;
        protected System.Web.UI.UpdatePanel UpdatePanel32;
        protected System.Web.UI.WebControls.Label lblCompradorInfoEt;
        protected System.Web.UI.WebControls.Label lblCompradorInfo;
        /// <summary>
        /// A LinkButton renders an anchor that posts back through the page's __doPostBack script,
        /// so it does nothing when browser scripts are off. With CausesValidation true, which is
        /// the default, the validators run before the Click handler. The handler still runs when
        /// they fail on the server, so it has to check Page.IsValid itself.
        /// </summary>
        protected System.Web.UI.WebControls.LinkButton btnVolverProveedor;
        protected System.Web.UI.WebControls.LinkButton btnRegresar;
        protected System.Web.UI.WebControls.LinkButton btnSoloGuardar;
        protected System.Web.UI.WebControls.LinkButton btnCancelarReporte;
        /// <summary>
        /// An AjaxControlToolkit TabContainer shows one TabPanel at a time on the client, but every
        /// panel's controls stay in the server control tree. Inputs in tabs hidden on the client
        /// are therefore still posted, validated and readable on each postback. ActiveTabIndex
        /// picks the visible tab from server code.
        /// </summary>
        protected AjaxControlToolkit.TabContainer TabContainer1;
        protected AjaxControlToolkit.TabPanel TabPanel6;
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblTipoProducto;
        protected System.Web.UI.UpdatePanel UpdatePanel5;
        protected System.Web.UI.WebControls.DropDownList ddlProducto;
        protected System.Web.UI.WebControls.Label lblMensajeTipoProducto;
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblCompradorAsignado;
        protected System.Web.UI.WebControls.DropDownList ddlComprador;
        protected System.Web.UI.WebControls.Label lblMensajeComprador;
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblrbCargaIndividualOMasiva;
        /// <summary>
        /// A RadioButtonList with nothing chosen returns -1 from SelectedIndex, an empty string
        /// from SelectedValue and null from SelectedItem. Code that reads SelectedItem.Text must
        /// first confirm that an item is selected.
        /// </summary>
        protected System.Web.UI.WebControls.RadioButtonList rbCargaIndividualOMasiva;
        protected System.Web.UI.WebControls.Label lblMensajeCargaIndividualOMasiva;
        protected AjaxControlToolkit.TabPanel TabPanel1;
        protected System.Web.UI.UpdatePanel UpdatePanel2;
        protected System.Web.UI.WebControls.TextBox txtNombre;
        protected System.Web.UI.WebControls.TextBox txtMarca;
        /// <summary>
        /// A RequiredFieldValidator fails when the trimmed value of its target equals InitialValue,
        /// which is empty by default. For a DropDownList, this means a placeholder item with an
        /// empty value counts as no choice. The check runs in the browser before postback and again
        /// on the server in Page.Validate.
        /// </summary>
        protected System.Web.UI.WebControls.RequiredFieldValidator rftxtMarca;
        protected System.Web.UI.HtmlControls.HtmlGenericControl P7;
        protected System.Web.UI.WebControls.DropDownList ddlFamilia;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfddlFamilia;
        protected System.Web.UI.WebControls.TextBox txtModelo;
        protected System.Web.UI.WebControls.TextBox txtPresentacion;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfTxtPresentacion;
        protected System.Web.UI.HtmlControls.HtmlGenericControl P8;
        protected System.Web.UI.WebControls.DropDownList ddlEmpaque;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfddlEmpaque;
        protected System.Web.UI.WebControls.TextBox txtCantidad;
        /// <summary>
        /// A RegularExpressionValidator passes when its target is empty, so the field may be left
        /// blank. Only text that is present must match ValidationExpression. On the server the
        /// match must cover the whole trimmed value: with the pattern \d+, the input "12a" fails
        /// even though "12" matches.
        /// </summary>
        protected System.Web.UI.WebControls.RegularExpressionValidator rftxtCantidad;
        protected System.Web.UI.WebControls.DropDownList ltsCodigoEan13;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfvCodigoEan13;
        protected System.Web.UI.WebControls.TextBox txtCB13;
        /// <summary>
        /// An HtmlButton renders a button element and raises ServerClick on the server when it
        /// posts back. With CausesValidation true, which is the default, the page validators run
        /// first.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlButton btnAgregarCodigoEan13;
        protected System.Web.UI.HtmlControls.HtmlButton btnEliminarCodigoEan13;
        protected System.Web.UI.WebControls.TextBox txtCB14;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfvEan14;
        protected System.Web.UI.WebControls.DropDownList ddlPLFabricante;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfddlPLFabricante;
        protected System.Web.UI.WebControls.DropDownList ddlPaisFabricante;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfddlPaisFabricante;
        protected System.Web.UI.WebControls.TextBox txtTiempoVida;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfTtxtTiempoVida;
        protected System.Web.UI.WebControls.Label Label3;
        protected System.Web.UI.WebControls.RadioButtonList rbFotosensible;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfvrbFotosensible;
        protected System.Web.UI.WebControls.RadioButtonList rbInflamable;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfvrbInflamable;
        protected System.Web.UI.WebControls.DropDownList ddlCondiciones;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfddlCondiciones;
        protected System.Web.UI.UpdatePanel UpdatePanel129;
        protected System.Web.UI.WebControls.RadioButtonList rbTemperaturaA;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfvrbTemperaturaA;
        protected System.Web.UI.UpdatePanel UpdatePanel130;
        protected System.Web.UI.WebControls.TextBox txtmaxT;
        protected System.Web.UI.WebControls.RegularExpressionValidator reTxtmaxT;
        protected System.Web.UI.UpdatePanel UpdatePanel10;
        protected System.Web.UI.WebControls.RadioButtonList rbCadenaFrio;
        protected System.Web.UI.UpdatePanel UpdatePanel11;
        protected System.Web.UI.WebControls.TextBox txtmin;
        protected System.Web.UI.WebControls.RegularExpressionValidator reTxtmin;
        protected System.Web.UI.UpdatePanel UpdatePanel12;
        protected System.Web.UI.WebControls.TextBox txtmax;
        protected System.Web.UI.WebControls.RegularExpressionValidator reTxtmax;
        protected System.Web.UI.WebControls.RadioButtonList rbCertificado;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfvCertificado;
        protected AjaxControlToolkit.TabPanel TabPanel2;
        /// <summary>
        /// A ListBox returns several selected items only when SelectionMode is Multiple.
        /// SelectedValue gives just the first of them, so gathering every choice means looping over
        /// Items and testing each item's Selected flag. A RequiredFieldValidator aimed at a ListBox
        /// reads that first selected value, so it passes as soon as one item with a non-empty value
        /// is chosen.
        /// </summary>
        protected System.Web.UI.WebControls.ListBox lbTipoMedicina;
        protected System.Web.UI.WebControls.RequiredFieldValidator rvallbTipoMedicina;
        protected System.Web.UI.WebControls.DropDownList ddlCTipoMedicina;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfddlCTipoMedicina;
        protected System.Web.UI.WebControls.DropDownList ltsOtroPrincipio;
        protected System.Web.UI.WebControls.TextBox txtPrincipio;
        protected System.Web.UI.WebControls.DropDownList ltsOtraConcentracion;
        protected System.Web.UI.UpdatePanel uptxtOtraConcentracion;
        protected System.Web.UI.WebControls.TextBox txtOtraConcentracion;
        protected System.Web.UI.WebControls.RequiredFieldValidator rftxtOtraConcentracion;
        protected System.Web.UI.UpdatePanel upddlConcentracion;
        protected System.Web.UI.WebControls.DropDownList ddlConcentracion;
        protected System.Web.UI.UpdatePanel UpdatePanel13;
        protected System.Web.UI.WebControls.DropDownList ddlFFarmaceutica;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfbddlFFarmaceutica;
        protected System.Web.UI.UpdatePanel uptxtOtraFormaFarmaceutica;
        protected System.Web.UI.WebControls.TextBox txtOtraFormaFarmaceutica;
        protected System.Web.UI.WebControls.RequiredFieldValidator rftxtOtraFormaFarmaceutica;
        protected System.Web.UI.WebControls.DropDownList ddlFormaAgrupada;
        protected System.Web.UI.WebControls.DropDownList ddlRegimenPrecio;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
        protected System.Web.UI.WebControls.TextBox txtPrecioTecho;
        protected System.Web.UI.WebControls.RegularExpressionValidator fttxtPrecioTecho;
        protected System.Web.UI.WebControls.TextBox txtPreciotechoPresen;
        protected System.Web.UI.WebControls.RegularExpressionValidator fttxtPreciotechoPresen;
        protected System.Web.UI.WebControls.TextBox txtFechaFijacion;
        protected System.Web.UI.UpdatePanel UpdatePanel14;
        protected System.Web.UI.WebControls.DropDownList ddlCat1;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfddlCat1;
        protected System.Web.UI.UpdatePanel UpdatePanel15;
        protected System.Web.UI.WebControls.DropDownList ddlCat2;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfddlCat2;
        protected System.Web.UI.UpdatePanel UpdatePanel16;
        protected System.Web.UI.WebControls.DropDownList ddlCat3;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfddlCat3;
        protected System.Web.UI.UpdatePanel UpdatePanel17;
        protected System.Web.UI.WebControls.DropDownList ddlCat4;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfddlCat4;
        protected System.Web.UI.UpdatePanel UpdatePanel18;
        protected System.Web.UI.WebControls.DropDownList ddlCat5;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfddlCat5;
        protected System.Web.UI.WebControls.TextBox txtIndicaciones;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfTxtIndicaciones;
        protected System.Web.UI.WebControls.TextBox txtPosologia;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfTxtPosologia;
        protected System.Web.UI.WebControls.TextBox txtContraInd;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfTxtContraInd;
        protected System.Web.UI.WebControls.TextBox txtrecomenda;
        protected System.Web.UI.WebControls.RequiredFieldValidator rftxtrecomenda;
        protected System.Web.UI.WebControls.TextBox txtEfectosSecundarios;
        protected System.Web.UI.WebControls.RequiredFieldValidator rftxtEfectosSecundarios;
        protected AjaxControlToolkit.TabPanel TabPanel3;
        protected System.Web.UI.WebControls.TextBox txtProdSimilar;
        protected System.Web.UI.WebControls.RequiredFieldValidator rftxtProdSimilar;
        protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator2;
        protected System.Web.UI.WebControls.TextBox txtpeso;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfTxtPeso;
        protected System.Web.UI.WebControls.ListBox lbRestricciones;
        protected System.Web.UI.WebControls.RequiredFieldValidator rflbRestricciones;
        protected System.Web.UI.HtmlControls.HtmlGenericControl P6;
        protected System.Web.UI.WebControls.RadioButtonList rbVenta;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfrbVenta;
        protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator3;
        protected System.Web.UI.WebControls.TextBox txtAlto;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfTxtAlto;
        protected System.Web.UI.WebControls.DropDownList ddlEmbalajePrimario;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfddlEmbalajePrimario;
        protected System.Web.UI.WebControls.TextBox txtCantidadEmbalajePrimario;
        protected System.Web.UI.WebControls.RegularExpressionValidator retxtCantidadEmbalajePrimario;
        protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator4;
        protected System.Web.UI.WebControls.TextBox txtAncho;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfTxtAncho;
        protected System.Web.UI.WebControls.DropDownList ddlEmbalajeSecundario;
        protected System.Web.UI.WebControls.TextBox txtCantEmbalajeSecundario;
        protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator5;
        protected System.Web.UI.WebControls.TextBox txtProfundidad;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfTxtProfundidad;
        protected System.Web.UI.WebControls.DropDownList dllUnidadMedida;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfdllUnidadMedida;
        protected System.Web.UI.WebControls.TextBox txtSabor;
        protected System.Web.UI.WebControls.RequiredFieldValidator rftxtSabor;
        protected System.Web.UI.WebControls.TextBox txtAroma;
        protected System.Web.UI.WebControls.RequiredFieldValidator rftxtAroma;
        protected System.Web.UI.WebControls.TextBox txtTalla;
        protected System.Web.UI.WebControls.RequiredFieldValidator rftxtTalla;
        protected System.Web.UI.WebControls.TextBox txtModoEmpleo;
        protected System.Web.UI.WebControls.RequiredFieldValidator rftxtModoEmpleo;
        protected AjaxControlToolkit.TabPanel TabPanel4;
        protected System.Web.UI.WebControls.RadioButtonList rbIva;
        protected System.Web.UI.WebControls.DropDownList ddlMasterP;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfddlMasterP;
        protected System.Web.UI.WebControls.TextBox txtMasterP;
        protected System.Web.UI.WebControls.RegularExpressionValidator rftxtMasterP;
        protected System.Web.UI.WebControls.RadioButtonList rbIce;
        protected System.Web.UI.WebControls.TextBox txtBDCantidad;
        protected System.Web.UI.WebControls.RegularExpressionValidator retxtBDCantidad;
        protected System.Web.UI.WebControls.TextBox txtBDBonificacion;
        protected System.Web.UI.WebControls.RegularExpressionValidator retxtBDBonificacion;
        protected System.Web.UI.WebControls.RadioButtonList rbVerde;
        protected System.Web.UI.WebControls.RegularExpressionValidator rfTxtcostosiniva;
        protected System.Web.UI.WebControls.TextBox txtcosto;
        protected System.Web.UI.WebControls.TextBox txtDescuentoProdNuevo;
        protected System.Web.UI.WebControls.RegularExpressionValidator retxtDescuentoProdNuevo;
        protected System.Web.UI.WebControls.TextBox txtpvf;
        protected System.Web.UI.WebControls.TextBox txtDescuentoCompra;
        protected System.Web.UI.WebControls.RegularExpressionValidator retxtDescuentoCompra;
        protected System.Web.UI.WebControls.TextBox txtpvp;
        protected System.Web.UI.WebControls.TextBox txtBonificacionCompra;
        protected System.Web.UI.WebControls.RegularExpressionValidator retxtBonificacionCompra;
        protected System.Web.UI.WebControls.TextBox txtdevCad;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfTxtdevCad;
        protected System.Web.UI.WebControls.Label Label2;
        protected AjaxControlToolkit.TabPanel TabPanel5;
        protected System.Web.UI.WebControls.LinkButton btnGuardarEnviarClick;
        /// <summary>
        /// A GridView rebuilds the rows it rendered earlier from ViewState on postback. After the
        /// underlying data changes, DataBind must be called again, or the old rows stay on screen.
        /// </summary>
        protected System.Web.UI.WebControls.GridView gvDocumentos;
        protected System.Web.UI.WebControls.LinkButton btnCargaRegistroSanitario;
        protected System.Web.UI.WebControls.LinkButton lbDescargarRegistroSanitario;
        protected System.Web.UI.WebControls.LinkButton btnCargarNotificacionSB;
        protected System.Web.UI.WebControls.LinkButton lbDescargarNotificacionSanitaria;
        protected System.Web.UI.WebControls.LinkButton btnCargarNotificacionSO;
        protected System.Web.UI.WebControls.LinkButton lbDescargarNotSanitariaObl;
        protected System.Web.UI.WebControls.LinkButton btnCargarHojaSeguridad;
        protected System.Web.UI.WebControls.LinkButton lbDescargarHojaSeguridad;
        protected System.Web.UI.WebControls.LinkButton btnCargarNotificacionPrecios;
        protected System.Web.UI.WebControls.LinkButton lbDescargarNotificacionPrecios;
        protected System.Web.UI.WebControls.LinkButton btnCargarImagenes;
        protected System.Web.UI.WebControls.LinkButton lbDescargarCargaImagenes;
        protected System.Web.UI.UpdatePanel UpdatePanel36;
        protected System.Web.UI.WebControls.RadioButtonList rbEnvioMuestra;
        protected System.Web.UI.WebControls.LinkButton btnCargarProyeccion;
        protected System.Web.UI.WebControls.LinkButton lbDescargarCargaControlados;
        protected System.Web.UI.WebControls.LinkButton btnCargarCliControlados;
        protected System.Web.UI.WebControls.LinkButton lbDescargarPosiblesControlados;
        protected System.Web.UI.UpdatePanel upActualizadorGrid;
        protected System.Web.UI.WebControls.GridView gvDocumentosSolicitud;
        protected System.Web.UI.UpdatePanel upActualizadorImagen;
        /// <summary>
        /// An HtmlImage takes its picture path through Src, while the WebControls Image fields
        /// further down use ImageUrl instead. Code that switches a picture must set the property
        /// that belongs to that field's type.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlImage visualizadorImagenGrid;
        protected System.Web.UI.WebControls.Label lblImagenGrid;
        protected AjaxControlToolkit.TabPanel TabPanel7;
        protected System.Web.UI.HtmlControls.HtmlGenericControl P1;
        protected System.Web.UI.WebControls.Label AsteriscoProductoNuevo;
        protected System.Web.UI.WebControls.RadioButtonList rbNuevo;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfrbNuevo;
        protected System.Web.UI.HtmlControls.HtmlGenericControl P2;
        protected System.Web.UI.WebControls.Label asteriscoReactivacion;
        protected System.Web.UI.WebControls.RadioButtonList rbReactivacion;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfrbReactivacion;
        protected System.Web.UI.UpdatePanel UpdatePanel23;
        protected System.Web.UI.WebControls.Label asteriscoCodigo;
        protected System.Web.UI.WebControls.TextBox txtCodigo;
        /// <summary>
        /// A CustomValidator runs its ServerValidate handler on postback and passes when the
        /// handler leaves args.IsValid true. By default it skips validation when the input is empty
        /// and counts that as valid. An empty text box therefore passes unless ValidateEmptyText is
        /// set to true.
        /// </summary>
        protected System.Web.UI.WebControls.CustomValidator cvtxtCodigo;
        protected System.Web.UI.WebControls.Label labNombreProducto;
        protected System.Web.UI.HtmlControls.HtmlGenericControl P18;
        protected System.Web.UI.WebControls.Label AsteriscoReemplazoHerencia;
        protected System.Web.UI.WebControls.RadioButtonList rbReemplazoHerencia;
        protected System.Web.UI.WebControls.RequiredFieldValidator RFVrbReemplazoHerencia;
        protected System.Web.UI.WebControls.Label AsteriscoCodigoReemplazo;
        protected System.Web.UI.WebControls.TextBox txtCodigoReemplazo;
        protected System.Web.UI.WebControls.CustomValidator cvCodigoReemplazo;
        protected System.Web.UI.WebControls.Label labNombreProductoReemplazo;
        protected System.Web.UI.WebControls.DropDownList ddlLFabricante;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfddlLFabricante;
        protected System.Web.UI.HtmlControls.HtmlGenericControl divTxtNombreLaboratorioFabrica;
        protected System.Web.UI.WebControls.TextBox txtNombreLaboratorioFabrica;
        protected System.Web.UI.WebControls.RequiredFieldValidator rftxtNombreLaboratorioFabrica;
        protected System.Web.UI.HtmlControls.HtmlGenericControl P3;
        protected System.Web.UI.WebControls.DropDownList ddlDivision;
        protected System.Web.UI.HtmlControls.HtmlGenericControl P21;
        protected System.Web.UI.WebControls.DropDownList ddlLinea;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfddlLinea;
        protected System.Web.UI.HtmlControls.HtmlGenericControl P20;
        protected System.Web.UI.WebControls.DropDownList ddlAdquisicion;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfddlAdquisicion;
        protected System.Web.UI.WebControls.RadioButtonList rbDescuento;
        /// <summary>
        /// A ValidationSummary lists the ErrorMessage of each failed validator in its validation
        /// group. It does this in the browser before postback and on the server after
        /// Page.Validate. A validator with no ErrorMessage adds nothing to the summary.
        /// </summary>
        protected System.Web.UI.WebControls.ValidationSummary ValidationSummary1;
        protected System.Web.UI.WebControls.LinkButton btnVolver;
        protected System.Web.UI.WebControls.LinkButton btnGuardarCodificacionAprobar;
        protected System.Web.UI.WebControls.LinkButton btnGuardar;
        protected System.Web.UI.WebControls.LinkButton btnAprobar;
        protected System.Web.UI.WebControls.LinkButton btnDevolver;
        protected System.Web.UI.WebControls.LinkButton btnRechazar;
        protected AjaxControlToolkit.TabPanel TabPanel8;
        protected System.Web.UI.HtmlControls.HtmlGenericControl P9;
        protected System.Web.UI.WebControls.DropDownList ddlTipo;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfddlTipo;
        protected System.Web.UI.HtmlControls.HtmlGenericControl P10;
        protected System.Web.UI.WebControls.DropDownList ddlConsumidor;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfddlConsumidor;
        protected System.Web.UI.HtmlControls.HtmlGenericControl P11;
        protected System.Web.UI.WebControls.DropDownList ddlDeducible;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfddlDeducible;
        protected System.Web.UI.HtmlControls.HtmlGenericControl P4;
        protected System.Web.UI.WebControls.LinkButton btnAsignar;
        protected System.Web.UI.WebControls.Label lblNivel;
        protected System.Web.UI.HtmlControls.HtmlGenericControl P14;
        protected System.Web.UI.WebControls.RadioButtonList rbVirtual;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfrbVirtual;
        protected System.Web.UI.HtmlControls.HtmlGenericControl P15;
        protected System.Web.UI.WebControls.RadioButtonList rbServicio;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfrbServicio;
        protected System.Web.UI.WebControls.LinkButton btnAnteriorView;
        protected System.Web.UI.HtmlControls.HtmlGenericControl P16;
        protected System.Web.UI.WebControls.DropDownList ddlVentaPos;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfddlVentaPos;
        protected System.Web.UI.WebControls.TextBox txtcantidadVentaPos;
        protected System.Web.UI.WebControls.RequiredFieldValidator rftxtcantidadVentaPos;
        protected System.Web.UI.HtmlControls.HtmlGenericControl P17;
        protected System.Web.UI.WebControls.DropDownList ddlfactorDistribucion;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfddlfactorDistribucion;
        protected System.Web.UI.WebControls.TextBox txtcantidadFactorDistribucion;
        protected System.Web.UI.WebControls.RequiredFieldValidator rftxtcantidadFactorDistribucion;
        protected System.Web.UI.UpdatePanel upDescripcionMedicamentoSeccion;
        protected System.Web.UI.HtmlControls.HtmlGenericControl P12;
        protected System.Web.UI.HtmlControls.HtmlGenericControl asteriscoVia;
        protected System.Web.UI.WebControls.DropDownList ddlviaAdministracion;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfddlviaAdministracion;
        protected System.Web.UI.UpdatePanel UpdatePanel24;
        protected System.Web.UI.HtmlControls.HtmlGenericControl asteriscoCodigoATC;
        protected System.Web.UI.UpdatePanel UpdatePanel33;
        protected System.Web.UI.WebControls.TextBox txtCodigoATC;
        protected System.Web.UI.WebControls.RequiredFieldValidator rftxtCodigoATC;
        protected System.Web.UI.UpdatePanel UpdatePanel25;
        protected System.Web.UI.HtmlControls.HtmlGenericControl asteriscoCumMSP;
        protected System.Web.UI.WebControls.TextBox txtdescripcionMSP;
        protected System.Web.UI.WebControls.RequiredFieldValidator rftxtdescripcionMSP;
        protected System.Web.UI.UpdatePanel UpdatePanel26;
        protected System.Web.UI.HtmlControls.HtmlGenericControl asteriscoCumRS;
        protected System.Web.UI.WebControls.TextBox txtCumRS;
        protected System.Web.UI.WebControls.RequiredFieldValidator rftxtCumRS;
        protected System.Web.UI.UpdatePanel UpdatePanel27;
        protected System.Web.UI.HtmlControls.HtmlGenericControl asteriscoAutoriControlados;
        protected System.Web.UI.WebControls.TextBox txtAutorizacion;
        protected System.Web.UI.UpdatePanel UpdatePanel28;
        protected System.Web.UI.HtmlControls.HtmlGenericControl asteriscoCaduControlados;
        protected System.Web.UI.WebControls.TextBox txtFechaDistribucion;
        protected System.Web.UI.WebControls.Label lblFechaCaducidadDistri;
        protected System.Web.UI.WebControls.LinkButton btnCargarLicencia;
        protected System.Web.UI.WebControls.LinkButton lbDescargarCargarLicencia;
        protected System.Web.UI.HtmlControls.HtmlGenericControl P13;
        protected System.Web.UI.WebControls.RadioButtonList rbVadecum;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfrbVadecum;
        protected System.Web.UI.WebControls.LinkButton btnAprobarCodificacion;
        protected System.Web.UI.WebControls.LinkButton btnDevolverCodificacion;
        protected System.Web.UI.HtmlControls.HtmlGenericControl seccion1;
        protected System.Web.UI.WebControls.DropDownList ddltipoDocumento;
        protected System.Web.UI.HtmlControls.HtmlGenericControl titleCodigoDoc;
        protected System.Web.UI.WebControls.TextBox codigoDocumento;
        protected System.Web.UI.WebControls.Label mensajeCodigoDocumento;
        protected System.Web.UI.HtmlControls.HtmlGenericControl seccion2;
        protected System.Web.UI.WebControls.TextBox txtFechaInicio;
        protected System.Web.UI.WebControls.Label mensajeFechaInicio;
        protected System.Web.UI.UpdatePanel UpdatePanel6;
        protected System.Web.UI.WebControls.TextBox txtFechaFin;
        protected System.Web.UI.WebControls.Label mensajeFechafin;
        protected System.Web.UI.HtmlControls.HtmlGenericControl seccion3;
        protected System.Web.UI.UpdatePanel UpdatePanel7;
        protected System.Web.UI.WebControls.TextBox txtFechaExtension;
        protected System.Web.UI.WebControls.Label mensajeFechaExtension;
        protected System.Web.UI.HtmlControls.HtmlGenericControl seccion4;
        /// <summary>
        /// A FileUpload carries its file only on a full postback. A partial UpdatePanel postback
        /// sends no file, so HasFile is false there. HasFile is also false when nothing was chosen
        /// or the chosen file has zero bytes, so check it before reading FileBytes or calling
        /// SaveAs.
        /// </summary>
        protected System.Web.UI.WebControls.FileUpload archivoUpload;
        protected System.Web.UI.WebControls.Label lblDocumentoNombre;
        protected System.Web.UI.WebControls.Label mensajeDocumento;
        /// <summary>
        /// An Image control's ImageUrl is resolved from the application root when it starts with
        /// "~/". Any other value is sent to the browser as written.
        /// </summary>
        protected System.Web.UI.WebControls.Image visualizadorImagenDoc;
        protected System.Web.UI.HtmlControls.HtmlGenericControl seccion5;
        protected System.Web.UI.WebControls.FileUpload archivoUploadImage;
        protected System.Web.UI.WebControls.Label lblImageNombre;
        protected System.Web.UI.WebControls.Label mensajeDocumentoImagen;
        protected System.Web.UI.WebControls.LinkButton btnVIsualizarImagen;
        protected System.Web.UI.WebControls.Image visualizadorImagen;
        protected System.Web.UI.HtmlControls.HtmlGenericControl seccion6;
        /// <summary>
        /// A Button renders a submit input. With UseSubmitBehavior true it submits the form without
        /// script, and its Click handler runs after the validators when CausesValidation is true.
        /// </summary>
        protected System.Web.UI.WebControls.Button btUpload;
        protected System.Web.UI.WebControls.Button Button3;
        protected System.Web.UI.HtmlControls.HtmlGenericControl seccion7;
        protected System.Web.UI.WebControls.Button btnGuardarImagen;
        protected System.Web.UI.WebControls.Button Button5;
        protected System.Web.UI.UpdatePanel UpdatePanel35;
        protected System.Web.UI.WebControls.Label lblIdSolicitudMensaje;
        protected System.Web.UI.UpdatePanel UpdatePanel22;
        protected System.Web.UI.WebControls.TextBox txtCodigoCodificacion;
        /// <summary>
        /// Like the other HtmlButton fields, this raises ServerClick only when it posts back with a
        /// handler attached. Because it is an HtmlButton, it has no Click event of its own.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlButton btnConfirmarAprobarCodificacion;
        protected System.Web.UI.UpdatePanel UpdatePanel9;
        protected System.Web.UI.HtmlControls.HtmlButton btnConfirmarAprobar;
        protected System.Web.UI.HtmlControls.HtmlGenericControl P19;
        protected System.Web.UI.WebControls.RadioButtonList rbCorreo;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected System.Web.UI.UpdatePanel UpdatePanel20;
        protected System.Web.UI.WebControls.TextBox txtMensajeDevolverCodificacion;
        protected System.Web.UI.HtmlControls.HtmlButton btnConfirmarDevolverCodificacion;
        protected System.Web.UI.UpdatePanel UpdatePanel19;
        protected System.Web.UI.WebControls.TextBox txtMensajeDevolver;
        protected System.Web.UI.HtmlControls.HtmlButton btnConfirmarDevolver;
        protected System.Web.UI.UpdatePanel UpdatePanel21;
        protected System.Web.UI.WebControls.TextBox txtMensajeRechazar;
        protected System.Web.UI.HtmlControls.HtmlButton btnConfirmarRechazar;
        /// <summary>
        /// A TreeView keeps its nodes in ViewState across postbacks. SelectedNode is null until a
        /// node is chosen, so handlers that read it must allow for null. SelectedNodeChanged fires
        /// only on a postback after the selection actually changes.
        /// </summary>
        protected System.Web.UI.WebControls.TreeView tvNiveles;

        /// <summary>
        /// PreInit is the last point in the page lifecycle where MasterPageFile can be changed.
        /// Assigning it from Init onward throws InvalidOperationException, which is why the switch
        /// happens in this handler and cannot be moved to Page_Load.
        /// </summary>
        protected void Page_PreInit(object sender, System.EventArgs e)
        {
            // The QueryString indexer returns null when "user" is absent and the decoded value
            // when it is present. For example, "?user=abc" gives "abc", "?user=" gives an empty
            // string, and a repeated key such as "?user=a&user=b" gives "a,b".
            string key = Request.QueryString["user"];
            // IsNullOrEmpty treats an absent value and an empty one the same way, so "?user="
            // keeps the page's declared master page just as a request without the parameter does.
            // Any value of at least one character, even a single space sent as %20, reaches the
            // switch. This method uses the value only for this test.
            if (!string.IsNullOrEmpty(key))
            {
                // The relative path is resolved against the folder of this page, so
                // MasterPage2.master must sit beside it. If the master page cannot be loaded, the
                // request fails with an HttpException. The content placeholders of the new master
                // page must match the page's Content controls, or ASP.NET raises an error while
                // building the page.
                this.MasterPageFile = "MasterPage2.master";
            }
        }
    }
}
