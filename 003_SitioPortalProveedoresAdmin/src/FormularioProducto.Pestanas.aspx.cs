/*
 * On each call, rebuilds the article name from the brand, pharmaceutical form, strength, model,
 * presentation and family fields, then checks the tab being left before letting the user move on.
 * The previously active tab ID is kept in Session["actualTab"], and the page fields cont, lastTab
 * and index carry state between calls. Together they decide whether the departed tab is checked or
 * the saved tab is put back. A failed check registers a client error script, puts the session tab
 * back and forces a fixed tab index. Session["modulo"] exempts some modules from most checks.
 */
using Entidades.BaseProveedores;
using Newtonsoft.Json;
using SitioPortalProveedoresAdmin.wcfProveedor;
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;


namespace SitioPortalProveedoresAdmin
{
    public partial class FormularioProducto : System.Web.UI.Page
    {

        /// <summary>
        /// Works in two stages: it first refills txtNombre and lblarticulo, then uses the counter
        /// either to validate the tab being left or to restore the stored one. Both stages read the
        /// selected items of the dropdowns directly, so each dropdown used must have a selection.
        /// </summary>
        protected void TabContainer1_ActiveTabChanged(object sender, EventArgs e)
        {
            // Only the item whose value is "-2" shows the free-text box for another pharmaceutical
            // form; any other selection hides it again.
            if (ddlFFarmaceutica.SelectedValue.Equals("-2"))
            {

                txtOtraFormaFarmaceutica.Visible = true;

            }
            else
            {
                txtOtraFormaFarmaceutica.Visible = false;

            }


            string formaFarmaceutica;
            string ffarmaceuticaItem = ddlFFarmaceutica.SelectedItem.ToString();
            // Matches the item text "--Otros--" rather than its value, so the typed form replaces
            // the dropdown text only when that item's text is exactly this.
            if (ffarmaceuticaItem.Equals("--Otros--"))
            {

                formaFarmaceutica = txtOtraFormaFarmaceutica.Text;
            }
            else
            {
                formaFarmaceutica = ddlFFarmaceutica.SelectedItem.ToString();
            }

            // Request type code; the value "8" is the only one that lets the family be prefixed
            // when strength rows exist.
            string solicitudSellecionada = lbTipoMedicina.SelectedValue.ToString();

            // The strength and pharmaceutical-form parts are added only while TabPanel2 is
            // enabled; otherwise the shorter name in the else branch is used.
            if (TabPanel2.Enabled.Equals(true))
            {


                // Strength rows are looked up by the request number shown in lblNrosolicitud.
                List<tbl_OtraConcentracion> lsConcentracion = cl.loadOtraConcentracion(lblNrosolicitud.Text).ToList();
                int cantidadLista = lsConcentracion.Count();

                if (cantidadLista > 0)
                {

                    tbl_OtraConcentracion primerRegistro = lsConcentracion.First();
                    tbl_OtraConcentracion segundoRegistro = lsConcentracion.Last();

                    string valoresConcentracion;

                    string primero = primerRegistro.sa_concentracion;
                    string segundo = segundoRegistro.sa_concentracion;
                    int cantidad = lsConcentracion.Count();
                
                    // The strength text uses only the first and last rows. Three or more rows give
                    // an empty strength. Two different rows such as "500mg" and "125mg" give
                    // "500mg/125mg". One row, or two equal rows, give that single value.
                    if (cantidad >= 3)
                    {
                        valoresConcentracion = "";

                    }
                    else
                    {
                        if (primero.Equals(segundo))
                        {

                            valoresConcentracion = primero;

                        }
                        else
                        {

                            valoresConcentracion = primero + "/" + segundo;
                        }

                    }

                    // Any request type other than "8" never gets the family prefix here.
                    if (!solicitudSellecionada.Equals("8"))
                    {
                        txtNombre.Text = txtMarca.Text + " " + formaFarmaceutica + " " + valoresConcentracion + " " + txtModelo.Text + " " + txtPresentacion.Text;
                        lblarticulo.Text = txtNombre.Text;

                    }
                    else
                    {

                        // "--Seleccione--" is the placeholder text, so in that case the name is
                        // built without a family.
                        if (ddlFamilia.SelectedItem.ToString().Equals("--Seleccione--"))
                        {
                            txtNombre.Text = txtMarca.Text + " " + formaFarmaceutica + " " + valoresConcentracion + " " + txtModelo.Text + " " + txtPresentacion.Text;
                            lblarticulo.Text = txtNombre.Text;

                        }
                        else
                        {
                            txtNombre.Text = ddlFamilia.SelectedItem.ToString() + " " + txtMarca.Text + " " + formaFarmaceutica + " " + valoresConcentracion + " " + txtModelo.Text + " " + txtPresentacion.Text;
                            lblarticulo.Text = txtNombre.Text;
                        }


                    }

                }
                else
                {
                    // With no strength rows the family is prefixed only when a real family is
                    // selected instead of "--Seleccione--".
                    txtNombre.Text = (ddlFamilia.SelectedItem.ToString().Equals("--Seleccione--") ? "" : ddlFamilia.SelectedItem.ToString() + " ") + txtMarca.Text + " " + formaFarmaceutica + " " + txtModelo.Text + " " + txtPresentacion.Text;
                    lblarticulo.Text = txtNombre.Text;
                }

            }
            else
            {

                // Without the medicine tab the family, when chosen, sits after the brand instead
                // of before it, and no form or strength is included.
                if (ddlFamilia.SelectedItem.ToString().Equals("--Seleccione--"))
                {
                    txtNombre.Text = txtMarca.Text + " " + txtModelo.Text + " " + txtPresentacion.Text;
                    lblarticulo.Text = txtNombre.Text;

                }
                else
                {
                    txtNombre.Text = txtMarca.Text + " " + ddlFamilia.SelectedItem.ToString() + " " + txtModelo.Text + " " + txtPresentacion.Text;
                    lblarticulo.Text = txtNombre.Text;
                }


            }



            // The check below runs only when the counter is 1 after this increment, that is, when
            // it was 0 before. Any other value skips validation and puts back the stored tab.
            cont++;

            if (cont == 1)
            {
                if (Session["actualTab"] != null)
                {
                    // lastTab becomes the tab being left. The session then records the new tab, so
                    // the next call sees this one as the previous tab.
                    lastTab = Session["actualTab"].ToString();
                }

                Session["actualTab"] = TabContainer1.ActiveTab.ID;

                // Each case checks the tab being left. On failure it restores the session to
                // lastTab and sets both ActiveTabIndex and the shared index to a fixed value.
                switch (lastTab)
                {
                    case "TabPanel1"://DESCRIPCION
                        // Page.IsValid throws HttpException when validation has not run. That
                        // exception is swallowed, so the tab change goes ahead without a check.
                        try
                        {
                            // && binds tighter than ||. The tab passes when the page is valid and
                            // validarDescripcionArticulo succeeds, or when the module is
                            // INVENTARIO, REPORTE or DESCRIPCIÓN ARTÍCULO, whatever the validity.
                            if (Page.IsValid && validarDescripcionArticulo() || Session["modulo"].Equals("INVENTARIO") || Session["modulo"].Equals("REPORTE") || Session["modulo"].Equals("DESCRIPCIÓN ARTÍCULO"))
                            {
                            }
                            else
                            {
                                if (TabPanel2.Enabled.Equals(true))
                                {
                                    // Turns off the family validator before reporting the error,
                                    // but only when the medicine tab is enabled.
                                    deshabilitarValidacionesMedicinas();
                                }

                                // Both radio lists at "0" means neither storage condition was
                                // chosen.
                                if (rbTemperaturaA.SelectedValue.Equals("0") && rbCadenaFrio.SelectedValue.Equals("0"))
                                {
                                    String errorTriggerText = "Seleccione TEMPERATURA AMBIENTE o CADENA DE FRÍO.";
                                    ScriptManager.RegisterStartupScript(this, GetType(), "error", "error('" + errorTriggerText + "');", true);
                                    Session["actualTab"] = lastTab;
                                    TabContainer1.ActiveTabIndex = 1;
                                    index = 1;

                                }

                                String errorCamposText = "Complete los campos obligartorios.";
                                ScriptManager.RegisterStartupScript(this, GetType(), "error", "error('" + errorCamposText + "');", true);
                                Session["actualTab"] = lastTab;
                                TabContainer1.ActiveTabIndex = 1;
                                index = 1;

                            }
                        }
                        catch (HttpException)
                        {
                        }
                        break;
                    case "TabPanel2":
                        try
                        {
                            // This tab's check exempts COMITE and CODIFICACION_GUARDAR in addition
                            // to the modules exempted for TabPanel1.
                            if ((!Page.IsValid && !Session["modulo"].Equals("INVENTARIO") && !Session["modulo"].Equals("REPORTE") && !Session["modulo"].Equals("COMITE") && !Session["modulo"].Equals("DESCRIPCIÓN ARTÍCULO")) && !Session["modulo"].Equals("CODIFICACION_GUARDAR"))
                            {
                                String errorTriggerText = "Complete los campos obligartorios.";
                                ScriptManager.RegisterStartupScript(this, GetType(), "error", "error('" + errorTriggerText + "');", true);
                                Session["actualTab"] = lastTab;
                                TabContainer1.ActiveTabIndex = 2;
                                index = 2;

                            }
                        }
                        catch (HttpException)
                        {
                        }
                        break;
                    case "TabPanel3":
                        try
                        {
                            // Same rule as TabPanel2 but without the CODIFICACION_GUARDAR
                            // exemption, so that module is still checked here.
                            if ((!Page.IsValid && !Session["modulo"].Equals("INVENTARIO") && !Session["modulo"].Equals("REPORTE") && !Session["modulo"].Equals("COMITE")) && !Session["modulo"].Equals("DESCRIPCIÓN ARTÍCULO"))
                            {
                                String errorTriggerText = "Complete los campos obligartorios.";
                                ScriptManager.RegisterStartupScript(this, GetType(), "error", "error('" + errorTriggerText + "');", true);
                                Session["actualTab"] = lastTab;
                                TabContainer1.ActiveTabIndex = 3;
                                index = 3;

                            }
                        }
                        catch (HttpException)
                        {
                        }
                        break;
                    case "TabPanel4":
                        // cantResB1 holds the bonus and cantResB2 the quantity; int.TryParse
                        // leaves 0 when the text is not a number.
                        int cantResB1 = 0;
                        int cantResB2 = 0;
                        // Empty quantity and bonus count as 0, so both empty passes the
                        // comparison; non-numeric text also counts as 0.
                        if (!string.IsNullOrEmpty(txtBDCantidad.Text))
                        {
                            int.TryParse(txtBDCantidad.Text, out cantResB2);

                        }
                        else
                        {
                            cantResB2 = 0;
                        }

                        if (string.IsNullOrEmpty(txtBDBonificacion.Text))
                        {
                            cantResB1 = 0;

                        }
                        else
                        {
                            int.TryParse(txtBDBonificacion.Text, out cantResB1);
                        }
                        try
                        {
                            // The exempt modules skip the page-validity part but still need
                            // quantity >= bonus. For example, quantity 10 with bonus 12 fails for
                            // every module.
                            if ((Page.IsValid || Session["modulo"].Equals("INVENTARIO") || Session["modulo"].Equals("REPORTE") || Session["modulo"].Equals("COMITE")) && (cantResB2 >= cantResB1))
                            {
                            }
                            else
                            {
                                // A bonus above the quantity only marks the bonus validator
                                // invalid and shows error1. The session tab and index are left
                                // unchanged in that case.
                                if (cantResB2 < cantResB1)
                                {
                                    String errorTriggerText = "La bonificación no puede ser más alta a la cantidad.";
                                    ScriptManager.RegisterStartupScript(this, GetType(), "error", "error1('" + errorTriggerText + "');", true);
                                    retxtBDBonificacion.IsValid = false;
                                }
                                else
                                {

                                    String errorTriggerText = "Complete los campos obligartorios.";
                                    ScriptManager.RegisterStartupScript(this, GetType(), "error", "error('" + errorTriggerText + "');", true);
                                    Session["actualTab"] = lastTab;
                                    TabContainer1.ActiveTabIndex = 4;
                                    index = 4;
                                }


                            }
                        }
                        catch (HttpException)
                        {
                        }
                        break;

                    case "TabPanel5":
                        // Inventory, report and committee modules skip the document check
                        // entirely.
                        if (!(Session["modulo"].Equals("INVENTARIO") || Session["modulo"].Equals("REPORTE") || Session["modulo"].Equals("COMITE")))//Se oculta la validación para inventario
                        {
                            wcfProveedor.IwcfProveedorClient cl = new wcfProveedor.IwcfProveedorClient();


                            // The three calls differ only in the product and document type codes
                            // passed: "-1", "5", and the values selected in ddlProducto and
                            // ddltipoDocumento.
                            String patenteEmpresa = cl.getDocumentoBySolicitudTipoProdAndModulo(lblNrosolicitud.Text, "", "-1", true, "");
                            String certificadoPlanta = cl.getDocumentoBySolicitudTipoProdAndModulo(lblNrosolicitud.Text, "", "5", true, "");
                            String hojaSeguridad = cl.getDocumentoBySolicitudTipoProdAndModulo(lblNrosolicitud.Text, ddlProducto.SelectedValue, ddltipoDocumento.SelectedValue, true, "");

                            // Each JSON reply is turned into a document entity; a JSON "null"
                            // reply yields a null object.
                            Entidades.tbl_DocumentosSolicitudArticulos doc = JsonConvert.DeserializeObject<Entidades.tbl_DocumentosSolicitudArticulos>(hojaSeguridad);

                            Entidades.tbl_DocumentosSolicitudArticulos cp = JsonConvert.DeserializeObject<Entidades.tbl_DocumentosSolicitudArticulos>(certificadoPlanta);
                            Entidades.tbl_DocumentosSolicitudArticulos pe = JsonConvert.DeserializeObject<Entidades.tbl_DocumentosSolicitudArticulos>(patenteEmpresa);

                            String selectedInflamable = rbInflamable.SelectedValue.ToString();

                            // Only the inflammable answer "1" requires a document. When the entity
                            // from the type "5" call is null, the user is sent back to index 5.
                            if (selectedInflamable == "1")
                            {
                                if (cp != null)
                                {

                                }
                                else
                                {
                                    String errorTriggerText = "Debe Cargar el archivo de HOJA DE SEGURIDAD por ser INFLAMABLE.";
                                    ScriptManager.RegisterStartupScript(this, GetType(), "error", "error('" + errorTriggerText + "');", true);
                                    Session["actualTab"] = lastTab;
                                    TabContainer1.ActiveTabIndex = 5;
                                    index = 5;
                                }
                            }
                        }
                        // Only this case records the current tab and index at the end. These are
                        // the values the restore branch below reuses on later calls.
                        lastTab = TabContainer1.ActiveTab.ID;
                        index = TabContainer1.ActiveTabIndex;
                        break;

                }

            }
            else
            {
                // When the counter is not 1, the stored index and tab are put back instead of
                // running a check, so the user stays on the tab saved by an earlier call.
                TabContainer1.ActiveTabIndex = index;
                Session["actualTab"] = lastTab;

            }
        }

        /// <summary>
        /// Disables the required-field validator on the family dropdown so that it no longer counts
        /// toward Page.IsValid.
        /// </summary>
        public void deshabilitarValidacionesMedicinas()
        {
            rfddlFamilia.Enabled = false;
        }
    }
}
