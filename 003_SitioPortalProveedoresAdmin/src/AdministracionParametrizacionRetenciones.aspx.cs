/*
 * Lets an employee with the retention-parametrization attribution view and change which income-tax
 * ("fuente") and VAT retention code applies to each supplier category. Page_Load checks the
 * session user and attribution. On first load, cargarDatos fills every dropdown from two service
 * lists and then preselects the codes already stored. btnGuardar_Click compares each category's
 * dropdowns with its stored record and updates only the categories that differ. It writes a log
 * entry for each update through guardarLogCodigoRetenciones and reports whether anything changed.
 * Loading, saving and logging all go through the one client field cl.
 */
using SitioPortalProveedoresAdmin.wcfProveedor;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace SitioPortalProveedoresAdmin
{
    public partial class AdministracionParametrizacionRetenciones : System.Web.UI.Page
    {
        /// <summary>
        /// A single service client per page instance, shared by cargarDatos, btnGuardar_Click and
        /// guardarLogCodigoRetenciones; it lives only for the current request.
        /// </summary>
        IwcfProveedorClient cl = new IwcfProveedorClient();
        protected void Page_Load(object sender, EventArgs e)
        {
            // Session["Empleado"] holds the signed-in employee as JSON; without it the request is
            // sent to the login page.
            if (Session["Empleado"] == null)
            {
                Response.Redirect("Login.aspx");
            }
            else
            {
                string jsonUsuario = Session["Empleado"].ToString();
                // The same session JSON is deserialized again in btnGuardar_Click to stamp the
                // updating user, so the session entry must still exist at save time.
                Entidades.Usuario usuario = Newtonsoft.Json.JsonConvert.DeserializeObject<Entidades.Usuario>(jsonUsuario);

                // Fetches the user's attributions as JSON for the short name, profile reference
                // and the "PPRA" argument. The page needs an entry whose Modulo is
                // "ParametrizadoRetencion"; without one the request goes to login just like a
                // request without a session.
                string r = cl.GetAtribuciones(usuario.NombreCorto, usuario.Perfil_Referencia, "PPRA");
                List<Entidades.Atribuciones> AtribucionesPerfilUsuario = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Entidades.Atribuciones>>(r);
                Entidades.Atribuciones atri = AtribucionesPerfilUsuario.Find(x => x.Modulo.Equals("ParametrizadoRetencion"));
                if (atri == null)
                {
                    Response.Redirect("Login.aspx");
                }
                // Mono's System.Web has no Page.UnobtrusiveValidationMode (the method is missing at run time); its validators
                // always render the classic script, which is what UnobtrusiveValidationMode.None asked for.
                // Lists are bound and preselected only on first load; on postback the dropdowns
                // keep the user's choices from view state.
                if (!IsPostBack)
                {
                    cargarDatos();                    
                }
                // The two large-taxpayer dropdowns are hidden on every request, after binding, so
                // they are not rendered. btnGuardar_Click still reads their SelectedValue and
                // compares it with the gran_contribuyente record.
                ddlGranContribuyenteFuente.Visible = false;
                ddlGranContribuyenteIva.Visible = false;
            }
        }
        /// <summary>
        /// Binds every retention dropdown and then preselects the stored codes. The list fetched
        /// with "I" feeds the dropdowns named Iva, and the list fetched with "F" feeds those named
        /// Fuente; each list object is shared by several dropdowns.
        /// </summary>
        public void cargarDatos()
        {
            string sw = cl.getMotivosRetencionesByTipo("I");
            List<Entidades.tbl_motivoretencion> motivoretencionIva = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Entidades.tbl_motivoretencion>>(sw);

            string sr = cl.getMotivosRetencionesByTipo("F");
            List<Entidades.tbl_motivoretencion> motivoretencion = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Entidades.tbl_motivoretencion>>(sr);

            // Each description becomes "code - lowercased description"; for example,
            // motivo_retencion "X1" with descripcion "ABC DEF" shows as "X1 - abc def". This runs
            // before the two extra items are appended, so those keep their text unchanged.
            foreach (var item in motivoretencion)
            {
                item.descripcion = item.motivo_retencion + " - " + item.descripcion.ToLowerInvariant();
            }

            foreach (var item in motivoretencionIva)
            {
                item.descripcion = item.motivo_retencion + " - " + item.descripcion.ToLowerInvariant();
            }

            // The same "N/A" item (value "0") and placeholder item (value "-1") instances are
            // appended to both lists. Since they are added after all service items, the
            // placeholder is always the last entry of each list.
            Entidades.tbl_motivoretencion s = new Entidades.tbl_motivoretencion();
            s.descripcion = "N/A";
            s.motivo_retencion = "0";
            motivoretencionIva.Add(s);
            motivoretencion.Add(s);

            Entidades.tbl_motivoretencion s1 = new Entidades.tbl_motivoretencion();
            s1.descripcion = "--Seleccione--";
            s1.motivo_retencion = "-1";
            motivoretencionIva.Add(s1);
            motivoretencion.Add(s1);

            // Each dropdown is bound and then set to the last item, the "--Seleccione--"
            // placeholder with value "-1". Codes stored in listaPa replace this default further
            // down; a dropdown whose category has no stored record keeps the placeholder.
            ddlceiva.DataSource = motivoretencionIva;
            ddlceiva.DataValueField = "motivo_retencion";
            ddlceiva.DataTextField = "descripcion";
            ddlceiva.DataBind();
            ddlceiva.SelectedValue = motivoretencionIva[motivoretencionIva.Count-1].motivo_retencion.ToString();

            ddlnceIva.DataSource = motivoretencionIva;
            ddlnceIva.DataValueField = "motivo_retencion";
            ddlnceIva.DataTextField = "descripcion";
            ddlnceIva.DataBind();
            ddlnceIva.SelectedValue = motivoretencionIva[motivoretencionIva.Count - 1].motivo_retencion.ToString();            

            ddlptcIva.DataSource = motivoretencionIva;
            ddlptcIva.DataValueField = "motivo_retencion";
            ddlptcIva.DataTextField = "descripcion";
            ddlptcIva.DataBind();
            ddlptcIva.SelectedValue = motivoretencionIva[motivoretencionIva.Count - 1].motivo_retencion.ToString();

            ddlehIva.DataSource = motivoretencionIva;
            ddlehIva.DataValueField = "motivo_retencion";
            ddlehIva.DataTextField = "descripcion";
            ddlehIva.DataBind();
            ddlehIva.SelectedValue = motivoretencionIva[motivoretencionIva.Count - 1].motivo_retencion.ToString();

            ddlceFuente.DataSource = motivoretencion;
            ddlceFuente.DataValueField = "motivo_retencion";
            ddlceFuente.DataTextField = "descripcion";
            ddlceFuente.DataBind();
            ddlceFuente.SelectedValue = motivoretencion[motivoretencion.Count - 1].motivo_retencion.ToString();

            ddlnceFuente.DataSource = motivoretencion;
            ddlnceFuente.DataValueField = "motivo_retencion";
            ddlnceFuente.DataTextField = "descripcion";
            ddlnceFuente.DataBind();
            ddlnceFuente.SelectedValue = motivoretencion[motivoretencion.Count - 1].motivo_retencion.ToString();

            ddlsflFuente.DataSource = motivoretencion;
            ddlsflFuente.DataValueField = "motivo_retencion";
            ddlsflFuente.DataTextField = "descripcion";
            ddlsflFuente.DataBind();
            ddlsflFuente.SelectedValue = motivoretencion[motivoretencion.Count - 1].motivo_retencion.ToString();

            ddlrimpeEmprendedorFuente.DataSource = motivoretencion;
            ddlrimpeEmprendedorFuente.DataValueField = "motivo_retencion";
            ddlrimpeEmprendedorFuente.DataTextField = "descripcion";
            ddlrimpeEmprendedorFuente.DataBind();
            ddlrimpeEmprendedorFuente.SelectedValue = motivoretencion[motivoretencion.Count - 1].motivo_retencion.ToString();

            ddlrimpeEmprendedorIva.DataSource = motivoretencionIva;
            ddlrimpeEmprendedorIva.DataValueField = "motivo_retencion";
            ddlrimpeEmprendedorIva.DataTextField = "descripcion";
            ddlrimpeEmprendedorIva.DataBind();
            ddlrimpeEmprendedorIva.SelectedValue = motivoretencionIva[motivoretencionIva.Count - 1].motivo_retencion.ToString();

            ddlrimpeNegocioPopularFuente.DataSource = motivoretencion;
            ddlrimpeNegocioPopularFuente.DataValueField = "motivo_retencion";
            ddlrimpeNegocioPopularFuente.DataTextField = "descripcion";
            ddlrimpeNegocioPopularFuente.DataBind();
            ddlrimpeNegocioPopularFuente.SelectedValue = motivoretencion[motivoretencion.Count - 1].motivo_retencion.ToString();

            // Bound like the others even though Page_Load hides these two, so their selection
            // still reflects the stored gran_contribuyente codes.
            ddlGranContribuyenteFuente.DataSource = motivoretencion;
            ddlGranContribuyenteFuente.DataValueField = "motivo_retencion";
            ddlGranContribuyenteFuente.DataTextField = "descripcion";
            ddlGranContribuyenteFuente.DataBind();
            ddlGranContribuyenteFuente.SelectedValue = motivoretencion[motivoretencion.Count - 1].motivo_retencion.ToString();

            ddlGranContribuyenteIva.DataSource = motivoretencionIva;
            ddlGranContribuyenteIva.DataValueField = "motivo_retencion";
            ddlGranContribuyenteIva.DataTextField = "descripcion";
            ddlGranContribuyenteIva.DataBind();
            ddlGranContribuyenteIva.SelectedValue = motivoretencionIva[motivoretencionIva.Count - 1].motivo_retencion.ToString();

            ddlptcFuente.DataSource = motivoretencion;
            ddlptcFuente.DataValueField = "motivo_retencion";
            ddlptcFuente.DataTextField = "descripcion";
            ddlptcFuente.DataBind();
            ddlptcFuente.SelectedValue = motivoretencion[motivoretencion.Count - 1].motivo_retencion.ToString();

            ddliceFuente.DataSource = motivoretencion;
            ddliceFuente.DataValueField = "motivo_retencion";
            ddliceFuente.DataTextField = "descripcion";
            ddliceFuente.DataBind();
            ddliceFuente.SelectedValue = motivoretencion[motivoretencion.Count - 1].motivo_retencion.ToString();

            // Loaded after every DataBind call because SelectedValue can only pick an item that is
            // already bound. A stored code that is not among the bound items makes the assignment
            // throw ArgumentOutOfRangeException.
            string jsonPa = cl.getParametrizadoCodRetencion();
            List<Entidades.tbl_ParametrizadoCodRetencion> listaPa = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Entidades.tbl_ParametrizadoCodRetencion>>(jsonPa);

            // Each stored record's code decides which dropdowns it sets; codes not listed here are
            // ignored, and if a code appears twice the later record wins. sin_lucro,
            // rimpe_negociopopular and ice set only an income-tax dropdown, while expor_habitual
            // sets only a VAT dropdown.
            foreach (var item in listaPa)
            {
                if (item.pcr_codigo_atributo_proveedor.Equals("contr_especial"))
                {
                    ddlceFuente.SelectedValue = item.pcr_motivo_retencion_fuente;
                    ddlceiva.SelectedValue = item.pcr_motivo_retencion_iva;
                }
                if (item.pcr_codigo_atributo_proveedor.Equals("contr_especial_no"))
                {
                    ddlnceFuente.SelectedValue = item.pcr_motivo_retencion_fuente;
                    ddlnceIva.SelectedValue = item.pcr_motivo_retencion_iva;
                }
                if (item.pcr_codigo_atributo_proveedor.Equals("sin_lucro"))
                {
                    ddlsflFuente.SelectedValue = item.pcr_motivo_retencion_fuente;
                }                               
                if (item.pcr_codigo_atributo_proveedor.Equals("gran_contribuyente"))
                {
                    ddlGranContribuyenteFuente.SelectedValue = item.pcr_motivo_retencion_fuente;
                    ddlGranContribuyenteIva.SelectedValue = item.pcr_motivo_retencion_iva;
                }
                if (item.pcr_codigo_atributo_proveedor.Equals("rimpe_emprendedor"))
                {
                    ddlrimpeEmprendedorFuente.SelectedValue = item.pcr_motivo_retencion_fuente;
                    ddlrimpeEmprendedorIva.SelectedValue = item.pcr_motivo_retencion_iva;
                }
                if (item.pcr_codigo_atributo_proveedor.Equals("rimpe_negociopopular"))
                {
                    ddlrimpeNegocioPopularFuente.SelectedValue = item.pcr_motivo_retencion_fuente;
                }
                if (item.pcr_codigo_atributo_proveedor.Equals("tarjeta_credito"))
                {
                    ddlptcFuente.SelectedValue = item.pcr_motivo_retencion_fuente;
                    ddlptcIva.SelectedValue = item.pcr_motivo_retencion_iva;
                }
                if (item.pcr_codigo_atributo_proveedor.Equals("expor_habitual"))
                {
                    ddlehIva.SelectedValue = item.pcr_motivo_retencion_iva;
                }
                if (item.pcr_codigo_atributo_proveedor.Equals("ice"))
                {
                    ddliceFuente.SelectedValue = item.pcr_motivo_retencion_fuente;
                }
            }
        }
        /// <summary>
        /// Validates the form, then for each category builds the wanted pair of codes from the
        /// dropdowns and reloads the stored record by its code. The update service is called only
        /// when one of the two codes differs. cont counts those updates and decides which message
        /// is shown.
        /// </summary>
        protected void btnGuardar_Click(object sender, EventArgs e)
        {
            // Number of categories actually updated in this save; 0 means every category matched
            // its stored record.
            int cont = 0;
            // Runs all validators on the server before any dropdown is read, so an invalid form
            // saves nothing and only shows the error1 message.
            this.Page.Validate();
            if (Page.IsValid)
            {
                string jsonUsuario = Session["Empleado"].ToString();
                Entidades.Usuario usuario = Newtonsoft.Json.JsonConvert.DeserializeObject<Entidades.Usuario>(jsonUsuario);
                // One record object is reused for every category. User and timestamp are set once
                // here, so all log entries of one save share the same pcr_fecha_actualizacion, and
                // each block overwrites only the code fields.
                Entidades.tbl_ParametrizadoCodRetencion pa = new Entidades.tbl_ParametrizadoCodRetencion();
                pa.pcr_usuario_actualizacion = usuario.NombreCorto;
                pa.pcr_fecha_actualizacion = DateTime.Now;

                pa.pcr_motivo_retencion_fuente = ddlceFuente.SelectedValue;
                pa.pcr_motivo_retencion_iva = ddlceiva.SelectedValue;
                // The stored record is fetched from the service at save time, so the comparison is
                // against what is stored now rather than what was shown on first load.
                Entidades.tbl_ParametrizadoCodRetencion paR = Newtonsoft.Json.JsonConvert.DeserializeObject<Entidades.tbl_ParametrizadoCodRetencion>(cl.getParametrizadoCodRetencionByID("contr_especial"));

                // An update happens when either code differs. For example, stored fuente "A" and
                // iva "B" with selections "A" and "C" gives one update and raises cont to 1, while
                // selections "A" and "B" skip the block.
                if (!paR.pcr_motivo_retencion_fuente.Equals(pa.pcr_motivo_retencion_fuente) || 
                    !paR.pcr_motivo_retencion_iva.Equals(pa.pcr_motivo_retencion_iva)) {
                    // The record is addressed by the code passed as the second argument; pa's
                    // attribute name and code are filled only after this call, for the log entry.
                    cl.actualizarParamaetrizacionRetencion(pa, "contr_especial");
                    pa.pcr_atributo_proveedor = "Contribuyente Especial";
                    pa.pcr_codigo_atributo_proveedor = "contr_especial";
                    guardarLogCodigoRetenciones(pa);
                    cont++;
                }

                pa.pcr_motivo_retencion_fuente = ddlnceFuente.SelectedValue;
                pa.pcr_motivo_retencion_iva = ddlnceIva.SelectedValue;
                paR = Newtonsoft.Json.JsonConvert.DeserializeObject<Entidades.tbl_ParametrizadoCodRetencion>(cl.getParametrizadoCodRetencionByID("contr_especial_no"));

                if (!paR.pcr_motivo_retencion_fuente.Equals(pa.pcr_motivo_retencion_fuente) ||
                    !paR.pcr_motivo_retencion_iva.Equals(pa.pcr_motivo_retencion_iva))
                {
                    cl.actualizarParamaetrizacionRetencion(pa, "contr_especial_no");
                    pa.pcr_atributo_proveedor = "No Contribuyente Especial";
                    pa.pcr_codigo_atributo_proveedor = "contr_especial_no";
                    guardarLogCodigoRetenciones(pa);
                    cont++;
                }

                pa.pcr_motivo_retencion_fuente = ddlsflFuente.SelectedValue;
                // This category has no VAT dropdown, so the VAT value is set to "". Only a changed
                // income-tax code or a stored non-empty VAT code triggers an update, and that
                // update writes "".
                pa.pcr_motivo_retencion_iva = "";
                paR = Newtonsoft.Json.JsonConvert.DeserializeObject<Entidades.tbl_ParametrizadoCodRetencion>(cl.getParametrizadoCodRetencionByID("sin_lucro"));

                if (!paR.pcr_motivo_retencion_fuente.Equals(pa.pcr_motivo_retencion_fuente) ||
                    !paR.pcr_motivo_retencion_iva.Equals(pa.pcr_motivo_retencion_iva))
                {
                    cl.actualizarParamaetrizacionRetencion(pa, "sin_lucro");
                    pa.pcr_atributo_proveedor = "Sin Fines de Lucro";
                    pa.pcr_codigo_atributo_proveedor = "sin_lucro";
                    guardarLogCodigoRetenciones(pa);
                    cont++;
                }

                pa.pcr_motivo_retencion_fuente = ddlrimpeEmprendedorFuente.SelectedValue;
                pa.pcr_motivo_retencion_iva = ddlrimpeEmprendedorIva.SelectedValue;
                paR = Newtonsoft.Json.JsonConvert.DeserializeObject<Entidades.tbl_ParametrizadoCodRetencion>(cl.getParametrizadoCodRetencionByID("rimpe_emprendedor"));

                if (!paR.pcr_motivo_retencion_fuente.Equals(pa.pcr_motivo_retencion_fuente) ||
                    !paR.pcr_motivo_retencion_iva.Equals(pa.pcr_motivo_retencion_iva))
                {
                    cl.actualizarParamaetrizacionRetencion(pa, "rimpe_emprendedor");
                    pa.pcr_atributo_proveedor = "Rimpe Emprendedores";
                    pa.pcr_codigo_atributo_proveedor = "rimpe_emprendedor";
                    guardarLogCodigoRetenciones(pa);
                    cont++;
                }

                // Read from the dropdowns Page_Load hides, so no user choice for them reaches the
                // server from the browser.
                pa.pcr_motivo_retencion_fuente = ddlGranContribuyenteFuente.SelectedValue;
                pa.pcr_motivo_retencion_iva = ddlGranContribuyenteIva.SelectedValue;
                paR = Newtonsoft.Json.JsonConvert.DeserializeObject<Entidades.tbl_ParametrizadoCodRetencion>(cl.getParametrizadoCodRetencionByID("gran_contribuyente"));

                if (!paR.pcr_motivo_retencion_fuente.Equals(pa.pcr_motivo_retencion_fuente) ||
                    !paR.pcr_motivo_retencion_iva.Equals(pa.pcr_motivo_retencion_iva))
                {
                    cl.actualizarParamaetrizacionRetencion(pa, "gran_contribuyente");
                    pa.pcr_atributo_proveedor = "Gran Contribuyente";
                    pa.pcr_codigo_atributo_proveedor = "gran_contribuyente";
                    guardarLogCodigoRetenciones(pa);
                    cont++;
                }

                pa.pcr_motivo_retencion_fuente = ddlrimpeNegocioPopularFuente.SelectedValue;
                // As with sin_lucro, only an income-tax dropdown exists for this category, so the
                // VAT value is "" and is compared with the stored one.
                pa.pcr_motivo_retencion_iva = "";
                paR = Newtonsoft.Json.JsonConvert.DeserializeObject<Entidades.tbl_ParametrizadoCodRetencion>(cl.getParametrizadoCodRetencionByID("rimpe_negociopopular"));

                if (!paR.pcr_motivo_retencion_fuente.Equals(pa.pcr_motivo_retencion_fuente) ||
                    !paR.pcr_motivo_retencion_iva.Equals(pa.pcr_motivo_retencion_iva))
                {
                    cl.actualizarParamaetrizacionRetencion(pa, "rimpe_negociopopular");
                    pa.pcr_atributo_proveedor = "Rimpe Negocios Populares";
                    pa.pcr_codigo_atributo_proveedor = "rimpe_negociopopular";
                    guardarLogCodigoRetenciones(pa);
                    cont++;
                }

                pa.pcr_motivo_retencion_fuente = ddlptcFuente.SelectedValue;
                pa.pcr_motivo_retencion_iva = ddlptcIva.SelectedValue;
                paR = Newtonsoft.Json.JsonConvert.DeserializeObject<Entidades.tbl_ParametrizadoCodRetencion>(cl.getParametrizadoCodRetencionByID("tarjeta_credito"));

                if (!paR.pcr_motivo_retencion_fuente.Equals(pa.pcr_motivo_retencion_fuente) ||
                    !paR.pcr_motivo_retencion_iva.Equals(pa.pcr_motivo_retencion_iva))
                {
                    cl.actualizarParamaetrizacionRetencion(pa, "tarjeta_credito");
                    pa.pcr_atributo_proveedor = "Pago Tarjeta de Crédito";
                    pa.pcr_codigo_atributo_proveedor = "tarjeta_credito";
                    guardarLogCodigoRetenciones(pa);
                    cont++;
                }

                // Only the VAT code is taken from a dropdown here. The income-tax value is blanked
                // before the comparison, as this category has no income-tax code.
                pa.pcr_motivo_retencion_fuente = "";
                pa.pcr_motivo_retencion_iva = ddlehIva.SelectedValue;
                paR = Newtonsoft.Json.JsonConvert.DeserializeObject<Entidades.tbl_ParametrizadoCodRetencion>(cl.getParametrizadoCodRetencionByID("expor_habitual"));

                if (!paR.pcr_motivo_retencion_fuente.Equals(pa.pcr_motivo_retencion_fuente) ||
                    !paR.pcr_motivo_retencion_iva.Equals(pa.pcr_motivo_retencion_iva))
                {
                    cl.actualizarParamaetrizacionRetencion(pa, "expor_habitual");
                    pa.pcr_atributo_proveedor = "Exportador Habitual";
                    pa.pcr_codigo_atributo_proveedor = "expor_habitual";
                    guardarLogCodigoRetenciones(pa);
                    cont++;
                }

                // The VAT value still holds expor_habitual's selection here, but only the
                // income-tax code is compared. It is cleared to "" just before the update, so the
                // stored record and the log carry no VAT code.
                pa.pcr_motivo_retencion_fuente = ddliceFuente.SelectedValue;
                paR = Newtonsoft.Json.JsonConvert.DeserializeObject<Entidades.tbl_ParametrizadoCodRetencion>(cl.getParametrizadoCodRetencionByID("ice"));

                if (!paR.pcr_motivo_retencion_fuente.Equals(pa.pcr_motivo_retencion_fuente))
                {
                    pa.pcr_motivo_retencion_iva = "";
                    cl.actualizarParamaetrizacionRetencion(pa, "ice");
                    pa.pcr_atributo_proveedor = "Impuesto a Consumos Especiales";
                    pa.pcr_codigo_atributo_proveedor = "ice";
                    guardarLogCodigoRetenciones(pa);
                    cont++;
                }

                // Both outcomes call the page's client-side error function under the script key
                // "error", one with the updated message and one with the nothing-to-update
                // message; the validation failure below calls error1 instead.
                if (cont > 0)
                {
                    string mensaje = "Los datos fueron actualizados correctamente.";
                    ScriptManager.RegisterStartupScript(this, GetType(), "error", "error('" + mensaje + "')", true);
                }
                else
                {
                    string mensaje = "No existen datos que actualizar.";
                    ScriptManager.RegisterStartupScript(this, GetType(), "error", "error('" + mensaje + "')", true);
                }
            }
            else
            {
                string mensaje = "Existen campos obligatorios.";
                ScriptManager.RegisterStartupScript(this, GetType(), "error", "error1('" + mensaje + "')", true);
            }
        }
        /// <summary>
        /// Copies the six fields of the just-updated record into a log entity and sends it to the
        /// service. These include the code and attribute name the caller sets after the update, so
        /// it must be called after those two fields are assigned, or the entry would carry the
        /// previous category's values.
        /// </summary>
        public void guardarLogCodigoRetenciones(Entidades.tbl_ParametrizadoCodRetencion pa)
        {
            Entidades.tbl_log_ParametrizadoCodRetencion log = new Entidades.tbl_log_ParametrizadoCodRetencion();
            log.pcr_atributo_proveedor = pa.pcr_atributo_proveedor;
            log.pcr_codigo_atributo_proveedor = pa.pcr_codigo_atributo_proveedor;
            log.pcr_motivo_retencion_fuente = pa.pcr_motivo_retencion_fuente;
            log.pcr_motivo_retencion_iva = pa.pcr_motivo_retencion_iva;
            log.pcr_fecha_actualizacion = pa.pcr_fecha_actualizacion; 
            log.pcr_usuario_actualizacion = pa.pcr_usuario_actualizacion;
            cl.guardarLogParamaetrizacionRetencion(log);
        }
    }
}
