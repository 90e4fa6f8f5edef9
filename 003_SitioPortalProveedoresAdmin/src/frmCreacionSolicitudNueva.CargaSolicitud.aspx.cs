/*
 * Fills the new article request form from a saved request so it can be edited, reacts to a change
 * of product type, and keeps uploaded files across postbacks. cargarCamposSolicitudEdit copies the
 * request entity into the page controls. It reads the provider from session, the buyer, ATC
 * categories and restrictions through the service client `cl`, and the manufacturer countries
 * through a SQL query. It finishes by applying the screen parametrization for the selected product
 * type. Most single assignments sit in their own empty catch, so a value missing from a list or a
 * null field leaves that control as it was and loading goes on. changeTipoProducto stores the
 * chosen type in session and decides whether bulk loading is offered. The two guardarSession
 * methods keep the FileUpload control and its bytes in session so a file picked on an earlier
 * postback is not lost.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SitioPortalProveedoresAdmin.Models.ViewModel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Net.Mail;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Entidades;
using ClosedXML.Excel;
using System.Data.OleDb;
using Newtonsoft.Json.Linq;
using System.Web.UI.WebControls;
using ClosedXML.Excel;

namespace SitioPortalProveedoresAdmin
{
    public partial class frmCreacionSolicitudNueva : System.Web.UI.Page
    {
        /// <summary>
        /// Expects Session["Proveedor"] to hold the provider as JSON and `cl` to be usable. Order
        /// matters: ddlProducto must be set before the product-type check and the parametrization
        /// at the end, and each ATC level must be selected before the next level's list is fetched.
        /// Only failures outside the inner try blocks reach the outer catch, which stops loading at
        /// that point; fields already filled stay filled.
        /// </summary>
        protected void cargarCamposSolicitudEdit(Entidades.tbl_SolicitudArticulos soli) {
            try
            {
                // The label text, not the entity, is what the barcode and other-concentration
                // loaders receive, so it has to be set first.
                lblNrosolicitud.Text = soli.sa_idsolicitud.ToString();
                CargarCodigoBarras(lblNrosolicitud.Text);
                CargarOtraConcentracion(lblNrosolicitud.Text);
                // Copies whatever txtNombre already holds; nothing from soli is used for this
                // label.
                lblarticulo.Text = txtNombre.Text; 
                lblArticuloCodigo.Text = soli.sa_codigoCodificacion.ToString();
                lblRucProveedorInfo.Text = soli.sa_numero_idproveedor.ToString();
                // Not guarded by an inner catch: if the session entry is absent, ToString on null
                // throws and the outer catch shows the error before any later field is loaded.
                Entidades.Proveedor prov = JsonConvert.DeserializeObject<Entidades.Proveedor>(Session["Proveedor"].ToString());
                lblNombreProveedorInfo.Text = prov.nombre_razon;
                string cedula_comprador_response = soli.sa_numero_idcomprador.ToString();
                // The buyer's id number from the request is sent to the employee lookup, and the
                // JSON reply is read as a CompradorViewModel whose first and last names form the
                // label.
                string response = cl.getDatosEmpleadoPorCedula(cedula_comprador_response);
                SitioPortalProveedoresAdmin.Models.ViewModel.CompradorViewModel comp = JsonConvert.DeserializeObject<SitioPortalProveedoresAdmin.Models.ViewModel.CompradorViewModel>(response);
                lblCompradorInfo.Text = $"{comp.Nombre} {comp.Apellido}" ;

                // Unguarded: setting SelectedValue to a value that is not in the list throws
                // ArgumentOutOfRangeException, which reaches the outer catch and leaves the rest
                // of the form unloaded.
                ddlProducto.SelectedValue = soli.sa_tipoProducto.ToString();
                lblTipoProductoSeleccionado.Text = ddlProducto.SelectedItem.Text;

                // From here on, a failed selection is swallowed so that a buyer who is not in the
                // list leaves ddlComprador unchanged.
                try
                {
                    ddlComprador.SelectedValue = soli.sa_numero_idcomprador.ToString();
                }
                catch
                {

                }
                try
                {
                    ddlLFabricante.SelectedValue = soli.sa_laboratorio.ToString();
                    // "-2" in the manufacturer list means the laboratory is typed by hand, so the
                    // name box and its required validator are shown and enabled. Any other value
                    // hides the box and turns the validator off.
                    if (ddlLFabricante.SelectedValue.Equals("-2"))
                    {
                        divTxtNombreLaboratorioFabrica.Visible = true;
                        rftxtNombreLaboratorioFabrica.Enabled = true;
                    }
                    else
                    {
                        divTxtNombreLaboratorioFabrica.Visible = false;
                        rftxtNombreLaboratorioFabrica.Enabled = false;
                    }


                }
                catch
                {

                }
                // The saved origin decides which countries fill ddlPaisFabricante. Origins "2" to
                // "7" each run the same query with their own id_origen, capped at 50 rows, and
                // insert "[Seleccionar]" with value "0" at the top. Any other origin leaves the
                // list as already bound.
                string formaPais = soli.sa_origen.ToString();
                try
                {
                    switch (formaPais)
                    {
                        case "2":
                            ddlPaisFabricante.DataSource = Consultar("SELECT TOP (50) * FROM [EasygestionEmpresarial].[ppr].[tbl_pais_articulo] WITH (NOLOCK) WHERE id_origen='2';");
                            ddlPaisFabricante.DataValueField = "id_pais";
                            ddlPaisFabricante.DataTextField = "pais";
                            ddlPaisFabricante.DataBind();
                            ddlPaisFabricante.Items.Insert(0, new System.Web.UI.WebControls.ListItem("[Seleccionar]", "0"));
                            break;
                        case "3":
                            ddlPaisFabricante.DataSource = Consultar("SELECT TOP (50) * FROM [EasygestionEmpresarial].[ppr].[tbl_pais_articulo] WITH (NOLOCK) WHERE id_origen='3';");
                            ddlPaisFabricante.DataValueField = "id_pais";
                            ddlPaisFabricante.DataTextField = "pais";
                            ddlPaisFabricante.DataBind();
                            ddlPaisFabricante.Items.Insert(0, new System.Web.UI.WebControls.ListItem("[Seleccionar]", "0"));
                            break;
                        case "4":
                            ddlPaisFabricante.DataSource = Consultar("SELECT TOP (50) * FROM [EasygestionEmpresarial].[ppr].[tbl_pais_articulo] WITH (NOLOCK) WHERE id_origen='4';");
                            ddlPaisFabricante.DataValueField = "id_pais";
                            ddlPaisFabricante.DataTextField = "pais";
                            ddlPaisFabricante.DataBind();
                            ddlPaisFabricante.Items.Insert(0, new System.Web.UI.WebControls.ListItem("[Seleccionar]", "0"));
                            break;
                        case "5":
                            ddlPaisFabricante.DataSource = Consultar("SELECT TOP (50) * FROM [EasygestionEmpresarial].[ppr].[tbl_pais_articulo] WITH (NOLOCK) WHERE id_origen='5';");
                            ddlPaisFabricante.DataValueField = "id_pais";
                            ddlPaisFabricante.DataTextField = "pais";
                            ddlPaisFabricante.DataBind();
                            ddlPaisFabricante.Items.Insert(0, new System.Web.UI.WebControls.ListItem("[Seleccionar]", "0"));
                            break;
                        case "6":
                            ddlPaisFabricante.DataSource = Consultar("SELECT TOP (50) * FROM [EasygestionEmpresarial].[ppr].[tbl_pais_articulo] WITH (NOLOCK) WHERE id_origen='6';");
                            ddlPaisFabricante.DataValueField = "id_pais";
                            ddlPaisFabricante.DataTextField = "pais";
                            ddlPaisFabricante.DataBind();
                            ddlPaisFabricante.Items.Insert(0, new System.Web.UI.WebControls.ListItem("[Seleccionar]", "0"));
                            break;
                        case "7":
                            ddlPaisFabricante.DataSource = Consultar("SELECT TOP (50) * FROM [EasygestionEmpresarial].[ppr].[tbl_pais_articulo] WITH (NOLOCK) WHERE id_origen='7';");
                            ddlPaisFabricante.DataValueField = "id_pais";
                            ddlPaisFabricante.DataTextField = "pais";
                            ddlPaisFabricante.DataBind();
                            ddlPaisFabricante.Items.Insert(0, new System.Web.UI.WebControls.ListItem("[Seleccionar]", "0"));
                            break;
                    }

                }
                catch
                {

                }
                try
                {
                    // Selects the origin after the country list has been rebound for it.
                    ddlPLFabricante.SelectedValue = soli.sa_origen.ToString();
                }
                catch
                {

                }
                try
                {
                    // Succeeds only if the saved id_pais is among the rows the switch above bound
                    // for this origin; otherwise the previous selection stays.
                    ddlPaisFabricante.SelectedValue = soli.id_pais.ToString();
                }
                catch
                {

                }
                try
                {
                    txtPresentacion.Text = soli.sa_presentacion.ToString();
                }
                catch
                {

                }

                try
                {
                    txtCB14.Text = soli.sa_codigoBarraCaja.ToString();
                }
                catch
                {

                }
                try
                {
                    txtMarca.Text = soli.sa_marca_descripcion.ToString();
                }
                catch
                {

                }
                try
                {
                    txtCantidad.Text = soli.sa_cantidad_empaque.ToString();
                }
                catch
                {

                }
                try
                {
                    txtCB13.Text = soli.sa_codigoBarra.ToString();
                }
                catch
                {

                }
                try
                {
                    ddlMasterP.SelectedValue = soli.sa_masterPack.ToString();
                }
                catch
                {

                }
                try
                {
                    txtMasterP.Text = soli.sa_cantidadMasterPack.ToString();
                }
                catch
                {

                }
                try
                {
                    ddlCondiciones.SelectedValue = soli.sa_condicionAlmacenamiento.ToString();
                }
                catch
                {

                }
                try
                {
                    ddlFamilia.SelectedValue = soli.sa_id_familia.ToString();
                }
                catch
                {

                }
                try
                {
                    ddlEmpaque.SelectedValue = soli.sa_empaque.ToString();
                }
                catch
                {

                }
                try
                {
                    // The medicine types are stored pipe-separated. For "3|7", the items with
                    // values "3" and "7" are selected. Parts with no matching item are ignored,
                    // and items already selected are not cleared.
                    string[] medi_cionesSelecionadas = soli.sa_tipoMedicamento.ToString().Split('|');
                    foreach (string droga in medi_cionesSelecionadas)
                    {
                        foreach (ListItem item in lbTipoMedicina.Items)
                        {
                            if (item.Value.Equals(droga))
                            {
                                item.Selected = true;
                            }
                        }
                    }
                }
                catch
                {

                }
                try
                {
                    ddlRegimenPrecio.SelectedValue = soli.sa_regimenPrecios.ToString();
                }
                catch
                {

                }
                int temperaturaA;
                try
                {
                    // Any maximum temperature of 1 or more marks the option as "1" and makes
                    // txtmaxT editable; 0 or less gives "0" and read-only. For example, 25 gives
                    // "1". The number itself is written into txtmaxT only at the very end, after
                    // the parametrization.
                    temperaturaA = soli.sa_maxTemperatura;
                    if (temperaturaA >= 1)
                    {
                        rbTemperaturaA.SelectedValue = "1";
                    }
                    else
                    {
                        rbTemperaturaA.SelectedValue = "0";

                    }
                    if (int.Parse(rbTemperaturaA.SelectedValue.ToString()) == 1)
                    {
                        txtmaxT.ReadOnly = false;
                    }
                    else
                    {
                        txtmaxT.ReadOnly = true;
                    }

                }
                catch
                {

                }
                int cadenaFrio;
                try
                {
                    // Only the maximum is tested. A maximum of 8 gives "1" and both boxes become
                    // editable. A maximum of 0 gives "0" and makes both read-only, even if the
                    // minimum is 2. The boxes are filled below in either case.
                    cadenaFrio = soli.sa_maxCadenaFrio;
                    if (cadenaFrio > 0)
                    {
                        rbCadenaFrio.SelectedValue = "1";
                    }
                    else
                    {
                        rbCadenaFrio.SelectedValue = "0";

                    }
                    if (int.Parse(rbCadenaFrio.SelectedValue.ToString()) == 1)
                    {
                        txtmax.ReadOnly = false;
                        txtmin.ReadOnly = false;
                    }
                    else
                    {
                        txtmax.ReadOnly = true;
                        txtmin.ReadOnly = true;
                    }
                }
                catch
                {

                }
                try
                {
                    txtmax.Text= soli.sa_maxCadenaFrio.ToString();
                } catch{
                }
                try
                {
                    txtmin.Text = soli.sa_minCadenaFrio.ToString();
                }
                catch
                {

                }
                // Unguarded like ddlProducto: a classification missing from the list throws to the
                // outer catch and stops loading.
                ddlCTipoMedicina.SelectedValue = soli.sa_clasificacionMedicamento.ToString();
                try
                {
                    ddlCat1.SelectedValue = soli.sa_clasificacion1.ToString();
                }
                catch
                {

                }
                // ATC level 2 is looked up with type "2" and a LIKE-style pattern: the first word
                // of level 1's selected text plus "%". For example, "A01 ESTOMATOLOGICOS" gives
                // "A01%". If the saved level 1 value was not found, the pattern is built from
                // whatever item is still selected.
                string response_categoria = cl.getClasificacionAtcByTipoYAbreviatura("2", ddlCat1.SelectedItem.Text.Split(' ')[0] + "%");
                List<tbl_ClasificacionAtc> responseCategoriaJson = JsonConvert.DeserializeObject<List<tbl_ClasificacionAtc>>(response_categoria);
                ddlCat2.DataSource = responseCategoriaJson;
                tbl_ClasificacionAtc a = new tbl_ClasificacionAtc();
                a.ca_descripcion = "--Seleccione--";
                a.ca_id = -1;
                // The placeholder is appended after DataSource is assigned but before DataBind, so
                // it is bound as the last item. Index Count-1 therefore preselects it, and it
                // stays selected whenever the saved level 2 value is not in the reply.
                responseCategoriaJson.Add(a);
                ddlCat2.DataValueField = "ca_id";
                ddlCat2.DataTextField = "ca_descripcion";
                ddlCat2.DataBind();
                ddlCat2.SelectedValue = responseCategoriaJson[responseCategoriaJson.Count - 1].ca_id.ToString();
                // A level is enabled only when the level above is enabled, so a locked form stays
                // locked down the cascade.
                if (ddlCat1.Enabled) ddlCat2.Enabled = true;
                try
                {
                    ddlCat2.SelectedValue = soli.sa_clasificacion2.ToString();
                }
                catch
                {

                }

                // Level 3 follows the same pattern with type "3", built from level 2's selected
                // text. When level 2 fell back to the placeholder, the pattern becomes
                // "--Seleccione--%".
                response_categoria = cl.getClasificacionAtcByTipoYAbreviatura("3", ddlCat2.SelectedItem.Text.Split(' ')[0] + "%");
                responseCategoriaJson = JsonConvert.DeserializeObject<List<tbl_ClasificacionAtc>>(response_categoria);
                ddlCat3.DataSource = responseCategoriaJson;
                a = new tbl_ClasificacionAtc();
                a.ca_descripcion = "--Seleccione--";
                a.ca_id = -1;
                responseCategoriaJson.Add(a);
                ddlCat3.DataValueField = "ca_id";
                ddlCat3.DataTextField = "ca_descripcion";
                ddlCat3.DataBind();
                ddlCat3.SelectedValue = responseCategoriaJson[responseCategoriaJson.Count - 1].ca_id.ToString();
                if (ddlCat2.Enabled) ddlCat3.Enabled = true;
                try
                {
                    ddlCat3.SelectedValue = soli.sa_clasificacion3.ToString();
                }
                catch
                {

                }

                // Level 4 is fetched with type "4" from level 3's selected text, with the same
                // placeholder and enabling rule.
                response_categoria = cl.getClasificacionAtcByTipoYAbreviatura("4", ddlCat3.SelectedItem.Text.Split(' ')[0] + "%");
                responseCategoriaJson = JsonConvert.DeserializeObject<List<tbl_ClasificacionAtc>>(response_categoria);
                ddlCat4.DataSource = responseCategoriaJson;
                a = new tbl_ClasificacionAtc();
                a.ca_descripcion = "--Seleccione--";
                a.ca_id = -1;
                responseCategoriaJson.Add(a);
                ddlCat4.DataValueField = "ca_id";
                ddlCat4.DataTextField = "ca_descripcion";
                ddlCat4.DataBind();
                ddlCat4.SelectedValue = responseCategoriaJson[responseCategoriaJson.Count - 1].ca_id.ToString();
                if (ddlCat3.Enabled) ddlCat4.Enabled = true;
                try
                {
                    ddlCat4.SelectedValue = soli.sa_clasificacion4.ToString();
                }
                catch
                {

                }

                // Level 5 is fetched with type "5" from level 4's selected text. It is the last
                // level of the cascade.
                response_categoria = cl.getClasificacionAtcByTipoYAbreviatura("5", ddlCat4.SelectedItem.Text.Split(' ')[0] + "%");
                responseCategoriaJson = JsonConvert.DeserializeObject<List<tbl_ClasificacionAtc>>(response_categoria);
                ddlCat5.DataSource = responseCategoriaJson;
                a = new tbl_ClasificacionAtc();
                a.ca_descripcion = "--Seleccione--";
                a.ca_id = -1;
                responseCategoriaJson.Add(a);
                ddlCat5.DataValueField = "ca_id";
                ddlCat5.DataTextField = "ca_descripcion";
                ddlCat5.DataBind();
                ddlCat5.SelectedValue = responseCategoriaJson[responseCategoriaJson.Count - 1].ca_id.ToString();
                if (ddlCat4.Enabled) ddlCat5.Enabled = true;
                try
                {
                    ddlCat5.SelectedValue = soli.sa_clasificacion5.ToString();
                }
                catch
                {
                }


                try
                {
                    txtPrincipio.Text = soli.sa_principioActivo.ToString();
                }
                catch
                {

                }
                try
                {
                    ddlFFarmaceutica.SelectedValue = soli.sa_formaFarmaceutica.ToString();
                    // "-2" means another pharmaceutical form, so its free text is loaded, shown
                    // and made required. There is no else branch, so for other values the box
                    // keeps whatever visibility it had.
                    if (ddlFFarmaceutica.SelectedValue.Equals("-2"))
                    {
                        txtOtraFormaFarmaceutica.Text = soli.sa_forma_farmaceutica_otra;
                        txtOtraFormaFarmaceutica.Visible = true;
                        rftxtOtraFormaFarmaceutica.Enabled = true;
                    }
                }
                catch
                {

                }

                try
                {
                    ddlFormaAgrupada.SelectedValue = soli.sa_formaAgrupada.ToString();
                }
                catch
                {

                }
                try
                {
                    txtPrecioTecho.Text = soli.sa_precioTechoStfp.ToString();
                }
                catch
                {

                }

                try
                {
                    txtPreciotechoPresen.Text = soli.sa_precioPresentacion.ToString();
                }
                catch
                {

                }
                try
                {
                    // A date with no value leaves the text box as it was; a set date is written as
                    // year-month-day, for example 2023-04-09.
                    if (soli.sa_fechaFijacion != null && soli.sa_fechaFijacion.HasValue)
                    {
                        txtFechaFijacion.Text = soli.sa_fechaFijacion.Value.ToString("yyyy-MM-dd");
                    }
                    else { }
                }
                catch { }

                try
                {
                    ddlConcentracion.SelectedValue = soli.sa_concentracion.ToString();
                    // When the concentration is "-2", the other concentration text is loaded and
                    // shown with its required validator enabled.
                    if (ddlConcentracion.SelectedValue.Equals("-2"))
                    {
                        txtOtraConcentracion.Text = soli.sa_concentracion_otra;
                        txtOtraConcentracion.Visible = true;
                        rftxtOtraConcentracion.Enabled = true;
                        txtOtraConcentracion.Enabled = true;
                    }


                }
                catch
                {

                }

                try
                {
                    txtIndicaciones.Text = soli.sa_indicaciones.ToString();
                }
                catch
                {

                }
                try
                {
                    txtPosologia.Text = soli.sa_posologia.ToString();
                }
                catch
                {

                }
                try
                {
                    txtContraInd.Text = soli.sa_contraindicaciones.ToString();
                }
                catch
                {

                }
                try
                {
                    txtrecomenda.Text = soli.sa_recomendaciones.ToString();
                }
                catch
                {

                }
                try
                {
                    txtProdSimilar.Text = soli.sa_ProductoSimilar.ToString();
                }
                catch
                {

                }
                try
                {
                    txtpeso.Text = soli.sa_peso.ToString();
                }
                catch
                {

                }
                try
                {
                    txtTiempoVida.Text = soli.sa_tiempoVidaUtil.ToString();
                }
                catch
                {

                }
                try
                {
                    txtAlto.Text = soli.sa_alto.ToString();
                }
                catch
                {

                }
                try
                {
                    txtAncho.Text = soli.sa_ancho.ToString();
                }
                catch
                {

                }

                try
                {
                    txtProfundidad.Text = soli.sa_profundidad.ToString();
                }
                catch
                {

                }


                try
                {
                    // Only true maps to "1", so both false and a missing value show as "0".
                    rbIva.SelectedValue = soli.sa_grabaIva==true? "1":"0";
                }
                catch
                {

                }
                try
                {
                    rbIce.SelectedValue = soli.sa_grabaIce == true ? "1" : "0";
                }
                catch
                {

                }
                try
                {
                    rbVerde.SelectedValue = soli.sa_impuestoVerde == true ? "1" : "0";
                }
                catch
                {

                }
                try
                {
                    rbDescuento.SelectedValue = soli.sa_restringidoDescuento == true ? "1" : "0";
                }
                catch
                {

                }
                try
                {
                    txtcosto.Text= soli.sa_costo.ToString();
                }
                catch
                {

                }

                try
                {
                    txtdevCad.Text= soli.sa_politicaDevolucion.ToString();
                }
                catch
                {

                }
                try
                {
                    txtpvf.Text= soli.sa_pvf.ToString();
                }
                catch
                {

                }

                try
                {
                    txtpvp.Text= soli.sa_pvp.ToString();
                }
                catch
                {

                }
                try
                {
                    ddlDivision.SelectedValue = soli.li_compania+"-"+soli.li_linea+"-"+soli.li_clase;
                }
                catch
                {

                }
                try
                {
                    ddlAdquisicion.SelectedValue = soli.sa_adquisicion.ToString();
                }
                catch
                {

                }
                try
                {
                    // Three states: a missing value selects "-1", true selects "1" and false
                    // selects "0". If the list has no "-1" item, the throw is swallowed and the
                    // previous choice stays.
                    rbVenta.SelectedValue = soli.sa_venta_fraccion==null?"-1": (soli.sa_venta_fraccion==true?"1":"0");
                }
                catch
                {

                }
                try
                {
                    rbNuevo.SelectedValue = soli.sa_producto_nuevo == null ? "-1" : (soli.sa_producto_nuevo == true ? "1" : "0");
                }
                catch
                {

                }
                // Reactivation only applies to a product marked as not new. The asterisk is shown,
                // and rbReactivacion is unlocked only if rbNuevo itself is editable. The saved
                // reactivation answer is loaded in both branches.
                if (rbNuevo.SelectedValue.Equals("0"))
                {

                    asteriscoReactivacion.Visible = true;
                    if (rbNuevo.Enabled)
                    {
                        rbReactivacion.Enabled = true;
                    }
                    try
                    {
                        rbReactivacion.SelectedValue = soli.sa_reactivacion_producto == true ? "1" : "0";
                    }
                    catch
                    {

                    }

                }
                else
                {
                    try
                    {
                        rbReactivacion.SelectedValue = soli.sa_reactivacion_producto == true ? "1" : "0";
                    }
                    catch
                    {

                    }
                    asteriscoReactivacion.Visible = false;

                }
                // The code of the reactivated product is asked for only when the product is not
                // new and is a reactivation. The code box and its validator are enabled only if
                // reactivation is editable. The saved code is loaded only in this branch.
                if (rbReactivacion.SelectedValue.Equals("1") && rbNuevo.SelectedValue.Equals("0"))
                {
                    asteriscoCodigo.Visible = true;
                    if (rbReactivacion.Enabled)
                    {
                        txtCodigo.Enabled = true;
                        cvtxtCodigo.Enabled = true;
                    }
                    try
                    {
                        txtCodigo.Text = soli.sa_codigo.ToString();
                    }
                    catch
                    {

                    }
                }
                else
                {

                    asteriscoCodigo.Visible = false;
                }
                
                try
                {
                    // Convert.ToBoolean on a null value returns false, so a missing value shows as
                    // "0".
                    rbReemplazoHerencia.SelectedValue = Convert.ToBoolean(soli.sa_reemplazo_herencia) == true ? "1" : "0";
                }
                catch
                {

                }
                txtCodigoReemplazo.Text = soli.sa_codigo_reemplazo;
                // The restrictions come from the service as JSON. If there is at least one, the
                // last item of lbRestricciones is unselected first. Each restriction then selects
                // the item whose value is company and branch joined by a hyphen, for example
                // "1-5". With no restrictions the list keeps its current selection. This block is
                // unguarded, so a failed call reaches the outer catch.
                List<tbl_SolicitudArticulosRestricciones> r = JsonConvert.DeserializeObject<List<Entidades.tbl_SolicitudArticulosRestricciones>>(cl.Get_SolicitudRestriccionesBySolicitud(soli.sa_idsolicitud));
                if (r.Count>0)
                {
                    lbRestricciones.Items[lbRestricciones.Items.Count - 1].Selected = false;
                }
                foreach (Entidades.tbl_SolicitudArticulosRestricciones _r in r)
                {
                    foreach(ListItem item in lbRestricciones.Items)
                    {
                        if (item.Value.Equals(_r.sar_compania+"-"+_r.sar_sucursal))
                        {
                            item.Selected = true;
                        }
                    }
                }


                try
                {
                    ddlFamilia.SelectedValue = soli.sa_id_familia.ToString();
                }
                catch
                {

                }
                try
                {
                    txtModelo.Text = soli.sa_modelo.ToString();
                }
                catch
                {

                }
                try
                {
                    ddlTipo.SelectedValue = soli.sa_id_tipo.ToString();
                }
                catch
                {

                }
                try
                {
                    ddlDeducible.SelectedValue = soli.sa_deducible.ToString();
                }
                catch
                {

                }
                try
                {
                    ddlviaAdministracion.SelectedValue = soli.sa_id_via_administracion.ToString();
                }
                catch
                {

                }
                try
                {
                    // An empty text form of the MSP code shows "N/A" instead of a blank box.
                    txtCodigoATC.Text = String.IsNullOrEmpty(soli.sa_codigo_msp.ToString())? "N/A": soli.sa_codigo_msp.ToString();
                }
                catch
                {

                }
                try
                {
                    txtdescripcionMSP.Text = soli.sa_descripcion_cum_msp.ToString();
                }
                catch
                {

                }
                try
                {
                    txtCumRS.Text = soli.sa_cum_rs.ToString(); 
                }
                catch
                {

                }
                try
                {
                    txtAutorizacion.Text = soli.sa_autorizacion_distribucion.ToString();
                }
                catch
                {

                }
                try
                {
                    // A missing expiry date makes .Value throw; the catch leaves the box
                    // unchanged.
                    txtFechaDistribucion.Text = soli.sa_caducidad_distribucion.Value.ToString("yyyy-MM-dd"); 
                }
                catch
                {

                }
                try
                {
                    rbVadecum.SelectedValue = soli.sa_vadecum == null ? "-1" : (soli.sa_vadecum == true ? "1" : "0");
                }
                catch
                {

                }

                try
                {
                    rbServicio.SelectedValue = soli.sa_es_servicio == null ? "-1" : (soli.sa_es_servicio == true ? "1" : "0");
                }
                catch
                {

                }

                try
                {
                    rbVirtual.SelectedValue = soli.sa_es_virtual == null ? "-1" : (soli.sa_es_virtual == true ? "1" : "0");
                }
                catch
                {

                }

                try
                {
                    // Setting Text on a list control selects the item with that value, the same as
                    // SelectedValue.
                    ddlVentaPos.Text = soli.sa_fac_venta_pos.ToString();
                }
                catch
                {

                }
                try
                {
                    txtcantidadVentaPos.Text = soli.sa_cantidad_fac_venta_pos.ToString();
                }
                catch
                {

                }
                try
                {
                    ddlfactorDistribucion.Text = soli.sa_fac_distribucion.ToString();
                }
                catch
                {

                }
                try
                {
                    txtcantidadFactorDistribucion.Text = soli.sa_cantidad_fac_distribucion.ToString();
                }
                catch
                {

                }
                try
                {
                    // Matches the product type by its display text. Every type other than these
                    // four loses the registration fields through
                    // desactivarDescripcionMedicamentoCodificacion, and a renamed list item would
                    // change which types are locked.
                    if (!ddlProducto.SelectedItem.Text.Equals("MEDICAMENTOS") && !ddlProducto.SelectedItem.Text.Equals("PRODUCTOS NATURALES") && !ddlProducto.SelectedItem.Text.Equals("HOMEOPATICOS") && !ddlProducto.SelectedItem.Text.Equals("CONTROLADOS"))
                    {
                        desactivarDescripcionMedicamentoCodificacion();
                    }
                }
                catch(Exception ex)
                {

                }

                try
                {
                    txtDescuentoProdNuevo.Text = soli.sa_descuento_producto_nuevo.ToString();
                }
                catch
                {

                }
                try
                {
                    txtDescuentoCompra.Text = soli.sa_descuento_compra.ToString();
                }
                catch
                {

                }
                try
                {
                    txtBonificacionCompra.Text = soli.sa_bonificacion_compra.ToString();
                }
                catch
                {

                }
                try
                {
                    txtBDCantidad.Text = soli.sa_bd_cantidad.ToString();
                }
                catch
                {

                }

                try
                {
                    txtBDBonificacion.Text = soli.sa_bd_bonificacion.ToString();
                }
                catch
                {

                }

                try
                {
                    txtNombreLaboratorioFabrica.Text = soli.sa_nombre_laboratorio_fabricante.ToString();
                }
                catch
                {

                }

                try
                {
                    rbFotosensible.SelectedValue = soli.sa_fotosensible == true ? "1" : "0";
                }
                catch
                {

                }
                try
                {

                    rbInflamable.SelectedValue = soli.sa_inflamable == true ? "1" : "0";
                }
                catch
                {

                }

                try
                {
                    rbCertificado.SelectedValue = soli.sa_certificado == true ? "1" : "0";
                }
                catch
                {

                }

                try
                {

                    rbEnvioMuestra.SelectedValue = soli.sa_envio_muestra == true ? "1" : "0";
                }
                catch
                {

                }
                try
                {
                    txtEfectosSecundarios.Text = soli.sa_efectos_secundarios.ToString();
                }
                catch
                {

                }
                try
                {
                    dllUnidadMedida.SelectedValue = soli.sa_id_tipo_unidad_medida.ToString();
                }
                catch
                {

                }
                try
                {
                    ddlEmbalajePrimario.SelectedValue = soli.sa_id_tipo_embalaje_primario.ToString();
                }
                catch
                {

                }
                try
                {
                    ddlEmbalajeSecundario.SelectedValue = soli.sa_id_tipo_embalaje_secundario.ToString();
                }
                catch
                {

                }
                try
                {
                    txtCantidadEmbalajePrimario.Text = soli.sa_cant_embalaje_primario.ToString();
                }
                catch
                {

                }
                try
                {
                    txtCantEmbalajeSecundario.Text = soli.sa_cant_embalaje_secundario.ToString();
                }
                catch
                {

                }
                try
                {
                    txtSabor.Text = soli.sa_sabor.ToString();
                }
                catch
                {

                }
                try
                {
                    txtAroma.Text = soli.sa_aroma.ToString();
                }
                catch
                {

                }
                try
                {
                    txtTalla.Text = soli.sa_talla.ToString();
                }
                catch
                {

                }
                try
                {
                    txtModoEmpleo.Text = soli.sa_modo_empleo.ToString();
                }
                catch
                {

                }

                // Runs after all fields are filled, with the numeric type id from ddlProducto. A
                // non-numeric id makes Convert.ToInt32 throw into the outer catch.
                aplicarParametrizadoPantallas(Convert.ToInt32(ddlProducto.SelectedValue));

                try
                {
                    // Written after the parametrization, so the saved maximum temperature is in
                    // the box whatever that call did to its contents.
                    txtmaxT.Text = soli.sa_maxTemperatura.ToString(); ;
                }
                catch
                {

                }
            }
            catch (Exception ex)
            {
                // The generic text plus the exception message is escaped with
                // JavaScriptStringEncode before being placed inside the quoted error() call.
                // Quotes or line breaks in the message therefore cannot end the script string.
                string mensaje = "Ha ocurrido un error.";
                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('" + HttpUtility.JavaScriptStringEncode(mensaje + ex.Message) + "');", true);
            }
        }

        /// <summary>
        /// Locks the registration details that only medicine-like types use. It disables six
        /// inputs, hides their six asterisks, and turns off three required validators so the
        /// disabled fields cannot block validation. Nothing here turns them back on.
        /// </summary>
        public void desactivarDescripcionMedicamentoCodificacion()
        { 
            
                ddlviaAdministracion.Enabled = false;
                txtCodigoATC.Enabled = false;
                txtdescripcionMSP.Enabled = false;
                txtCumRS.Enabled = false;
                txtAutorizacion.Enabled = false;
                txtFechaDistribucion.Enabled = false;
                asteriscoVia.Visible = false;
                asteriscoCodigoATC.Visible = false;
                asteriscoCumRS.Visible = false;
                asteriscoCumMSP.Visible = false;
                asteriscoAutoriControlados.Visible = false;
                asteriscoCaduControlados.Visible = false;
                rfddlviaAdministracion.Enabled = false;
                rftxtdescripcionMSP.Enabled = false;
                rftxtCumRS.Enabled = false;
            
        }


        public void guardarSessionImagen ()
        {
            // A first file is stored in session together with its bytes, and its HTML-encoded name
            // is shown in the label.
            if (Session["archivoUploadImage"] == null && archivoUploadImage.HasFile)
            {
                Session["archivoUploadImage"] = archivoUploadImage;
                Session["archivoUploadImagebytes"] = archivoUploadImage.FileBytes;
                lblImageNombre.Text = "Archivo Cargado: " + HttpUtility.HtmlEncode(archivoUploadImage.FileName);
            }
            else if (Session["archivoUploadImage"] != null && !archivoUploadImage.HasFile)
            {
                archivoUploadImage = (FileUpload)Session["archivoUploadImage"];
                lblImageNombre.Text = "Archivo Cargado: " + HttpUtility.HtmlEncode(archivoUploadImage.FileName);
            }
            else if (archivoUploadImage.HasFile)
            {
                Session["archivoUploadImage"] = archivoUploadImage;
                Session["archivoUploadImagebytes"] = archivoUploadImage.FileBytes;
                lblImageNombre.Text = "Archivo Cargado: " + HttpUtility.HtmlEncode(archivoUploadImage.FileName);
            }
        }

        /// <summary>
        /// A change of product type resets the buyer lock and records the type in session for later
        /// steps, and enables the tabs and documents set up for the type. Bulk loading is offered only if the type's parameterized "P" documents include
        /// "CARGA MASIVA". Otherwise it is forced to "0" (individual) and greyed out.
        /// </summary>
        protected void changeTipoProducto(object sender, EventArgs e)
        {
            // Reopens buyer selection whenever the type changes.
            ddlComprador.Enabled = true;
            lblTipoProductoSeleccionado.Text = ddlProducto.SelectedItem.Text;
            Session["TipoProductoSeleccionado"] = ddlProducto.SelectedItem.Text;
            Session["IDTipoProductoSeleccionado"] = ddlProducto.SelectedValue;
            aplicarParametrizadoPantallas(Convert.ToInt32(ddlProducto.SelectedValue));
            activarDocumentosPorParametrizado();
            // Reads the type's parameterized documents of kind "P". The bulk option depends on an
            // exact, case-sensitive match of the description.
            List<tbl_TipoDocumento> documentosRequeridos = buscarParametrizado(Convert.ToInt32(ddlProducto.SelectedValue), "P");
            tbl_TipoDocumento carga_masiva = documentosRequeridos.Find(x => x.td_descripcion.Equals("CARGA MASIVA"));
            if (carga_masiva != null)
            {
                lblrbCargaIndividualOMasiva.Attributes["style"] = "color:black";
                rbCargaIndividualOMasiva.Enabled = true;
                // Clearing the selection makes the user choose between individual and bulk again
                // instead of keeping a previous answer.
                rbCargaIndividualOMasiva.SelectedIndex = -1;
            }
            else {
                lblrbCargaIndividualOMasiva.Attributes["style"] = "color:gray";
                rbCargaIndividualOMasiva.Enabled = false;
                // "0" is the individual value; it is forced so a later step does not read a bulk
                // choice made under the previous type.
                rbCargaIndividualOMasiva.SelectedValue = "0";
            }
        }

        public void abrirDialogoEliminar (object sender, EventArgs e)
        {
            // Shows the Bootstrap modal with id exampleModalCenter on the client once the postback
            // response loads. The key "mensaje" means a second registration in the same request is
            // ignored.
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " $('#exampleModalCenter').modal('show');", true);

        }

        public void guardarSessionDocumento()
        {
            // Same three cases as the image: the first upload stores the control and bytes, a
            // postback without a file restores the stored control, and a new file replaces what
            // was stored.
            if (Session["archivoUpload"] == null && archivoUpload.HasFile)
            {
                Session["archivoUpload"] = archivoUpload;
                Session["archivoUploadbytes"] = archivoUpload.FileBytes;
                lblDocumentoNombre.Text = "Archivo Cargado:" + HttpUtility.HtmlEncode(archivoUpload.FileName);
            }
            else if (Session["archivoUpload"] != null && !archivoUpload.HasFile)
            {
                // Only the control is restored here. Code that needs the content reads the bytes
                // kept under "archivoUploadbytes".
                archivoUpload = (FileUpload)Session["archivoUpload"];
                lblDocumentoNombre.Text = "Archivo Cargado:" + HttpUtility.HtmlEncode(archivoUpload.FileName);
            }
            else if (archivoUpload.HasFile)
            {
                Session["archivoUpload"] = archivoUpload;
                Session["archivoUploadbytes"] = archivoUpload.FileBytes;
                lblDocumentoNombre.Text = "Archivo Cargado:" + HttpUtility.HtmlEncode(archivoUpload.FileName);
            }
        }


    }
}
