/*
 * Fills the article-request form from a saved tbl_SolicitudArticulos when a request is opened for
 * editing. It also reacts to a change of product type and keeps uploaded image and document files
 * in session across postbacks. cargarCamposSolicitudEdit reads the request, the provider JSON held
 * in Session["Proveedor"] and further JSON from the cl service (the buyer, the ATC levels, the
 * branch restrictions), and writes each value into its control. Most fields are set in their own
 * empty try/catch, so a missing value or an option absent from a list leaves that control
 * untouched and the fill goes on; statements outside those blocks abort the rest and report
 * through the outer catch. Lists whose options depend on another choice, such as the countries and
 * the ATC levels, are bound before their saved value is selected.
 */
using Entidades;
using Newtonsoft.Json;
using SitioPortalProveedoresAdmin.Models.ViewModel;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SitioPortalProveedoresAdmin
{
    public partial class IngresoInformacionSolicitud : System.Web.UI.Page
    {
        #region carga de datos en pantalla y en caso de editar solicitud carga informacion al formulario conn el util
        /// <summary>
        /// Fills every control for an existing request. Order matters: the country list and each
        /// ATC level are bound from the value chosen just above them before the saved id is
        /// selected. The per-type screen settings are applied near the end, before the maximum
        /// temperature text is written.
        /// </summary>
        protected void cargarCamposSolicitudEdit(Entidades.tbl_SolicitudArticulos soli)
        {


            // Only failures in statements not wrapped in their own try reach the catch at the end,
            // for example a missing Session["Proveedor"], a product type that is not in
            // ddlProducto, or a break in the ATC cascade. The fill stops there and the error is
            // shown to the user.
            try
            {
                // The request id is shown as text, and the two helpers below receive this label's
                // text, so it must be set first.
                this.lblNrosolicitud.Text = soli.sa_idsolicitud.ToString();
                CargarCodigoBarras(this.lblNrosolicitud.Text);
                CargarOtraConcentracion(this.lblNrosolicitud.Text);
                // The article label copies whatever txtNombre holds at this moment; no name field
                // of the request is read here.
                this.lblarticulo.Text = this.txtNombre.Text;

                this.lblArticuloCodigo.Text = soli.sa_codigoCodificacion.ToString();
                this.lblRucProveedorInfo.Text = soli.sa_numero_idproveedor.ToString();


                // Session["Proveedor"] holds the provider serialized as JSON; if the key is
                // absent, ToString throws and the outer catch ends the fill.
                Proveedor proveedor = JsonConvert.DeserializeObject<Proveedor>(Session["Proveedor"].ToString());

                this.lblNombreProveedorInfo.Text = proveedor.nombre_razon;

                String ced = soli.sa_numero_idcomprador.ToString();

                // The buyer is looked up by the id number stored on the request; the service
                // answers with a JSON string whose Nombre and Apellido are joined with one space.
                string mystring = cl.getDatosEmpleadoPorCedula(ced);
                CompradorViewModel res = JsonConvert.DeserializeObject<CompradorViewModel>(mystring);
                this.lblCompradorInfo.Text = res.Nombre + " " + res.Apellido;

                // Not wrapped in its own try: if the stored type is not an item of ddlProducto,
                // setting it throws and nothing after this line is filled. The product-text check
                // and the call to aplicarParametrizadoPantallas near the end depend on this
                // selection.
                ddlProducto.SelectedValue = soli.sa_tipoProducto.ToString();
                this.lblTipoProductoSeleccionado.Text = ddlProducto.SelectedItem.Text;

                // Each one-line try from here on selects or writes a single value and ignores any
                // failure, such as a stored id that is not in the list or a null value whose
                // ToString throws. The control then keeps what it had.
                try { ddlComprador.SelectedValue = soli.sa_numero_idcomprador.ToString(); } catch { }
                try
                {
                    ddlLFabricante.SelectedValue = soli.sa_laboratorio.ToString();
                    // The laboratory option "-2" stands for a laboratory typed by hand: its text
                    // box is shown and its required validator enabled. Any other choice hides the
                    // box and disables the validator, so a hidden field cannot block the submit.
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
                catch { }

                // The origin id decides which countries fill ddlPaisFabricante, so this must run
                // before the saved country is selected.
                String idOrigen = soli.sa_origen.ToString();//Tipo Origen Pais
                try
                {
                    // Ids "2" to "7" each bind up to 50 countries whose id_origen equals the id,
                    // then insert a top item. Any other id, such as "1", matches no case and
                    // leaves the country list as it was, so the saved country can only be selected
                    // if it is already there.
                    switch (idOrigen)
                    {
                        case "2":
                            //Americas
                            ddlPaisFabricante.DataSource = Consultar("SELECT TOP (50) * FROM [EasygestionEmpresarial].[ppr].[tbl_pais_articulo] WITH (NOLOCK) WHERE id_origen='2';");
                            ddlPaisFabricante.DataValueField = "id_pais";
                            ddlPaisFabricante.DataTextField = "pais";
                            ddlPaisFabricante.DataBind();
                            // The placeholder gets value "0" at index 0, so a form with no country
                            // chosen posts "0".
                            ddlPaisFabricante.Items.Insert(0, new System.Web.UI.WebControls.ListItem("[Seleccionar]", "0"));
                            break;
                        case "3":
                            //Asia
                            ddlPaisFabricante.DataSource = Consultar("SELECT TOP (50) * FROM [EasygestionEmpresarial].[ppr].[tbl_pais_articulo] WITH (NOLOCK) WHERE id_origen='3';");
                            ddlPaisFabricante.DataValueField = "id_pais";
                            ddlPaisFabricante.DataTextField = "pais";
                            ddlPaisFabricante.DataBind();
                            ddlPaisFabricante.Items.Insert(0, new System.Web.UI.WebControls.ListItem("[Seleccionar]", "0"));
                            break;
                        case "4":
                            //Africa
                            ddlPaisFabricante.DataSource = Consultar("SELECT TOP (50) * FROM [EasygestionEmpresarial].[ppr].[tbl_pais_articulo] WITH (NOLOCK) WHERE id_origen='4';");
                            ddlPaisFabricante.DataValueField = "id_pais";
                            ddlPaisFabricante.DataTextField = "pais";
                            ddlPaisFabricante.DataBind();
                            ddlPaisFabricante.Items.Insert(0, new System.Web.UI.WebControls.ListItem("[Seleccionar]", "0"));
                            break;
                        case "5":
                            // Europa
                            ddlPaisFabricante.DataSource = Consultar("SELECT TOP (50) * FROM [EasygestionEmpresarial].[ppr].[tbl_pais_articulo] WITH (NOLOCK) WHERE id_origen='5';");
                            ddlPaisFabricante.DataValueField = "id_pais";
                            ddlPaisFabricante.DataTextField = "pais";
                            ddlPaisFabricante.DataBind();
                            ddlPaisFabricante.Items.Insert(0, new System.Web.UI.WebControls.ListItem("[Seleccionar]", "0"));
                            break;
                        case "6":
                            //Oceania
                            ddlPaisFabricante.DataSource = Consultar("SELECT TOP (50) * FROM [EasygestionEmpresarial].[ppr].[tbl_pais_articulo] WITH (NOLOCK) WHERE id_origen='6';");
                            ddlPaisFabricante.DataValueField = "id_pais";
                            ddlPaisFabricante.DataTextField = "pais";
                            ddlPaisFabricante.DataBind();
                            ddlPaisFabricante.Items.Insert(0, new System.Web.UI.WebControls.ListItem("[Seleccionar]", "0"));
                            break;

                        case "7":
                            //No Definido
                            ddlPaisFabricante.DataSource = Consultar("SELECT TOP (50) * FROM [EasygestionEmpresarial].[ppr].[tbl_pais_articulo] WITH (NOLOCK) WHERE id_origen='7';");
                            ddlPaisFabricante.DataValueField = "id_pais";
                            ddlPaisFabricante.DataTextField = "pais";
                            ddlPaisFabricante.DataBind();
                            ddlPaisFabricante.Items.Insert(0, new System.Web.UI.WebControls.ListItem("[Seleccionar]", "0"));
                            break;
                    }
                }
                catch { }

                // The origin list and then the country are selected only after the countries were
                // bound above; selecting the country earlier would fail silently.
                try { ddlPLFabricante.SelectedValue = soli.sa_origen.ToString(); } catch { }
                try
                {
                    ddlPaisFabricante.SelectedValue = soli.id_pais.ToString();
                }
                catch { }
                try { txtPresentacion.Text = soli.sa_presentacion.ToString(); } catch { }
                try { txtCB14.Text = soli.sa_codigoBarraCaja.ToString(); } catch { }
                try { txtMarca.Text = soli.sa_marca_descripcion.ToString(); } catch { }
                try { txtCantidad.Text = soli.sa_cantidad_empaque.ToString(); } catch { }
                try { txtCB13.Text = soli.sa_codigoBarra.ToString(); } catch { }
                try { ddlMasterP.SelectedValue = soli.sa_masterPack.ToString(); } catch { }
                try { txtMasterP.Text = soli.sa_cantidadMasterPack.ToString(); } catch { }
                try { ddlCondiciones.SelectedValue = soli.sa_condicionAlmacenamiento.ToString(); } catch { }
                try { ddlFamilia.SelectedValue = soli.sa_id_familia.ToString(); } catch { }
                try { ddlEmpaque.SelectedValue = soli.sa_empaque.ToString(); } catch { }
                // The stored medicine types are one string of values separated by '|'. For "1|3",
                // the items with value "1" and "3" are selected. Values with no matching item are
                // ignored, and items already selected are not cleared.
                try
                {

                    //medicamentos
                    string[] values = soli.sa_tipoMedicamento.ToString().Split('|');
                    foreach (var valor in values)
                    {
                        foreach (ListItem itm in lbTipoMedicina.Items)
                        {

                            if (itm.Value.Equals(valor))
                            {
                                itm.Selected = true;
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

                try
                {
                    int maxTemperaturaCargada = soli.sa_maxTemperatura;
                    // A stored maximum of 1 or more marks temperature control as "1" (yes); 0 or a
                    // negative number marks "0".
                    if (maxTemperaturaCargada >= 1)
                    {
                        rbTemperaturaA.SelectedValue = "1";
                    }
                    else
                    {
                        rbTemperaturaA.SelectedValue = "0";
                    }

                    //Habilita cuadros de texto temperatura maxima y minima
                    if (int.Parse(rbTemperaturaA.SelectedValue.ToString()) == 1)
                    {
                        // Only the "1" choice makes the maximum temperature box editable; its
                        // value is written at the very end of the method.
                        txtmaxT.ReadOnly = false;
                    }
                    else
                    {
                        txtmaxT.ReadOnly = true;
                    }
                }
                catch { }

                //Habilita los cuadros de texto de maxima y minima cadena de frio

                try
                {
                    int maxFrioCargado = soli.sa_maxCadenaFrio;
                    // Cold chain counts as active only when the stored maximum is above 0. A
                    // request with only a minimum set shows "0" and read-only boxes, though both
                    // stored values are still written into them below.
                    if (maxFrioCargado > 0)
                    {
                        //activo yes
                        rbCadenaFrio.SelectedValue = "1";
                    }
                    else
                    {
                        //activo no
                        rbCadenaFrio.SelectedValue = "0";
                    }


                    // The maximum and minimum cold-chain boxes change together with the radio
                    // choice.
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
                catch { }


                try
                {
                    //cadena frio
                    txtmax.Text = soli.sa_maxCadenaFrio.ToString();
                }
                catch { }
                try { txtmin.Text = soli.sa_minCadenaFrio.ToString(); } catch { }


                //Clasificacion ATC

                ddlCTipoMedicina.SelectedValue = soli.sa_clasificacionMedicamento.ToString();


                //CARGAR ATC1=================================================================

                //cargar categorias atc1

                try { ddlCat1.SelectedValue = soli.sa_clasificacion1.ToString(); } catch { }

                //cargar categorias atc2
                string jsonAtcs2 = cl.getClasificacionAtcByTipoYAbreviatura("2", ddlCat1.SelectedItem.Text.Split(' ')[0] + "%");
                // ATC levels 2 to 5 cascade. Each level's list is requested with the level number
                // and the first word of the parent's selected text plus "%", so a parent shown as
                // "N SISTEMA NERVIOSO" requests "N%". The parent's saved value must be selected
                // before each request, and none of these steps has its own try.
                List<Entidades.tbl_ClasificacionAtc> clasificacionesAtc2 = JsonConvert.DeserializeObject<List<Entidades.tbl_ClasificacionAtc>>(jsonAtcs2);

                ddlCat2.DataSource = clasificacionesAtc2;
                tbl_ClasificacionAtc cs2 = new tbl_ClasificacionAtc();
                cs2.ca_descripcion = "--Seleccione--";
                cs2.ca_id = -1;
                // The placeholder with id -1 is added to the same list object after it became the
                // DataSource but before DataBind, so it is bound as well, as the last item.
                clasificacionesAtc2.Add(cs2);
                ddlCat2.DataValueField = "ca_id";
                ddlCat2.DataTextField = "ca_descripcion";
                ddlCat2.DataBind();
                // The last item is the placeholder, so the level starts at "--Seleccione--" (-1).
                // The saved id replaces it below only when that id was among the bound items.
                ddlCat2.SelectedValue = clasificacionesAtc2[clasificacionesAtc2.Count - 1].ca_id.ToString();
                // A level is enabled only when its parent is enabled; when the parent is disabled,
                // this level's Enabled state is left as it was.
                if (ddlCat1.Enabled) { ddlCat2.Enabled = true; }


                try { ddlCat2.SelectedValue = soli.sa_clasificacion2.ToString(); } catch { }
                //clasificacio 3

                string jsonAtcs3 = cl.getClasificacionAtcByTipoYAbreviatura("3", ddlCat2.SelectedItem.Text.Split(' ')[0] + "%");
                // Level 3 is filtered by the text of the level-2 item now selected. If no saved
                // level-2 id matched, that item is the placeholder, and its first word
                // "--Seleccione--" is what gets sent.
                List<Entidades.tbl_ClasificacionAtc> clasificacionesAtc3 = JsonConvert.DeserializeObject<List<Entidades.tbl_ClasificacionAtc>>(jsonAtcs3);

                ddlCat3.DataSource = clasificacionesAtc3;
                tbl_ClasificacionAtc cs3 = new tbl_ClasificacionAtc();
                cs3.ca_descripcion = "--Seleccione--";
                cs3.ca_id = -1;
                clasificacionesAtc3.Add(cs3);
                ddlCat3.DataValueField = "ca_id";
                ddlCat3.DataTextField = "ca_descripcion";
                ddlCat3.DataBind();
                ddlCat3.SelectedValue = clasificacionesAtc3[clasificacionesAtc3.Count - 1].ca_id.ToString();
                if (ddlCat2.Enabled) ddlCat3.Enabled = true;
                try { ddlCat3.SelectedValue = soli.sa_clasificacion3.ToString(); } catch { }


                //clasificacion 4
                string jsonAtcs4 = cl.getClasificacionAtcByTipoYAbreviatura("4", ddlCat3.SelectedItem.Text.Split(' ')[0] + "%");
                List<Entidades.tbl_ClasificacionAtc> clasificacionesAtc4 = JsonConvert.DeserializeObject<List<Entidades.tbl_ClasificacionAtc>>(jsonAtcs4);

                ddlCat4.DataSource = clasificacionesAtc4;
                tbl_ClasificacionAtc cs4 = new tbl_ClasificacionAtc();
                cs4.ca_descripcion = "--Seleccione--";
                cs4.ca_id = -1;
                clasificacionesAtc4.Add(cs4);
                ddlCat4.DataValueField = "ca_id";
                ddlCat4.DataTextField = "ca_descripcion";
                ddlCat4.DataBind();
                // Here the placeholder is selected by its own id instead of by list position; both
                // give -1.
                ddlCat4.SelectedValue = cs4.ca_id.ToString();
                if (ddlCat3.Enabled) ddlCat4.Enabled = true;
                try { ddlCat4.SelectedValue = soli.sa_clasificacion4.ToString(); } catch { }
                //clasificacion 5
                string jsonAtcs5 = cl.getClasificacionAtcByTipoYAbreviatura("5", ddlCat4.SelectedItem.Text.Split(' ')[0] + "%");
                List<Entidades.tbl_ClasificacionAtc> clasificacionesAtc5 = JsonConvert.DeserializeObject<List<Entidades.tbl_ClasificacionAtc>>(jsonAtcs5);



                ddlCat5.DataSource = clasificacionesAtc5;
                tbl_ClasificacionAtc cs5 = new tbl_ClasificacionAtc();
                cs5.ca_descripcion = "--Seleccione--";
                cs5.ca_id = -1;
                clasificacionesAtc5.Add(cs5);
                ddlCat5.DataValueField = "ca_id";
                ddlCat5.DataTextField = "ca_descripcion";
                ddlCat5.DataBind();
                ddlCat5.SelectedValue = cs5.ca_id.ToString();
                if (ddlCat4.Enabled) ddlCat5.Enabled = true;
                // Level 5 is the last one; no further list depends on its selection.
                try { ddlCat5.SelectedValue = soli.sa_clasificacion5.ToString(); } catch { }


                try
                {
                    txtPrincipio.Text = soli.sa_principioActivo.ToString();
                }
                catch { }

                //Formas Farmaceuticas
                try
                {
                    ddlFFarmaceutica.SelectedValue = soli.sa_formaFarmaceutica.ToString();
                    // "-2" means a form typed by hand: the stored free text is loaded, and its box
                    // is made visible and required. No branch hides the box for other values.
                    if (ddlFFarmaceutica.SelectedValue.Equals("-2"))
                    {
                        txtOtraFormaFarmaceutica.Text = soli.sa_forma_farmaceutica_otra;

                        txtOtraFormaFarmaceutica.Visible = true;
                        rftxtOtraFormaFarmaceutica.Enabled = true;

                    }
                }
                catch { }

                //Forma Agrupada
                try
                {
                    ddlFormaAgrupada.SelectedValue = soli.sa_formaAgrupada.ToString();
                }
                catch { }

                //Precio techo STPF
                try
                {
                    txtPrecioTecho.Text = soli.sa_precioTechoStfp.ToString();
                }
                catch { }

                //Precio techo presentacion
                try
                {
                    txtPreciotechoPresen.Text = soli.sa_precioPresentacion.ToString();
                }
                catch { }

                //Fecha Fijacion
                //----------------
                try
                {
                    // Only a stored date is written, formatted as yyyy-MM-dd; with no date the box
                    // keeps its text.
                    if (soli.sa_fechaFijacion.HasValue && soli.sa_fechaFijacion.HasValue)
                    {
                        this.txtFechaFijacion.Text = soli.sa_fechaFijacion.Value.ToString("yyyy-MM-dd");
                    }
                    else
                    {

                    }

                }
                catch { }

                //concentracion
                try
                {
                    ddlConcentracion.SelectedValue = soli.sa_concentracion.ToString();
                    // "-2" means a concentration typed by hand. As with the pharmaceutical form,
                    // the free text is loaded and the box is shown, enabled and made required.
                    if (ddlConcentracion.SelectedValue.Equals("-2"))
                    {
                        txtOtraConcentracion.Text = soli.sa_concentracion_otra;

                        txtOtraConcentracion.Visible = true;
                        rftxtOtraConcentracion.Enabled = true;
                        txtOtraConcentracion.Enabled= true;
                    }
                }
                catch { }


                //indicaiones
                try
                {
                    txtIndicaciones.Text = soli.sa_indicaciones.ToString();
                }
                catch { }

                try
                {
                    txtPosologia.Text = soli.sa_posologia.ToString();
                }
                catch { }

                try
                {
                    txtContraInd.Text = soli.sa_contraindicaciones.ToString();
                }
                catch { }

                try
                {
                    txtrecomenda.Text = soli.sa_recomendaciones.ToString();
                }
                catch { }

                //producto similar
                try
                {
                    txtProdSimilar.Text = soli.sa_ProductoSimilar.ToString();
                }
                catch { }


                //caracteristicas de empaque
                //-------------------------------------

                try
                {
                    txtpeso.Text = soli.sa_peso.ToString();
                }
                catch { }

                try
                {
                    txtTiempoVida.Text = soli.sa_tiempoVidaUtil.ToString();
                }
                catch { }

                try
                {
                    txtAlto.Text = soli.sa_alto.ToString();
                }
                catch { }

                try
                {
                    txtAncho.Text = soli.sa_ancho.ToString();
                }
                catch { }

                try
                {
                    txtProfundidad.Text = soli.sa_profundidad.ToString();
                }
                catch { }



                //impuestos
                //---------------
                try
                {
                    // Plain boolean flags map to "1" for true and "0" for false in their yes/no
                    // radio lists.
                    rbIva.SelectedValue = soli.sa_grabaIva ? "1" : "0";
                }
                catch { }

                try
                {
                    rbIce.SelectedValue = soli.sa_grabaIce ? "1" : "0";
                }
                catch { }
                try
                {
                    rbVerde.SelectedValue = soli.sa_impuestoVerde ? "1" : "0";
                }
                catch { }

                try
                {
                    rbDescuento.SelectedValue = soli.sa_restringidoDescuento ? "1" : "0";
                }
                catch { }

                try
                {
                    txtcosto.Text = soli.sa_costo.ToString();
                }
                catch { }
                try
                {
                    txtdevCad.Text = soli.sa_politicaDevolucion.ToString();
                }
                catch { }

                try
                {
                    txtpvf.Text = soli.sa_pvf.ToString();
                }
                catch { }

                try
                {
                    txtpvp.Text = soli.sa_pvp.ToString();
                }
                catch { }

                //Division

                try
                {
                    //Division
                    ddlDivision.SelectedValue = soli.li_compania + "-" + soli.li_linea + "-" + soli.li_clase;
                }
                catch { }



                //Adquisicion
                try
                {
                    // Adquisition uses the same select-or-ignore pattern; an id missing from
                    // ddlAdquisicion leaves the current selection.
                    ddlAdquisicion.SelectedValue = soli.sa_adquisicion.ToString();
                }
                catch { }


                try
                {
                    // Nullable flags use three values: true gives "1", false gives "0" and null
                    // gives "-1". A request that never answered therefore needs a "-1" item in the
                    // list; without one the selection fails and is ignored.
                    rbVenta.SelectedValue = soli.sa_venta_fraccion == true ? "1" : (soli.sa_venta_fraccion == null ? "-1" : "0");
                }
                catch { }

                try
                {
                    rbNuevo.SelectedValue = soli.sa_producto_nuevo == true ? "1" : (soli.sa_producto_nuevo == null ? "-1" : "0");
                }
                catch { }

                // A product that is not new ("0") may be a reactivation. The reactivation asterisk
                // appears, and the reactivation radio is enabled only if the new-product radio is
                // enabled. Both branches load the reactivation flag; only the asterisk and the
                // enabling differ.
                if (rbNuevo.SelectedValue.Equals("0"))
                {
                    asteriscoReactivacion.Visible = true;
                    if (rbNuevo.Enabled)
                    {
                        rbReactivacion.Enabled = true;
                    }
                    try
                    {
                        // Only an explicit true gives "1"; false and null both give "0".
                        rbReactivacion.SelectedValue = soli.sa_reactivacion_producto == true ? "1" : "0";
                    }
                    catch { }
                }

                else
                {
                    try
                    {
                        rbReactivacion.SelectedValue = soli.sa_reactivacion_producto == true ? "1" : "0";
                    }
                    catch { }
                    asteriscoReactivacion.Visible = false;

                }

                // The product code is required only for a reactivated product that is not new. Its
                // box and validator are enabled only when the reactivation radio is enabled, and
                // the stored code is then loaded.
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
                    catch { }                }
                else
                {
                    // Otherwise only the asterisk is hidden; the code box keeps its enabled state
                    // and text.
                    asteriscoCodigo.Visible = false;
                }

                //Bandera reemplazo herencia
                try
                {
                    // The stored flag is converted to bool: true gives "1", anything else "0". A
                    // value that cannot be converted throws, and the radio keeps its state.
                    rbReemplazoHerencia.SelectedValue = Convert.ToBoolean(soli.sa_reemplazo_herencia)==true ? "1" : "0";
                }
                catch { }

                //Codigo reemplazo por barra
                txtCodigoReemplazo.Text = soli.sa_codigo_reemplazo;
                

                // Branch restrictions come back as a JSON list. This call and the matching loop
                // have no try of their own, so a failure here stops the fill.
                List<tbl_SolicitudArticulosRestricciones> restris = JsonConvert.DeserializeObject<List<tbl_SolicitudArticulosRestricciones>>(cl.Get_SolicitudRestriccionesBySolicitud(soli.sa_idsolicitud));
                if (restris.Count > 0)
                {
                    // When the request has any restriction, the last list item is unselected
                    // before the saved ones are applied. With no restriction it keeps its state.
                    lbRestricciones.Items[lbRestricciones.Items.Count - 1].Selected = false;
                }
                foreach (tbl_SolicitudArticulosRestricciones restNew in restris)
                {
                    foreach (ListItem item in this.lbRestricciones.Items)
                    {
                        // Items are matched on "company-branch": a restriction with company 1 and
                        // branch 12 selects the item whose value is "1-12".
                        if (item.Value.Equals(restNew.sar_compania + "-" + restNew.sar_sucursal))
                        {
                            item.Selected = true;
                        }
                    }
                }
                try
                {
                    // Family is selected a second time, after the restrictions; as before, an id
                    // not in the list is ignored.
                    ddlFamilia.SelectedValue = soli.sa_id_familia.ToString();
                }
                catch { }

                try
                {
                    txtModelo.Text = soli.sa_modelo.ToString();
                }
                catch { }

                try
                {
                    ddlTipo.SelectedValue = soli.sa_id_tipo.ToString();
                }
                catch { }

                try
                {
                    ddlDeducible.SelectedValue = soli.sa_deducible.ToString();
                }
                catch { }

                try
                {
                    ddlviaAdministracion.SelectedValue = soli.sa_id_via_administracion.ToString();
                }
                catch { }

                try
                {
                    // An empty code shows "N/A". A null code makes ToString throw, so the box
                    // keeps its text.
                    txtCodigoATC.Text = String.IsNullOrEmpty(soli.sa_codigo_msp.ToString()) ? "N/A" : soli.sa_codigo_msp.ToString();
                }
                catch { }

                try
                {
                    txtdescripcionMSP.Text = soli.sa_descripcion_cum_msp.ToString();
                }
                catch { }

                try
                {
                    txtCumRS.Text = soli.sa_cum_rs.ToString();
                }
                catch { }

                try
                {
                    txtAutorizacion.Text = soli.sa_autorizacion_distribucion.ToString();
                }
                catch { }

                try
                {
                    // The nullable date is cast to DateTime; with no value the cast throws and the
                    // box keeps its text.
                    txtFechaDistribucion.Text = ((DateTime)soli.sa_caducidad_distribucion).ToString("yyyy-MM-dd");
                }
                catch { }

                try
                {
                    // Same three-valued mapping as the sale-by-fraction flag; the service and
                    // virtual flags below follow it too.
                    rbVadecum.SelectedValue = soli.sa_vadecum == true ? "1" : (soli.sa_vadecum == null ? "-1" : "0");
                }
                catch { }

                try
                {
                    rbServicio.SelectedValue = soli.sa_es_servicio == true ? "1" : (soli.sa_es_servicio == null ? "-1" : "0");
                }
                catch { }

                try
                {
                    rbVirtual.SelectedValue = soli.sa_es_virtual == true ? "1" : (soli.sa_es_virtual == null ? "-1" : "0");
                }
                catch { }

                try
                {
                    // Setting Text on a list control selects the item whose value matches that
                    // text.
                    ddlVentaPos.Text = soli.sa_fac_venta_pos.ToString();
                }
                catch { }

                try
                {
                    txtcantidadVentaPos.Text = soli.sa_cantidad_fac_venta_pos.ToString();
                }
                catch { }

                try
                {
                    ddlfactorDistribucion.Text = soli.sa_fac_distribucion.ToString();
                }
                catch { }

                try
                {
                    txtcantidadFactorDistribucion.Text = soli.sa_cantidad_fac_distribucion.ToString();
                }
                catch { }
                try
                {
                    // Product types other than these four lose the health-registration fields,
                    // which become disabled and no longer required. The comparison uses the
                    // displayed text, so renaming an item in ddlProducto changes the outcome.
                    if (!ddlProducto.SelectedItem.Text.Equals("MEDICAMENTOS")
                    && !ddlProducto.SelectedItem.Text.Equals("PRODUCTOS NATURALES")
                    && !ddlProducto.SelectedItem.Text.Equals("HOMEOPATICOS")
                    && !ddlProducto.SelectedItem.Text.Equals("CONTROLADOS"))
                    {
                        desactivarDescripcionMedicamentoCodificacion();
                    }
                }
                catch (Exception) { }
                try
                {
                    txtDescuentoProdNuevo.Text = soli.sa_descuento_producto_nuevo.ToString();
                }
                catch { }

                try
                {
                    txtDescuentoCompra.Text = soli.sa_descuento_compra.ToString();
                }
                catch { }

                try
                {
                    txtBonificacionCompra.Text = soli.sa_bonificacion_compra.ToString();
                }
                catch { }

                try
                {
                    txtBDCantidad.Text = soli.sa_bd_cantidad.ToString();
                }
                catch { }

                try
                {
                    txtBDBonificacion.Text = soli.sa_bd_bonificacion.ToString();
                }
                catch { }

                try
                {
                    txtNombreLaboratorioFabrica.Text = soli.sa_nombre_laboratorio_fabricante.ToString();
                }
                catch { }

                try
                {
                    rbFotosensible.SelectedValue = soli.sa_fotosensible ? "1" : "0";
                }
                catch { }

                try
                {
                    rbInflamable.SelectedValue = soli.sa_inflamable ? "1" : "0";
                }
                catch { }
                try
                {
                    rbCertificado.SelectedValue = soli.sa_certificado ? "1" : "0";
                }
                catch { }

                try
                {
                    rbEnvioMuestra.SelectedValue = soli.sa_envio_muestra ? "1" : "0";
                }
                catch { }

                try
                {
                    txtEfectosSecundarios.Text = soli.sa_efectos_secundarios.ToString();
                }
                catch { }

                try
                {
                    dllUnidadMedida.SelectedValue = soli.sa_id_tipo_unidad_medida.ToString();
                }
                catch { }

                try
                {
                    ddlEmbalajePrimario.SelectedValue = soli.sa_id_tipo_embalaje_primario.ToString();
                }
                catch { }

                try
                {
                    ddlEmbalajeSecundario.SelectedValue = soli.sa_id_tipo_embalaje_secundario.ToString();
                }
                catch { }

                try
                {
                    txtCantidadEmbalajePrimario.Text = soli.sa_cant_embalaje_primario.ToString();
                }
                catch { }

                try
                {
                    txtCantEmbalajeSecundario.Text = soli.sa_cant_embalaje_secundario.ToString();
                }
                catch { }

                try
                {
                    txtSabor.Text = soli.sa_sabor.ToString();
                }
                catch { }

                try
                {
                    txtAroma.Text = soli.sa_aroma.ToString();
                }
                catch { }

                try
                {
                    txtTalla.Text = soli.sa_talla.ToString();
                }
                catch { }

                try
                {
                    txtModoEmpleo.Text = soli.sa_modo_empleo.ToString();
                }
                catch { }

                // Applies the screen settings of the selected product type. Convert.ToInt32 throws
                // on a non-numeric value, which ends in the outer catch.
                aplicarParametrizadoPantallas(Convert.ToInt32(ddlProducto.SelectedValue));

                try
                {
                    // The maximum temperature is written after the per-type settings above, as the
                    // last step of the fill.
                    this.txtmaxT.Text = soli.sa_maxTemperatura.ToString();
                }
                catch { }

            }
            catch (Exception ex)
            {
                String message = "Ha ocurrido un error.";
                // The fixed prefix and the exception text are encoded as a JavaScript string and
                // passed to a client function named error when the page next renders. The key
                // "error" allows one such script per request.
                System.Web.UI.ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('" + HttpUtility.JavaScriptStringEncode(message + ex.Message) + "');", true);
            }
        }
        #endregion
        /// <summary>
        /// Used for product types outside the medicine group. It disables the registration controls
        /// and hides their asterisks, and disables the required validators for the administration
        /// route, the MSP description and the CumRS. The ATC code, authorization and distribution
        /// date boxes are disabled but their validators are not touched here.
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

        /// <summary>
        /// Keeps the chosen image across postbacks, since a file input does not post its file
        /// again. If no file is posted and none is stored, nothing changes.
        /// </summary>
        public void guardarSessionImagen()
        {
            // On the first upload, both the control and its bytes are stored. The bytes have their
            // own key so later requests can read the contents without the file being posted again.
            if (Session["archivoUploadImage"] == null && archivoUploadImage.HasFile)
            {
                Session["archivoUploadImage"] = archivoUploadImage;
                Session["archivoUploadImagebytes"] = archivoUploadImage.FileBytes;
                this.lblImageNombre.Text = "Archivo Cargado: " + HttpUtility.HtmlEncode(archivoUploadImage.FileName);

            }
            else if (Session["archivoUploadImage"] != null && !archivoUploadImage.HasFile)
            {//aplicar session a la variable
                // No new file but one in session: the field is pointed at the stored control, so
                // code later in this request sees the earlier upload and its name.
                archivoUploadImage = (FileUpload)Session["archivoUploadImage"];
                this.lblImageNombre.Text = "Archivo Cargado: " + HttpUtility.HtmlEncode(archivoUploadImage.FileName);
            }
            else if (archivoUploadImage.HasFile)
            {
                // A new file while one is already stored replaces both session entries.
                Session["archivoUploadImage"] = archivoUploadImage;
                Session["archivoUploadImagebytes"] = archivoUploadImage.FileBytes;
                this.lblImageNombre.Text = "Archivo Cargado: " + HttpUtility.HtmlEncode(archivoUploadImage.FileName);
            }

        }

        /// <summary>
        /// Changing the product type enables the buyer list and stores the type's text and id in
        /// session for later requests. It enables the tabs and documents set up for the type, and
        /// decides whether bulk upload is offered.
        /// </summary>
        protected void changeTipoProducto(object sender, EventArgs e)
        {

            // The buyer list becomes usable once a product type is chosen.
            this.ddlComprador.Enabled = true;


            this.lblTipoProductoSeleccionado.Text = ddlProducto.SelectedItem.Text;
            // These keys are read by other requests of the page; the id is stored as the list
            // value string.
            Session["TipoProductoSeleccionado"] = ddlProducto.SelectedItem.Text;
            Session["IDTipoProductoSeleccionado"] = ddlProducto.SelectedValue;
            aplicarParametrizadoPantallas(Convert.ToInt32(ddlProducto.SelectedValue));
            activarDocumentosPorParametrizado();

            //rango de carga para tab carga
            List<tbl_TipoDocumento> parametrizados = buscarParametrizado(Convert.ToInt32(ddlProducto.SelectedValue), "P");
            // Bulk upload is offered only when the document types set up for this product type
            // under "P" include one whose description is exactly "CARGA MASIVA".
            tbl_TipoDocumento masivo = parametrizados.Find(x => x.td_descripcion.Equals("CARGA MASIVA"));

            if (masivo != null)
            {
                lblrbCargaIndividualOMasiva.Attributes["style"] = "color:black";
                rbCargaIndividualOMasiva.Enabled = true;
                // The selection is cleared so the user must choose individual or bulk upload
                // explicitly.
                rbCargaIndividualOMasiva.SelectedIndex = -1;
            }
            else
            {
                lblrbCargaIndividualOMasiva.Attributes["style"] = "color:gray";
                rbCargaIndividualOMasiva.Enabled = false;
                // With no bulk option, the choice is locked to the item with value "0" and its
                // label is grayed.
                rbCargaIndividualOMasiva.SelectedValue = "0";

            }
        }

        public void abrirDialogoEliminar(object sender, EventArgs e)
        {

            // Uses jQuery's Bootstrap modal call to show the confirmation dialog with id
            // exampleModalCenter after the page renders.
            System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " $('#exampleModalCenter').modal('show');", true);

        }

        /// <summary>
        /// Same three cases as for the image, under the archivoUpload and archivoUploadbytes keys;
        /// the label text has no space after the colon.
        /// </summary>
        public void guardarSessionDocumento()
        {
            if (Session["archivoUpload"] == null && archivoUpload.HasFile)
            {
                Session["archivoUpload"] = archivoUpload;
                Session["archivoUploadbytes"] = archivoUpload.FileBytes;
                this.lblDocumentoNombre.Text = "Archivo Cargado:" + HttpUtility.HtmlEncode(archivoUpload.FileName);
            }
            else if (Session["archivoUpload"] != null && !archivoUpload.HasFile)
            {//aplicar session a la variable

                archivoUpload = (FileUpload)Session["archivoUpload"];
                this.lblDocumentoNombre.Text = "Archivo Cargado:" + HttpUtility.HtmlEncode(archivoUpload.FileName);
            }
            else if (archivoUpload.HasFile)
            {
                Session["archivoUpload"] = archivoUpload;
                Session["archivoUploadbytes"] = archivoUpload.FileBytes;
                this.lblDocumentoNombre.Text = "Archivo Cargado:" + HttpUtility.HtmlEncode(archivoUpload.FileName);
            }

        }
    }
}
