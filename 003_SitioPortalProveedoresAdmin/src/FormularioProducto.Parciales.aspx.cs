/*
 * Copies the product request form into a tbl_SolicitudArticulos and saves it. The file also has
 * the cold-chain toggle and a sample PDF download. Parciales first loads the stored request, using
 * either the id of the request held in Session or the page's request number. It then overwrites
 * that request field by field from the controls and applies status and extra fields chosen by
 * Session["modulo"]. Last, it rewrites the branch restrictions, filters the barcode list and sends
 * everything to getUpdatePoducto, logging the status only when that call returns "OK".
 * rbCadenaFrio_SelectedIndexChanged decides which temperature inputs can be typed in, and so what
 * Parciales later reads from txtmin, txtmax and txtmaxT.
 */
using Entidades;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SitioPortalProveedoresAdmin
{
    public partial class FormularioProducto : System.Web.UI.Page
    {
        /// <summary>
        /// Builds the request to save and sends it. It returns nothing and reports failures only
        /// through client-side error() scripts. Errors inside the two try blocks stop the save with
        /// a message. Parse errors in the field-mapping block between them are not caught here and
        /// leave the method. It needs Session["modulo"], Session["Proveedor"] and, when a product
        /// type is chosen, Session["Empleado"].
        /// </summary>
        public void Parciales()
        {
            // Starts as a new, empty object. When the lookup finds no stored row, every field the
            // form does not fill keeps its default value.
            tbl_SolicitudArticulos solicitud = new tbl_SolicitudArticulos();
            string JsonDataTableResult;
            // Set to "editar" when a stored row is found and to "guardar" when the lookup by
            // request number returns an empty list.
            string accion = "";
            // Replaced by the reply of the update call. Any reply other than "OK" is shown to the
            // user as an error.
            string result = "OK";
            // Read before the try, so a missing Session["modulo"] throws here, before any lookup
            // or write happens.
            string modulo = Session["modulo"].ToString();
            try
            {
                // Loads the stored request so that fields not present on the form keep their saved
                // values. If several rows come back, the last one wins. If the lookup fails, the
                // catch shows an error and the save stops.
                if (Session["Solicitud"] != null)
                {

                    accion = "editar";
                    // The request held in Session supplies only the id for the lookup. The fields
                    // that end up saved come from the fresh lookup result, not from this Session
                    // object.
                    tbl_SolicitudArticulos soliciNav = (tbl_SolicitudArticulos)Session["Solicitud"];
                    // Both lookups pass false as the second argument. The reply is JSON that is
                    // read as a list of requests.
                    JsonDataTableResult = cl.getVerificarSolicitud(soliciNav.sa_idsolicitud, false);
                    var DataTableResult = JsonConvert.DeserializeObject<List<tbl_SolicitudArticulos>>(JsonDataTableResult);

                    if (soliciNav.sa_estado.Equals("DEVUELTO"))
                    {
                    }

                    foreach (var data in DataTableResult)
                        solicitud = data;
                }
                else
                {
                    // Without a request in Session, the page's request number is used. An empty
                    // list means a new request, and solicitud stays the empty object created
                    // above.
                    JsonDataTableResult = cl.getVerificarSolicitud(lblNrosolicitud.Text, false);
                    var DataTableResult = JsonConvert.DeserializeObject<List<tbl_SolicitudArticulos>>(JsonDataTableResult);
                    if (DataTableResult.Count > 0)
                    {
                        accion = "editar";
                        foreach (var data in DataTableResult)
                            solicitud = data;
                    }
                    else
                    {
                        accion = "guardar";
                    }
                }


            }
            catch
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('No se pudo cargar la solicitud.');", true);
                return;
            }

            // Session["Proveedor"] holds a JSON Proveedor. It is read even when no product type is
            // chosen, because its number is written to sa_usuario_modificacion just before the
            // update.
            var dataSession = Session["Proveedor"].ToString();
            var Proveedor = JsonConvert.DeserializeObject<Proveedor>(dataSession);
            // The request number label always replaces any id from the stored row, so the update,
            // the restrictions and the barcodes are all keyed by lblNrosolicitud.Text.
            solicitud.sa_idsolicitud = lblNrosolicitud.Text;

            // "-1" is the value for "nothing selected" throughout. With no product type, this
            // whole form-mapping block is skipped, and only the id, the description, the user and
            // the module-specific fields change.
            if (!ddlProducto.SelectedValue.ToString().Equals("-1"))
            {
                // Session["Empleado"] holds a JSON Usuario, and only its short name is taken from
                // it here.
                var dataEmpleado = Session["Empleado"].ToString();
                var empleado = JsonConvert.DeserializeObject<Usuario>(dataEmpleado);
                // This value is replaced by the provider number at the final write, after the
                // module branches, so the provider number is what gets saved.
                solicitud.sa_usuario_modificacion = empleado.NombreCorto;
                solicitud.sa_numero_idproveedor = Proveedor.numero_idproveedor;
                // long.Parse throws on a non-numeric value. This block is outside any try, so such
                // an exception leaves Parciales uncaught.
                solicitud.sa_tipoProducto = long.Parse(ddlProducto.SelectedValue.ToString());
                // Buyer and manufacturer are copied as raw values, "-1" included, unlike the
                // optional lists that follow.
                solicitud.sa_numero_idcomprador = ddlComprador.SelectedValue;
                solicitud.sa_laboratorio = ddlLFabricante.SelectedValue;
                // For these optional lists, a "-1" choice leaves the stored value as it was
                // instead of clearing it.
                if (!ddlPLFabricante.SelectedValue.ToString().Equals("-1"))
                    solicitud.sa_origen = int.Parse(ddlPLFabricante.SelectedValue.ToString());
                if (!ddlPaisFabricante.SelectedValue.ToString().Equals("-1"))
                    solicitud.id_pais = int.Parse(ddlPaisFabricante.SelectedValue.ToString());
                // The description is upper-cased here and again just before the update, so it is
                // stored in capitals whether or not this block runs.
                solicitud.sa_descripcion = txtNombre.Text.ToUpper();
                solicitud.sa_presentacion = txtPresentacion.Text;
                // Both barcode boxes are copied exactly as typed. No length or digit check happens
                // in this method.
                solicitud.sa_codigoBarra = txtCB13.Text;
                solicitud.sa_codigoBarraCaja = txtCB14.Text; 
                if (!ddlMasterP.SelectedValue.ToString().Equals("-1"))
                    solicitud.sa_masterPack = int.Parse(ddlMasterP.SelectedValue.ToString());
                try
                {
                    int n;
                    // TryParse returns false instead of throwing, so a blank or non-numeric
                    // quantity keeps the stored value. The surrounding try therefore never catches
                    // anything from this parse.
                    if (Int32.TryParse(txtMasterP.Text, out n))
                    {
                        solicitud.sa_cantidadMasterPack = n;
                    }
                }
                catch
                {
                }
                if (!ddlCondiciones.SelectedValue.ToString().Equals("-1"))
                    solicitud.sa_condicionAlmacenamiento = int.Parse(ddlCondiciones.SelectedValue.ToString());
                // Builds a list of the selected values, each followed by a pipe. For example,
                // selecting "3" and "7" gives "3|7|". A selected "-1" entry is left out.
                string tipoMedicina = "";
                foreach (ListItem item in lbTipoMedicina.Items)
                {
                    if (item.Selected)
                    {
                        if (!item.Value.Equals("-1"))
                        {
                            tipoMedicina += item.Value + "|";
                        }
                        // Assigned inside the loop, so with nothing selected the stored value is
                        // kept. With only "-1" selected, the field becomes an empty string.
                        solicitud.sa_tipoMedicamento = tipoMedicina;
                    }
                }




                // The medicine classification is kept as its string value, unlike the integer ids
                // of the lists around it.
                if (!ddlCTipoMedicina.SelectedValue.ToString().Equals("-1"))
                    solicitud.sa_clasificacionMedicamento = ddlCTipoMedicina.SelectedValue.ToString();
                solicitud.sa_principioActivo = txtPrincipio.Text;
                if (!ddlFFarmaceutica.SelectedValue.ToString().Equals("-1"))
                    solicitud.sa_formaFarmaceutica = int.Parse(ddlFFarmaceutica.SelectedValue.ToString());
                if (!ddlConcentracion.SelectedValue.ToString().Equals("-1"))
                    solicitud.sa_concentracion = int.Parse(ddlConcentracion.SelectedValue.ToString());
                solicitud.sa_indicaciones = txtIndicaciones.Text;
                solicitud.sa_posologia = txtPosologia.Text;
                solicitud.sa_contraindicaciones = txtContraInd.Text;
                // The pricing regime is copied even when "-1" is selected, with no check.
                solicitud.sa_regimenPrecios = ddlRegimenPrecio.SelectedValue.ToString();
                // Unlike the earlier optional lists, the five categories are set to an empty
                // string when "-1" is chosen, so leaving a category unselected removes the stored
                // one.
                if (!ddlCat1.SelectedValue.ToString().Equals("-1"))
                    solicitud.sa_clasificacion1 = ddlCat1.SelectedValue.ToString(); else solicitud.sa_clasificacion1 = "";
                if (!ddlCat2.SelectedValue.ToString().Equals("-1"))
                    solicitud.sa_clasificacion2 = ddlCat2.SelectedValue.ToString(); else solicitud.sa_clasificacion2 = "";
                if (!ddlCat3.SelectedValue.ToString().Equals("-1"))
                    solicitud.sa_clasificacion3 = ddlCat3.SelectedValue.ToString(); else solicitud.sa_clasificacion3 = "";
                if (!ddlCat4.SelectedValue.ToString().Equals("-1"))
                    solicitud.sa_clasificacion4 = ddlCat4.SelectedValue.ToString(); else solicitud.sa_clasificacion4 = "";
                if (!ddlCat5.SelectedValue.ToString().Equals("-1"))
                    solicitud.sa_clasificacion5 = ddlCat5.SelectedValue.ToString(); else solicitud.sa_clasificacion5 = "";
                // Cold chain uses numeric min and max values. An empty or invalid entry keeps its
                // stored value.
                if (rbCadenaFrio.SelectedValue.ToString().Equals("1"))
                {
                    // Min and max are parsed separately, so one limit can update while the other
                    // keeps its stored value.
                    solicitud.sa_cadenaFrio = true;
                    int minFrio, maxFrio;
                    if (Int32.TryParse(txtmin.Text, out minFrio))
                        solicitud.sa_minCadenaFrio = minFrio;
                    if (Int32.TryParse(txtmax.Text, out maxFrio))
                        solicitud.sa_maxCadenaFrio = maxFrio;
                }
                else
                {
                    // Turning cold chain off always sets both limits to 0, whatever is typed in
                    // txtmin or txtmax.
                    solicitud.sa_cadenaFrio = false;
                    solicitud.sa_minCadenaFrio = 0;
                    solicitud.sa_maxCadenaFrio = 0;
                }

                solicitud.sa_recomendaciones = txtrecomenda.Text;
                solicitud.sa_ProductoSimilar = txtProdSimilar.Text;
                try
                {
                    double val;
                    // Commas become dots before parsing, so "12,5" and "12.5" give the same number
                    // when the current culture uses a dot as its decimal separator.
                    if (double.TryParse(txtpeso.Text.Replace(",", "."), out val))
                        solicitud.sa_peso = Convert.ToDecimal(val);
                }
                catch
                {
                }
                try
                {
                    double val;
                    if (double.TryParse(txtAlto.Text.Replace(",", "."), out val))
                        solicitud.sa_alto = Convert.ToDecimal(val);
                }
                catch
                {
                }
                try
                {
                    double val;
                    if (double.TryParse(txtAncho.Text.Replace(",", "."), out val))
                        solicitud.sa_ancho = Convert.ToDecimal(val);
                }
                catch
                {
                }
                try
                {
                    double val;
                    if (double.TryParse(txtProfundidad.Text.Replace(",", "."), out val))
                        solicitud.sa_profundidad = Convert.ToDecimal(val);
                }
                catch
                {
                }
                try
                {
                    int n;
                    // Shelf life must be a whole number. A value such as "12.5" fails TryParse and
                    // keeps the stored value.
                    if (Int32.TryParse(txtTiempoVida.Text, out n))
                    {
                        solicitud.sa_tiempoVidaUtil = n;
                    }
                }
                catch
                {
                }

                // int.Parse throws when no option is selected, because SelectedValue is then an
                // empty string. These four tax and discount flags are outside any try, so the
                // exception leaves Parciales.
                if (int.Parse(rbIva.SelectedValue.ToString()) == 1)
                {
                    solicitud.sa_grabaIva = true;
                }
                else
                {
                    solicitud.sa_grabaIva = false; 
                }
                if (int.Parse(rbIce.SelectedValue.ToString()) == 1)
                {
                    solicitud.sa_grabaIce = true;
                }
                else
                {
                    solicitud.sa_grabaIce = false;
                }
                if (int.Parse(rbDescuento.SelectedValue.ToString()) == 1)
                {
                    solicitud.sa_restringidoDescuento = true;
                }
                else
                {
                    solicitud.sa_restringidoDescuento = false;
                }
                
                if (int.Parse(rbVerde.SelectedValue.ToString()) == 1)
                {
                    solicitud.sa_impuestoVerde = true;
                }
                else
                {
                    solicitud.sa_impuestoVerde = false;
                }
                
                 

                try
                {
                    double val;
                    if (double.TryParse(txtcosto.Text.Replace(",", "."), out val))
                        solicitud.sa_costo = Convert.ToDouble(val);
                }
                catch
                {
                }
                try
                {
                    double val;
                    if (double.TryParse(txtpvf.Text.Replace(",", "."), out val))
                        solicitud.sa_pvf = Convert.ToDouble(val);
                }
                catch
                {
                }
                try
                {
                    double val;
                    if (double.TryParse(txtpvp.Text.Replace(",", "."), out val))
                        solicitud.sa_pvp = Convert.ToDouble(val);
                }
                catch
                {
                }
                #region Nuevos campos

                #region Campos Obligatorios

                #region Comercialización
                try
                {
                    int n;
                    // Parsed as a whole number. A decimal entry fails TryParse and keeps the
                    // stored value.
                    if (Int32.TryParse(txtdevCad.Text, out n))
                    {
                        solicitud.sa_politicaDevolucion = n;
                    }
                }
                catch
                {
                }

                // These three text fields are written again, from the same controls, in the later
                // Nuevos campos region, so the later copy is what is saved.
                solicitud.sa_concentracion_otra = txtOtraConcentracion.Text;
                solicitud.sa_forma_farmaceutica_otra = txtOtraFormaFarmaceutica.Text;
                solicitud.sa_marca_descripcion = txtMarca.Text;
                try
                {
                    double val;
                    if (double.TryParse(txtDescuentoProdNuevo.Text.Replace(",", "."), out val))
                        solicitud.sa_descuento_producto_nuevo = Convert.ToDouble(val);
                }
                catch
                {
                }

                try
                {
                    double val;
                    if (double.TryParse(txtDescuentoCompra.Text.Replace(",", "."), out val))
                        solicitud.sa_descuento_compra = Convert.ToDouble(val);
                }
                catch
                {
                }
                try
                {
                    double val;
                    if (double.TryParse(txtBonificacionCompra.Text.Replace(",", "."), out val))
                        solicitud.sa_bonificacion_compra = Convert.ToDouble(val);
                }
                catch
                {
                }

                try
                {
                    double val;
                    // Tiers A, B and C are parsed independently. TryParse does not throw, so a bad
                    // entry in one tier does not stop the others from updating.
                    if (double.TryParse(txtBDCantidad.Text.Replace(",", "."), out val))
                        solicitud.sa_bd_cantidad = Convert.ToDouble(val);
                    double val2;
                    string val2Aux = txtBDCantidadB.Text.Replace(",", ".");
                    if (double.TryParse(txtBDCantidadB.Text.Replace(",", "."), out val2))
                        solicitud.sa_bd_cantidadb = Convert.ToDouble(val2);
                    double val3;
                    string val3Aux = txtBDCantidadC.Text.Replace(",", ".");
                    if (double.TryParse(txtBDCantidadC.Text.Replace(",", "."), out val3))
                        solicitud.sa_bd_cantidadc = Convert.ToDouble(val3);
                }
                catch
                {
                }

                try
                {
                    double val;
                    if (double.TryParse(txtBDBonificacion.Text.Replace(",", "."), out val))
                        solicitud.sa_bd_bonificacion = Convert.ToDouble(val);
                    double val2;
                    string val2Aux = txtBDBonificacionB.Text.Replace(",", ".");
                    if (double.TryParse(txtBDBonificacionB.Text.Replace(",", "."), out val2))
                        solicitud.sa_bd_bonificacionb = Convert.ToDouble(val2);
                    double val3;
                    string val3Aux = txtBDBonificacionC.Text.Replace(",", ".");
                    if (double.TryParse(txtBDBonificacionC.Text.Replace(",", "."), out val3))
                        solicitud.sa_bd_bonificacionc = Convert.ToDouble(val3);
                }
                catch
                {
                }
                #endregion




                solicitud.sa_nombre_laboratorio_fabricante = txtNombreLaboratorioFabrica.Text;

                try
                {
                    // This flag is inside a try, so an empty selection keeps the stored value. The
                    // inflamable and certificado flags below are not, and they throw on an empty
                    // selection.
                    if (int.Parse(rbFotosensible.SelectedValue.ToString()) == 1)
                    {
                        solicitud.sa_fotosensible = true;
                    }
                    else
                    {
                        solicitud.sa_fotosensible = false;
                    }
                }
                catch
                {
                }

                if (int.Parse(rbInflamable.SelectedValue.ToString()) == 1)
                {
                    solicitud.sa_inflamable = true;
                }
                else
                {
                    solicitud.sa_inflamable = false;
                }

                if (int.Parse(rbCertificado.SelectedValue.ToString()) == 1)
                {
                    solicitud.sa_certificado = true;
                }
                else
                {
                    solicitud.sa_certificado = false;
                }
                try
                {
                    solicitud.sa_efectos_secundarios = txtEfectosSecundarios.Text;
                }
                catch
                {
                }
                #region Empaque
                try
                {
                    // A "-1" choice keeps the stored unit id. A non-numeric value makes int.Parse
                    // throw, the catch swallows it, and the stored id stays too.
                    if (!dllUnidadMedida.SelectedValue.ToString().Equals("-1"))
                        solicitud.sa_id_tipo_unidad_medida = int.Parse(dllUnidadMedida.SelectedValue.ToString());
                }
                catch
                {
                }
                try
                {
                    if (!ddlEmbalajePrimario.SelectedValue.ToString().Equals("-1"))
                        solicitud.sa_id_tipo_embalaje_primario = int.Parse(ddlEmbalajePrimario.SelectedValue.ToString());
                }
                catch
                {
                }
                try
                {
                    if (!ddlEmbalajeSecundario.SelectedValue.ToString().Equals("-1"))
                        solicitud.sa_id_tipo_embalaje_secundario = int.Parse(ddlEmbalajeSecundario.SelectedValue.ToString());
                }
                catch
                {
                }
                try
                {
                    int n;
                    if (Int32.TryParse(txtCantidadEmbalajePrimario.Text, out n))
                    {
                        solicitud.sa_cant_embalaje_primario = n;
                    }
                }
                catch
                {
                }
                try
                {
                    int n;
                    if (Int32.TryParse(txtCantEmbalajeSecundario.Text, out n))
                    {
                        solicitud.sa_cant_embalaje_secundario = n;
                    }
                }
                catch
                {
                }
                try
                {
                    solicitud.sa_sabor = txtSabor.Text;
                }
                catch
                {
                }
                try
                {
                    solicitud.sa_aroma = txtAroma.Text;
                }
                catch
                {
                }
                try
                {
                    solicitud.sa_talla = txtTalla.Text;
                }
                catch
                {
                }
                try
                {
                    solicitud.sa_modo_empleo = txtModoEmpleo.Text;
                }
                catch
                {
                }
                try
                {
                    solicitud.id_pais = int.Parse(ddlPaisFabricante.SelectedValue.ToString());
                }
                catch
                {
                }
                try
                {
                    // int.Parse inside a try: a blank or non-numeric item number keeps the stored
                    // value.
                    solicitud.sa_itemSftp = int.Parse(txtItemStfp.Text.ToString());
                }
                catch
                {
                }
                try
                {
                    solicitud.sa_formaAgrupada = ddlFormaAgrupada.SelectedValue.ToString();
                }
                catch
                {
                }
                try
                {
                    // double.Parse here uses the current culture with no comma replacement, unlike
                    // the price fields above. A value it cannot read keeps the stored one.
                    solicitud.sa_precioTechoStfp = double.Parse(txtPrecioTecho.Text.ToString());
                }
                catch
                {
                }
                try
                {
                    solicitud.sa_precioPresentacion = double.Parse(txtPreciotechoPresen.Text.ToString());
                }
                catch
                {
                }
                try
                {
                    // Parsed in the current culture's date format. An unreadable or empty date
                    // keeps the stored date.
                    solicitud.sa_fechaFijacion = DateTime.Parse(txtFechaFijacion.Text.ToString());
                }
                catch
                {
                }
                #endregion
                #region Codificacion de productos
                try
                {
                    // The sample flag is guarded by the try, so an empty selection keeps the
                    // stored value.
                    if (int.Parse(rbEnvioMuestra.SelectedValue.ToString()) == 1)
                    {
                        solicitud.sa_envio_muestra = true;
                    }
                    else
                    {
                        solicitud.sa_envio_muestra = false;
                    }
                }
                catch
                {
                }
                // Only "0" or "1" changes the fractional-sale flag, so an empty selection keeps
                // the stored value.
                if (rbVenta.SelectedValue.Equals("0") || rbVenta.SelectedValue.Equals("1"))
                {
                    solicitud.sa_venta_fraccion = (rbVenta.SelectedValue.Equals("1") ? true : false);
                }
                solicitud.sa_codigo = txtCodigo.Text;
                // Division and acquisition keep their stored values on "-1" here. The module
                // branches below clear them to empty strings instead.
                if (!ddlDivision.SelectedValue.Equals("-1"))
                {
                    solicitud.sa_division = ddlDivision.SelectedValue;
                }
                if (!ddlAdquisicion.SelectedValue.Equals("-1"))
                {
                    solicitud.sa_adquisicion = ddlAdquisicion.SelectedValue;
                }
                // The division value is split on "-" into company, line and class, so "A-B-C"
                // gives "A", "B" and "C". A value with fewer than three parts sets the parts it
                // has, then the index throws and the catch ends this step.
                try
                {
                    string[] laValor = ddlDivision.SelectedValue.Split('-');
                    solicitud.li_compania = laValor[0];
                    solicitud.li_linea = laValor[1];
                    solicitud.li_clase = laValor[2];
                }
                catch (Exception) { }
                #endregion
                #endregion
                #endregion
                // Both messages are cleared on every save that runs this block, so earlier return
                // or rejection text is not carried forward.
                solicitud.sa_mensajeDevuelto = "";
                solicitud.sa_mensajeRechazado = "";

                #region Nuevos campos
                solicitud.sa_concentracion_otra = txtOtraConcentracion.Text;
                solicitud.sa_forma_farmaceutica_otra = txtOtraFormaFarmaceutica.Text;
                solicitud.sa_marca_descripcion = txtMarca.Text;
                // A family, packaging or quantity that does not parse keeps its stored value.
                int idFamilia, idEmpaque, cantEmpaque;
                if (Int32.TryParse(ddlFamilia.SelectedValue, out idFamilia))
                    solicitud.sa_id_familia = idFamilia;
                // The model is copied as typed, even when empty.
                solicitud.sa_modelo = txtModelo.Text;
                if (Int32.TryParse(ddlEmpaque.SelectedValue, out idEmpaque))
                    solicitud.sa_empaque = idEmpaque;
                if (Int32.TryParse(txtCantidad.Text, out cantEmpaque))
                    solicitud.sa_cantidad_empaque = cantEmpaque;
                // txtmaxT is read only when rbTemperaturaA is "1". Convert.ToInt32 throws on an
                // empty or non-numeric entry, and this block has no try. The cold-chain handler
                // sets this option to "0" when cold chain is on, so in that case the maximum is
                // saved as 0.
                if (rbTemperaturaA.SelectedValue.ToString().Equals("1"))
                {
                    solicitud.sa_maxTemperatura = Convert.ToInt32(txtmaxT.Text);
                }
                else
                {
                    solicitud.sa_maxTemperatura = 0;
                }
                #endregion
            }



            try
            {
                var modul = Session["modulo"].ToString();

                // Status depends on the module. ADQUISICION and COMITE set "EN REVISION",
                // DESCRIPCIÓN ARTÍCULO sets "APROBADO", and every other module reaches the final
                // else, which also sets "EN REVISION".
                if (Session["modulo"].ToString().Equals("ADQUISICION"))
                {
                    if (Session["modulo"].ToString().Equals("MEDICAMENTOS CONTROLADOS"))
                    {
                    }
                    else
                    {
                       
                        // Acquisition moves the request to EN REVISION and records the
                        // administrator status as APROBADO ADQUISICION.
                        solicitud.sa_estado = "EN REVISION";
                        solicitud.sa_estado_administrador = "APROBADO ADQUISICION";
                        // Convert.ToInt32 throws on a non-numeric line value. The outer catch then
                        // shows an error, and the update is never sent.
                        solicitud.sa_responsable_linea = Convert.ToInt32(ddlLinea.SelectedValue);
                        solicitud.sa_codigo_reemplazo = txtCodigoReemplazo.Text;
                        if (rbReemplazoHerencia.SelectedValue.Equals("1"))
                        {
                            solicitud.sa_reemplazo_herencia = true;
                        }
                        else
                        {
                            solicitud.sa_reemplazo_herencia = false;
                        }

                        // Any value other than "1", including no selection, saves false for these
                        // flags.
                        solicitud.sa_producto_nuevo = (rbNuevo.SelectedValue.Equals("1") ? true : false);
                        solicitud.sa_reactivacion_producto = (rbReactivacion.SelectedValue.Equals("1") ? true : false);
                        solicitud.sa_codigo = txtCodigo.Text;
                        solicitud.sa_responsable_linea = Convert.ToInt32(ddlLinea.SelectedValue);
                        // Here "-1" clears division and acquisition to empty strings, while the
                        // form-mapping block only skipped them.
                        if (!ddlDivision.SelectedValue.Equals("-1"))
                            solicitud.sa_division = ddlDivision.SelectedValue;
                       else
                            solicitud.sa_division ="";

                        if (!ddlAdquisicion.SelectedValue.Equals("-1"))
                            solicitud.sa_adquisicion = ddlAdquisicion.SelectedValue;
                        else
                            solicitud.sa_adquisicion = "";
                        solicitud.sa_venta_fraccion = (rbVenta.SelectedValue.Equals("1") ? true : false);

                            // Division is split into company, line and class only when one is
                            // selected. Otherwise all three are cleared.
                            if (!ddlDivision.SelectedValue.Equals("-1"))
                            {
                                string[] laValor = ddlDivision.SelectedValue.Split('-');
                                solicitud.li_compania = laValor[0];
                                solicitud.li_linea = laValor[1];
                                solicitud.li_clase = laValor[2];
                            }
                            else
                            {
                                solicitud.li_compania = "";
                                solicitud.li_linea = "";
                                solicitud.li_clase = "";
                            }

                            var dataTableResult = JsonConvert.DeserializeObject<List<VSucursal>>(cl.getVSucursal());
                            // The stored restrictions are deleted, then one row is saved for each
                            // selected item. The shared step after the module branches deletes and
                            // saves them again, so the rows left at the end are the ones written
                            // there.
                            cl.limpiarRestriccionesBySolicitud(solicitud.sa_idsolicitud);
                            foreach (ListItem item in lbRestricciones.Items)
                            {
                                if (item.Selected)
                                {
                                    tbl_SolicitudArticulosRestricciones restric = new tbl_SolicitudArticulosRestricciones();
                                    string[] laValor = item.Value.Split('-');
                                    restric.sar_idsolicitud = solicitud.sa_idsolicitud;
                                    restric.sar_compania = laValor[0];
                                    restric.sar_sucursal = laValor[1];
                                    cl.guardarRestricciones(restric);
                                }
                            }
                    }
                }
                else
                {
                    // For controlled medicines, the distribution expiry is parsed strictly with
                    // DateTime.Parse. An empty or invalid date throws, and the outer catch then
                    // stops the whole save and shows an error.
                    if (Session["modulo"].ToString().Equals("MEDICAMENTOS CONTROLADOS"))
                    {
                        // The authorization text is copied as typed. The date below is parsed
                        // strictly, unlike the TryParse used for the same field in DESCRIPCIÓN
                        // ARTÍCULO.
                        solicitud.sa_autorizacion_distribucion = txtAutorizacion.Text;
                        solicitud.sa_caducidad_distribucion = DateTime.Parse(txtFechaDistribucion.Text);
                        solicitud.sa_responsable_linea = Convert.ToInt32(ddlLinea.SelectedValue);
                        solicitud.sa_codigo_reemplazo = txtCodigoReemplazo.Text;
                        if (rbReemplazoHerencia.SelectedValue.Equals("1"))
                        {
                            solicitud.sa_reemplazo_herencia = true;
                        }
                        else
                        {
                            solicitud.sa_reemplazo_herencia = false;
                        }

                        solicitud.sa_producto_nuevo = (rbNuevo.SelectedValue.Equals("1") ? true : false);
                        solicitud.sa_reactivacion_producto = (rbReactivacion.SelectedValue.Equals("1") ? true : false);
                        solicitud.sa_codigo = txtCodigo.Text;
                        solicitud.sa_responsable_linea = Convert.ToInt32(ddlLinea.SelectedValue);
                        if (!ddlDivision.SelectedValue.Equals("-1"))
                            solicitud.sa_division = ddlDivision.SelectedValue;
                        else
                            solicitud.sa_division = "";

                        if (!ddlAdquisicion.SelectedValue.Equals("-1"))
                            solicitud.sa_adquisicion = ddlAdquisicion.SelectedValue;
                       else
                            solicitud.sa_adquisicion = "";
                        solicitud.sa_venta_fraccion = (rbVenta.SelectedValue.Equals("1") ? true : false);

                            if (!ddlDivision.SelectedValue.Equals("-1"))
                            {
                                string[] laValor = ddlDivision.SelectedValue.Split('-');
                                solicitud.li_compania = laValor[0];
                                solicitud.li_linea = laValor[1];
                                solicitud.li_clase = laValor[2];
                            }
                            else
                            {
                                solicitud.li_compania = "";
                                solicitud.li_linea = "";
                                solicitud.li_clase = "";
                            }

                            var dataTableResult = JsonConvert.DeserializeObject<List<VSucursal>>(cl.getVSucursal());
                            cl.limpiarRestriccionesBySolicitud(solicitud.sa_idsolicitud);
                            foreach (ListItem item in lbRestricciones.Items)
                            {
                                if (item.Selected)
                                {
                                    tbl_SolicitudArticulosRestricciones restric = new tbl_SolicitudArticulosRestricciones();
                                    string[] laValor = item.Value.Split('-');
                                    restric.sar_idsolicitud = solicitud.sa_idsolicitud;
                                    restric.sar_compania = laValor[0];
                                    restric.sar_sucursal = laValor[1];
                                    cl.guardarRestricciones(restric);
                                }
                            }
                    }
                    // This test is not in an else of the controlled-medicines branch. A
                    // MEDICAMENTOS CONTROLADOS request therefore also reaches it, fails it and
                    // ends in the final else with EN REVISION.
                    if (Session["modulo"].ToString().Equals("COMITE"))
                    {
                        // COMITE sets EN REVISION and leaves sa_estado_administrador as it was
                        // loaded.
                        solicitud.sa_estado = "EN REVISION";
                        solicitud.sa_responsable_linea = Convert.ToInt32(ddlLinea.SelectedValue);
                        solicitud.sa_codigo_reemplazo = txtCodigoReemplazo.Text;
                        if (rbReemplazoHerencia.SelectedValue.Equals("1"))
                        {
                            solicitud.sa_reemplazo_herencia = true;
                        }
                        else
                        {
                            solicitud.sa_reemplazo_herencia = false;
                        }

                        solicitud.sa_producto_nuevo = (rbNuevo.SelectedValue.Equals("1") ? true : false);
                        solicitud.sa_reactivacion_producto = (rbReactivacion.SelectedValue.Equals("1") ? true : false);
                        solicitud.sa_codigo = txtCodigo.Text;
                        solicitud.sa_responsable_linea = Convert.ToInt32(ddlLinea.SelectedValue);
                        if (!ddlDivision.SelectedValue.Equals("-1"))
                            solicitud.sa_division = ddlDivision.SelectedValue;
                        else
                            solicitud.sa_division = "";
                        if (!ddlAdquisicion.SelectedValue.Equals("-1"))
                            solicitud.sa_adquisicion = ddlAdquisicion.SelectedValue;
                        else
                            solicitud.sa_adquisicion = "";
                        solicitud.sa_venta_fraccion = (rbVenta.SelectedValue.Equals("1") ? true : false);

                            if (!ddlDivision.SelectedValue.Equals("-1"))
                            {
                                string[] laValor = ddlDivision.SelectedValue.Split('-');
                                solicitud.li_compania = laValor[0];
                                solicitud.li_linea = laValor[1];
                                solicitud.li_clase = laValor[2];
                            }
                            else
                            {
                                solicitud.li_compania = "";
                                solicitud.li_linea = "";
                                solicitud.li_clase = "";
                            }

                            var dataTableResult = JsonConvert.DeserializeObject<List<VSucursal>>(cl.getVSucursal());
                            cl.limpiarRestriccionesBySolicitud(solicitud.sa_idsolicitud);
                            foreach (ListItem item in lbRestricciones.Items)
                            {
                                if (item.Selected)
                                {
                                    tbl_SolicitudArticulosRestricciones restric = new tbl_SolicitudArticulosRestricciones();
                                    string[] laValor = item.Value.Split('-');
                                    restric.sar_idsolicitud = solicitud.sa_idsolicitud;
                                    restric.sar_compania = laValor[0];
                                    restric.sar_sucursal = laValor[1];
                                    cl.guardarRestricciones(restric);
                                }
                            }
                    }
                    else
                    {
                        if (Session["modulo"].ToString().Equals("DESCRIPCIÓN ARTÍCULO"))
                        {
                                #region Nuevos campos
                                // The value of id_nivel is used only when tvNiveles has a selected
                                // node. With no selection, the level is saved as 0.
                                if (!String.IsNullOrEmpty(tvNiveles.SelectedValue))
                                {
                                    solicitud.sa_id_nivel = id_nivel;
                                }
                                else
                                {
                                    solicitud.sa_id_nivel = 0;
                                }
                                // These Convert.ToInt32 calls throw on a non-numeric choice,
                                // unlike the TryParse calls earlier. The outer catch then stops
                                // the save. A "-1" choice converts to -1 and is stored.
                                solicitud.sa_id_familia = Convert.ToInt32(ddlFamilia.SelectedValue);
                                solicitud.sa_modelo = txtModelo.Text;
                                solicitud.sa_empaque = Convert.ToInt32(ddlEmpaque.SelectedValue);
                                int cantEmpaque;
                                if (Int32.TryParse(txtCantidad.Text, out cantEmpaque))
                                    solicitud.sa_cantidad_empaque = cantEmpaque;
                                solicitud.sa_id_tipo = Convert.ToInt32(ddlTipo.SelectedValue);
                                solicitud.sa_id_consumidor = Convert.ToInt32(ddlConsumidor.SelectedValue);
                                solicitud.sa_deducible = ddlDeducible.SelectedValue;
                                solicitud.sa_id_via_administracion = Convert.ToInt32(ddlviaAdministracion.SelectedValue);
                                // The MSP code is always cleared in this module. Its description
                                // and the CUM text are copied as typed.
                                solicitud.sa_codigo_msp = "";
                                solicitud.sa_descripcion_cum_msp = txtdescripcionMSP.Text;
                                solicitud.sa_cum_rs = txtCumRS.Text;
                                solicitud.sa_autorizacion_distribucion = txtAutorizacion.Text;
                                // DateTime.Now is only a starting value, because TryParse
                                // overwrites it. A blank or invalid date saves null instead of
                                // keeping the stored date.
                                DateTime dataTime = DateTime.Now;
                                if (DateTime.TryParse(txtFechaDistribucion.Text, out dataTime))
                                {
                                    solicitud.sa_caducidad_distribucion = new DateTime?(dataTime);
                                }
                                else
                                {
                                    solicitud.sa_caducidad_distribucion = null;
                                }

                                // These three nullable flags store null when no option is chosen,
                                // true for "1" and false for any other value.
                                if (String.IsNullOrEmpty(rbVadecum.SelectedValue))
                                    solicitud.sa_vadecum = null;
                                else
                                    solicitud.sa_vadecum = (rbVadecum.SelectedValue.Equals("1") ? true : false);
                            if (String.IsNullOrEmpty(rbVirtual.SelectedValue))
                                solicitud.sa_es_virtual = null;
                            else
                                solicitud.sa_es_virtual = (rbVirtual.SelectedValue.Equals("1") ? true : false);
                            if (String.IsNullOrEmpty(rbServicio.SelectedValue))
                                solicitud.sa_es_servicio = null;
                            else
                                solicitud.sa_es_servicio = (rbServicio.SelectedValue.Equals("1") ? true : false);

                            if (!String.IsNullOrEmpty(tvNiveles.SelectedValue))
                                {
                                    solicitud.sa_id_nivel = id_nivel;
                                }
                                else
                                {
                                    solicitud.sa_id_nivel = 0;
                                }
                                // The four sales and distribution factors are reset to 0 on every
                                // save from this module.
                                solicitud.sa_fac_venta_pos = 0;
                                solicitud.sa_cantidad_fac_venta_pos = 0;
                                solicitud.sa_fac_distribucion = 0;
                                solicitud.sa_cantidad_fac_distribucion = 0;
                                #endregion 
                                // This is the only module that sets APROBADO and APROBADO
                                // CODIFICACION. It stores the coding code with leading and
                                // trailing spaces trimmed.
                                solicitud.sa_estado = "APROBADO";
                                solicitud.sa_estado_administrador = "APROBADO CODIFICACION";
                                solicitud.sa_codigoCodificacion = txtCodigoCodificacion.Text.Trim();
                        }
                        else
                        {
                            if (Session["modulo"].ToString().Equals("CODIFICACION_GUARDAR"))
                            {
                                    solicitud.sa_estado = "EN REVISION";
                                    // Changing Session["modulo"] to CODIFICACION_APROBAR means the
                                    // next save in this session takes the default path, which also
                                    // sets EN REVISION.
                                    Session["modulo"] = "CODIFICACION_APROBAR";
                            }
                            else
                            {
                                    solicitud.sa_estado = "EN REVISION";
                            }
                        }
                    }
                }

                // Runs for every module. Deleting first makes the saved restrictions match the
                // current selection exactly: choosing two items leaves two rows, and choosing none
                // leaves none.
                cl.limpiarRestriccionesBySolicitud(solicitud.sa_idsolicitud);
                foreach (ListItem item in lbRestricciones.Items)
                {
                    if (item.Selected)
                    {
                        tbl_SolicitudArticulosRestricciones restric = new tbl_SolicitudArticulosRestricciones();
                        // Each restriction value is expected as "compania-sucursal". A value
                        // without a "-" throws here. That exception is caught by the outer
                        // catch, which shows an error, and the request update and the status log
                        // below are skipped.
                        string[] laValor = item.Value.Split('-');
                        restric.sar_idsolicitud = solicitud.sa_idsolicitud;
                        restric.sar_compania = laValor[0];
                        restric.sar_sucursal = laValor[1];
                        cl.guardarRestricciones(restric);
                    }
                }
                // The barcode list is walked from the last item to the first so that RemoveAt does
                // not shift the indexes still to be visited. Entries whose value is "0", "manual"
                // or empty are dropped before saving. The removal acts on the page's own DropDownList,
                // so those items are also gone from the control for the rest of the request.
                DropDownList ltsCodigoEan13AuxList1 = ltsCodigoEan13;
                string[] ltsCodigoEan13AuxList2 = { "0", "manual", "" };
                for (int i = ltsCodigoEan13AuxList1.Items.Count - 1; i >= 0; i--)
                {
                    ListItem ltsCodigoEan13Aux = ltsCodigoEan13AuxList1.Items[i];
                    // Contains does an exact, case-sensitive match, so values such as "Manual" or
                    // " 0" stay in the list.
                    if (ltsCodigoEan13AuxList2.Contains(ltsCodigoEan13Aux.Value))
                    {
                        ltsCodigoEan13AuxList1.Items.RemoveAt(i);
                    }
                }
                // Written after the module branches, so the provider number replaces the employee
                // short name set earlier.
                solicitud.sa_usuario_modificacion = Proveedor.numero_idproveedor;
                solicitud.sa_descripcion = txtNombre.Text.ToUpper();
                // The filtered barcode items and the request id go to getCodigoBarras. Its result
                // is sent to getUpdatePoducto together with the request.
                result = cl.getUpdatePoducto(solicitud, getCodigoBarras(ltsCodigoEan13.Items, solicitud.sa_idsolicitud));
                // The status log is written only on an exact "OK" reply. Any other reply is
                // JavaScript-encoded, so quotes in it cannot break the error() call.
                if (result.Equals("OK"))
                {
                      guardarLogEstados(solicitud,"");
                }
                else
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('" + HttpUtility.JavaScriptStringEncode(result) + "');", true);
            }
            catch
            {
                // Covers everything from the module branches to the status log, including parse
                // errors and exceptions from the restriction, update or log calls.
                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('No se pudo guardar la solicitud.');", true);
            }
        }
        /// <summary>
        /// Switches which temperature inputs can be typed in. With cold chain on, min and max are
        /// editable and txtmaxT is locked. With it off, the reverse. The option it sets on
        /// rbTemperaturaA decides whether Parciales reads txtmaxT.
        /// </summary>
        protected void rbCadenaFrio_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // int.Parse throws when nothing is selected. The empty catch then leaves every
                // control unchanged, because the throw comes before any assignment.
                if (int.Parse(rbCadenaFrio.SelectedValue.ToString()) == 1)
                {
                    txtmaxT.ReadOnly = true;
                    txtmax.ReadOnly = false;
                    txtmin.ReadOnly = false;
                    rbTemperaturaA.Enabled = true;
                    // "0" makes Parciales save a maximum temperature of 0 while cold chain is on.
                    rbTemperaturaA.SelectedValue = "0";

                }
                else
                {
                    txtmaxT.ReadOnly = false;
                    txtmax.ReadOnly = true;
                    txtmin.ReadOnly = true;
                    // Only txtmin is cleared, and txtmax keeps its text. Parciales still saves
                    // both limits as 0 when cold chain is off.
                    txtmin.Text = "";
                    rbTemperaturaA.Enabled = true;
                    // Selecting "1" makes Parciales read txtmaxT, which is now editable. An empty
                    // or non-numeric entry there then throws during the save.
                    rbTemperaturaA.SelectedValue = "1";
                }
            }
            catch (Exception)
            { }
        }


        /// <summary>
        /// Metodo para descargar el ejemplo de fotografías en PDF
        /// </summary>
        protected void descargarPlantilla()
        {
            // The file name is fixed, so this method can only send this one PDF from the Files
            // folder.
            string file = "EjemploVisualizaciónFotografías.pdf";
            string direccion = "Files/";

            // When the file is missing, the method does nothing, and the user gets neither a
            // download nor a message.
            if (File.Exists(Server.MapPath(direccion + "/" + file)))
            {
                // Clearing first drops any page output already buffered, so only the PDF bytes are
                // sent.
                Response.Clear();
                // The attachment disposition makes the browser save the file under this name
                // instead of showing it inline.
                Response.AddHeader("content-disposition", "attachment;filename=" + file);
                Response.WriteFile(Server.MapPath(direccion + "/" + file));
                // Response.End stops the rest of the page from running and rendering after the
                // file has been written.
                Response.End();
            }

        }

    }
}
