/*
 * Web Forms page where a logged-in employee finds suppliers through the WCF client, collects them
 * in a working grid, and edits each supplier's attribute flags. Page_Load checks the session user
 * and the "ParametrizadoAtributos" permission before anything else runs. A modal dialog searches
 * suppliers by text and a filter option. Picking a result copies its id and names into the main
 * text boxes, and btnAgregar then fetches that supplier by id and appends it to a list kept as
 * JSON in ViewState["gvAtributos"]. cargarAtributos rebuilds gvAtributos from that ViewState entry
 * after every grid event, and row updates write the flags to both the ViewState list and the
 * service.
 */
using Entidades;
using Newtonsoft.Json;
using SitioPortalProveedoresAdmin.wcfProveedor;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SitioPortalProveedoresAdmin
{
    public partial class AdministracionParametrizacionAtributos : System.Web.UI.Page
    {
        /// <summary>
        /// Service client created with each page instance and shared by every handler for the
        /// request.
        /// </summary>
        IwcfProveedorClient cl = new IwcfProveedorClient();
        /// <summary>
        /// Set only in btn_BuscarProveedor. validarFiltros declares a local of the same name, which
        /// hides this field.
        /// </summary>
        string opcion = "";
        protected void Page_Load(object sender, EventArgs e)
        {
            // The session entry is expected to hold a JSON-serialized Usuario. Without it, the
            // user goes to the login page.
            if (Session["Empleado"] == null)
            {
                Response.Redirect("Login.aspx");
            }
            else
            {
                string userLogin = Session["Empleado"].ToString();
                Usuario u = JsonConvert.DeserializeObject<Usuario>(userLogin);
                // Asks the service for the user's permissions under the "PPRA" code, keyed by
                // short name and profile reference. Access needs an entry whose Modulo is
                // "ParametrizadoAtributos", and a null list or no match redirects to login.
                string atribuciones = cl.GetAtribuciones(u.NombreCorto, u.Perfil_Referencia, "PPRA");
                List<Atribuciones> listAtribuciones = JsonConvert.DeserializeObject<List<Atribuciones>>(atribuciones);
                var at = listAtribuciones == null ? null : listAtribuciones.Find(x => x.Modulo.Equals("ParametrizadoAtributos"));
                if (at == null)
                {
                    Response.Redirect("Login.aspx");
                    // Stops the rest of Page_Load for users without the permission.
                    return;
                }

                // Only on the first request: binds an empty list so the grid renders empty. Later
                // postbacks rebuild it from ViewState in the handlers.
                if (!IsPostBack)
                {
                    List<Entidades.Proveedor> p = new List<Entidades.Proveedor>();
                    gvAtributos.DataSource = p;
                    gvAtributos.DataBind();
                }
            }
        }

        /// <summary>
        /// Resets the search dialog to empty text with option "1" selected, the option
        /// validarFiltros treats as a name search.
        /// </summary>
        public void limpiarDialogoProveedor()
        {
            txtProveedorBus.Text = "";
            rbOpcionesBusqueda.ClearSelection();
            rbOpcionesBusqueda.SelectedValue = "1";
        }

        /// <summary>
        /// Hides the previous results before the modal opens, so each search starts from a blank
        /// dialog.
        /// </summary>
        public void btnAbrir_Dialogo(Object sender, EventArgs e)
        {
            limpiarDialogoProveedor();
            gvProveedores.Visible = false;
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
        }

        public void btnCerrar_Dialogo(Object sender, EventArgs e)
        {
            limpiarDialogoProveedor();
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.close();", true);
        }

        /// <summary>
        /// Registers Modal.open first, so the dialog stays open after the postback whichever branch
        /// below runs.
        /// </summary>
        public void btn_BuscarProveedor(Object sender, EventArgs e)
        {
            string mensaje = "";
            ScriptManager.RegisterStartupScript(this.Page, GetType(), "mensaje", " Modal.open();", true);

            string nombData = txtProveedorBus.Text;
            // An empty box shows an error and skips the service call. Text made only of spaces
            // passes this check.
            if (txtProveedorBus.Text.Equals(""))
            {
                mensaje = "Estimado usuario, ingrese el parámetro de búsqueda.";
                ScriptManager.RegisterStartupScript(this, typeof(Page), "error", "error1('" + mensaje + "')", true);
            }
            else
            {
                // The radio value is parsed with int.Parse and sent to GetProveedoresByFiltro as
                // the filter kind. The values this page checks are "1", "2" and "3".
                opcion = rbOpcionesBusqueda.SelectedValue;
                string userLogin = Session["Empleado"].ToString();
                Usuario u = JsonConvert.DeserializeObject<Usuario>(userLogin);

                if (string.IsNullOrEmpty(opcion))
                {
                    mensaje = "Estimado usuario, seleccione una opción de búsqueda.";
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + mensaje + "');", true);
                }
                else
                {
                    string bProv = cl.GetProveedoresByFiltro(nombData, int.Parse(opcion));
                    List<Entidades.Proveedor> prov = JsonConvert.DeserializeObject<List<Entidades.Proveedor>>(bProv);

                    gvProveedores.DataSource = prov;
                    gvProveedores.DataBind();
                    gvProveedores.Visible = true;

                    // An empty result still binds the empty grid and runs tabla(); it only adds
                    // the "no data" message.
                    if (prov.Count == 0)
                    {
                        mensaje = "No existen datos para mostrar!!";
                        ScriptManager.RegisterStartupScript(this, GetType(), "error", "error1('" + mensaje + "');", true);
                    }
                    // Runs the client function tabla after the results grid has been rebound.
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "script", "tabla();", true);
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
                }

            }
        }

        /// <summary>
        /// Checks the search text against the selected option. Options "1" and "3" reject any
        /// digit, and option "2" accepts only digits. Failing text is cleared and an error is
        /// shown. Example: option "2" with "17A" fails ^[0-9]*$, so the box is emptied. An empty
        /// string matches both patterns, so it never raises a message.
        /// </summary>
        public void validarFiltros()
        {
            Regex regex_numero = new Regex(@"^[0-9]*$");
            Regex regex_texto = new Regex(@"^[^0-9]*$");
            String opcion = "";
            // With no item selected, opcion stays empty and none of the branches run.
            if (rbOpcionesBusqueda.SelectedItem != null)
                opcion = rbOpcionesBusqueda.SelectedItem.Value;

            if (opcion.Equals("1"))
            {

                bool match_texto = regex_texto.IsMatch(txtProveedorBus.Text);
                if (!match_texto)
                {
                    txtProveedorBus.Text = "";
                    String mensaje = "Razón social no puede contener números.";
                    ScriptManager.RegisterStartupScript(this, GetType(), "error", "error1('" + mensaje + "');", true);
                }
            }
            else if (opcion.Equals("3"))
            {
                bool match_texto = regex_texto.IsMatch(txtProveedorBus.Text);
                if (!match_texto)
                {
                    txtProveedorBus.Text = "";
                    String mensaje = "Nombre comercial no puede contener números.";
                    ScriptManager.RegisterStartupScript(this, GetType(), "error", "error1('" + mensaje + "');", true);
                }
            }
            else if (opcion.Equals("2"))
            {
                bool match_numero = regex_numero.IsMatch(txtProveedorBus.Text);
                if (!match_numero)
                {
                    txtProveedorBus.Text = "";
                    String mensaje = "ID no puede contener letras.";
                    ScriptManager.RegisterStartupScript(this, GetType(), "error", "error1('" + mensaje + "');", true);
                }
            }
        }

        /// <summary>
        /// Runs when the search option changes. It keeps the modal open, revalidates the current
        /// text against the new option, empties the results grid and resets the box's maxlength.
        /// </summary>
        public void Seleccion_Busqueda(Object sender, EventArgs e)
        {
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);

            validarFiltros();

            // Reads SelectedItem without a null check. This handler is reached from the option
            // list itself.
            string opcionSeleccionada = rbOpcionesBusqueda.SelectedItem.Value;

            List<Entidades.Proveedor> p = new List<Entidades.Proveedor>();
            gvProveedores.DataSource = p;
            gvProveedores.DataBind();
            // Name searches allow 100 characters, and any other option allows 13. Existing text
            // over the new limit is cleared. Example: switching to "2" with a 20-digit id passes
            // validarFiltros but is emptied here because 20 > 13.
            if (opcionSeleccionada.Equals("1") || opcionSeleccionada.Equals("3"))
            {
                // Removes the old limit before adding the new one, so the attribute holds a single
                // value.
                txtProveedorBus.Attributes.Remove("maxlength");
                txtProveedorBus.Attributes.Add("maxlength", "100");

                if (txtProveedorBus.Text.Length > 100) txtProveedorBus.Text = "";
            }
            else
            {
                txtProveedorBus.Attributes.Remove("maxlength");
                txtProveedorBus.Attributes.Add("maxlength", "13");

                if (txtProveedorBus.Text.Length > 13) txtProveedorBus.Text = "";
            }
        }

        protected void gvProveedores_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            // CommandArgument is parsed as an index into gvProveedores.Rows, so a non-numeric
            // argument throws here.
            int rowID = int.Parse(e.CommandArgument.ToString());     
            string action = e.CommandName;
            if (action == "seleccionar")
            {
             
                GridViewRow row = gvProveedores.Rows[(int)rowID];
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.close();", true);

                Entidades.Proveedor p = new Entidades.Proveedor();
                // Values are read from the Text of the templated buttons in the first four cells,
                // found by their control ids.
                p.tipo_idproveedor = ((Button)row.Cells[0].FindControl("linkTipo")).Text;
                p.numero_idproveedor = ((Button)row.Cells[1].FindControl("linkId")).Text;
                p.nombre_razon = ((Button)row.Cells[2].FindControl("linkRazon")).Text;
                p.nombre_comercial = ((Button)row.Cells[3].FindControl("linkComercial")).Text;

                // Only the id, the commercial name and the business name reach the main form.
                // btnAgregar later uses txtRuc to fetch the full supplier.
                txtRuc.Text = p.numero_idproveedor;
                txtProveedor.Text = p.nombre_comercial;
                txtRazon.Text = p.nombre_razon;

            }
        }

        /// <summary>
        /// Sets the edit row and rebinds from ViewState so that row renders with its edit template
        /// and checkboxes.
        /// </summary>
        protected void gvAtributos_RowEditing(object sender, GridViewEditEventArgs e)
        {
            gvAtributos.EditIndex = e.NewEditIndex;
            cargarAtributos();
        }

        /// <summary>
        /// Saves the edited row in two places. It first updates the matching supplier in the
        /// ViewState list, then loads a fresh copy from the service, applies the same flags and
        /// sends it with actualizarProveedor. The row is identified by the id in lblruc.
        /// </summary>
        protected void gvAtributos_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            CheckBox cbContribuyenteEspecial = (CheckBox)gvAtributos.Rows[gvAtributos.EditIndex].FindControl("cbContribuyenteEspecial");
            CheckBox cbFinesLucro = (CheckBox)gvAtributos.Rows[gvAtributos.EditIndex].FindControl("cbFinesLucro");
            CheckBox cbPagoTarjeta = (CheckBox)gvAtributos.Rows[gvAtributos.EditIndex].FindControl("cbPagoTarjeta");
            CheckBox cbExpHabitual = (CheckBox)gvAtributos.Rows[gvAtributos.EditIndex].FindControl("cbExpHabitual");
            CheckBox cbRimpeEmprededores = (CheckBox)gvAtributos.Rows[gvAtributos.EditIndex].FindControl("cbRimpeEmprededores");
            CheckBox cbRimpeNegociosPopulares = (CheckBox)gvAtributos.Rows[gvAtributos.EditIndex].FindControl("cbRimpeNegociosPopulares");
            CheckBox cbGranContribuyente = (CheckBox)gvAtributos.Rows[gvAtributos.EditIndex].FindControl("cbGranContribuyente");
            Label lblruc = (Label)gvAtributos.Rows[gvAtributos.EditIndex].FindControl("lblruc");
            List<Entidades.Proveedor> lst = new List<Entidades.Proveedor>();

            if (this.ViewState["gvAtributos"] != null)
            {
                lst = JsonConvert.DeserializeObject<List<Entidades.Proveedor>>(this.ViewState["gvAtributos"].ToString());
                // Single throws if no entry or more than one entry has this id. btnAgregar never
                // adds the same id twice.
                Entidades.Proveedor p = lst.Single(x => x.numero_idproveedor == lblruc.Text);

                p.prov_pago_tarjeta = cbPagoTarjeta.Checked;
                p.prov_sin_fines_lucro = cbFinesLucro.Checked;
                p.prov_exportador_habitual = cbExpHabitual.Checked;
                p.prov_rimpe_emprendedores = cbRimpeEmprededores.Checked;
                p.prov_rimpe_negocios_populares = cbRimpeNegociosPopulares.Checked;
                p.prov_gran_contribuyente = cbGranContribuyente.Checked;
                // This attribute is stored as the string "1" or "0", while the other flags are
                // assigned as booleans.
                p.contribuyente_especial = cbContribuyenteEspecial.Checked ? "1" : "0";

                this.ViewState["gvAtributos"] = JsonConvert.SerializeObject(lst);
            }
            

            // Fetches the supplier again so fields not shown in the grid come from the service,
            // not from the ViewState copy.
            Entidades.Proveedor newP = JsonConvert.DeserializeObject<Entidades.Proveedor>(cl.getProveedorById(lblruc.Text));
            newP.prov_pago_tarjeta = cbPagoTarjeta.Checked;
            newP.prov_sin_fines_lucro = cbFinesLucro.Checked;
            newP.prov_exportador_habitual = cbExpHabitual.Checked;
            newP.prov_rimpe_emprendedores = cbRimpeEmprededores.Checked;
            newP.prov_rimpe_negocios_populares = cbRimpeNegociosPopulares.Checked;
            newP.prov_gran_contribuyente = cbGranContribuyente.Checked;
            newP.contribuyente_especial = cbContribuyenteEspecial.Checked ? "1" : "0";

            // The ViewState list was changed above before this call and keeps the change whether
            // or not the service call succeeds.
            try
            {
                cl.actualizarProveedor(newP);
                string mensaje = "Los datos fueron actualizados correctamente.";
                // Success is reported through the client function error, and failures elsewhere
                // use error1.
                ScriptManager.RegisterStartupScript(this, typeof(Page), "error", "error('" + mensaje + "')", true);
            }
            catch
            {
                String mensaje = "No se ha podido actualizar el proveedor.";
                ScriptManager.RegisterStartupScript(this, typeof(Page), "error", "error1('" + mensaje + "')", true);
            }

            try
            {
                // Leaves edit mode and rebinds. If the rebind throws, it is tried once more with
                // the edit index already reset.
                gvAtributos.EditIndex = -1;
                cargarAtributos();
            }
            catch (Exception)
            {
                cargarAtributos();
                return;
            }
        }

        /// <summary>
        /// Leaves edit mode without touching ViewState, so checkbox changes made on the row are
        /// dropped.
        /// </summary>
        protected void gvAtributos_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            try
            {
                gvAtributos.EditIndex = -1;
                cargarAtributos();
            }
            catch (Exception)
            {
                cargarAtributos();
                return;
            }
        }
        protected void gvAtributos_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // Paging only changes the page index. The data still comes from the ViewState list.
            gvAtributos.PageIndex = e.NewPageIndex;
            cargarAtributos();
        }

        /// <summary>
        /// Rebuilds gvAtributos from the JSON list in ViewState, or from an empty list when none is
        /// stored. After binding it replays the exclusion rules: for each supplier it calls the
        /// handler of its first set flag. Those handlers look up their checkboxes in the row at
        /// gvAtributos.EditIndex. Exceptions from a null flag's .Value or from that row lookup are
        /// caught, and that supplier is skipped.
        /// </summary>
        public void cargarAtributos()
        {
            List<Entidades.Proveedor> l = new List<Entidades.Proveedor>();
            if (this.ViewState["gvAtributos"] != null)
            {
                l = JsonConvert.DeserializeObject<List<Entidades.Proveedor>>(this.ViewState["gvAtributos"].ToString());
            }

            gvAtributos.DataSource = l;
            gvAtributos.DataBind();

            foreach(Entidades.Proveedor p in l)
            {
                try
                {
                    // Flags are tested in a fixed order: no profit, habitual exporter, card
                    // payment, RIMPE entrepreneurs, RIMPE popular businesses, large taxpayer. Only
                    // the first true one fires. Example: a supplier with the exporter and large
                    // taxpayer flags set runs only cbExpHabitual_CheckedChanged, which unchecks
                    // large taxpayer on the edit row.
                    if (p.prov_sin_fines_lucro.Value)
                    {
                        cbFinesLucro_CheckedChanged(null, null);
                    }
                    else if (p.prov_exportador_habitual.Value)
                    {
                        cbExpHabitual_CheckedChanged(null, null);
                    }
                    else if (p.prov_pago_tarjeta.Value)
                    {
                        cbPagoTarjeta_CheckedChanged(null, null);
                    }
                    else if (p.prov_rimpe_emprendedores.Value)
                    {
                        cbRimpeEmprededores_CheckedChanged(null, null);
                    }
                    else if (p.prov_rimpe_negocios_populares.Value)
                    {
                        cbRimpeNegociosPopulares_CheckedChanged(null, null);
                    }
                    else if (p.prov_gran_contribuyente.Value)
                    {
                        cbGranContribuyente_CheckedChanged(null, null);
                    }

                }
                catch
                {
                    
                }

            }
            

        }
        /// <summary>
        /// Each handler on this page keeps its flag exclusive among the six attribute flags on the
        /// row being edited. Checking one unchecks and disables the other five. Unchecking it only
        /// re-enables them and does not restore earlier checks. This handler and the exporter and
        /// card handlers leave cbContribuyenteEspecial untouched.
        /// </summary>
        protected void cbFinesLucro_CheckedChanged(object sender, EventArgs e)
        {           
            CheckBox cbFinesLucro = (CheckBox)gvAtributos.Rows[gvAtributos.EditIndex].FindControl("cbFinesLucro");
            CheckBox cbPagoTarjeta = (CheckBox)gvAtributos.Rows[gvAtributos.EditIndex].FindControl("cbPagoTarjeta");
            CheckBox cbExpHabitual = (CheckBox)gvAtributos.Rows[gvAtributos.EditIndex].FindControl("cbExpHabitual");
            CheckBox cbRimpeEmprededores = (CheckBox)gvAtributos.Rows[gvAtributos.EditIndex].FindControl("cbRimpeEmprededores");
            CheckBox cbRimpeNegociosPopulares = (CheckBox)gvAtributos.Rows[gvAtributos.EditIndex].FindControl("cbRimpeNegociosPopulares");
            CheckBox cbGranContribuyente = (CheckBox)gvAtributos.Rows[gvAtributos.EditIndex].FindControl("cbGranContribuyente");

            if (cbFinesLucro.Checked)
            {
                cbPagoTarjeta.Enabled = false;
                cbPagoTarjeta.Checked = false;
                cbExpHabitual.Enabled = false;
                cbExpHabitual.Checked = false;
                cbRimpeEmprededores.Enabled = false;
                cbRimpeEmprededores.Checked = false;
                cbRimpeNegociosPopulares.Enabled = false;
                cbRimpeNegociosPopulares.Checked = false;
                cbGranContribuyente.Enabled = false;
                cbGranContribuyente.Checked = false;
            }
            else
            {
                cbPagoTarjeta.Enabled = true;
                cbExpHabitual.Enabled = true;
                cbRimpeEmprededores.Enabled = true;
                cbRimpeNegociosPopulares.Enabled = true;
                cbGranContribuyente.Enabled = true;
            }
        }
        /// <summary>
        /// Same rule for the habitual exporter flag. cbContribuyenteEspecial stays as it is.
        /// </summary>
        protected void cbExpHabitual_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cbFinesLucro = (CheckBox)gvAtributos.Rows[gvAtributos.EditIndex].FindControl("cbFinesLucro");
            CheckBox cbPagoTarjeta = (CheckBox)gvAtributos.Rows[gvAtributos.EditIndex].FindControl("cbPagoTarjeta");
            CheckBox cbExpHabitual = (CheckBox)gvAtributos.Rows[gvAtributos.EditIndex].FindControl("cbExpHabitual");
            CheckBox cbRimpeEmprededores = (CheckBox)gvAtributos.Rows[gvAtributos.EditIndex].FindControl("cbRimpeEmprededores");
            CheckBox cbRimpeNegociosPopulares = (CheckBox)gvAtributos.Rows[gvAtributos.EditIndex].FindControl("cbRimpeNegociosPopulares");
            CheckBox cbGranContribuyente = (CheckBox)gvAtributos.Rows[gvAtributos.EditIndex].FindControl("cbGranContribuyente");

            if (cbExpHabitual.Checked)
            {
                cbPagoTarjeta.Checked = false;
                cbPagoTarjeta.Enabled = false;
                cbFinesLucro.Checked = false;
                cbFinesLucro.Enabled = false;
                cbRimpeEmprededores.Enabled = false;
                cbRimpeEmprededores.Checked = false;
                cbRimpeNegociosPopulares.Enabled = false;
                cbRimpeNegociosPopulares.Checked = false;
                cbGranContribuyente.Enabled = false;
                cbGranContribuyente.Checked = false;
            }
            else
            {
                cbPagoTarjeta.Enabled = true;
                cbFinesLucro.Enabled = true;
                cbRimpeEmprededores.Enabled = true;
                cbRimpeNegociosPopulares.Enabled = true;
                cbGranContribuyente.Enabled = true;
            }
        }

        /// <summary>
        /// Same rule for the card payment flag. cbContribuyenteEspecial stays as it is.
        /// </summary>
        protected void cbPagoTarjeta_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cbFinesLucro = (CheckBox)gvAtributos.Rows[gvAtributos.EditIndex].FindControl("cbFinesLucro");
            CheckBox cbPagoTarjeta = (CheckBox)gvAtributos.Rows[gvAtributos.EditIndex].FindControl("cbPagoTarjeta");
            CheckBox cbExpHabitual = (CheckBox)gvAtributos.Rows[gvAtributos.EditIndex].FindControl("cbExpHabitual");
            CheckBox cbRimpeEmprededores = (CheckBox)gvAtributos.Rows[gvAtributos.EditIndex].FindControl("cbRimpeEmprededores");
            CheckBox cbRimpeNegociosPopulares = (CheckBox)gvAtributos.Rows[gvAtributos.EditIndex].FindControl("cbRimpeNegociosPopulares");
            CheckBox cbGranContribuyente = (CheckBox)gvAtributos.Rows[gvAtributos.EditIndex].FindControl("cbGranContribuyente");

            if (cbPagoTarjeta.Checked)
            {
                cbExpHabitual.Enabled = false;
                cbExpHabitual.Checked = false;
                cbFinesLucro.Checked = false;
                cbFinesLucro.Enabled = false;
                cbRimpeEmprededores.Enabled = false;
                cbRimpeEmprededores.Checked = false;
                cbRimpeNegociosPopulares.Enabled = false;
                cbRimpeNegociosPopulares.Checked = false;
                cbGranContribuyente.Enabled = false;
                cbGranContribuyente.Checked = false;
            }
            else
            {
                cbExpHabitual.Enabled = true;
                cbFinesLucro.Enabled = true;
                cbRimpeEmprededores.Enabled = true;
                cbRimpeNegociosPopulares.Enabled = true;
                cbGranContribuyente.Enabled = true;
            }

        }

        /// <summary>
        /// Same rule for RIMPE entrepreneurs. This handler also unchecks and disables
        /// cbContribuyenteEspecial, and re-enables it when unchecked.
        /// </summary>
        protected void cbRimpeEmprededores_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cbFinesLucro = (CheckBox)gvAtributos.Rows[gvAtributos.EditIndex].FindControl("cbFinesLucro");
            CheckBox cbPagoTarjeta = (CheckBox)gvAtributos.Rows[gvAtributos.EditIndex].FindControl("cbPagoTarjeta");
            CheckBox cbExpHabitual = (CheckBox)gvAtributos.Rows[gvAtributos.EditIndex].FindControl("cbExpHabitual");
            CheckBox cbRimpeEmprededores = (CheckBox)gvAtributos.Rows[gvAtributos.EditIndex].FindControl("cbRimpeEmprededores");
            CheckBox cbRimpeNegociosPopulares = (CheckBox)gvAtributos.Rows[gvAtributos.EditIndex].FindControl("cbRimpeNegociosPopulares");
            CheckBox cbGranContribuyente = (CheckBox)gvAtributos.Rows[gvAtributos.EditIndex].FindControl("cbGranContribuyente");
            CheckBox cbContribuyenteEspecial = (CheckBox)gvAtributos.Rows[gvAtributos.EditIndex].FindControl("cbContribuyenteEspecial");

            if (cbRimpeEmprededores.Checked)
            {
                cbExpHabitual.Enabled = false;
                cbExpHabitual.Checked = false;
                cbFinesLucro.Checked = false;
                cbFinesLucro.Enabled = false;
                cbPagoTarjeta.Enabled = false;
                cbPagoTarjeta.Checked = false;
                cbRimpeNegociosPopulares.Enabled = false;
                cbRimpeNegociosPopulares.Checked = false;
                cbContribuyenteEspecial.Checked = false;
                cbContribuyenteEspecial.Enabled = false;
                cbGranContribuyente.Enabled = false;
                cbGranContribuyente.Checked = false;
            }
            else
            {
                cbExpHabitual.Enabled = true;
                cbFinesLucro.Enabled = true;
                cbPagoTarjeta.Enabled = true;
                cbRimpeNegociosPopulares.Enabled = true;
                cbContribuyenteEspecial.Enabled = true;
                cbGranContribuyente.Enabled = true;
            }
        }

        /// <summary>
        /// Same rule as RIMPE entrepreneurs, including cbContribuyenteEspecial, applied when RIMPE
        /// popular businesses is toggled.
        /// </summary>
        protected void cbRimpeNegociosPopulares_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cbFinesLucro = (CheckBox)gvAtributos.Rows[gvAtributos.EditIndex].FindControl("cbFinesLucro");
            CheckBox cbPagoTarjeta = (CheckBox)gvAtributos.Rows[gvAtributos.EditIndex].FindControl("cbPagoTarjeta");
            CheckBox cbExpHabitual = (CheckBox)gvAtributos.Rows[gvAtributos.EditIndex].FindControl("cbExpHabitual");
            CheckBox cbRimpeEmprededores = (CheckBox)gvAtributos.Rows[gvAtributos.EditIndex].FindControl("cbRimpeEmprededores");
            CheckBox cbRimpeNegociosPopulares = (CheckBox)gvAtributos.Rows[gvAtributos.EditIndex].FindControl("cbRimpeNegociosPopulares");
            CheckBox cbGranContribuyente = (CheckBox)gvAtributos.Rows[gvAtributos.EditIndex].FindControl("cbGranContribuyente");
            CheckBox cbContribuyenteEspecial = (CheckBox)gvAtributos.Rows[gvAtributos.EditIndex].FindControl("cbContribuyenteEspecial");

            if (cbRimpeNegociosPopulares.Checked)
            {
                cbExpHabitual.Enabled = false;
                cbExpHabitual.Checked = false;
                cbFinesLucro.Checked = false;
                cbFinesLucro.Enabled = false;
                cbPagoTarjeta.Enabled = false;
                cbPagoTarjeta.Checked = false;
                cbRimpeEmprededores.Enabled = false;
                cbRimpeEmprededores.Checked = false;
                cbContribuyenteEspecial.Checked = false;
                cbContribuyenteEspecial.Enabled = false;
                cbGranContribuyente.Enabled = false;
                cbGranContribuyente.Checked = false;
            }
            else
            {
                cbExpHabitual.Enabled = true;
                cbFinesLucro.Enabled = true;
                cbPagoTarjeta.Enabled = true;
                cbRimpeEmprededores.Enabled = true;
                cbContribuyenteEspecial.Enabled = true;
                cbGranContribuyente.Enabled = true;
            }
        }
        /// <summary>
        /// Same rule for the large taxpayer flag. It also unchecks and disables
        /// cbContribuyenteEspecial.
        /// </summary>
        protected void cbGranContribuyente_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cbFinesLucro = (CheckBox)gvAtributos.Rows[gvAtributos.EditIndex].FindControl("cbFinesLucro");
            CheckBox cbPagoTarjeta = (CheckBox)gvAtributos.Rows[gvAtributos.EditIndex].FindControl("cbPagoTarjeta");
            CheckBox cbExpHabitual = (CheckBox)gvAtributos.Rows[gvAtributos.EditIndex].FindControl("cbExpHabitual");
            CheckBox cbRimpeEmprededores = (CheckBox)gvAtributos.Rows[gvAtributos.EditIndex].FindControl("cbRimpeEmprededores");
            CheckBox cbRimpeNegociosPopulares = (CheckBox)gvAtributos.Rows[gvAtributos.EditIndex].FindControl("cbRimpeNegociosPopulares");
            CheckBox cbGranContribuyente = (CheckBox)gvAtributos.Rows[gvAtributos.EditIndex].FindControl("cbGranContribuyente");
            CheckBox cbContribuyenteEspecial = (CheckBox)gvAtributos.Rows[gvAtributos.EditIndex].FindControl("cbContribuyenteEspecial");

            if (cbGranContribuyente.Checked)
            {
                cbExpHabitual.Enabled = false;
                cbExpHabitual.Checked = false;
                cbFinesLucro.Checked = false;
                cbFinesLucro.Enabled = false;
                cbPagoTarjeta.Enabled = false;
                cbPagoTarjeta.Checked = false;
                cbRimpeEmprededores.Enabled = false;
                cbRimpeEmprededores.Checked = false;
                cbContribuyenteEspecial.Checked = false;
                cbContribuyenteEspecial.Enabled = false;
                cbRimpeNegociosPopulares.Enabled = false;
                cbRimpeNegociosPopulares.Checked = false;
            }
            else
            {
                cbExpHabitual.Enabled = true;
                cbFinesLucro.Enabled = true;
                cbPagoTarjeta.Enabled = true;
                cbRimpeEmprededores.Enabled = true;
                cbRimpeNegociosPopulares.Enabled = true;
                cbContribuyenteEspecial.Enabled = true;
            }
        }
        /// <summary>
        /// Fetches the supplier whose id is in txtRuc and appends it to the ViewState list unless
        /// that id is already there. A null result, such as when no search was done, shows a prompt
        /// and leaves the grid and ViewState unchanged.
        /// </summary>
        protected void btnAgregar_Click(object sender, EventArgs e)
        {
            Entidades.Proveedor pro = JsonConvert.DeserializeObject<Entidades.Proveedor>(cl.getProveedorById(txtRuc.Text));
            List<Entidades.Proveedor> l = new List<Entidades.Proveedor>();

            if (this.ViewState["gvAtributos"] != null)
            {
                l = JsonConvert.DeserializeObject<List<Entidades.Proveedor>>(this.ViewState["gvAtributos"].ToString());
            }

            // Duplicates are detected by numero_idproveedor. Example: with id X already listed,
            // adding X again shows the "already added" message, but the unchanged list is still
            // rebound and saved below.
            if (pro != null && (l.Count == 0 || l.Find(x => x.numero_idproveedor.Equals(pro.numero_idproveedor)) == null))
            {
                l.Add(pro);
            }
            else if (pro != null)
            {
                String mensaje = "Estimado usuario, el proveedor ya ha sido agregado.";
                ScriptManager.RegisterStartupScript(this, typeof(Page), "error", "error1('" + mensaje + "')", true);
            }


            if (pro == null)
            {
                String mensaje = "Estimado usuario, realice la búsqueda del proveedor requerido.";
                ScriptManager.RegisterStartupScript(this, typeof(Page), "error", "error1('" + mensaje + "')", true);
            }
            else
            {
                gvAtributos.DataSource = l;
                gvAtributos.DataBind();

                // The whole list is serialized back, so ViewState always holds the full current
                // grid contents.
                this.ViewState["gvAtributos"] = JsonConvert.SerializeObject(l);
            }

        }

        /// <summary>
        /// Empties the grid, the selected supplier fields and the dialog. Nulling the ViewState
        /// entry makes the next cargarAtributos start from an empty list.
        /// </summary>
        protected void btnLimpiar_Click(object sender, EventArgs e)
        {
            List<Entidades.Proveedor> l = new List<Entidades.Proveedor>();
            gvAtributos.DataSource = l;
            gvAtributos.DataBind();
            txtRuc.Text = "";
            txtProveedor.Text = "";
            txtRazon.Text = "";
            limpiarDialogoProveedor();
            this.ViewState["gvAtributos"] = null;
        }

        /// <summary>
        /// Sets tooltips on the command images in each row's first cell, chosen by their
        /// AlternateText. Controls that are not of type Image throw on the cast, which the empty
        /// catch skips.
        /// </summary>
        protected void gvAtributos_PreRender(object sender, EventArgs e)
        {
            foreach (GridViewRow rows in gvAtributos.Rows)
            {
                for (int i = 0; i < rows.Cells[0].Controls.Count; i++)
                {
                    try
                    {
                        Image b = (Image)rows.Cells[0].Controls[i];
                        if (b.AlternateText.Equals("Editar"))
                        {
                            b.ToolTip = "Editar atributos del proveedor";
                        }
                        else if (b.AlternateText.Equals("Actualizar"))
                        {
                            b.ToolTip = "Guardar cambios";
                        }
                        else if (b.AlternateText.Equals("Cancelar"))
                        {
                            b.ToolTip = "Cancelar edición";
                        }
                    }
                    catch (Exception)
                    {

                    }
                }
            }
        }
        /// <summary>
        /// Validates the search text whenever it changes, using the currently selected option.
        /// </summary>
        protected void txtProveedorBus_TextChanged(object sender, EventArgs e)
        {
            validarFiltros();
        }
    }
}
