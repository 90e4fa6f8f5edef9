/*
 * Lets an authorised employee manage which buyers (negociadores) are linked to a supplier, and
 * copy or replace one buyer's suppliers with another's. On the supplier view, a modal search picks
 * a supplier and loads its buyer rows into gvCompradores. The working list is kept as JSON in
 * Session["compradores"]. Page_Load restores it on every request, the row handlers edit it and
 * write it back, and btnGuardar compares it with a fresh copy from the service and creates,
 * updates or deletes links. A second view lists one buyer's suppliers for unlinking. All feedback
 * runs in the browser through startup scripts that call client functions such as Modal.open,
 * error1, error and estiloTablaCompradores.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using AjaxControlToolkit;
using Entidades;
using System.Drawing;
using SitioPortalProveedoresAdmin.wcfProveedor;
using Newtonsoft.Json;

namespace SitioPortalProveedoresAdmin
{
    public partial class AdministracionParametrizacionCompradores : System.Web.UI.Page
    {
        /// <summary>
        /// Service client used for every data call on this page. Each call returns a JSON string
        /// that the page turns into entity lists with Newtonsoft.Json.
        /// </summary>
        IwcfProveedorClient cl = new IwcfProveedorClient();

        /// <summary>
        /// Set from the search radio list in btn_BuscarProveedor. validarFiltros declares its own
        /// local of the same name and does not touch this field.
        /// </summary>
        private string opcion = "";
        /// <summary>
        /// ASP.NET creates a new page object for every request, so these four fields start empty on
        /// each postback. That is why btnConfirmar reads the checked grid rows again instead of
        /// relying on values set in btnCopiar or btnCopiarReemplazar.
        /// </summary>
        private string idCompradorDesde = "";
        private string idCompradorHasta = "";
        private string idCompradorDesdeNombre = "";
        private string idCompradorHastanombre = "";
        /// <summary>
        /// The buyers of the currently selected supplier, as edited by the user. It must be
        /// restored from Session before any row event handler runs, because those handlers look
        /// rows up in it with Find.
        /// </summary>
        private List<pa_CompradoresProveedor> compradores;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs before the login check so that every postback handler sees the edits saved by
            // the previous request.
            if (Session["compradores"] != null)
            {
                compradores = JsonConvert.DeserializeObject<List<pa_CompradoresProveedor>>(Session["compradores"].ToString());
            }
            if (Session["Empleado"] == null)
            {
                // Response.Redirect(string) ends the response, so nothing further runs for a
                // request without a logged-in employee.
                Response.Redirect("Login.aspx");
            }
            else
            {
                string userData = Session["Empleado"].ToString();
                Usuario usuario = JsonConvert.DeserializeObject<Usuario>(userData);
                // Permissions are fetched again on every request, postbacks included. Access
                // requires at least one entry whose Modulo is "ParametrizadoAtributos".
                string atribuciones = cl.GetAtribuciones(usuario.NombreCorto, usuario.Perfil_Referencia, "PPRA");
                List<Atribuciones> lista = JsonConvert.DeserializeObject<List<Atribuciones>>(atribuciones);
                bool accesoAConsultar = lista.Find(x => x.Modulo.Equals("ParametrizadoAtributos")) != null;
                if (!accesoAConsultar)
                {
                    Response.Redirect("Login.aspx");
                }

                // Only on the first GET are both grids bound to empty lists, so they render empty
                // before any supplier or buyer is chosen.
                if (!IsPostBack)
                {
                    compradores = new List<pa_CompradoresProveedor>();
                    gvCompradores.DataSource = compradores;
                    gvCompradores.DataBind();
                    List<Proveedor> proveedores = new List<Proveedor>();
                    gvProveedoresDeComprador.DataSource = proveedores;
                    // Binds the UpdatePanel, and DataBind on a control also binds its children, so
                    // gvProveedoresDeComprador receives the empty list set just above.
                    upGvProveedoresDeComprador.DataBind();
                }
            }
        }

        /// <summary>
        /// Resets the search dialog and preselects option "1", which validarFiltros treats as a
        /// business-name (razón social) search.
        /// </summary>
        public void limpiarDialogoProveedor()
        {
            txtProveedorBus.Text = "";
            rbOpcionesBusqueda.ClearSelection();
            rbOpcionesBusqueda.SelectedValue = "1";
        }

        public void btnAbrir_Dialogo(Object sender, EventArgs e)
        {
            limpiarDialogoProveedor();
            gvProveedores.Visible = false;
            // Registers under key "mensaje" for this page type. ScriptManager keeps only the first
            // script registered under a given type and key in one request.
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
        }

        public void btnCerrar_Dialogo(Object sender, EventArgs e)
        {
            limpiarDialogoProveedor();
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.close();", true);
        }

        public void btn_BuscarProveedor(object sender, EventArgs e)
        {
            string mensaje = "";
            // Registered before any check so the dialog reopens after the postback, even when the
            // search stops early on a validation message. Later registrations under the same type
            // and key in this request do not replace it.
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
            string numeroId = txtProveedorBus.Text;
            // An empty search box stops the search before the service is called. numeroId carries
            // the search text, whatever option is selected.
            if (txtProveedorBus.Text.Equals(""))
            {
                mensaje = "Estimado usuario, ingrese el parámetro de búsqueda.";
                ScriptManager.RegisterStartupScript(this.Page, typeof(Page), "error", "error1('" + mensaje + "')", true);
            }
            else
            {
                opcion = rbOpcionesBusqueda.SelectedValue;
                string userData = Session["Empleado"].ToString();
                Usuario usuario = JsonConvert.DeserializeObject<Usuario>(userData);
                if (string.IsNullOrEmpty(opcion))
                {
                    mensaje = "Estimado usuario, seleccione una opción de búsqueda.";
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "error", "error1('" + mensaje + "');", true);
                }
                else
                {
                    // The option value goes to the service as an integer filter type.
                    // validarFiltros pairs 1 with business name, 2 with ID and 3 with trade name.
                    var lista = cl.GetProveedoresByFiltro(numeroId, int.Parse(opcion));
                    List<Proveedor> proveedors = JsonConvert.DeserializeObject<List<Proveedor>>(lista);
                    gvProveedores.DataSource = proveedors;
                    gvProveedores.DataBind();
                    gvProveedores.Visible = true;
                    // With zero results the empty grid is still made visible, and an error1
                    // message is added on top.
                    if (proveedors.Count == 0)
                    {
                        mensaje = "No existen datos para mostrar!!";
                        ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "error", "error1('" + mensaje + "');", true);
                    }
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "script", "tabla();", true);
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
                }
            }
        }

        public void validarFiltros()
        {
            #region validaciones
            // numeros accepts only digits, and also accepts the empty string. letras accepts any
            // text with no digit. For example, "ACME 2" fails letras and "12A" fails numeros.
            Regex numeros = new Regex("^[0-9]*$");
            Regex letras = new Regex("^[^0-9]*$");
            // With no option selected this stays "", matches no branch, and no validation is done.
            string opcion = "";
            if (rbOpcionesBusqueda.SelectedItem != null)
                opcion = rbOpcionesBusqueda.SelectedItem.Value;
            // When the text fails the check for the selected option, the box is cleared and a
            // message is shown. The search itself is not blocked here.
            if (opcion.Equals("1"))
            {
                var esLetras = letras.IsMatch(txtProveedorBus.Text);
                if (!esLetras)
                {
                    txtProveedorBus.Text = "";
                    string mensaje = "Razón social no puede contener números.";
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "error", "error1('" + mensaje + "');", true);
                }
            }
            else if (opcion.Equals("3"))
            {
                var esLetras = letras.IsMatch(txtProveedorBus.Text);
                if (!esLetras)
                {
                    txtProveedorBus.Text = "";
                    string mensaje = "Nombre comercial no puede contener números.";
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "error", "error1('" + mensaje + "');", true);
                }
            }
            else if (opcion.Equals("2"))
            {
                var esnumeros = numeros.IsMatch(txtProveedorBus.Text);
                if (!esnumeros)
                {
                    txtProveedorBus.Text = "";
                    string mensaje = "ID no puede contener letras.";
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "error", "error1('" + mensaje + "');", true);
                }
            }
            #endregion
        }

        /// <summary>
        /// Runs when the search option changes. It checks the current text against the new option,
        /// empties the results grid, and sets the length limit that fits the new option.
        /// </summary>
        public void Seleccion_Busqueda(object sender, EventArgs e)
        {

            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
            validarFiltros();
            // Read after validarFiltros. Unlike validarFiltros, it uses SelectedItem without a
            // null check.
            string tipo = rbOpcionesBusqueda.SelectedItem.Value;

            List<Proveedor> proveedors = new List<Proveedor>();
            gvProveedores.DataSource = proveedors;
            gvProveedores.DataBind();
            // Name searches allow up to 100 characters and ID searches up to 13. Text already
            // longer than the new limit is cleared, not cut short.
            if (tipo.Equals("1") || tipo.Equals("3"))
            {
                txtProveedorBus.Attributes["maxlength"] = "100";
                if (txtProveedorBus.Text.Length > 100) txtProveedorBus.Text = "";
            }
            else
            {
                txtProveedorBus.Attributes["maxlength"] = "13";
                if (txtProveedorBus.Text.Length > 13) txtProveedorBus.Text = "";
            }
        }

        protected void gvProveedores_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            // CommandArgument carries the row index. It is used to read the selected row's values
            // back out of the grid's templated buttons.
            int index = int.Parse(e.CommandArgument.ToString());
            string opcion = e.CommandName;
            if (opcion == "seleccionar")
            {
                GridViewRow row = gvProveedores.Rows[index];
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.close();", true);
                Proveedor proveedor = new Proveedor();

                // The supplier fields are taken from the button text in the first four cells,
                // found by control ID.
                proveedor.tipo_idproveedor = ((System.Web.UI.WebControls.Button)row.Cells[0].FindControl("linkTipo")).Text;
                proveedor.numero_idproveedor = ((System.Web.UI.WebControls.Button)row.Cells[1].FindControl("linkId")).Text;
                proveedor.nombre_razon = ((System.Web.UI.WebControls.Button)row.Cells[2].FindControl("linkRazon")).Text;
                proveedor.nombre_comercial = ((System.Web.UI.WebControls.Button)row.Cells[3].FindControl("linkComercial")).Text;

                txtRuc.Text = proveedor.numero_idproveedor;
                txtProveedor.Text = proveedor.nombre_comercial;
                txtRazon.Text = proveedor.nombre_razon;
                lblTipoIdProveedor.Text = proveedor.tipo_idproveedor;
                // Loads this supplier's buyer rows. This list becomes both the grid's data and the
                // baseline for later edits.
                compradores = JsonConvert.DeserializeObject<List<pa_CompradoresProveedor>>(cl.getpa_CompradoresProveedorAll(proveedor.numero_idproveedor));
                gvCompradores.DataSource = compradores;
                gvCompradores.DataBind();
                // Stored as JSON so the edit handlers on later postbacks can work on the same list
                // after Page_Load restores it.
                Session["compradores"] = JsonConvert.SerializeObject(compradores);
            }
        }

        protected void btnLimpiar_Click(object sender, EventArgs e)
        {
            txtRuc.Text = "";
            txtProveedor.Text = "";
            txtRazon.Text = "";
            lblTipoIdProveedor.Text = "";
            limpiarDialogoProveedor();
            // Only the field and the grid are reset. Session["compradores"] keeps its value, and
            // Page_Load restores it on the next request.
            compradores = new List<pa_CompradoresProveedor>();
            gvCompradores.DataSource = compradores;
            gvCompradores.DataBind();
        }

        protected void txtProveedorBus_TextChanged(object sender, EventArgs e)
        {
            validarFiltros();
        }

        /// <summary>
        /// Copies each bound row's stored flags onto its edit controls, because the radio list and
        /// dropdown start unselected. Rebinding after every edit therefore also resets the controls
        /// to match the model.
        /// </summary>
        protected void gvCompradores_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                try
                {
                    // lblEsComprador holds the bound boolean as text, so "True" selects SI and any
                    // other text selects NO.
                    Label label = (Label)e.Row.Cells[2].FindControl("lblEsComprador");

                    if (label.Text.Equals("True"))
                    {
                        ((RadioButtonList)e.Row.Cells[1].Controls[1]).SelectedValue = "SI";
                    }
                    else
                    {
                        ((RadioButtonList)e.Row.Cells[1].Controls[1]).SelectedValue = "NO";
                    }
                    // Controls[1] in cell 0 is the label that holds the buyer type. Rows that are
                    // neither "Alterno" nor "Principal" leave the dropdown at its default item.
                    if (((Label)e.Row.Cells[0].Controls[1]).Text.Equals("Alterno"))
                    {
                        ((DropDownList)e.Row.Cells[3].Controls[1]).SelectedValue = "Alterno";
                    }
                    else if (((Label)e.Row.Cells[0].Controls[1]).Text.Equals("Principal")){
                        ((DropDownList)e.Row.Cells[3].Controls[1]).SelectedValue = "Principal";
                        // The Principal row is highlighted, while the cell holding the radio list
                        // stays white.
                        e.Row.BackColor = Color.LightSkyBlue;
                        e.Row.Cells[1].BackColor = Color.White;
                    }
                }
                catch (Exception)
                {

                }
            }
        }

        protected void btnGuardar_Click(object sender, EventArgs e)
        {
            // listAux is the stored state read fresh from the service. compradores is the edited
            // copy from Session. Each save compares the two.
            var listAux = JsonConvert.DeserializeObject<List<pa_CompradoresProveedor>>(cl.getpa_CompradoresProveedorAll(txtRuc.Text));
            compradores = JsonConvert.DeserializeObject<List<pa_CompradoresProveedor>>(Session["compradores"].ToString());
            // entra records whether any row differed. principal records whether the edited list
            // has a Principal buyer.
            bool entra = false,
                principal = false;
            
            //Se valida que haya el nergociador principal a guardar
            foreach (pa_CompradoresProveedor item in compradores)
            {
                if (item.tipo_comprador == "Principal")
                {
                    principal = true;
                }
            }
            // Nothing is written unless the edited list still has a Principal buyer.
            if (!principal)
            {
                string mensaje = "Estimado usuario, no es posible guardar un proveedor sin un negociador principal.";
                ScriptManager.RegisterStartupScript(this.Page, typeof(Page), "error", "error1('" + mensaje + "');", true);
                return;
            }
            foreach (pa_CompradoresProveedor p in compradores)
            {
                // The stored row is matched by buyer ID number only.
                pa_CompradoresProveedor pAux = listAux.Find(x => x.numero_idcomprador.Equals(p.numero_idcomprador));
                // A row counts as changed if any listed field differs. tipo_comprador is compared
                // with the string operator, which also accepts null on both sides. For example, a
                // row whose tipo_comprador went from "Alterno" to "Principal" takes this branch.
                if (!p.comprador_asignado.Equals(pAux.comprador_asignado) || !p.es_comprador.Equals(pAux.es_comprador) ||
                    !p.nombre_completo.Equals(pAux.nombre_completo) || !p.nombre_completo_comasignado.Equals(pAux.nombre_completo_comasignado)
                    || !p.numero_idcomprador.Equals(pAux.numero_idcomprador) || p.tipo_comprador != pAux.tipo_comprador ||
                    !p.tipo_idcomprador.Equals(pAux.tipo_idcomprador))
                {
                    entra = true;
                    // The change is applied according to the stored es_comprador flag and the
                    // edited one. Stored buyer and still a buyer means update. Stored buyer and no
                    // longer a buyer means delete. Stored as not a buyer means create.
                    if (pAux.es_comprador)
                    {
                        if (p.es_comprador)
                        {
                            // Fetches the existing link record, then overwrites its supplier and
                            // buyer keys and its type with the page's values before sending it
                            // back.
                            var aux = cl.getProveedores_compradores("002", p.tipo_idcomprador, p.numero_idcomprador, lblTipoIdProveedor.Text, txtRuc.Text);
                            proveedores_compradores proveedorscompradores = JsonConvert.DeserializeObject<proveedores_compradores>(aux);
                            proveedorscompradores.tipo_idproveedor = lblTipoIdProveedor.Text;
                            proveedorscompradores.numero_idproveedor = txtRuc.Text;
                            proveedorscompradores.tipo_idcomprador = p.tipo_idcomprador;
                            proveedorscompradores.numero_idcomprador = p.numero_idcomprador;
                            proveedorscompradores.tipo_comprador = p.tipo_comprador;
                            // A call that does not return "OK" registers its own error script, and
                            // the loop continues with the remaining rows.
                            var res = cl.updateProveedores_compradores(proveedorscompradores);
                            if (!res.Equals("OK"))
                            {
                                string mensaje = "Error al actualizar el registro";
                                ScriptManager.RegisterStartupScript(this.Page, typeof(Page), "error", "error1('" + mensaje + "');", true);
                            }
                        }
                        else
                        {
                            // Removes the link between this buyer and the supplier whose type and
                            // ID are shown on the page.
                            var res = cl.deleteProveedores_compradores("002", p.tipo_idcomprador, p.numero_idcomprador, lblTipoIdProveedor.Text, txtRuc.Text);
                            if (!res.Equals("OK"))
                            {
                                string mensaje = "Error al eliminar el registro";
                                ScriptManager.RegisterStartupScript(this.Page, typeof(Page), "error", "error1('" + mensaje + "');", true);
                            }
                        }
                    }
                    else
                    {
                        // A new link record is built from the supplier header fields and the
                        // edited row. empleadoid is sent as an empty string.
                        proveedores_compradores proveedorscompradores = new proveedores_compradores();
                        proveedorscompradores.compania = "002";
                        proveedorscompradores.tipo_idproveedor = lblTipoIdProveedor.Text;
                        proveedorscompradores.numero_idproveedor = txtRuc.Text;
                        proveedorscompradores.tipo_idcomprador = p.tipo_idcomprador;
                        proveedorscompradores.numero_idcomprador = p.numero_idcomprador;
                        proveedorscompradores.empleadoid = "";
                        proveedorscompradores.tipo_comprador = p.tipo_comprador;
                        var res = cl.createProveedores_compradores(proveedorscompradores);
                        if (!res.Equals("OK"))
                        {
                            string mensaje = "Error al guardar el registro";
                            ScriptManager.RegisterStartupScript(this.Page, typeof(Page), "error", "error1('" + mensaje + "');", true);
                        }
                    }
                }
            }
            // Every message in this method uses type Page and key "error", so only the first one
            // registered is kept. If a call failed in the loop, that error is shown and this
            // summary is dropped.
            if (entra)
            {
                string mensaje = "Se ha guardado los datos con éxito";
                ScriptManager.RegisterStartupScript(this.Page, typeof(Page), "error", "error('" + mensaje + "');", true);
            }
            else
            {
                string mensaje = "No hay datos que guardar";
                ScriptManager.RegisterStartupScript(this.Page, typeof(Page), "error", "error1('" + mensaje + "');", true);
            }
        }

        protected void ddlTipoComprador_SelectedIndexChanged(object sender, EventArgs e)
        {
            var dropDown = sender as DropDownList;
            // The row is found through the dropdown's naming container, and DataItemIndex is then
            // used as the index into gvCompradores.Rows.
            GridViewRow gridViewRow = dropDown.NamingContainer as GridViewRow;
            Label cedulaCOmprador = (Label)gvCompradores.Rows[gridViewRow.DataItemIndex].Cells[2].FindControl("lblCedulaComprador");
            // The edited buyer is found in the Session-restored list by the ID number shown in the
            // row.
            pa_CompradoresProveedor comprador = compradores.Find(x => x.numero_idcomprador.Equals(cedulaCOmprador.Text));
            // Set when the list already has a Principal buyer.
            bool entra = false;
            foreach (pa_CompradoresProveedor item in compradores)
            {
                if (item.tipo_comprador == "Principal")
                {
                    entra = true;
                }
            }
            // When no Principal exists, the changed buyer becomes Principal and is marked as a
            // buyer, whatever value was picked.
            if (!entra)
            {
                lblMensaje.Text = "Estimado usuario, el negociador PRINCIPAL va a ser actualizado";
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " $('#modalMensaje').modal('show');estiloTablaCompradores();", true);
                comprador.tipo_comprador = "Principal";
                comprador.es_comprador = true;
            }
            else
            {
                if (dropDown.SelectedValue.Equals("Principal"))
                {
                    lblMensaje.Text = "Estimado usuario, el negociador PRINCIPAL va a ser actualizado";
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " $('#modalMensaje').modal('show');estiloTablaCompradores();", true);
                    // The current Principal is demoted to Alterno before this buyer is promoted.
                    // If this row was already the Principal, FirstOrDefault returns the same
                    // object, and the next line makes it Principal again.
                    pa_CompradoresProveedor principal = compradores.FirstOrDefault(x => x.tipo_comprador == "Principal");
                    principal.tipo_comprador = "Alterno";
                    comprador.tipo_comprador = "Principal";
                    comprador.es_comprador = true;
                }
                else
                {
                    // lblTipo still holds the type bound before this change, so each transition
                    // below is decided by the old value and the newly picked value.
                    Label lblTipo = (Label)gvCompradores.Rows[gridViewRow.DataItemIndex].Cells[0].FindControl("lblTipoCompradorValue");
                    // A Principal cannot step down directly: the row is kept as Principal until
                    // another buyer is made Principal.
                    if ((dropDown.SelectedValue.Equals("Ninguno") || dropDown.SelectedValue.Equals("Alterno")) && lblTipo.Text.Equals("Principal"))
                    {
                        string mensaje = "Estimado usuario, debe serleccionar otro negociador Principal.";
                        ScriptManager.RegisterStartupScript(this.Page, typeof(Page), "error", "error1('" + mensaje + "');estiloTablaCompradores();", true);
                        comprador.tipo_comprador = "Principal";
                        comprador.es_comprador = true;
                    }
                    else if (dropDown.SelectedValue.Equals("Ninguno") && lblTipo.Text.Equals("Alterno"))
                    {
                        // From Alterno to Ninguno, the buyer is unassigned.
                        comprador.es_comprador = false;
                        comprador.tipo_comprador = "Ninguno";
                        ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", "estiloTablaCompradores();", true);
                    }
                    else if (dropDown.SelectedValue.Equals("Alterno") && lblTipo.Text.Equals("Ninguno"))
                    {
                        // From Ninguno to Alterno, the buyer is assigned. Any other pair, such as
                        // Alterno picked again, leaves the model unchanged.
                        comprador.es_comprador = true;
                        comprador.tipo_comprador = "Alterno";
                        ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", "estiloTablaCompradores();", true);
                    }
                }
            }
            // Rebinding runs gvCompradores_RowDataBound, so a refused change shows the stored
            // value again. The list is then saved for the next postback and for btnGuardar.
            gvCompradores.DataSource = compradores;
            gvCompradores.DataBind();
            Session["compradores"] = JsonConvert.SerializeObject(compradores);

        }

        protected void rblEsComprador_SelectedIndexChanged(object sender, EventArgs e)
        {
            var rbl = sender as RadioButtonList;
            GridViewRow gridViewRow = rbl.NamingContainer as GridViewRow;
            string nombres = gvCompradores.Rows[gridViewRow.DataItemIndex].Cells[0].Text;
            Label cedulaCOmprador = (Label)gvCompradores.Rows[gridViewRow.DataItemIndex].Cells[2].FindControl("lblCedulaComprador");
            pa_CompradoresProveedor comprador = compradores.Find(x => x.numero_idcomprador.Equals(cedulaCOmprador.Text));
            // Choosing SI makes the buyer an Alterno. Principal is only set through the type
            // dropdown.
            if (rbl.SelectedValue.Equals("SI"))
            {
                comprador.es_comprador = true;
                comprador.tipo_comprador = "Alterno";
            }
            else
            {
                // The dropdown in the same row shows the current type, and a Principal row cannot
                // be set to NO.
                DropDownList ddl = (DropDownList)gvCompradores.Rows[gridViewRow.DataItemIndex].Cells[3].FindControl("ddlTipoComprador");
                if (ddl.SelectedValue.Equals("Principal"))
                {
                    string mensaje = "Estimado usuario, el negociador PRINCIPAL no puede ser eliminado.";
                    ScriptManager.RegisterStartupScript(this.Page, typeof(Page), "error", "error1('" + mensaje + "');", true);
                    comprador.es_comprador = true;
                    comprador.tipo_comprador = "Principal";
                }
                else
                {
                    comprador.es_comprador = false;
                    comprador.tipo_comprador = "Ninguno";
                }                
            }
            // As with the type dropdown, the rebind puts the controls back in line with the model,
            // and the list is saved to Session.
            gvCompradores.DataSource = compradores;
            gvCompradores.DataBind();
            Session["compradores"] = JsonConvert.SerializeObject(compradores);
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " estiloTablaCompradores();", true);
        }

        protected void btnReplicar_Click(object sender, EventArgs e)
        {
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " $('#modalReplicar').modal('show');", true);
            // The same buyer list feeds both grids. gvCompradores1 picks the target buyer and
            // gvCompradores2 the source. This also replaces the page's compradores field for this
            // request, but not Session.
            compradores = JsonConvert.DeserializeObject<List<pa_CompradoresProveedor>>(cl.getpa_CompradoresProveedorAll(""));
            gvCompradores1.DataSource = compradores;
            gvCompradores1.DataBind();
            gvCompradores2.DataSource = compradores;
            gvCompradores2.DataBind();
        }

        protected void btnCopiarReemplazar_Click(object sender, EventArgs e)
        {
            bool entra = true;
            // If several rows are checked, the last checked row wins, because each one overwrites
            // the target fields. entra stays true only when none is checked.
            foreach (GridViewRow row in gvCompradores1.Rows)
            {
                CheckBox checkBox = (CheckBox)row.Cells[0].FindControl("cbSeleccionCompradores1");
                if (checkBox.Checked)
                {
                    entra = false;
                    Label lblCedulaComprador = (Label)row.Cells[1].FindControl("lblCedulaComprador");
                    Label lblNombreComprador = (Label)row.Cells[2].FindControl("lblNombreComprador");
                    idCompradorHasta = lblCedulaComprador.Text;
                    idCompradorHastanombre = lblNombreComprador.Text;
                }
            }
            if (entra)
            {
                string mensaje = "Estimado usuario, seleccione al menos un negociador al que se asignarán los proveedores.";
                ScriptManager.RegisterStartupScript(this.Page, typeof(Page), "error", "$('#modalReplicar').modal('show');error1('" + mensaje + "');", true);
            }
            else {
                entra = true;
                // The same scan picks the source buyer from gvCompradores2.
                foreach (GridViewRow row in gvCompradores2.Rows)
                {
                    CheckBox checkBox = (CheckBox)row.Cells[0].FindControl("cbSeleccionCompradores2");
                    if (checkBox.Checked)
                    {
                        entra = false;
                        Label lblCedulaComprador = (Label)row.Cells[1].FindControl("lblCedulaComprador");
                        Label lblNombreComprador = (Label)row.Cells[2].FindControl("lblNombreComprador");
                        idCompradorDesde = lblCedulaComprador.Text;
                        idCompradorDesdeNombre = lblNombreComprador.Text;
                    }
                }

                // This check runs before the "no source checked" check. For example, source "" and
                // target "123" differ, so the request falls through to the entra branch below.
                if (idCompradorDesde.Equals(idCompradorHasta))
                {
                    string mensaje = "Estimado usuario, no se puede hacer una replica del mismo proveedor";
                    ScriptManager.RegisterStartupScript(this.Page, typeof(Page), "error", "$('#modalReplicar').modal('show');error1('" + mensaje + "');", true);
                }
                else if (entra)
                {
                    string mensaje = "Estimado usuario, seleccione al menos un negociador del que se copiarán los proveedores.";
                    ScriptManager.RegisterStartupScript(this.Page, typeof(Page), "error", "$('#modalReplicar').modal('show');error1('" + mensaje + "');", true);
                }
                else
                {
                    // The mode is stored in Session because btnConfirmar runs in a later request,
                    // where these page fields start empty again.
                    Session["copiar"] = "reemplazar";
                    lblConfirmacion.Text = "Los proveedores asignados al negociador " + idCompradorHastanombre + ", serán reemplazados por los proveedores del negociador " + idCompradorDesdeNombre;
                    ScriptManager.RegisterStartupScript(this.Page, typeof(Page), "error", "$('#modalConfirmación').modal('show');", true);
                }
            }
        }

        protected void btnCerrar_Click(object sender, EventArgs e)
        {
            // Reopens the replicate modal, so leaving the confirmation dialog returns to the
            // selection grids.
            ScriptManager.RegisterStartupScript(this.Page, typeof(Page), "error", "$('#modalReplicar').modal('show');", true);
        }

        protected void btnCopiar_Click(object sender, EventArgs e)
        {
            // Works like btnCopiarReemplazar but stores mode "copiar", under which the source
            // buyer's suppliers are added to the target instead of replacing them.
            bool entra = true;
            foreach (GridViewRow row in gvCompradores1.Rows)
            {
                CheckBox checkBox = (CheckBox)row.Cells[0].FindControl("cbSeleccionCompradores1");
                if (checkBox.Checked)
                {
                    entra = false;
                    Label lblCedulaComprador = (Label)row.Cells[1].FindControl("lblCedulaComprador");
                    Label lblNombreComprador = (Label)row.Cells[2].FindControl("lblNombreComprador");
                    idCompradorHasta = lblCedulaComprador.Text;
                    idCompradorHastanombre = lblNombreComprador.Text;
                }
            }
            if (entra)
            {
                string mensaje = "Estimado usuario, seleccione al menos un negociador al que se asignarán los proveedores.";
                ScriptManager.RegisterStartupScript(this.Page, typeof(Page), "error", "$('#modalReplicar').modal('show');error1('" + mensaje + "');", true);
            }
            else
            {
                entra = true;
                foreach (GridViewRow row in gvCompradores2.Rows)
                {
                    CheckBox checkBox = (CheckBox)row.Cells[0].FindControl("cbSeleccionCompradores2");
                    if (checkBox.Checked)
                    {
                        entra = false;
                        Label lblCedulaComprador = (Label)row.Cells[1].FindControl("lblCedulaComprador");
                        Label lblNombreComprador = (Label)row.Cells[2].FindControl("lblNombreComprador");
                        idCompradorDesde = lblCedulaComprador.Text;
                        idCompradorDesdeNombre = lblNombreComprador.Text;
                    }
                }

                if (idCompradorDesde.Equals(idCompradorHasta))
                {
                    string mensaje = "Estimado usuario, no se puede hacer una replica del mismo proveedor";
                    ScriptManager.RegisterStartupScript(this.Page, typeof(Page), "error", "$('#modalReplicar').modal('show');error1('" + mensaje + "');", true);
                }
                else if (entra)
                {
                    string mensaje = "Estimado usuario, seleccione al menos un negociador del que se copiarán los proveedores.";
                    ScriptManager.RegisterStartupScript(this.Page, typeof(Page), "error", "$('#modalReplicar').modal('show');error1('" + mensaje + "');", true);
                }
                else
                {
                    Session["copiar"] = "copiar";
                    lblConfirmacion.Text = "Los proveedores asignados al comprador " + idCompradorDesdeNombre + ", serán agregados al negociador " + idCompradorHastanombre;
                    ScriptManager.RegisterStartupScript(this.Page, typeof(Page), "error", "$('#modalConfirmación').modal('show');", true);
                }
            }
        }

        protected void btnConfirmar_Click(object sender, EventArgs e)
        {
            // The checked rows are read again here, because the IDs chosen in the previous request
            // were held in page fields that do not survive a postback.
            foreach (GridViewRow row in gvCompradores1.Rows)
            {
                CheckBox checkBox = (CheckBox)row.Cells[0].FindControl("cbSeleccionCompradores1");
                if (checkBox.Checked)
                {
                    Label lblCedulaComprador = (Label)row.Cells[1].FindControl("lblCedulaComprador");
                    Label lblNombreComprador = (Label)row.Cells[2].FindControl("lblNombreComprador");
                    idCompradorHasta = lblCedulaComprador.Text;
                    idCompradorHastanombre = lblNombreComprador.Text;
                }
            }
            foreach (GridViewRow row in gvCompradores2.Rows)
            {
                CheckBox checkBox = (CheckBox)row.Cells[0].FindControl("cbSeleccionCompradores2");
                if (checkBox.Checked)
                {
                    Label lblCedulaComprador = (Label)row.Cells[1].FindControl("lblCedulaComprador");
                    Label lblNombreComprador = (Label)row.Cells[2].FindControl("lblNombreComprador");
                    idCompradorDesde = lblCedulaComprador.Text;
                    idCompradorDesdeNombre = lblNombreComprador.Text;
                }
            }
            // Nothing is sent unless both a source and a target are checked. With either missing,
            // no message is shown.
            if (!string.IsNullOrEmpty(idCompradorDesde) && !string.IsNullOrEmpty(idCompradorHasta))
            {
                string res = "";
                try
                {
                    // If Session["copiar"] is missing, ToString throws inside the try, and the
                    // catch below shows the exception text.
                    if (Session["copiar"].ToString().Equals("copiar"))
                    {
                        // Only an "OK" result shows a message. Any other result returns silently
                        // with the replicate modal closed.
                        res = cl.copiarProveedores(idCompradorDesde, idCompradorHasta);
                        if (res.Equals("OK"))
                        {
                            string mensaje = "Los datos fueron copiados correctamente.";
                            ScriptManager.RegisterStartupScript(this.Page, typeof(Page), "error", "$('#modalReplicar').modal('show');error('" + mensaje + "');", true);
                        }
                    }
                    else if (Session["copiar"].ToString().Equals("reemplazar")){
                        res = cl.replicarProveedores(idCompradorDesde, idCompradorHasta);
                        if (res.Equals("OK"))
                        {
                            string mensaje = "Los datos fueron reemplazados correctamente.";
                            ScriptManager.RegisterStartupScript(this.Page, typeof(Page), "error", "$('#modalReplicar').modal('show');error('" + mensaje + "');", true);
                        }
                    }                                                         
                }
                catch(Exception ex)
                {
                    // The exception message is inserted directly into the client script, inside
                    // single quotes.
                    string mensaje = "Ha ocurrido un problema: " + ex.Message;
                    ScriptManager.RegisterStartupScript(this.Page, typeof(Page), "error", "$('#modalReplicar').modal('show');error('" + mensaje + "');", true);
                }
            }
        }

        protected void btnPorComprador_Click(object sender, EventArgs e)
        {
            // Switches to the buyer view and fills its dropdown with all buyers returned for an
            // empty ID.
            mtvContenedor.ActiveViewIndex = 1;
            string listCompradores = cl.getpa_CompradoresProveedorAll("");
            List<pa_CompradoresProveedor> pa_ = JsonConvert.DeserializeObject<List<pa_CompradoresProveedor>>(listCompradores);

            foreach (pa_CompradoresProveedor item in pa_)
            {
                // The display text is built as "name - id-type", for example "Ana Ruiz - 0912-C".
                // cargarDatosComprador parses this format back.
                item.nombre_completo_comasignado = item.nombre_completo + " - " + item.numero_idcomprador + "-" + item.tipo_idcomprador;
            }
            ddlComprador.DataSource = pa_;
            pa_CompradoresProveedor des = new pa_CompradoresProveedor();
            des.nombre_completo_comasignado = "--Seleccione--";
            des.numero_idcomprador = "-1";
            // The placeholder is added to the list already set as DataSource. Items are only read
            // at DataBind, so it is included and appears last.
            pa_.Add(des);
            ddlComprador.DataValueField = "numero_idcomprador";
            ddlComprador.DataTextField = "nombre_completo_comasignado";
            // Set before DataBind. The dropdown keeps the value and applies it once the items are
            // bound.
            ddlComprador.SelectedValue = "-1";            
            ddlComprador.DataBind();
        }

        protected void btnPorProveedor_Click(object sender, EventArgs e)
        {
            mtvContenedor.ActiveViewIndex = 0;
        }

        private void cargarDatosComprador(string texto)
        {
            // Splits text built as "name - id-type" at its last two hyphens. This requires that
            // neither the ID nor the type contains a hyphen.
            int finId = texto.LastIndexOf('-');
            // The search starts just before the last hyphen, so it finds the hyphen in " - ".
            int inicioId = texto.LastIndexOf('-', finId - 1);
            // For "Ana Ruiz - 0912-C", the name is "Ana Ruiz " (with a trailing space).
            txtNombreComprador.Text = texto.Substring(0, inicioId);
            // For the same text, the ID is " 0912" with a leading space, which is why
            // btnGuardarProveedores trims it.
            txtRucComprador.Text = texto.Substring(inicioId + 1, finId - inicioId - 1);
            // For the same text, the type is "C".
            lblTipoIDComprador.Text = texto.Substring(finId + 1);
        }

        protected void ddlComprador_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The header fields are filled only for a real buyer. The service is still called with
            // "-1" when the placeholder is chosen.
            if (!ddlComprador.SelectedValue.Equals("-1"))
            {
                cargarDatosComprador(ddlComprador.SelectedItem.Text);
            }
            var lista = cl.getProveedoresByComprador(ddlComprador.SelectedValue);
            List<Proveedor> proveedors = JsonConvert.DeserializeObject<List<Proveedor>>(lista);
            gvProveedoresDeComprador.DataSource = proveedors;
            gvProveedoresDeComprador.DataBind();
        }

        protected void btnGuardarProveedores_Click(object sender, EventArgs e)
        {
            string mensaje = "";
            // Every row marked NO is unlinked from the selected buyer. Rows marked otherwise are
            // left unchanged.
            foreach (GridViewRow row in gvProveedoresDeComprador.Rows)
            {
                RadioButtonList radioButtonList = (RadioButtonList)row.Cells[0].FindControl("rblEsProveedor");
                if (radioButtonList.SelectedValue.Equals("NO"))
                {
                    Label tipo = (row.Cells[0].FindControl("lblTipoID") as Label);
                    Label id = (row.Cells[2].FindControl("lblIdProveedor") as Label);
                    // The buyer type and ID come from the header fields filled by
                    // cargarDatosComprador. They are trimmed because of the spaces that parsing
                    // leaves.
                    var res = cl.deleteProveedores_compradores("002", lblTipoIDComprador.Text.Trim(), txtRucComprador.Text.Trim(), tipo.Text, id.Text);
                    if (!res.Equals("OK"))
                    {
                        mensaje = "Error al eliminar el registro";
                        ScriptManager.RegisterStartupScript(this.Page, typeof(Page), "error", "error1('" + mensaje + "');", true);
                    }
                }
            }
            // Shares type Page and key "error" with the failure message above, so if a failure was
            // registered first, this success message is not shown.
            mensaje = "Los datos fueron actualizados correctamente.";
            ScriptManager.RegisterStartupScript(this.Page, typeof(Page), "error", "error('" + mensaje + "');", true);
            if (!ddlComprador.SelectedValue.Equals("-1"))
            {
                cargarDatosComprador(ddlComprador.SelectedItem.Text);
            }
            // Reloads the buyer's suppliers so the unlinked rows drop out of the grid.
            var lista = cl.getProveedoresByComprador(ddlComprador.SelectedValue);
            List<Proveedor> proveedors = JsonConvert.DeserializeObject<List<Proveedor>>(lista);
            gvProveedoresDeComprador.DataSource = proveedors;
            gvProveedoresDeComprador.DataBind();
        }
    }
}
