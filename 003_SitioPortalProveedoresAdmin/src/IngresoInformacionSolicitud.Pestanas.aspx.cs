/*
 * Drives a tabbed article-request form. btnSiguiente moves to the next enabled tab and then
 * rebuilds the article name. TabContainer1_ActiveTabChanged also rebuilds the name, checks the
 * data of the tab being left, and sends the user back to a failing tab with an on-screen message.
 * It learns which tab is being left from Session["actualTab"], which each checked change
 * overwrites with the new tab's ID. The page fields cont, index and lastTab decide whether those
 * checks run or a stored tab is put back. When Session["modulo"] is INVENTARIO or REPORTE, the
 * required-field and document checks are skipped, but the barcode and bonus checks are not.
 */
using AccesoZALNETRA_API;
using Entidades;
using Entidades.BaseProveedores;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace SitioPortalProveedoresAdmin
{
    public partial class IngresoInformacionSolicitud : System.Web.UI.Page
    {
        //boton para manejar la navegacion de la informacion del producto
        public void btnSiguiente(object sender, CommandEventArgs e)
        {

            // CommandName names the tab the button sits on. Each case tries the later tabs in the
            // order TabPanel2, 3, 4, 5, 7, 8 and opens the first one that is enabled, so disabled
            // tabs are skipped. Example: from TabPanel1, with TabPanel2 and TabPanel3 disabled and
            // TabPanel4 enabled, index 4 is chosen. If no later tab is enabled, the active tab
            // stays as it is.
            switch (e.CommandName)
            {
                case "TabPanel1":
                    if (TabPanel2.Enabled)
                    {
                        TabContainer1.ActiveTabIndex = 2;
                        // Setting ActiveTabIndex in code is followed by a direct call to the
                        // change handler, so the name rebuild and the check of the tab being left
                        // run on this postback. The CommandEventArgs is passed on as plain
                        // EventArgs.
                        TabContainer1_ActiveTabChanged(sender, e);
                    }
                    else if (TabPanel3.Enabled)
                    {
                        TabContainer1.ActiveTabIndex = 3;
                        TabContainer1_ActiveTabChanged(sender, e);
                    }
                    else if (TabPanel4.Enabled)
                    {
                        TabContainer1.ActiveTabIndex = 4;
                        TabContainer1_ActiveTabChanged(sender, e);
                    }
                    else if (TabPanel5.Enabled)
                    {
                        // TabPanel5 stands at index 5 in the markup, whichever tab it is reached from.
                        TabContainer1.ActiveTabIndex = 5;
                        TabContainer1_ActiveTabChanged(sender, e);
                    }
                    else if (TabPanel7.Enabled)
                    {
                        // TabPanel7 sits at index 6 and TabPanel8 at index 7, so no TabPanel6
                        // takes part in this sequence.
                        TabContainer1.ActiveTabIndex = 6;
                        TabContainer1_ActiveTabChanged(sender, e);
                    }
                    else if (TabPanel8.Enabled)
                    {
                        TabContainer1.ActiveTabIndex = 7;
                        TabContainer1_ActiveTabChanged(sender, e);
                    }

                    break;
                case "TabPanel2":
                    if (TabPanel3.Enabled)
                    {
                        TabContainer1.ActiveTabIndex = 3;
                        TabContainer1_ActiveTabChanged(sender, e);
                    }
                    else if (TabPanel4.Enabled)
                    {
                        TabContainer1.ActiveTabIndex = 4;
                        TabContainer1_ActiveTabChanged(sender, e);
                    }
                    else if (TabPanel5.Enabled)
                    {
                        TabContainer1.ActiveTabIndex = 5;
                        TabContainer1_ActiveTabChanged(sender, e);
                    }
                    else if (TabPanel7.Enabled)
                    {
                        TabContainer1.ActiveTabIndex = 6;
                        TabContainer1_ActiveTabChanged(sender, e);
                    }
                    else if (TabPanel8.Enabled)
                    {
                        TabContainer1.ActiveTabIndex = 7;
                        TabContainer1_ActiveTabChanged(sender, e);

                    }
                    break;
                case "TabPanel3":
                    if (TabPanel4.Enabled)
                    {
                        TabContainer1.ActiveTabIndex = 4;
                        TabContainer1_ActiveTabChanged(sender, e);
                    }
                    else if (TabPanel5.Enabled)
                    {
                        TabContainer1.ActiveTabIndex = 5;
                        TabContainer1_ActiveTabChanged(sender, e);
                    }
                    else if (TabPanel7.Enabled)
                    {
                        TabContainer1.ActiveTabIndex = 6;
                        TabContainer1_ActiveTabChanged(sender, e);
                    }
                    else if (TabPanel8.Enabled)
                    {
                        TabContainer1.ActiveTabIndex = 7;
                        TabContainer1_ActiveTabChanged(sender, e);
                    }
                    break;
                case "TabPanel4":
                    if (TabPanel5.Enabled)
                    {
                        TabContainer1.ActiveTabIndex = 5;
                        TabContainer1_ActiveTabChanged(sender, e);
                    }
                    else if (TabPanel7.Enabled)
                    {
                        TabContainer1.ActiveTabIndex = 6;
                        TabContainer1_ActiveTabChanged(sender, e);
                    }
                    else if (TabPanel8.Enabled)
                    {
                        TabContainer1.ActiveTabIndex = 7;
                        TabContainer1_ActiveTabChanged(sender, e);
                    }
                    break;
                case "TabPanel5":
                    if (TabPanel7.Enabled)
                    {
                        TabContainer1.ActiveTabIndex = 6;
                        TabContainer1_ActiveTabChanged(sender, e);
                    }
                    else if (TabPanel8.Enabled)
                    {
                        TabContainer1.ActiveTabIndex = 7;
                        TabContainer1_ActiveTabChanged(sender, e);
                    }
                    break;
                // A command from TabPanel8, or any other name, matches no case, so it only
                // rebuilds the name below.
                case "TabPanel7":
                    if (TabPanel8.Enabled)
                    {
                        TabContainer1.ActiveTabIndex = 7;
                        TabContainer1_ActiveTabChanged(sender, e);
                    }
                    break;
            }
            // This runs after any tab change, so the name it writes to txtNombre and lblarticulo
            // replaces the one the change handler just built.
            txtNombresArticulo();
        }


        //METODO PARA VALIDAR QUE SE SELECCIONEN LAS DESCRIPCIONES DE ARTICULO OBLIGATORIAS.
        public bool validarDescripcionArticulo()
        {
            //DESCRIPCIONES PRODUCTO PARA LOS ANSELECIONADOS
            if (ddlPLFabricante.SelectedValue.ToString().Equals("-1"))
            {
                // A list still on the value -1 counts as not chosen. The callers treat false as a
                // failed description check for TabPanel1.
                return false;
            }
            //DESCRIPCIONES PRODUCTO PARA LOS ANSELECIONADOS
            if (ddlCondiciones.SelectedValue.ToString().Equals("-1"))
            {
                return false;
            }
            // Reached only when both ddlPLFabricante and ddlCondiciones hold a value other than
            // -1.
            return true;
        }


        protected void TabContainer1_ActiveTabChanged(object sender, EventArgs e)
        {
            // A missing id gives null, which differs from -1, so the concentration-based name
            // below is also built in that case.
            string idRequest = Request.QueryString["id"];

            // The value -2 is the option that shows the free-text box for another pharmaceutical
            // form.
            if (ddlFFarmaceutica.SelectedValue.Equals("-2"))
            {
                txtOtraFormaFarmaceutica.Visible = true;
            }
            else
            {
                txtOtraFormaFarmaceutica.Visible = false;
            }

            string formaFarma;
            string fF = ddlFFarmaceutica.SelectedItem.ToString();
            // The choice is made on the item's text, not its value: the --Otros-- entry takes the
            // typed form from txtOtraFormaFarmaceutica.
            if (fF.Equals("--Otros--"))
            {
                formaFarma = txtOtraFormaFarmaceutica.Text;
            }
            else
            {
                formaFarma = ddlFFarmaceutica.SelectedItem.ToString();
            }
            // SelectedValue of a list box gives the first selected item only. A value of 8 puts
            // the family name in front of the article name below.
            string tipoMedFarmaceuticamha = lbTipoMedicina.SelectedValue.ToString();

            //if para que en la producto farmacueticos arme de manera diferente el nombre del producto
            if (TabPanel2.Enabled.Equals(true))
            {
                //se comprueba si el producto que se va a incresar es para actualizar
                if (idRequest != "-1")
                {
                    //pasamos a una variable la otra concentración y verificamos si no esta vacio

                    List<tbl_OtraConcentracion> otraConcentracion = cl.loadOtraConcentracion(lblNrosolicitud.Text).ToList();
                    int contador = otraConcentracion.Count;
                    // With no stored concentrations nothing is built here, and txtNombre keeps its
                    // previous text.
                    if (contador != 0)
                    {
                        string principio;
                        //validamos si existe al menos un principio activo para adicionar los principios activo y concentracion respectiva
                        string nombreProd = "";

                        // The list is loaded a second time to build the ingredient part of the
                        // name.
                        List<tbl_OtraConcentracion> otraConcentracion1 = cl.loadOtraConcentracion(lblNrosolicitud.Text).ToList();
                        // With more than six entries, only the last six in list order are used and
                        // their concentrations are joined, sorted by active ingredient. With six
                        // or fewer, all active ingredient names are joined instead. Example: eight
                        // entries skip two and use entries 3 to 8.
                        if (otraConcentracion1.Count > 6)
                        {
                            nombreProd = string.Join("/", otraConcentracion1.Skip(otraConcentracion1.Count - 6).Take(6)
                                .OrderBy(d => d.sa_principioActivo)
                                .Select(d => d.sa_concentracion));
                        }
                        else
                        {
                            nombreProd = string.Join("/", otraConcentracion1
                                .OrderBy(d => d.sa_principioActivo)
                                .Select(d => d.sa_principioActivo));
                        }
                        principio = nombreProd;

                        // Any type other than 8 builds brand, form, ingredients, model and
                        // presentation separated by single spaces, so an empty field leaves a
                        // double space.
                        if (tipoMedFarmaceuticamha != "8")
                        {
                            txtNombre.Text = txtMarca.Text + " " + formaFarma + " " + principio + " " + txtModelo.Text + " " + txtPresentacion.Text;
                            lblarticulo.Text = txtNombre.Text;
                        }
                        else
                        {
                            txtNombre.Text = ddlFamilia.SelectedItem.ToString() + " " + txtMarca.Text + " " + formaFarma + " " + principio + " " + txtModelo.Text + " " + txtPresentacion.Text;
                            lblarticulo.Text = txtNombre.Text;
                        }
                    }

                }
            }
            else
            {
                // When the pharmaceutical tab is disabled, the name is brand, family, model and
                // presentation. The family item text is used here whatever value the list holds.
                txtNombre.Text = txtMarca.Text + " " + ddlFamilia.SelectedItem.ToString() + " " + txtModelo.Text + " " + txtPresentacion.Text;
                lblarticulo.Text = txtNombre.Text;
            }

            // cont counts calls to this handler. Only the call where it becomes 1 runs the checks
            // below; any later call puts back the stored index and lastTab instead.
            cont++;
            if (cont == 1)
            {
                // The stored tab is the one being left, so it is copied into lastTab before the
                // session entry moves to the new tab ID. With no stored tab, lastTab is not set
                // here and the switch below sees its earlier value.
                if (Session["actualTab"] != null)
                {
                    lastTab = Session["actualTab"].ToString();
                    Session["actualTab"] = TabContainer1.ActiveTab.ID;
                }
                else
                {
                    Session["actualTab"] = TabContainer1.ActiveTab.ID;
                }

                //DEVOLVER A LA PRIMERA PESTAÑA SI NO ESTA LLENO CORRECTAMENTE EL FORMULARIO
                if ((ltsCodigoEan13.SelectedValue == "0") || (ltsCodigoEan13.SelectedValue == "manual"))
                {
                    // A barcode list on 0 or manual has no usable code, so the validator is failed
                    // and the user returns to index 1, whichever tab was requested.
                    rfvCodigoEan13.ErrorMessage = "Ingrese o seleccione un código de barras";
                    rfvCodigoEan13.IsValid = false;
                    string mensaje = "Ingrese o seleccione un código de barras.";

                    // Every message uses the same script key, error, on this page type. ASP.NET
                    // keeps only the first script registered under a type and key in a request, so
                    // when several checks fail only the first message appears.
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "error", string.Format("error('{0}');", mensaje), true);
                    Session["actualTab"] = lastTab;
                    TabContainer1.ActiveTabIndex = 1;
                    index = 1;
                }
                else
                {
                    rfvCodigoEan13.IsValid = true;
                }

                //validar que la descripcion seleccionada sea la seleccion
                Page.Validate("descripcionArt");
                // && binds tighter than ||. The block therefore runs only when the descripcionArt
                // group or the two required lists fail and the module is neither INVENTARIO nor
                // REPORTE. Session["modulo"] must be set, since calling Equals on a missing entry
                // throws.
                if (!(Page.IsValid && validarDescripcionArticulo() || Session["modulo"].Equals("INVENTARIO") || Session["modulo"].Equals("REPORTE")))
                {
                    //deshabilitar validaciones en pestaña farmacuetica si es que esta habilitado
                    if (TabPanel2.Enabled.Equals(true))
                    {
                        deshabilitarValidacionesMedicinas();
                    }
                    //validar que se seleccione temperatura ambiente o cadena de frio
                    if (rbTemperaturaA.SelectedValue.Equals("0") && rbCadenaFrio.SelectedValue.Equals("0"))
                    {
                        string mensaje1 = "Seleccione TEMPERATURA AMBIENTE o CADENA DE FRÍO.";
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "error", string.Format("error('{0}');", mensaje1), true);
                        Session["actualTab"] = lastTab;
                        TabContainer1.ActiveTabIndex = 1;
                        index = 1;
                    }
                    string mensaje2 = "Complete los campos obligartorios.";
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "error", string.Format("error('{0}');", mensaje2), true);
                    Session["actualTab"] = lastTab;
                    TabContainer1.ActiveTabIndex = 1;
                    index = 1;
                }



                // lastTab names the tab being left. Each case checks that tab's validation group;
                // on failure it moves back to that tab's index and restores the session entry, so
                // the next change still sees it as the tab being left.
                switch (lastTab)
                {
                    case "TabPanel1":
                        // This repeats the TabPanel1 check above, so leaving TabPanel1 with bad
                        // data runs it twice; the shared script key still keeps a single message.
                        Page.Validate("descripcionArt");
                        if (!(Page.IsValid && validarDescripcionArticulo() || Session["modulo"].Equals("INVENTARIO") || Session["modulo"].Equals("REPORTE")))
                        {
                            if (TabPanel2.Enabled.Equals(true))
                            {
                                deshabilitarValidacionesMedicinas();
                            }
                            if (rbTemperaturaA.SelectedValue.Equals("0") && rbCadenaFrio.SelectedValue.Equals("0"))
                            {
                                string mensaje1 = "Seleccione TEMPERATURA AMBIENTE o CADENA DE FRÍO.";
                                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", string.Format("error('{0}');", mensaje1), true);
                                Session["actualTab"] = lastTab;
                                TabContainer1.ActiveTabIndex = 1;
                                index = 1;
                            }
                            string mensaje2 = "Complete los campos obligartorios.";
                            ScriptManager.RegisterStartupScript(this, this.GetType(), "error", string.Format("error('{0}');", mensaje2), true);
                            Session["actualTab"] = lastTab;
                            TabContainer1.ActiveTabIndex = 1;
                            index = 1;
                        }
                        break;

                    case "TabPanel2":

                        Page.Validate("medicina");
                        // A failed medicina group sends the user back to index 2 unless the module
                        // is INVENTARIO or REPORTE.
                        if (!Page.IsValid && !Session["modulo"].Equals("INVENTARIO") && !Session["modulo"].Equals("REPORTE"))
                        {
                            //screen message
                            string mensaje = "Complete los campos obligartorios.";
                            ScriptManager.RegisterStartupScript(this, this.GetType(), "error", string.Format("error('{0}');", mensaje), true);
                            Session["actualTab"] = lastTab;
                            TabContainer1.ActiveTabIndex = 2;
                            index = 2;
                        }
                        break;

                    case "TabPanel3":
                        Page.Validate("otros");
                        // A failed otros group sends the user back to index 3 under the same
                        // module exception.
                        if (!Page.IsValid && !Session["modulo"].Equals("INVENTARIO") && !Session["modulo"].Equals("REPORTE"))
                        {
                            //screen message
                            string mensaje = "Complete los campos obligartorios.";
                            ScriptManager.RegisterStartupScript(this, this.GetType(), "error", string.Format("error('{0}');", mensaje), true);
                            Session["actualTab"] = lastTab;
                            TabContainer1.ActiveTabIndex = 3;
                            index = 3;
                        }
                        break;

                    case "TabPanel4":
                        // An empty field counts as 0. Text that is not an integer also counts
                        // as 0 here and is left to the validators to report.
                        int bonificaciomes = 0, cantidad=0;
                        if (!String.IsNullOrEmpty(txtBDCantidad.Text))
                        {
                            int.TryParse(txtBDCantidad.Text, out cantidad);
                        }
                        else {
                            cantidad = 0;                        
                        }

                        if (!String.IsNullOrEmpty(txtBDBonificacion.Text))
                        {
                            int.TryParse(txtBDBonificacion.Text, out bonificaciomes);
                        }
                        else
                        {
                            bonificaciomes = 0;
                        }
                        Page.Validate("descripciones");

                        // The bonus rule holds in every module. A bonus above the quantity, such
                        // as cantidad 10 with bonificación 12, fails even for INVENTARIO or
                        // REPORTE, while equal values such as 10 and 10 pass.
                        if ((!Page.IsValid && !Session["modulo"].Equals("INVENTARIO") && !Session["modulo"].Equals("REPORTE")) || cantidad < bonificaciomes)
                        {
                            if ((cantidad < bonificaciomes))
                            {
                                string mensaje = "La bonificación no puede ser más alta a la cantidad.";
                                // This branch calls error1 rather than error and marks
                                // retxtBDBonificacion invalid. It does not move back to index 4 or
                                // restore the session entry.
                                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", string.Format("error1('{0}');", mensaje), true);
                                retxtBDBonificacion.IsValid = false;

                            }
                            else
                            {
                                //show screen message
                                string mensaje = "Complete los campos obligartorios.";
                                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", string.Format("error('{0}');", mensaje), true);
                                Session["actualTab"] = lastTab;
                                TabContainer1.ActiveTabIndex = 4;
                                index = 4;
                            }
                        }

                        break;

                    case "TabPanel5":
                        Page.Validate("carga");
                        // The document checks below run only outside INVENTARIO and REPORTE.
                        if (!Session["modulo"].Equals("INVENTARIO") && !Session["modulo"].Equals("REPORTE"))
                        {
                            //devolver a la pestaña actual un mensaje de error si no se ha cargado uno.
                            string idPrd = ddlProducto.SelectedValue.ToString();
                            // A new WCF client serves the three document lookups. Each returns
                            // JSON that is read as one tbl_DocumentosSolicitudArticulos, and the
                            // checks below treat a null result as no document loaded.
                            wcfProveedor.IwcfProveedorClient cl = new wcfProveedor.IwcfProveedorClient();

                            //PRODUCTOS QUE TIENEN OBLIGATORIO EL CARGUE DE DOCUMENTOS
                            string resultsList = cl.getDocumentoBySolicitudTipoProdAndModulo(lblNrosolicitud.Text, "", "-1", true, "");

                            //DOCUMENTO DE HIJIENE Y SEGURIDAD
                            string resultsList1 = cl.getDocumentoBySolicitudTipoProdAndModulo(lblNrosolicitud.Text, "", "5", true, "");
                            //OBJETO RECIBIDO DE LA BASE DE DATOS.
                            string resultsList2 = cl.getDocumentoBySolicitudTipoProdAndModulo(lblNrosolicitud.Text, ddlProducto.SelectedValue, ddltipoDocumento.SelectedValue, true, "");
                            tbl_DocumentosSolicitudArticulos documentSol = JsonConvert.DeserializeObject<tbl_DocumentosSolicitudArticulos>(resultsList2);
                            tbl_DocumentosSolicitudArticulos fichTecnica1 = documentSol;
                            tbl_DocumentosSolicitudArticulos documentSol1 = JsonConvert.DeserializeObject<tbl_DocumentosSolicitudArticulos>(resultsList1);
                            tbl_DocumentosSolicitudArticulos res = JsonConvert.DeserializeObject<tbl_DocumentosSolicitudArticulos>(resultsList);

                            string flamable = rbInflamable.SelectedValue.ToString();
                            // If any selected item in the multi-select list has the value 2, the
                            // article counts as cytotoxic; otherwise the first selected value is
                            // used.
                            string citotoxicos = lbTipoMedicina.Items.Cast<ListItem>().Any(i => i.Selected && i.Value == "2") ? "2" : lbTipoMedicina.SelectedValue.ToString();
                            string mue = rbEnvioMuestra.SelectedValue.ToString();

                            //PRODUCTOS QUE TIENEN CITOTOXICOS Y TIENE QUE TENER EL ARCHIVO
                            if (TabPanel2.Enabled.Equals(true))
                            {
                                // A cytotoxic article on the pharmaceutical tab needs the type 5
                                // document. Without it, the user returns to index 5.
                                if (citotoxicos == "2")
                                {
                                    if (documentSol1 == null)
                                    {
                                        string mensaje = "Debe Cargar el archivo de HOJA DE SEGURIDAD por ser CITOTÓXICO.";
                                        ScriptManager.RegisterStartupScript(this, this.GetType(), "error", string.Format("error('{0}');", mensaje), true);
                                        Session["actualTab"] = lastTab;
                                        TabContainer1.ActiveTabIndex = 5;
                                        index = 5;
                                    }
                                }
                            }

                            // An inflammable value of 1 needs the same type 5 document, whether or
                            // not the pharmaceutical tab is enabled.
                            if (flamable == "1")
                            {
                                if (documentSol1 == null)
                                {
                                    string mensaje = "Debe Cargar el archivo de HOJA DE SEGURIDAD por ser INFLAMABLE.";
                                    ScriptManager.RegisterStartupScript(this, this.GetType(), "error", string.Format("error('{0}');", mensaje), true);
                                    Session["actualTab"] = lastTab;
                                    TabContainer1.ActiveTabIndex = 5;
                                    index = 5;
                                }
                            }
                        }

                        // Only this case copies the resulting active tab into lastTab and index
                        // here, after its own redirects have been applied.
                        lastTab = TabContainer1.ActiveTab.ID;
                        index = TabContainer1.ActiveTabIndex;
                        break;
                }
            }
            else
            {
                // Reached on calls after the one where cont was 1. The tab recorded in index and
                // lastTab is put back, overriding the tab that was requested.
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
            // Same rule as the change handler: the --Otros-- item takes the typed text from
            // txtOtraFormaFarmaceutica.
            string formaFarmaceutica = ddlFFarmaceutica.SelectedItem.ToString().Equals("--Otros--") ? txtOtraFormaFarmaceutica.Text : ddlFFarmaceutica.SelectedItem.ToString();
            // The family is left out when its list is on -1. Otherwise it carries its own trailing
            // space, so no gap appears when it is empty.
            string familia = ddlFamilia.SelectedValue.Equals("-1") ? "" : ddlFamilia.SelectedItem.ToString() + " ";
            if (TabPanel2.Enabled)
            {
                // Up to two concentrations are joined with "/"; with more, none goes in the name.
                var concentraciones = cl.loadOtraConcentracion(lblNrosolicitud.Text).ToList();
                // Sorting is by the concentration text itself. Example: 500 mg and 125 mg give 125
                // mg/500 mg. Three or more entries give an empty part, which leaves a double space
                // in the name.
                string concentracion = concentraciones.Count > 2 ? "" : string.Join("/", concentraciones.OrderBy(x => x.sa_concentracion).Select(d => d.sa_concentracion));
                // The family goes first only when the first selected medicine type is 8.
                txtNombre.Text = (lbTipoMedicina.SelectedValue.Equals("8") ? familia : "") + txtMarca.Text + " " + formaFarmaceutica + " " + concentracion + " " + txtModelo.Text + " " + txtPresentacion.Text;
            }
            else
                txtNombre.Text = txtMarca.Text + " " + familia + txtModelo.Text + " " + txtPresentacion.Text;
            // lblarticulo always mirrors the name just built, in both branches.
            lblarticulo.Text = txtNombre.Text;
        }
    }
}
