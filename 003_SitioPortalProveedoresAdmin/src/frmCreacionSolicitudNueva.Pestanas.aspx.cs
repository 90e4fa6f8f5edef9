/*
 * Drives the tabbed article-request form. The Next handler picks the next enabled tab panel, calls
 * the tab-change handler directly, and then rebuilds the article name. The tab-change handler
 * rebuilds the name from brand, pharmaceutical form, concentrations, model and presentation. On
 * the call that brings the counter cont to 1, it validates the tab being left; on failure it shows
 * a client-side error and sends the user back. The tab being left is tracked across calls in
 * Session["actualTab"] and the fields lastTab and index. Most checks are waived when
 * Session["modulo"] is INVENTARIO or REPORTE, but the barcode and bonus checks are not.
 */
namespace SitioPortalProveedoresAdmin
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using ExcelDataReader;
    using Entidades.BaseProveedores;
    using Newtonsoft.Json;
    using Entidades;
    using AccesoZALNETRA_API;

    public partial class frmCreacionSolicitudNueva : System.Web.UI.Page
    {
        /// <summary>
        /// Handles the Next command. CommandName names the panel being left, and the nested checks
        /// walk the later panels in the fixed order TabPanel2, 3, 4, 5, 7, 8, stopping at the first
        /// enabled one. Indexes follow that order from 2 to 7, so TabPanel7 maps to 6 and TabPanel8
        /// to 7. If no later panel is enabled, or the name is TabPanel8 or unknown, the active tab
        /// is left as it is.
        /// </summary>
        public void btnSiguiente(object sender, CommandEventArgs e)
        {
            switch (e.CommandName)
            {
                // Example: leaving TabPanel1 with TabPanel2 and TabPanel3 disabled and TabPanel4
                // enabled sets index 4 and stops there.
                case "TabPanel1":
                    if (TabPanel2.Enabled)
                    {
                        TabContainer1.ActiveTabIndex = 2;
                        // The tab-change handler is called right after the index is set, so the
                        // tab being left is validated and may send the user back; e is passed on
                        // as a plain EventArgs.
                        TabContainer1_ActiveTabChanged(sender, e);
                    }
                    else
                    {
                        if (TabPanel3.Enabled)
                        {
                            TabContainer1.ActiveTabIndex = 3;
                            TabContainer1_ActiveTabChanged(sender, e);
                        }
                        else
                        {
                            if (TabPanel4.Enabled)
                            {
                                TabContainer1.ActiveTabIndex = 4;
                                TabContainer1_ActiveTabChanged(sender, e);
                            }
                            else
                            {
                                if (TabPanel5.Enabled)
                                {
                                    // TabPanel5 stands at index 5 in the markup, as from TabPanel4.
                                    TabContainer1.ActiveTabIndex = 5;
                                    TabContainer1_ActiveTabChanged(sender, e);
                                }
                                else
                                {
                                    if (TabPanel7.Enabled)
                                    {
                                        TabContainer1.ActiveTabIndex = 6;
                                        TabContainer1_ActiveTabChanged(sender, e);
                                    }
                                    else
                                    {
                                        if (TabPanel8.Enabled)
                                        {
                                            TabContainer1.ActiveTabIndex = 7;
                                            TabContainer1_ActiveTabChanged(sender, e);
                                        }
                                    }
                                }
                            }

                        }

                    }
                    break;
                // Same chain as for TabPanel1, starting one panel later, so each case only looks
                // at panels after the one named.
                case "TabPanel2":
                    if (TabPanel3.Enabled)
                    {
                        TabContainer1.ActiveTabIndex = 3;
                        TabContainer1_ActiveTabChanged(sender, e);
                    }
                    else
                    {
                        if (TabPanel4.Enabled)
                        {
                            TabContainer1.ActiveTabIndex = 4;
                            TabContainer1_ActiveTabChanged(sender, e);
                        }
                        else
                        {
                            if (TabPanel5.Enabled)
                            {
                                TabContainer1.ActiveTabIndex = 5;
                                TabContainer1_ActiveTabChanged(sender, e);
                            }
                            else
                            {
                                if (TabPanel7.Enabled)
                                {
                                    TabContainer1.ActiveTabIndex = 6;
                                    TabContainer1_ActiveTabChanged(sender, e);
                                }
                                else
                                {
                                    if (TabPanel8.Enabled)
                                    {
                                        TabContainer1.ActiveTabIndex = 7;
                                        TabContainer1_ActiveTabChanged(sender, e);
                                    }
                                }
                            }

                        }

                    }
                    break;
                case "TabPanel3":
                    if (TabPanel4.Enabled)
                    {
                        TabContainer1.ActiveTabIndex = 4;
                        TabContainer1_ActiveTabChanged(sender, e);
                    }
                    else
                    {
                        if (TabPanel5.Enabled)
                        {
                            TabContainer1.ActiveTabIndex = 5;
                            TabContainer1_ActiveTabChanged(sender, e);
                        }
                        else
                        {
                            if (TabPanel7.Enabled)
                            {
                                TabContainer1.ActiveTabIndex = 6;
                                TabContainer1_ActiveTabChanged(sender, e);
                            }
                            else
                            {
                                if (TabPanel8.Enabled)
                                {
                                    TabContainer1.ActiveTabIndex = 7;
                                    TabContainer1_ActiveTabChanged(sender, e);
                                }
                            }
                        }

                    }
                    break;
                case "TabPanel4":

                    if (TabPanel5.Enabled)
                    {
                        TabContainer1.ActiveTabIndex = 5;
                        TabContainer1_ActiveTabChanged(sender, e);
                    }
                    else
                    {
                        if (TabPanel7.Enabled)
                        {
                            TabContainer1.ActiveTabIndex = 6;
                            TabContainer1_ActiveTabChanged(sender, e);
                        }
                        else
                        {
                            if (TabPanel8.Enabled)
                            {
                                TabContainer1.ActiveTabIndex = 7;
                                TabContainer1_ActiveTabChanged(sender, e);
                            }
                        }
                    }

                    break;
                case "TabPanel5":
                    if (TabPanel7.Enabled)
                    {
                        TabContainer1.ActiveTabIndex = 6;
                        TabContainer1_ActiveTabChanged(sender, e);
                    }
                    else
                    {
                        if (TabPanel8.Enabled)
                        {
                            TabContainer1.ActiveTabIndex = 7;
                            TabContainer1_ActiveTabChanged(sender, e);
                        }
                    }
                    break;
                // Leaving TabPanel7 can only move to TabPanel8; there is no case for TabPanel8
                // itself, so Next on it changes no index.
                case "TabPanel7":
                    if (TabPanel8.Enabled)
                    {
                        TabContainer1.ActiveTabIndex = 7;
                        TabContainer1_ActiveTabChanged(sender, e);
                    }
                    break;

            }
            // Runs after any move or rollback, so the name written by the tab-change handler is
            // replaced by this rebuild on every Next click.
            txtNombresArticulo();
        }

        //Validaciones de los item requeridos
        public Boolean validarDescripcionArticulo()
        {
            // Returns false when either the manufacturer or the conditions dropdown still holds
            // the placeholder "-1"; only when both are chosen does it return true. The tab-change
            // handler combines it with the descripcionArt validator group.
            if (ddlPLFabricante.SelectedValue.ToString().Equals("-1"))
            {
                return false;
            }
            else
                if (ddlCondiciones.SelectedValue.ToString().Equals("-1"))
            {
                return false;
            }
            else

                return true;

        }
        /// <summary>
        /// Rebuilds the article name on every call, then validates the tab being left only when
        /// cont becomes 1 after the increment; the two parts do not depend on each other.
        /// </summary>
        protected void TabContainer1_ActiveTabChanged(object sender, EventArgs e)
        {
            // The id query value is only compared with "-1"; a missing id gives null, which
            // differs from "-1", so the concentration branch still runs.
            String nrosoli = Request.QueryString["id"];
            // Value "-2" in the pharmaceutical-form list shows the free-text box for another form.
            if (this.ddlFFarmaceutica.SelectedValue.Equals("-2") == true)
            {
                this.txtOtraFormaFarmaceutica.Visible = true;
            }
            else
            {

                this.txtOtraFormaFarmaceutica.Visible = false;
            }

            System.String varanadirotro;
            System.String verotro = ddlFFarmaceutica.SelectedItem.ToString();
            // The form put into the name comes from the free-text box when the list shows the
            // "--Otros--" text, otherwise from the selected item's text; the visibility check
            // above uses the value "-2" instead.
            if (verotro.Equals("--Otros--"))
            {
                varanadirotro = txtOtraFormaFarmaceutica.Text;
            }
            else
            {
                varanadirotro = ddlFFarmaceutica.SelectedItem.ToString();
            }
            // Only the first selected value of the medicine-type list is read; "8" decides whether
            // the family text leads the name.
            String familias = lbTipoMedicina.SelectedValue.ToString();
            // With the medicine tab enabled, the name is rebuilt only when the id is not "-1" and
            // at least one concentration is stored for the request number; otherwise txtNombre
            // keeps its previous text.
            if (this.TabPanel2.Enabled.Equals(true))
            {
                if (nrosoli != "-1")
                {
                    List<tbl_OtraConcentracion> conceotro = cl.loadOtraConcentracion(lblNrosolicitud.Text).ToList();
                    int countotro = conceotro.Count;
                    if (countotro != 0)
                    {
                        string concentraciones;
                        var arrotro = "";
                        List<tbl_OtraConcentracion> cot = cl.loadOtraConcentracion(lblNrosolicitud.Text).ToList();
                        // With more than six concentrations, Skip(Count - 6) keeps the last six in
                        // load order, which are then sorted by active ingredient before joining.
                        // Example: eight rows skip two and join rows three to eight with "/".
                        if (cot.Count > 6)
                        {
                            arrotro = string.Join("/", cot.Skip(cot.Count - 6).Take(6).OrderBy(d => d.sa_principioActivo).Select(d => d.sa_concentracion));

                        }
                        else
                        {
                            // Six or fewer: all concentrations, ordered by active ingredient,
                            // joined with "/".
                            arrotro = string.Join("/", cot.OrderBy(d => d.sa_principioActivo).Select(d => d.sa_concentracion));
                        }

                        concentraciones = arrotro;
                        // Family "8" puts the ddlFamilia text in front; every other family starts
                        // with the brand.
                        if (familias != "8")
                        {
                            txtNombre.Text = this.txtMarca.Text + " " + varanadirotro
                                             + " " + concentraciones + " "
                                             + this.txtModelo.Text + " "
                                             + this.txtPresentacion.Text;
                            lblarticulo.Text = txtNombre.Text;

                        }
                        else
                        {

                            txtNombre.Text = this.ddlFamilia.SelectedItem.ToString() +
                                            " " + this.txtMarca.Text + " " + varanadirotro
                                             + " " + concentraciones + " "
                                             + this.txtModelo.Text + " "
                                             + this.txtPresentacion.Text;
                            lblarticulo.Text = txtNombre.Text;
                        }


                    }

                }
            }
            else
            {
                // Without the medicine tab, the name has no form or concentration and places the
                // family text after the brand.
                txtNombre.Text = this.txtMarca.Text + " "
                                + this.ddlFamilia.SelectedItem.ToString() + " "
                                + this.txtModelo.Text + " "
                                + this.txtPresentacion.Text;
                lblarticulo.Text = txtNombre.Text;
            }
            // cont is a class field. The validation block runs only on the call that takes it to
            // 1; any other call restores index and lastTab instead.
            cont++;
            if (cont == 1)
            {
                // lastTab takes the tab stored on the previous call before the session is updated
                // with the newly active tab, so lastTab names the tab the user is leaving. With
                // nothing stored yet, lastTab keeps its field value.
                if (Session["actualTab"] != null)
                {
                    lastTab = Session["actualTab"].ToString();
                    //Se almacena el tab actual
                    Session["actualTab"] = this.TabContainer1.ActiveTab.ID;
                }
                else
                {
                    Session["actualTab"] = this.TabContainer1.ActiveTab.ID;
                }
                //VALIDAR CÓDIGO DE BARRAS
                string mensaje;
                // The barcode list must hold a real code. Both "0" and "manual" fail: the required
                // validator is marked invalid, the error is shown, lastTab goes back into the
                // session and the tab returns to index 1. This check applies to every module.
                if (ltsCodigoEan13.SelectedValue == "0" || ltsCodigoEan13.SelectedValue == "manual")
                {
                    rfvCodigoEan13.ErrorMessage = "Ingrese o seleccione un código de barras";
                    rfvCodigoEan13.IsValid = false;
                    mensaje = "Ingrese o seleccione un código de barras.";
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('" + mensaje + "');", true);

                    Session["actualTab"] = lastTab;
                    this.TabContainer1.ActiveTabIndex = 1;
                    index = 1;
                }
                else
                {
                    rfvCodigoEan13.IsValid = true;
                }
                // The descripcionArt group is checked on every validated change, not only when
                // leaving TabPanel1. Session["modulo"] is read only when the group or
                // validarDescripcionArticulo fails, and must then hold a value.
                this.Validate("descripcionArt");
                if ((Page.IsValid && validarDescripcionArticulo()) || Session["modulo"].Equals("INVENTARIO") || Session["modulo"].Equals("REPORTE"))
                {
                }
                else
                {
                    // With the medicine tab on, deshabilitarValidacionesMedicinas is called before
                    // the user is sent back.
                    if (this.TabPanel2.Enabled.Equals(true))
                    {
                        deshabilitarValidacionesMedicinas();
                    }
                    // Both radio lists at "0" means neither ambient temperature nor cold chain was
                    // chosen; that adds its own message before the general one.
                    if (this.rbTemperaturaA.SelectedValue.Equals("0") && this.rbCadenaFrio.SelectedValue.Equals("0"))
                    {
                        string error = "Seleccione TEMPERATURA AMBIENTE o CADENA DE FRÍO.";
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('" + error + "');", true);

                        Session["actualTab"] = lastTab;
                        this.TabContainer1.ActiveTabIndex = 1;
                        index = 1;
                    }
                    // The general message and the return to index 1 follow whether or not the
                    // temperature message was added.
                    string mje1 = "Complete los campos obligartorios.";
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('" + mje1 + "');", true);
                    Session["actualTab"] = lastTab;
                    this.TabContainer1.ActiveTabIndex = 1;
                    index = 1;
                }

                // Per-tab checks for the tab being left. Most failures show a message, put lastTab
                // back into the session and return to that tab's own index, from 1 for TabPanel1
                // to 5 for TabPanel5.
                switch (lastTab)
                {
                    case "TabPanel1":
                        // Repeats the descripcionArt check already done above, so leaving
                        // TabPanel1 with errors runs it twice.
                        this.Validate("descripcionArt");
                        if ((Page.IsValid && validarDescripcionArticulo()) || Session["modulo"].Equals("INVENTARIO") || Session["modulo"].Equals("REPORTE"))
                        {
                        }
                        else
                        {
                            if (this.TabPanel2.Enabled.Equals(true))
                            {
                                deshabilitarValidacionesMedicinas();
                            }

                            if (this.rbTemperaturaA.SelectedValue.Equals("0") && this.rbCadenaFrio.SelectedValue.Equals("0"))
                            {
                                string error = "Seleccione TEMPERATURA AMBIENTE o CADENA DE FRÍO.";
                                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('" + error + "');", true);

                                Session["actualTab"] = lastTab;
                                this.TabContainer1.ActiveTabIndex = 1;
                                index = 1;
                            }
                            string mje1 = "Complete los campos obligartorios.";
                            ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('" + mje1 + "');", true);
                            Session["actualTab"] = lastTab;
                            this.TabContainer1.ActiveTabIndex = 1;
                            index = 1;
                        }
                        break;
                    case "TabPanel2":
                        // The medicine and other-data tabs use their own validator groups; the
                        // INVENTARIO and REPORTE modules pass even when the group is invalid.
                        this.Validate("medicina");
                        if (Page.IsValid || Session["modulo"].Equals("INVENTARIO"))
                        { }
                        else if (Session["modulo"].Equals("REPORTE"))
                        { }
                        else
                        {
                            string mje1 = "Complete los campos obligartorios.";
                            ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('" + mje1 + "');", true);
                            Session["actualTab"] = lastTab;
                            this.TabContainer1.ActiveTabIndex = 2;
                            index = 2;
                        }
                        break;
                    case "TabPanel3":
                        this.Validate("otros");
                        if (Page.IsValid || Session["modulo"].Equals("INVENTARIO"))
                        {

                        }
                        else if (Session["modulo"].Equals("REPORTE"))
                        {

                        }
                        else
                        {
                            string mje2 = "Complete los campos obligartorios.";
                            ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('" + mje2 + "');", true);
                            Session["actualTab"] = lastTab;
                            this.TabContainer1.ActiveTabIndex = 3;
                            index = 3;
                        }
                        break;
                    case "TabPanel4":
                        // Empty quantity or bonus counts as 0; non-numeric text also counts as 0.
                        int valorcantidad = 0, valorbonificacion = 0;
                        if (!string.IsNullOrEmpty(txtBDCantidad.Text))
                            int.TryParse(txtBDCantidad.Text, out valorcantidad);
                        else
                            valorcantidad = 0;

                        if (string.IsNullOrEmpty(txtBDBonificacion.Text))
                            valorbonificacion = 0;
                        else
                            int.TryParse(txtBDBonificacion.Text, out valorbonificacion);
                        this.Validate("descripciones");

                        // The tab passes only when the descripciones group is valid, or the module
                        // is INVENTARIO or REPORTE, and the bonus does not exceed the quantity;
                        // the bonus rule holds for every module. Example: quantity 10 with bonus
                        // 12 fails, and quantity 12 with bonus 12 passes.
                        if ((Page.IsValid || Session["modulo"].Equals("INVENTARIO") || Session["modulo"].Equals("REPORTE")) && !(valorcantidad < valorbonificacion))
                        {
                        }
                        else
                        {
                            // A bonus above the quantity calls the client function error1 and
                            // marks the bonus validator invalid, but leaves the active tab and
                            // session unchanged; any other failure returns to index 4.
                            if (valorcantidad < valorbonificacion)
                            {
                                String mje2 = "La bonificación no puede ser más alta a la cantidad.";
                                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + mje2 + "');", true);
                                this.retxtBDBonificacion.IsValid = false;
                            }
                            else
                            {
                                string mje2 = "Complete los campos obligartorios.";
                                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('" + mje2 + "');", true);
                                Session["actualTab"] = lastTab;
                                this.TabContainer1.ActiveTabIndex = 4;
                                index = 4;
                            }
                        }
                        break;
                    case "TabPanel5":
                        this.Validate("carga");
                        // The INVENTARIO and REPORTE modules skip the document checks; every other
                        // module queries the service for documents stored with the request.
                        if (Session["modulo"].Equals("INVENTARIO"))
                        { }
                        else if (Session["modulo"].Equals("REPORTE"))
                        { }
                        else
                        {
                            string articulo = ddlProducto.SelectedValue.ToString();
                            wcfProveedor.IwcfProveedorClient c = new wcfProveedor.IwcfProveedorClient();
                            // Three lookups by request number: document type "-1" into doc5, type
                            // "5" into ddd0, and the selected product and document type into ddd2.
                            // The checks below treat a null ddd0 as having no type "5" document.
                            String DOC4 = c.getDocumentoBySolicitudTipoProdAndModulo(lblNrosolicitud.Text, "", "-1", true, "");
                            String DOC = c.getDocumentoBySolicitudTipoProdAndModulo(lblNrosolicitud.Text, "", "5", true, "");
                            String DOC6 = c.getDocumentoBySolicitudTipoProdAndModulo(lblNrosolicitud.Text, ddlProducto.SelectedValue, ddltipoDocumento.SelectedValue, true, "");
                            tbl_DocumentosSolicitudArticulos ddd2 = JsonConvert.DeserializeObject<tbl_DocumentosSolicitudArticulos>(DOC6);

                            tbl_DocumentosSolicitudArticulos doc7 = ddd2;
                            tbl_DocumentosSolicitudArticulos ddd0 = JsonConvert.DeserializeObject<Entidades.tbl_DocumentosSolicitudArticulos>(DOC);
                            tbl_DocumentosSolicitudArticulos doc5 = JsonConvert.DeserializeObject<Entidades.tbl_DocumentosSolicitudArticulos>(DOC4);
                            String flujoTemrocontrolado = rbInflamable.SelectedValue.ToString();
                            // If any selected item in the multi-select list has value "2", the
                            // family is "2" even when another item is selected first; otherwise
                            // the first selected value is used.
                            String familia = lbTipoMedicina.Items.Cast<ListItem>().Any(li => li.Selected && li.Value == "2") ? "2" : lbTipoMedicina.SelectedValue.ToString();
                            String muestras = rbEnvioMuestra.SelectedValue.ToString();
                            // Family "2" in the medicine tab is treated as cytotoxic and, without
                            // a stored document of type "5" (ddd0), triggers the safety-sheet
                            // message. This applies only while the medicine tab is enabled.
                            if (this.TabPanel2.Enabled.Equals(true))
                            {
                                if (familia != "2" || ddd0 != null)
                                {
                                }
                                else
                                {
                                    string mje3 = "Debe Cargar el archivo de HOJA DE SEGURIDAD por ser CITOTÓXICO.";
                                    ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('" + mje3 + "');", true);
                                    Session["actualTab"] = lastTab;
                                    this.TabContainer1.ActiveTabIndex = 5;
                                    index = 5;
                                }
                            }
                            else { }
                            // rbInflamable value "1" requires the same type "5" document whether
                            // or not the medicine tab is enabled. Both this check and the
                            // cytotoxic one can register a message and send the user to index 5.
                            if (flujoTemrocontrolado == "1")
                            {
                                if (ddd0 != null)
                                {
                                }
                                else
                                {
                                    string mje5 = "Debe Cargar el archivo de HOJA DE SEGURIDAD por ser INFLAMABLE.";
                                    ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('" + mje5 + "');", true);
                                    Session["actualTab"] = lastTab;
                                    this.TabContainer1.ActiveTabIndex = 5;
                                    index = 5;
                                }
                            }
                            else
                            {
                            }
                        }
                        // In the TabPanel5 case only, lastTab and index take the tab now active:
                        // index 5 after a failed check, otherwise the tab being moved to.
                        lastTab = this.TabContainer1.ActiveTab.ID;
                        index = TabContainer1.ActiveTabIndex;
                        break;
                }
            }
            else
            {
                // Calls other than the validated one put the tab back to the stored index and the
                // session back to lastTab, undoing any index set by the caller.
                TabContainer1.ActiveTabIndex = index;
                Session["actualTab"] = lastTab;
            }
        }
        /// <summary>
        /// Rebuilds the article name (txtNombre and lblarticulo) from brand, pharmaceutical form,
        /// concentrations, model and presentation, as ddlFFarmaceutica_SelectedIndexChanged does.
        /// </summary>
        public void txtNombresArticulo()
        {
            // The free-text form replaces the list text only when "--Otros--" is the displayed
            // item.
            string formaFarmaceutica = ddlFFarmaceutica.SelectedItem.ToString().Equals("--Otros--") ? txtOtraFormaFarmaceutica.Text : ddlFFarmaceutica.SelectedItem.ToString();
            // Placeholder "-1" gives an empty family; otherwise the family text carries its own
            // trailing space, so leaving it out adds no extra space.
            string familia = ddlFamilia.SelectedValue.Equals("-1") ? "" : ddlFamilia.SelectedItem.ToString() + " ";
            if (TabPanel2.Enabled)
            {
                // Up to two concentrations are joined with "/"; with more, none goes in the name.
                var concentraciones = cl.loadOtraConcentracion(lblNrosolicitud.Text).ToList();
                // Unlike the tab-change handler, concentrations are ordered by their own value,
                // not by active ingredient, and an empty list also gives an empty string.
                string concentracion = concentraciones.Count > 2 ? "" : string.Join("/", concentraciones.OrderBy(x => x.sa_concentracion).Select(d => d.sa_concentracion));
                // The family text leads only for medicine type "8"; the spaces between parts stay
                // even when a part is empty.
                txtNombre.Text = (lbTipoMedicina.SelectedValue.Equals("8") ? familia : "") + txtMarca.Text + " " + formaFarmaceutica + " " + concentracion + " " + txtModelo.Text + " " + txtPresentacion.Text;
            }
            else
                txtNombre.Text = txtMarca.Text + " " + familia + txtModelo.Text + " " + txtPresentacion.Text;
            // The label mirrors the text box so both show the same name.
            lblarticulo.Text = txtNombre.Text;
        }
    }
}
