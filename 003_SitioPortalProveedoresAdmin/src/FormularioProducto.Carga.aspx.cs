/*
 * Loads a product request that a queue page put in session, fills the whole product form from it
 * and keeps uploaded files alive across postbacks. Page_Load first re-attaches any stored document
 * and image uploads, sends the user to Login.aspx when the employee, request or module is missing,
 * and on the first request fills the lists and then copies every request field into the controls
 * through cargarCamposSolicitudEdit. Most fields are set inside their own empty try/catch, so a
 * missing value or a value absent from a list leaves only that control unset. The unguarded steps
 * are different: an exception there stops the fill and reaches the outer catch, which shows an
 * error in the browser. The file-upload helpers share the session keys archivoUpload,
 * archivoUploadbytes, archivoUploadImage and archivoUploadImagebytes.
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
    public partial class FormularioProducto : System.Web.UI.Page
    {
        /// <summary>
        /// Runs on every request, before the postback event handlers of the controls, so files and
        /// dynamic buttons restored here are already in place when a click handler runs.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Both upload helpers run before the session check and outside the IsPostBack block,
            // so a file picked on any postback is saved, or a stored one restored, on every
            // request.
            guardarSessionDocumento();
            guardarSessionImagen();

            // The queues put the request, its supplier and the department in session before coming here.
            if (Session["Empleado"] == null || Session["Solicitud"] == null || Session["modulo"] == null)
            {
                // Response.Redirect with only a URL ends the response, so none of the form-filling
                // code below runs without the three session values.
                Response.Redirect("Login.aspx");
            }

            // The form is filled only on the first request; on postbacks the controls keep their
            // values through view state, and refilling them would overwrite the user's edits.
            if (!IsPostBack)
            {
                tbl_SolicitudArticulos solicitud = (tbl_SolicitudArticulos)Session["Solicitud"];
                // Only the id is kept as a separate session value; the full request object stays
                // under Solicitud.
                Session["idSolicitud"] = solicitud.sa_idsolicitud;
                // Clearing the stored tab on a fresh load makes the page start from the tab chosen
                // below, not from one remembered from an earlier request.
                Session["actualTab"] = null;
                lblmodulo.Text = Session["modulo"].ToString();
                // The list-filling calls come before cargarCamposSolicitudEdit because it assigns
                // SelectedValue, which fails for a value that is not among a list's items.
                cargarDatosCodificacion();
                cargarDatos();
                cargarCamposSolicitudEdit(solicitud);
                CargarDocumentosSolicitudes();
                // Tab 6 is both hidden and disabled, and the second tab (index 1) opens first.
                TabPanel6.Visible = false;
                TabPanel6.Enabled = false;
                TabContainer1.ActiveTabIndex = 1;
            }

            // The document buttons are built in code, so they are built again on every postback for their clicks to arrive.
            activarDocumentosPorParametrizado();
        }

        /// <summary>
        /// Copies one request record into the form controls and sets which dependent inputs,
        /// validators and required-field asterisks are active. Steps outside an inner try/catch
        /// (name, supplier, buyer, product type, medicine classification, ATC cascade, new-product
        /// flags, replacement code, restrictions and the per-type setup) abort every later field
        /// when they throw. Values that are null, or absent from a list, make the guarded steps
        /// leave their control unchanged.
        /// </summary>
        protected void cargarCamposSolicitudEdit(tbl_SolicitudArticulos soli)
        {
            try
            {
                // The request number goes into a label first because the barcode and
                // extra-ingredient lookups read it back from the label as text.
                lblNrosolicitud.Text = soli.sa_idsolicitud.ToString();

                CargarCodigoBarras(lblNrosolicitud.Text);
                // The extra active ingredients and their concentrations.
                ltsOtroPrincipio.DataSource = ltsOtraConcentracion.DataSource = cl.loadOtraConcentracion(lblNrosolicitud.Text);
                ltsOtroPrincipio.DataBind();
                ltsOtraConcentracion.DataBind();

                // Unguarded: a null description throws here and the outer catch skips the rest of
                // the form.
                txtNombre.Text = soli.sa_descripcion.ToString();
                
                lblarticulo.Text = soli.sa_descripcion.ToString();
                lblArticuloCodigo.Text = soli.sa_codigoCodificacion.ToString();
                lblRucProveedorInfo.Text = soli.sa_numero_idproveedor.ToString();
                // Session["Proveedor"] is not part of the check in Page_Load, so a missing
                // supplier throws here and stops the fill.
                Proveedor prov = JsonConvert.DeserializeObject<Proveedor>(Session["Proveedor"].ToString());
                lblNombreProveedorInfo.Text =  prov.nombre_razon;

                // The buyer's name comes back as JSON, looked up by the buyer's id number, and is
                // shown as first name plus last name.
                string nombres = cl.getDatosEmpleadoPorCedula(soli.sa_numero_idcomprador.ToString());
                CompradorViewModel comp = JsonConvert.DeserializeObject<CompradorViewModel>(nombres);
                lblCompradorInfo.Text = comp.Nombre + " " + comp.Apellido;

                // Unguarded: if the stored product type is not in ddlProducto, the exception ends
                // the fill before any later field is set.
                ddlProducto.SelectedValue = soli.sa_tipoProducto.ToString();

                lblTipoProductoSeleccionado.Text = ddlProducto.SelectedItem.Text;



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
                    // Picking -2 reveals the free-text laboratory name and turns on its required
                    // validator; any other choice hides it and turns the validator off, so a
                    // hidden box never blocks a submit.
                    if (ddlLFabricante.SelectedValue.Equals("-2")) //OTRO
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


                // The origin decides which countries the country list offers; origins 2 to 7 each
                // rebind it, and any other value leaves the list as it was.
                string origen = soli.sa_origen.ToString();

                try
                {
                    switch (origen)
                    {
                        case "2":
                            // At most 50 countries of the matching origin are bound; the
                            // [Seleccionar] item with value 0 is inserted after binding so it sits
                            // at the top.
                            ddlPaisFabricante.DataSource = Consultar("SELECT TOP (50) * FROM [EasygestionEmpresarial].[ppr].[tbl_pais_articulo] WITH (NOLOCK) WHERE id_origen='2';");
                            ddlPaisFabricante.DataValueField = "id_pais";
                            ddlPaisFabricante.DataTextField = "pais";
                            ddlPaisFabricante.DataBind();
                            ddlPaisFabricante.Items.Insert(0, new ListItem("[Seleccionar]", "0"));
                            break;
                        case "3":
                            ddlPaisFabricante.DataSource = Consultar("SELECT TOP (50) * FROM [EasygestionEmpresarial].[ppr].[tbl_pais_articulo] WITH (NOLOCK) WHERE id_origen='3';");
                            ddlPaisFabricante.DataValueField = "id_pais";
                            ddlPaisFabricante.DataTextField = "pais";
                            ddlPaisFabricante.DataBind();
                            ddlPaisFabricante.Items.Insert(0, new ListItem("[Seleccionar]", "0"));
                            break;
                        case "4":
                            ddlPaisFabricante.DataSource = Consultar("SELECT TOP (50) * FROM [EasygestionEmpresarial].[ppr].[tbl_pais_articulo] WITH (NOLOCK) WHERE id_origen='4';");
                            ddlPaisFabricante.DataValueField = "id_pais";
                            ddlPaisFabricante.DataTextField = "pais";
                            ddlPaisFabricante.DataBind();
                            ddlPaisFabricante.Items.Insert(0, new ListItem("[Seleccionar]", "0"));
                            break;
                        case "5":
                            ddlPaisFabricante.DataSource = Consultar("SELECT TOP (50) * FROM [EasygestionEmpresarial].[ppr].[tbl_pais_articulo] WITH (NOLOCK) WHERE id_origen='5';");
                            ddlPaisFabricante.DataValueField = "id_pais";
                            ddlPaisFabricante.DataTextField = "pais";
                            ddlPaisFabricante.DataBind();
                            ddlPaisFabricante.Items.Insert(0, new ListItem("[Seleccionar]", "0"));
                            break;
                        case "6":
                            ddlPaisFabricante.DataSource = Consultar("SELECT TOP (50) * FROM [EasygestionEmpresarial].[ppr].[tbl_pais_articulo] WITH (NOLOCK) WHERE id_origen='6';");
                            ddlPaisFabricante.DataValueField = "id_pais";
                            ddlPaisFabricante.DataTextField = "pais";
                            ddlPaisFabricante.DataBind();
                            ddlPaisFabricante.Items.Insert(0, new ListItem("[Seleccionar]", "0"));
                            break;
                        case "7":
                            ddlPaisFabricante.DataSource = Consultar("SELECT TOP (50) * FROM [EasygestionEmpresarial].[ppr].[tbl_pais_articulo] WITH (NOLOCK) WHERE id_origen='7';");
                            ddlPaisFabricante.DataValueField = "id_pais";
                            ddlPaisFabricante.DataTextField = "pais";
                            ddlPaisFabricante.DataBind();
                            ddlPaisFabricante.Items.Insert(0, new ListItem("[Seleccionar]", "0"));
                            break;
                        default:
                            break;

                    }
                }
                catch
                {

                }


                try
                {
                    // The origin list is set after the country list has been rebound for that
                    // origin, and the stored country is selected next from the new items.
                    ddlPLFabricante.SelectedValue = soli.sa_origen.ToString();
                }
                catch
                {

                }
                try
                {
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
                    // The medicine types are stored as one pipe-separated string, for example
                    // "1|3", which marks the items with values 1 and 3 in the multi-select list;
                    // parts that match no item are ignored.
                    string[] tipo = soli.sa_tipoMedicamento.ToString().Split('|');
                    foreach (string a in tipo)
                    {
                        foreach (ListItem item in lbTipoMedicina.Items)
                        {
                            if (item.Value.Equals(a))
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
                try
                {
                    int maxTemperatura = soli.sa_maxTemperatura;
                    // A stored maximum of 1 or more marks the temperature option as yes and makes
                    // the maximum box editable, for example 25 gives "1"; 0 or a negative value
                    // gives "0" and a read-only box.
                    if (maxTemperatura >= 1)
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
                try
                {
                    int cadena = soli.sa_maxCadenaFrio;

                    // Any positive cold-chain maximum marks cold chain as yes and opens both the
                    // maximum and minimum boxes; 0 sets no and makes them read-only, while the
                    // stored numbers are still written below.
                    if (cadena > 0)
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
                    txtmax.Text = soli.sa_maxCadenaFrio.ToString();
                }
                catch
                {
                }
                try
                {
                    txtmin.Text = soli.sa_minCadenaFrio.ToString();
                }
                catch
                {
                }



                // Unguarded: a classification not found in ddlCTipoMedicina stops the fill before
                // the ATC levels are loaded.
                ddlCTipoMedicina.SelectedValue = soli.sa_clasificacionMedicamento.ToString();
                try
                {
                    ddlCat1.SelectedValue = soli.sa_clasificacion1.ToString();

                }
                catch
                {
                }
                try
                {
                    ddlPaisFabricante.SelectedValue = soli.id_pais.ToString();

                }
                catch
                {
                }





                string result;

                // Each ATC level is loaded from the first word of the selected text one level up
                // plus %, so a parent text of "N02 ANALGESICOS" asks for level 2 entries matching
                // "N02%".
                result = cl.getClasificacionAtcByTipoYAbreviatura("2", ddlCat1.SelectedItem.Text.Split(' ')[0] + "%");

                List<tbl_ClasificacionAtc> clasificacion1s1 = JsonConvert.DeserializeObject<List<tbl_ClasificacionAtc>>(result);
                ddlCat2.DataSource = clasificacion1s1;
                tbl_ClasificacionAtc clasi1 = new tbl_ClasificacionAtc();
                clasi1.ca_descripcion = "--Seleccione--";
                clasi1.ca_id = -1;
                // The placeholder with id -1 is added to the same list object already set as
                // DataSource, so it is bound too, as the last item.
                clasificacion1s1.Add(clasi1);
                ddlCat2.DataValueField = "ca_id";
                ddlCat2.DataTextField = "ca_descripcion";
                ddlCat2.DataBind();
                // The appended placeholder is selected by default and is replaced below only when
                // the stored level 2 value is in the list.
                ddlCat2.SelectedValue = clasificacion1s1[clasificacion1s1.Count - 1].ca_id.ToString();
                // A level becomes editable only if the level above is, so a locked parent keeps
                // its children locked.
                if (ddlCat1.Enabled)
                    ddlCat2.Enabled = true;

                try
                {
                    ddlCat2.SelectedValue = soli.sa_clasificacion2.ToString();

                }
                catch
                {
                }

                // If the stored level 2 value was not found, the placeholder stays selected and
                // the level 3 query uses "--Seleccione--%" as its pattern.
                result = cl.getClasificacionAtcByTipoYAbreviatura("3", ddlCat2.SelectedItem.Text.Split(' ')[0] + "%");
                List<tbl_ClasificacionAtc> clasificacion3s3 = JsonConvert.DeserializeObject<List<tbl_ClasificacionAtc>>(result);
                ddlCat3.DataSource = clasificacion3s3;
                tbl_ClasificacionAtc clasi3 = new tbl_ClasificacionAtc();
                clasi3.ca_descripcion = "--Seleccione--";
                clasi3.ca_id = -1;
                clasificacion3s3.Add(clasi3);
                ddlCat3.DataValueField = "ca_id";
                ddlCat3.DataTextField = "ca_descripcion";
                ddlCat3.DataBind();
                ddlCat3.SelectedValue = clasificacion3s3[clasificacion3s3.Count - 1].ca_id.ToString();
                if (ddlCat2.Enabled)
                    ddlCat3.Enabled = true;
                try
                {
                    ddlCat3.SelectedValue = soli.sa_clasificacion3.ToString();

                }
                catch
                {
                }

                // Levels 4 and 5 repeat the same load, placeholder, default and restore sequence,
                // each driven by the text now selected one level up.
                result = cl.getClasificacionAtcByTipoYAbreviatura("4", ddlCat3.SelectedItem.Text.Split(' ')[0] + "%");
                List<tbl_ClasificacionAtc> clasificacion4s4 = JsonConvert.DeserializeObject<List<tbl_ClasificacionAtc>>(result);
                ddlCat4.DataSource = clasificacion4s4;
                tbl_ClasificacionAtc clasi4 = new tbl_ClasificacionAtc();
                clasi4.ca_descripcion = "--Seleccione--";
                clasi4.ca_id = -1;
                clasificacion4s4.Add(clasi4);
                ddlCat4.DataValueField = "ca_id";
                ddlCat4.DataTextField = "ca_descripcion";
                ddlCat4.DataBind();
                ddlCat4.SelectedValue = clasificacion4s4[clasificacion4s4.Count - 1].ca_id.ToString();
                if (ddlCat3.Enabled)
                    ddlCat4.Enabled = true;
                try
                {
                    ddlCat4.SelectedValue = soli.sa_clasificacion4.ToString();

                }
                catch
                {
                }

                result = cl.getClasificacionAtcByTipoYAbreviatura("5", ddlCat4.SelectedItem.Text.Split(' ')[0] + "%");
                List<tbl_ClasificacionAtc> clasificacion5s5 = JsonConvert.DeserializeObject<List<tbl_ClasificacionAtc>>(result);
                ddlCat5.DataSource = clasificacion5s5;
                tbl_ClasificacionAtc clasi5 = new tbl_ClasificacionAtc();
                clasi5.ca_descripcion = "--Seleccione--";
                clasi5.ca_id = -1;
                clasificacion5s5.Add(clasi5);
                ddlCat5.DataValueField = "ca_id";
                ddlCat5.DataTextField = "ca_descripcion";
                ddlCat5.DataBind();
                ddlCat5.SelectedValue = clasificacion5s5[clasificacion5s5.Count - 1].ca_id.ToString();
                if (ddlCat4.Enabled)
                    ddlCat5.Enabled = true;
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
                    // With -2 chosen, the free-text pharmaceutical form is filled, shown and made
                    // required; there is no else branch, so for other values those controls are
                    // left as they are.
                    if (ddlFFarmaceutica.SelectedValue.Equals("-2")) //OTRO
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
                    ddlConcentracion.SelectedValue = soli.sa_concentracion.ToString();
                    // The free-text concentration follows the same -2 rule and also takes the
                    // enabled state of the concentration list, so it is locked whenever the list
                    // is.
                    if (ddlConcentracion.SelectedValue.Equals("-2")) //OTRO
                    {
                        txtOtraConcentracion.Text = soli.sa_concentracion_otra;
                        txtOtraConcentracion.Visible = true;
                        rftxtOtraConcentracion.Enabled = true;
                        txtOtraConcentracion.Enabled = ddlConcentracion.Enabled;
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
                    // Only true maps to "1"; false and null both map to "0" for these yes/no
                    // buttons.
                    rbIva.SelectedValue = soli.sa_grabaIva == true ? "1" : "0";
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
                    txtcosto.Text = soli.sa_costo.ToString();
                }
                catch
                {
                }




                try
                {
                    txtdevCad.Text = soli.sa_politicaDevolucion.ToString();
                }
                catch
                {
                }
                try
                {
                    txtpvf.Text = soli.sa_pvf.ToString();
                }
                catch
                {
                }
                try
                {
                    txtpvp.Text = soli.sa_pvp.ToString();
                }
                catch
                {
                }
                try
                {
                    // The division value is a composite key of company, line and class joined by
                    // hyphens, for example 1-5-3, matching the item values of ddlDivision.
                    ddlDivision.SelectedValue = soli.li_compania + "-" + soli.li_linea + "-" + soli.li_clase;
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
                    ddlLinea.SelectedValue = soli.sa_responsable_linea.ToString();
                }
                catch
                {
                }
                try
                {
                    // This button list has a third state: true gives "1", false gives "0" and a
                    // null value gives "-1".
                    rbVenta.SelectedValue = soli.sa_venta_fraccion == true ? "1" : (soli.sa_venta_fraccion == false ? "0" : "-1");
                }
                catch
                {
                }



                try
                {
                    rbNuevo.SelectedValue = soli.sa_producto_nuevo == true ? "1" : (soli.sa_producto_nuevo == false ? "0" : "-1");
                }
                catch
                {
                }

                // A product that is not new ("0") makes the reactivation answer required, shown by
                // its asterisk, and editable when the new-product choice itself is editable.
                if (rbNuevo.SelectedValue.Equals("0"))
                {

                    asteriscoReactivacion.Visible = true;


                    if (rbNuevo.Enabled) { rbReactivacion.Enabled = true; }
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

                        // The reactivation answer is loaded in both branches, so a stored value
                        // appears even when reactivation is not required.
                        rbReactivacion.SelectedValue = soli.sa_reactivacion_producto == true ? "1" : "0";
                    }
                    catch
                    {
                    }
                    asteriscoReactivacion.Visible = false;
                }


                // Only a reactivated product that is not new needs its earlier code: the asterisk
                // is shown, the code box and its validator open when reactivation is editable, and
                // the stored code is filled.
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
                    // Convert.ToBoolean maps the stored value to "1" or "0"; a value it cannot
                    // convert leaves the choice unset.
                    rbReemplazoHerencia.SelectedValue = Convert.ToBoolean(soli.sa_reemplazo_herencia) == true ? "1" : "0";

                }
                catch
                {

                }

                // Unguarded, unlike the fields around it, so a failure here stops the fill.
                txtCodigoReemplazo.Text = soli.sa_codigo_reemplazo;

                // Restrictions are stored per company and branch and come back as a JSON list for
                // this request.
                List<tbl_SolicitudArticulosRestricciones> res = JsonConvert.DeserializeObject<List<tbl_SolicitudArticulosRestricciones>>(cl.Get_SolicitudRestriccionesBySolicitud(soli.sa_idsolicitud));

                if (res.Count > 0)
                {
                    // When restrictions exist, the last entry of the list is deselected first,
                    // then every entry whose value matches company-branch, for example "1-12", is
                    // selected; with no restrictions the list keeps its default selection.
                    this.lbRestricciones.Items[this.lbRestricciones.Items.Count - 1].Selected = false;



                    foreach (tbl_SolicitudArticulosRestricciones item in res)
                    {
                        foreach (ListItem ite in this.lbRestricciones.Items)
                        {
                            if (ite.Value.Equals(item.sar_compania + "-" + item.sar_sucursal))
                            {
                                ite.Selected = true;
                            }
                        }
                    }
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
                    ddlConsumidor.SelectedValue = soli.sa_id_consumidor.ToString();
                }
                catch
                {
                }
                try
                {
                    ddlDeducible.SelectedValue = soli.sa_deducible.ToString(); //Deducible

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
                    // Shows N/A when the stored code converts to an empty string; a null that
                    // throws in ToString leaves the box untouched.
                    txtCodigoATC.Text = string.IsNullOrEmpty(soli.sa_codigo_msp.ToString()) ? "N/A" : soli.sa_codigo_msp.ToString();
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
                    // A request with no distribution expiry date throws on .Value and leaves the
                    // box empty; otherwise the date is written as year-month-day, for example
                    // 2024-03-09.
                    txtFechaDistribucion.Text = soli.sa_caducidad_distribucion.Value.ToString("yyyy-MM-dd");
                }
                catch
                {
                }
                try
                {
                    rbVadecum.SelectedValue = soli.sa_vadecum == true ? "1" : (soli.sa_vadecum == false ? "0" : "-1");
                }
                catch
                {
                }
                try
                {
                    rbServicio.SelectedValue = soli.sa_es_servicio == true ? "1" : (soli.sa_es_servicio == false ? "0" : "-1");
                }
                catch
                {
                }
                try
                {
                    rbVirtual.SelectedValue = soli.sa_es_virtual == true ? "1" : (soli.sa_es_virtual == false ? "0" : "-1");
                }
                catch
                {
                }

                try
                {
                    // Setting Text on a list control selects the item with that value, the same as
                    // SelectedValue, and throws when no item has it.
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
                    // Any product type other than the four medicine types turns off the
                    // medicine-only fields and their validators; the check compares the visible
                    // item text, not its value.
                    if (!ddlProducto.SelectedItem.Text.Equals("MEDICAMENTOS") && !ddlProducto.SelectedItem.Text.Equals("MEDICAMENTOS NATURALES")
                        && !ddlProducto.SelectedItem.Text.Equals("MEDICAMENTOS HOMEOPÁTICOS") && !ddlProducto.SelectedItem.Text.Equals("MEDICAMENTOS CONTROLADOS"))
                    {
                        desactivarDescripcionMedicamentoCodificacion();
                    }
                }
                catch (Exception)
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
                    txtBDCantidadB.Text = soli.sa_bd_cantidadb.ToString();
                }
                catch
                {
                }
                try
                {
                    txtBDBonificacionB.Text = soli.sa_bd_bonificacionb.ToString();
                }
                catch
                {
                }

                try
                {
                    txtBDCantidadC.Text = soli.sa_bd_cantidadc.ToString();
                }
                catch
                {
                }
                try
                {
                    txtBDBonificacionC.Text = soli.sa_bd_bonificacionc.ToString();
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

                // The product type id drives the per-type screen setup once all fields are filled;
                // a non-numeric value throws in Convert.ToInt32 and skips the maximum temperature
                // below.
                aplicarParametrizadoPantallas(Convert.ToInt32(ddlProducto.SelectedValue));





                try
                {
                    // The maximum temperature text is written last, after the per-type setup,
                    // while its read-only state was set earlier from the same value.
                    txtmaxT.Text = soli.sa_maxTemperatura.ToString();
                }
                catch
                {
                }



            }
            catch (Exception ex)
            {
                // The exception text is appended straight after the generic message and
                // JavaScript-encoded, so quotes in it cannot break the single-quoted argument
                // passed to the page's error function.
                string mensaje = "Ha ocurrido un error.";
                ScriptManager.RegisterStartupScript(this, this.GetType(),
       "error", "error('" + HttpUtility.JavaScriptStringEncode(mensaje + (ex.Message)) + "');", true);
            }
        }

        /// <summary>
        /// Locks the medicine-registration inputs, hides their required asterisks and turns off
        /// four of their validators, so a non-medicine product can be saved with these fields
        /// empty; the authorisation and expiry boxes are only disabled and hidden as required here.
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
            asteriscoCumRS.Visible = false;
            asteriscoCumMSP.Visible = false;
            asteriscoAutoriControlados.Visible = false;
            asteriscoCaduControlados.Visible = false;

            rfddlviaAdministracion.Enabled = false;
            rftxtCodigoATC.Enabled = false;
            rftxtdescripcionMSP.Enabled = false;
            rftxtCumRS.Enabled = false;

        }

        /// <summary>
        /// Keeps the chosen image across postbacks by storing the FileUpload control and its bytes
        /// in session, because the upload control only carries a file on the request where it was
        /// picked. A new file always replaces the stored one; with no new file, the stored control
        /// is put back into the page field so later code reads its name; with neither, nothing
        /// changes. The label shows the HTML-encoded file name.
        /// </summary>
        public void guardarSessionImagen()
        {
            // First pick: nothing stored yet and a file arrived with this request.
            if (Session["archivoUploadImage"] == null && archivoUploadImage.HasFile)
            {
                Session["archivoUploadImage"] = archivoUploadImage;
                Session["archivoUploadImagebytes"] = archivoUploadImage.FileBytes;
                lblImageNombre.Text = "Archivo Cargado: " + HttpUtility.HtmlEncode(archivoUploadImage.FileName);

            }
            else
            {
                // Later postback without a new file: the page field is pointed at the control kept
                // in session, so its FileName is the one picked earlier.
                if (Session["archivoUploadImage"] != null && !archivoUploadImage.HasFile)
                {
                    archivoUploadImage = (FileUpload)Session["archivoUploadImage"];
                    lblImageNombre.Text = "Archivo Cargado: " + HttpUtility.HtmlEncode(archivoUploadImage.FileName);

                }
                else
                {
                    // A stored image exists and a new file arrived, so the new one overwrites both
                    // session entries.
                    if (archivoUploadImage.HasFile)
                    {
                        Session["archivoUploadImage"] = archivoUploadImage;
                        Session["archivoUploadImagebytes"] = archivoUploadImage.FileBytes;
                        lblImageNombre.Text = "Archivo Cargado: " + HttpUtility.HtmlEncode(archivoUploadImage.FileName);

                    }
                }

            }
        }
        /// <summary>
        /// Handles a change of product type: it records the chosen type's text and id in session
        /// and opens the individual-or-bulk load choice only when that type's document parameters
        /// include the CARGA MASIVA entry. Without it the choice is greyed out, disabled and forced
        /// to "0".
        /// </summary>
        protected void changeTipoProducto(object sender, EventArgs e)
        {
            ddlComprador.Enabled = true;
            lblTipoProductoSeleccionado.Text = ddlProducto.SelectedItem.Text;
            Session["TipoProductoSeleccionado"] = ddlProducto.SelectedItem.Text;
            Session["IDTipoProductoSeleccionado"] = ddlProducto.SelectedValue;


            // The "P" parameter selects which set of per-type document parameters is returned.
            List<tbl_TipoDocumento> lst = buscarParametrizado(Convert.ToInt32(ddlProducto.SelectedValue), "P");

            // Find returns null when no parameter has that exact description, which selects the
            // disabled branch.
            tbl_TipoDocumento valor = lst.Find(x => x.td_descripcion.Equals("CARGA MASIVA"));
            if (valor != null)
            {

                lblrbCargaIndividualOMasiva.Attributes["style"] = "color:black";
                rbCargaIndividualOMasiva.Enabled = true;
                // Clearing the selection makes the user pick individual or bulk again after each
                // type change.
                rbCargaIndividualOMasiva.SelectedIndex = -1;


            }
            else
            {
                lblrbCargaIndividualOMasiva.Attributes["style"] = "color:gray";
                rbCargaIndividualOMasiva.Enabled = false;
                // With the option disabled, "0" is fixed as the value so the form still submits a
                // choice.
                rbCargaIndividualOMasiva.SelectedValue = "0";
            }
        }

        /// <summary>
        /// Opens the modal with id exampleModalCenter on the client once the response loads,
        /// through a startup script registered under the key mensaje.
        /// </summary>
        public void abrirDialogoEliminar(object sender, EventArgs e)
        {
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(),
                                  "mensaje", " $('#exampleModalCenter').modal('show');", true);
        }

        /// <summary>
        /// Same keep-across-postbacks logic as guardarSessionImagen, applied to the document upload
        /// and its own session keys: a new file replaces the stored one, and without one the stored
        /// control and its name are restored.
        /// </summary>
        public void guardarSessionDocumento()
        {

            // First document pick: nothing stored and a file arrived now.
            if (Session["archivoUpload"] == null && archivoUpload.HasFile)
            {
                Session["archivoUpload"] = archivoUpload;
                Session["archivoUploadbytes"] = archivoUpload.FileBytes;
                lblDocumentoNombre.Text = "Archivo Cargado:" + HttpUtility.HtmlEncode(archivoUpload.FileName);

            }
            else
            {
                // No new file on this postback, so the page field is pointed back to the control
                // stored earlier and the label shows its encoded name.
                if (Session["archivoUpload"] != null && !archivoUpload.HasFile)
                {
                    archivoUpload = (FileUpload)Session["archivoUpload"];
                    lblDocumentoNombre.Text = "Archivo Cargado:" + HttpUtility.HtmlEncode(archivoUpload.FileName);

                }
                else
                {
                    // A new document replaces the one already stored, both as the control and as
                    // its bytes.
                    if (archivoUpload.HasFile)
                    {
                        Session["archivoUpload"] = archivoUpload;
                        Session["archivoUploadbytes"] = archivoUpload.FileBytes;
                        lblDocumentoNombre.Text = "Archivo Cargado:" + HttpUtility.HtmlEncode(archivoUpload.FileName);

                    }
                }

            }
        }
    }
}
