/*
 * Collects a product-article request from the page's form controls into a tbl_SolicitudArticulos
 * and sends it to the WCF provider service, either as a new request or as an update whose
 * administrator state is moved along. Around that, the page toggles the temperature and cold-chain
 * inputs against each other, reacts to the sample-shipment choice by looking up stored documents,
 * previews or streams uploaded .jpg, .pdf and .png files, and fills date fields in a modal.
 * Session supplies the logged-in user ("nombresUsuario"), the supplier as JSON ("Proveedor") and
 * an optional parent request ("Solicitud"). Most handlers register a "Modal.open();" startup
 * script so the client-side modal is shown again after the postback.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ClosedXML.Excel;
using System.IO;
using Newtonsoft.Json;
using Entidades;
using SitioPortalProveedoresAdmin.wcfProveedor;
using System.Drawing;

namespace SitioPortalProveedoresAdmin
{
    public partial class IngresoInformacionSolicitud : System.Web.UI.Page
    {
        /// <summary>
        /// Chooses "guardar" (create) or "editar" (update) by asking the service whether the
        /// request already exists. It then overwrites pSolicitud field by field from the form,
        /// applies path-specific defaults and calls getGuardarPoducto or getUpdatePoducto, showing
        /// "Guardado" or the service's message. If the existence check throws, metodoParaHacer
        /// stays "", which is not "guardar", so the update path runs.
        /// </summary>
        public void Parciales()
        {
            // Only read on the create path, where it supplies sa_usuario_modificacion; a null
            // session value fails there and nowhere else.
            Entidades.tbl_UsuarioProveedorComprador nombresEmails = (Entidades.tbl_UsuarioProveedorComprador)Session["nombresUsuario"];
            IwcfProveedorClient getProveedor = new IwcfProveedorClient();

            // Starts empty and is replaced by the service's stored copy when one is found, so
            // fields the form leaves untouched keep their stored values on update.
            Entidades.tbl_SolicitudArticulos pSolicitud = new tbl_SolicitudArticulos();

            String json2;
            string metodoParaHacer = "";
            string mensajeRespuesta = "OK";
            // This value survives only when no stored request replaces pSolicitud and no product
            // is selected; otherwise it is replaced by the stored copy or by txtNombre.
            pSolicitud.sa_descripcion = lblarticulo.Text;
            // Any exception from the lookup or the JSON deserialization is discarded here, leaving
            // pSolicitud and metodoParaHacer as they were at that moment.
            try
            {

                // A parent request in session always forces the update path, even if the service
                // returns an empty list for its id.
                if (Session["Solicitud"] != null)
                {
                    metodoParaHacer = "editar";
                    tbl_SolicitudArticulos solicitudPadre = (tbl_SolicitudArticulos)Session["Solicitud"];
                    json2 = getProveedor.getVerificarSolicitud(solicitudPadre.sa_idsolicitud, false);
                    List<Entidades.tbl_SolicitudArticulos> datosSolicitudArticulo2 = JsonConvert.DeserializeObject<List<Entidades.tbl_SolicitudArticulos>>(json2);
                    // If several rows come back, the loop keeps only the last one; with none,
                    // pSolicitud stays the fresh instance.
                    foreach (Entidades.tbl_SolicitudArticulos dato in datosSolicitudArticulo2)
                    {
                        pSolicitud = dato;
                    }
                }
                else
                {
                    // Without a parent request, the label's request number is used for the
                    // existence check.
                    json2 = getProveedor.getVerificarSolicitud(lblNrosolicitud.Text, false);
                    List<Entidades.tbl_SolicitudArticulos> datosSolicitudArticulo2 = JsonConvert.DeserializeObject<List<Entidades.tbl_SolicitudArticulos>>(json2);

                    // The row count alone picks the path: for example, "[]" gives Count 0 and
                    // therefore "guardar".
                    if (datosSolicitudArticulo2.Count > 0)
                    {
                        metodoParaHacer = "editar";
                        foreach (Entidades.tbl_SolicitudArticulos dato in datosSolicitudArticulo2)
                        {
                            pSolicitud = dato;
                        }
                    }
                    else
                    {
                        metodoParaHacer = "guardar";
                    }
                }

            }
            catch (Exception ex)
            {
            }

            // Stored as sa_usuario_solicitud; a missing "user" parameter gives null.
            string user = Request.QueryString["user"];
            // Not inside a try block, so a missing "Proveedor" session entry throws at this point
            // and nothing is saved.
            string dataSessionProveedor = Session["Proveedor"].ToString();
            Entidades.Proveedor dataProveedor = JsonConvert.DeserializeObject<Entidades.Proveedor>(dataSessionProveedor);

            // The id is always taken from the label in upper case, even when the stored row
            // supplied one.
            pSolicitud.sa_idsolicitud = lblNrosolicitud.Text.ToUpper();

            // "-1" is the placeholder for "nothing chosen". Without a product type, this whole
            // block is skipped and only the id and the stored or initial values are sent.
            if (!ddlProducto.SelectedValue.ToString().Equals("-1"))
            {
                pSolicitud.sa_usuario_solicitud = user;
                pSolicitud.sa_numero_idproveedor = dataProveedor.numero_idproveedor;
                // long.Parse is not guarded, so a non-numeric product value throws and aborts the
                // save.
                pSolicitud.sa_tipoProducto = long.Parse(ddlProducto.SelectedValue.ToString());
                pSolicitud.sa_numero_idcomprador = ddlComprador.SelectedValue;
                pSolicitud.sa_laboratorio = ddlLFabricante.SelectedValue;
                // Optional dropdowns left at "-1" are skipped, so the previous or stored value is
                // kept rather than cleared.
                if (!ddlPLFabricante.SelectedValue.ToString().Equals("-1"))
                    pSolicitud.sa_origen = int.Parse(ddlPLFabricante.SelectedValue.ToString());
                if (!ddlPaisFabricante.SelectedValue.ToString().Equals("-1"))
                    pSolicitud.id_pais = int.Parse(ddlPaisFabricante.SelectedValue.ToString());
                pSolicitud.sa_descripcion = txtNombre.Text.ToUpper();
                pSolicitud.sa_presentacion = txtPresentacion.Text.ToUpper();
                // Only the selected barcode's text goes into sa_codigoBarra; the full list is sent
                // separately on update through getCodigoBarras.
                if (ltsCodigoEan13.SelectedItem != null)
                    pSolicitud.sa_codigoBarra = ltsCodigoEan13.SelectedItem.ToString();
                pSolicitud.sa_codigoBarraCaja = txtCB14.Text.ToUpper();

                if (!ddlMasterP.SelectedValue.ToString().Equals("-1"))
                    pSolicitud.sa_masterPack = int.Parse(ddlMasterP.SelectedValue.ToString());

                try
                {
                    int cantidadMasterPack;
                    // A non-numeric entry leaves the stored master-pack quantity unchanged.
                    if (int.TryParse(txtMasterP.Text, out cantidadMasterPack))
                    {
                        pSolicitud.sa_cantidadMasterPack = cantidadMasterPack;
                    }
                }
                catch
                {
                }

                if (!ddlCondiciones.SelectedValue.ToString().Equals("-1"))
                    pSolicitud.sa_condicionAlmacenamiento = int.Parse(ddlCondiciones.SelectedValue.ToString());
                string valor1 = "";
                // Builds a pipe-terminated list of the selected values: selecting "2" and "5"
                // gives "2|5|". A selected "-1" adds nothing. The field is assigned only when at
                // least one item is selected, so with no selection it keeps its prior value.
                foreach (ListItem itemTipo in lbTipoMedicina.Items)
                {
                    if (itemTipo.Selected)
                    {
                        if (!itemTipo.Value.Equals("-1"))
                        {
                            valor1 = valor1 + itemTipo.Value + "|";
                        }
                        pSolicitud.sa_tipoMedicamento = valor1;
                    }
                }
                if (!ddlCTipoMedicina.SelectedValue.ToString().Equals("-1"))
                    pSolicitud.sa_clasificacionMedicamento = ddlCTipoMedicina.SelectedValue.ToString();

                // ToUpper assumes principioActivoTable is non-null; this call is not guarded.
                pSolicitud.sa_principioActivo = principioActivoTable.ToUpper();
                if (!ddlFFarmaceutica.SelectedValue.ToString().Equals("-1"))
                    pSolicitud.sa_formaFarmaceutica = int.Parse(ddlFFarmaceutica.SelectedValue.ToString());

                if (!ddlConcentracion.SelectedValue.ToString().Equals("-1"))
                    pSolicitud.sa_concentracion = int.Parse(ddlConcentracion.SelectedValue.ToString());
                pSolicitud.sa_indicaciones = txtIndicaciones.Text.ToUpper();
                pSolicitud.sa_posologia = txtPosologia.Text.ToUpper();
                pSolicitud.sa_contraindicaciones = txtContraInd.Text.ToUpper();
                pSolicitud.sa_regimenPrecios = ddlRegimenPrecio.SelectedValue.ToString();

                // Unlike the other dropdowns, the five category fields are actively cleared to ""
                // when left at "-1".
                if (!ddlCat1.SelectedValue.ToString().Equals("-1"))
                    pSolicitud.sa_clasificacion1 = ddlCat1.SelectedValue.ToString();
                else
                    pSolicitud.sa_clasificacion1 = "";
                if (!ddlCat2.SelectedValue.ToString().Equals("-1"))
                    pSolicitud.sa_clasificacion2 = ddlCat2.SelectedValue.ToString();
                else
                    pSolicitud.sa_clasificacion2 = "";
                if (!ddlCat3.SelectedValue.ToString().Equals("-1"))
                    pSolicitud.sa_clasificacion3 = ddlCat3.SelectedValue.ToString();
                else
                    pSolicitud.sa_clasificacion3 = "";
                if (!ddlCat4.SelectedValue.ToString().Equals("-1"))
                    pSolicitud.sa_clasificacion4 = ddlCat4.SelectedValue.ToString();
                else
                    pSolicitud.sa_clasificacion4 = "";
                if (!ddlCat5.SelectedValue.ToString().Equals("-1"))
                    pSolicitud.sa_clasificacion5 = ddlCat5.SelectedValue.ToString();
                else
                    pSolicitud.sa_clasificacion5 = "";

                // When option "1" is chosen, Convert.ToInt32 is unguarded, so an empty or
                // non-numeric maximum temperature throws. Any other choice stores 0.
                if (rbTemperaturaA.SelectedValue.ToString().Equals("1"))
                {

                    pSolicitud.sa_maxTemperatura = Convert.ToInt32(txtmaxT.Text);

                }
                else
                {
                    pSolicitud.sa_maxTemperatura = 0;
                }

                // Cold chain on: TryParse turns a blank or invalid bound into 0, so "2" and ""
                // store min 2 and max 0. Cold chain off: both bounds are reset to 0.
                if (rbCadenaFrio.SelectedValue.ToString().Equals("1"))
                {
                    pSolicitud.sa_cadenaFrio = true;
                    int minCadenaFrio;
                    int maxCadenaFrio;
                    int.TryParse(txtmin.Text, out minCadenaFrio);
                    int.TryParse(txtmax.Text, out maxCadenaFrio);
                    pSolicitud.sa_minCadenaFrio = minCadenaFrio;
                    pSolicitud.sa_maxCadenaFrio = maxCadenaFrio;
                }
                else
                {
                    pSolicitud.sa_cadenaFrio = false;
                    pSolicitud.sa_minCadenaFrio = 0;
                    pSolicitud.sa_maxCadenaFrio = 0;
                }



                pSolicitud.sa_recomendaciones = txtrecomenda.Text.ToUpper();
                pSolicitud.sa_ProductoSimilar = txtProdSimilar.Text.ToUpper();

                // Here and in the following try blocks, a failed conversion is caught and leaves
                // the field at its prior value.
                try
                {
                    pSolicitud.sa_cantidad_empaque = Convert.ToInt32(txtCantidad.Text);
                }
                catch
                {
                }

                try
                {
                    pSolicitud.sa_id_familia = Convert.ToInt32(ddlFamilia.SelectedValue);
                }
                catch
                {
                }

                try
                {
                    pSolicitud.sa_empaque = Convert.ToInt32(ddlEmpaque.SelectedValue);
                }
                catch
                {
                }

                
                try
                {
                    double peso;
                    // Commas are replaced with dots before parsing, so "1,5" and "1.5" reach the
                    // parser as the same text. The parse still uses the server's current culture.
                    if (double.TryParse(txtpeso.Text.Replace(",", "."), out peso))
                        pSolicitud.sa_peso = Convert.ToDecimal(peso);
                }
                catch
                {
                }

                try
                {
                    double alto;
                    if (double.TryParse(txtAlto.Text.Replace(",", "."), out alto))
                        pSolicitud.sa_alto = Convert.ToDecimal(alto);
                }
                catch
                {
                }

                try
                {
                    double ancho;
                    if (double.TryParse(txtAncho.Text.Replace(",", "."), out ancho))
                        pSolicitud.sa_ancho = Convert.ToDecimal(ancho);
                }
                catch
                {
                }

                try
                {
                    double profundidad;
                    if (double.TryParse(txtProfundidad.Text.Replace(",", "."), out profundidad))
                        pSolicitud.sa_profundidad = Convert.ToDecimal(profundidad);
                }
                catch
                {
                }

                try
                {
                    int tiempoVidaUtil;
                    if (int.TryParse(txtTiempoVida.Text, out tiempoVidaUtil))
                        pSolicitud.sa_tiempoVidaUtil = tiempoVidaUtil;
                }
                catch
                {
                }

                // These tax and discount radio lists are parsed without a try block, so a list
                // with no selection (empty value) throws and stops the save.
                if (int.Parse(rbIva.SelectedValue.ToString()) == 1)
                    pSolicitud.sa_grabaIva = true;
                else
                    pSolicitud.sa_grabaIva = false;
                if (int.Parse(rbIce.SelectedValue.ToString()) == 1)
                    pSolicitud.sa_grabaIce = true;
                else
                    pSolicitud.sa_grabaIce = false;
                if (int.Parse(rbDescuento.SelectedValue.ToString()) == 1)
                    pSolicitud.sa_restringidoDescuento = true;
                else
                    pSolicitud.sa_restringidoDescuento = false;

                if (int.Parse(rbVerde.SelectedValue.ToString()) == 1)
                    pSolicitud.sa_impuestoVerde = true;
                else
                    pSolicitud.sa_impuestoVerde = false;

                // Cost, factory price and retail price follow the same comma-to-dot parse; invalid
                // text keeps the previous amount.
                try
                {
                    double costo;
                    if (double.TryParse(txtcosto.Text.Replace(",", "."), out costo))
                        pSolicitud.sa_costo = Convert.ToDouble(costo);
                }
                catch
                {
                }

                try
                {
                    double pvf;
                    if (double.TryParse(txtpvf.Text.Replace(",", "."), out pvf))
                        pSolicitud.sa_pvf = Convert.ToDouble(pvf);
                }
                catch
                {
                }

                try
                {
                    double pvp;
                    if (double.TryParse(txtpvp.Text.Replace(",", "."), out pvp))
                        pSolicitud.sa_pvp = Convert.ToDouble(pvp);
                }
                catch
                {
                }

                try
                {
                    // A non-integer returns-policy value keeps the stored one.
                    int potDevol;
                    if (int.TryParse(txtdevCad.Text, out potDevol))
                        pSolicitud.sa_politicaDevolucion = potDevol;
                }
                catch
                {
                }

                pSolicitud.sa_concentracion_otra = txtOtraConcentracion.Text.ToUpper();
                pSolicitud.sa_forma_farmaceutica_otra = txtOtraFormaFarmaceutica.Text.ToUpper();
                pSolicitud.sa_marca_descripcion = txtMarca.Text.ToUpper();

                try
                {
                    double sa_descuento_producto_nuevo;
                    String aux2 = txtDescuentoProdNuevo.Text.Replace(",", ".");
                    // The parse uses the comma-replaced text, so "10,5" is read the same way as
                    // "10.5".
                    if (double.TryParse(txtDescuentoProdNuevo.Text.Replace(",", "."), out sa_descuento_producto_nuevo))
                        pSolicitud.sa_descuento_producto_nuevo = Convert.ToDouble(sa_descuento_producto_nuevo);
                }
                catch
                {
                }

                try
                {
                    double sa_descuento_compra;
                    String aux3 = txtDescuentoCompra.Text.Replace(",", ".");
                    if (double.TryParse(txtDescuentoCompra.Text.Replace(",", "."), out sa_descuento_compra))
                        pSolicitud.sa_descuento_compra = Convert.ToDouble(sa_descuento_compra);
                }
                catch
                {
                }

                try
                {
                    double sa_bonificacion_compra;
                    String aux4 = txtBonificacionCompra.Text.Replace(",", ".");
                    if (double.TryParse(txtBonificacionCompra.Text.Replace(",", "."), out sa_bonificacion_compra))
                        pSolicitud.sa_bonificacion_compra = Convert.ToDouble(sa_bonificacion_compra);
                }
                catch
                {
                }

                try
                {
                    pSolicitud.sa_modelo = txtModelo.Text.ToUpper();
                }
                catch
                {
                }

                try
                {
                    
                    double sa_bd_bonificacion;
                    String aux5 = txtBDBonificacion.Text.Replace(",", ".");
                    if (double.TryParse(txtBDBonificacion.Text.Replace(",", "."), out sa_bd_bonificacion))
                        pSolicitud.sa_bd_bonificacion = Convert.ToDouble(sa_bd_bonificacion);
                }
                catch
                {
                }

                pSolicitud.sa_nombre_laboratorio_fabricante = txtNombreLaboratorioFabrica.Text.ToUpper();

                try
                {
                    // Wrapped in try, so an unselected photosensitivity list keeps the prior flag
                    // instead of failing the save.
                    if (int.Parse(rbFotosensible.SelectedValue.ToString()) == 1)
                        pSolicitud.sa_fotosensible = true;
                    else
                        pSolicitud.sa_fotosensible = false;
                }
                catch
                {
                }

                try
                {
                    pSolicitud.sa_formaAgrupada = ddlFormaAgrupada.SelectedValue.ToString();
                }
                catch
                {
                }

                try
                {
                    // These two prices use double.Parse without the comma replacement used
                    // elsewhere, so they depend only on the current culture; on failure the old
                    // value stays.
                    pSolicitud.sa_precioTechoStfp = double.Parse(txtPrecioTecho.Text.ToString());
                }
                catch
                {
                }

                try
                {
                    pSolicitud.sa_precioPresentacion = double.Parse(txtPreciotechoPresen.Text.ToString());
                }
                catch
                {
                }

                try
                {
                    // The fixing date is parsed with the current culture; unparseable text keeps
                    // the stored date.
                    pSolicitud.sa_fechaFijacion = DateTime.Parse(txtFechaFijacion.Text.ToString());
                }
                catch
                {
                }

                try
                {
                    if (int.Parse(rbEnvioMuestra.SelectedValue.ToString()) == 1)
                        pSolicitud.sa_envio_muestra = true;
                    else
                        pSolicitud.sa_envio_muestra = false;
                }
                catch
                {
                }

                // Flammable and certificate radios are unguarded, like the tax radios, and must
                // have a numeric selection.
                if (int.Parse(rbInflamable.SelectedValue.ToString()) == 1)
                    pSolicitud.sa_inflamable = true;
                else
                    pSolicitud.sa_inflamable = false;
                if (int.Parse(rbCertificado.SelectedValue.ToString()) == 1)
                    pSolicitud.sa_certificado = true;
                else
                    pSolicitud.sa_certificado = false;

                try
                {
                    pSolicitud.sa_efectos_secundarios = txtEfectosSecundarios.Text.ToUpper();
                }
                catch
                {
                }

                try
                {
                    // Unit and packaging dropdowns are skipped at "-1", and a non-numeric value is
                    // caught; in both cases the prior id is kept.
                    if (!dllUnidadMedida.SelectedValue.ToString().Equals("-1"))
                        pSolicitud.sa_id_tipo_unidad_medida = int.Parse(dllUnidadMedida.SelectedValue.ToString());
                }
                catch
                {
                }

                try
                {
                    if (!ddlEmbalajePrimario.SelectedValue.ToString().Equals("-1"))
                        pSolicitud.sa_id_tipo_embalaje_primario = int.Parse(ddlEmbalajePrimario.SelectedValue.ToString());
                }
                catch
                {
                }

                try
                {
                    if (!ddlEmbalajeSecundario.SelectedValue.ToString().Equals("-1"))
                        pSolicitud.sa_id_tipo_embalaje_secundario = int.Parse(ddlEmbalajeSecundario.SelectedValue.ToString());
                }
                catch
                {
                }

                try
                {
                    int cantEmbalajePrimario;
                    if (int.TryParse(txtCantidadEmbalajePrimario.Text, out cantEmbalajePrimario))
                        pSolicitud.sa_cant_embalaje_primario = cantEmbalajePrimario;
                }
                catch
                {
                }

                try
                {
                    int sa_cant_embalaje_secundarioop;
                    if (int.TryParse(txtCantEmbalajeSecundario.Text, out sa_cant_embalaje_secundarioop))
                        pSolicitud.sa_cant_embalaje_secundario = sa_cant_embalaje_secundarioop;
                }
                catch
                {
                }

                try
                {

                    pSolicitud.sa_sabor = txtSabor.Text.ToUpper();
                }
                catch
                {
                }

                try
                {
                    pSolicitud.sa_aroma = txtAroma.Text.ToUpper();
                }
                catch
                {
                }

                try
                {
                    pSolicitud.sa_talla = txtTalla.Text.ToUpper();
                }
                catch
                {
                }

                try
                {
                    pSolicitud.sa_modo_empleo = txtModoEmpleo.Text.ToUpper();
                }
                catch
                {
                }

                // These three flags change only on an explicit "0" or "1"; any other value leaves
                // them as they were, which can be null.
                if (rbNuevo.SelectedValue.Equals("0") || rbNuevo.SelectedValue.Equals("1"))
                {
                    pSolicitud.sa_producto_nuevo = rbNuevo.SelectedValue.Equals("1");
                }

                if (rbReactivacion.SelectedValue.Equals("0") || rbReactivacion.SelectedValue.Equals("1"))
                {
                    pSolicitud.sa_reactivacion_producto = rbReactivacion.SelectedValue.Equals("1");
                }

                if (rbVenta.SelectedValue.Equals("0") || rbVenta.SelectedValue.Equals("1"))
                {
                    pSolicitud.sa_venta_fraccion = rbVenta.SelectedValue.Equals("1");
                }

                pSolicitud.sa_codigo = txtCodigo.Text.ToUpper();

                // Division and acquisition are stored only when chosen; the create path later
                // blanks both anyway.
                if (!ddlDivision.SelectedValue.Equals("-1")) { pSolicitud.sa_division = ddlDivision.SelectedValue; }
                if (!ddlAdquisicion.SelectedValue.Equals("-1")) { pSolicitud.sa_adquisicion = ddlAdquisicion.SelectedValue; }

                try
                {
                    if (!ddlDivision.SelectedValue.Equals("-1"))
                    {
                        // The division value is expected as three dash-separated parts: "01-20-3"
                        // gives li_compania "01", li_linea "20" and li_clase "3". With fewer
                        // parts, the index error is caught after the earlier parts have already
                        // been assigned.
                        string[] valuesDivision = ddlDivision.SelectedValue.Split('-');
                        pSolicitud.li_compania = valuesDivision[0];
                        pSolicitud.li_linea = valuesDivision[1];
                        pSolicitud.li_clase = valuesDivision[2];               
                    }
                }
                catch (Exception e1) { }

                // Return and rejection messages are reset on every save from this form.
                pSolicitud.sa_mensajeDevuelto = "";
                pSolicitud.sa_mensajeRechazado = "";
            }

            if (metodoParaHacer.Equals("guardar"))
            {

                
                // Restrictions for this request are cleared first and then re-inserted one by one
                // for each selected item, so the stored set mirrors the current selection. This
                // happens only on the create path.
                getProveedor.limpiarRestriccionesBySolicitud(pSolicitud.sa_idsolicitud);
                foreach (ListItem itemTipo in lbRestricciones.Items)
                {
                    if (itemTipo.Selected)
                    {
                        tbl_SolicitudArticulosRestricciones Restricion = new tbl_SolicitudArticulosRestricciones();
                        // Each restriction value is "company-branch": "01-05" gives sar_compania
                        // "01" and sar_sucursal "05". A value without a dash throws and is not
                        // caught.
                        String[] valueSplitRest = itemTipo.Value.Split('-');
                        Restricion.sar_idsolicitud = pSolicitud.sa_idsolicitud;
                        Restricion.sar_compania = valueSplitRest[0];
                        Restricion.sar_sucursal = valueSplitRest[1];
                        getProveedor.guardarRestricciones(Restricion);
                    }
                }

                // A new request always starts as PENDIENTE / EN REVISION. Administrator-side
                // fields are forced to fixed defaults, discarding anything the form set above,
                // such as sa_laboratorio, sa_codigo, division and li_*.
                pSolicitud.sa_estado_administrador = "PENDIENTE";
                pSolicitud.sa_estado = "EN REVISION";
                pSolicitud.sa_idsolicitud = pSolicitud.sa_idsolicitud.ToString();
                pSolicitud.sa_usuario_modificacion = nombresEmails.usrpc_usuario;
                pSolicitud.sa_laboratorio = "0";
                pSolicitud.li_clase = "";
                pSolicitud.li_compania = "";
                pSolicitud.li_linea = "0";
                pSolicitud.sa_adquisicion = "";
                pSolicitud.sa_codigo = "";
                pSolicitud.sa_division = "";
                pSolicitud.sa_mensajeDevuelto = "";
                pSolicitud.sa_mensajeRechazado = "";
                // The new-product and reactivation flags are nulled for a new request, while
                // fractional sale is reapplied from the radio list.
                pSolicitud.sa_producto_nuevo = null;
                pSolicitud.sa_reactivacion_producto = null;

                if (rbVenta.SelectedValue.Equals("0") || rbVenta.SelectedValue.Equals("1"))
                {
                    pSolicitud.sa_venta_fraccion = rbVenta.SelectedValue.Equals("1");
                }

                pSolicitud.sa_modelo = txtModelo.Text.ToUpper();
                // Unlike the guarded conversion above, this one and ddlTipo's have no try block,
                // so a non-numeric family or type aborts before anything is sent.
                pSolicitud.sa_id_familia = Convert.ToInt32(ddlFamilia.SelectedValue);
                try
                {
                    pSolicitud.sa_empaque = Convert.ToInt32(ddlEmpaque.SelectedValue);
                }
                catch
                {
                }
                try
                {
                    pSolicitud.sa_cantidad_empaque = Convert.ToInt32(txtCantidad.Text);
                }
                catch
                {
                }
                pSolicitud.sa_id_tipo = Convert.ToInt32(ddlTipo.SelectedValue);
                pSolicitud.sa_id_consumidor = 0;
                pSolicitud.sa_deducible = "";
                pSolicitud.sa_id_via_administracion = 0;
                pSolicitud.sa_codigo_msp = "";
                pSolicitud.sa_descripcion_cum_msp = "";
                pSolicitud.sa_cum_rs = "";
                pSolicitud.sa_autorizacion_distribucion = "";
                pSolicitud.sa_caducidad_distribucion = null;
                pSolicitud.sa_vadecum = null;
                pSolicitud.sa_id_nivel = 0;
                pSolicitud.sa_es_virtual = null;
                pSolicitud.sa_es_servicio = null;

                pSolicitud.sa_fac_venta_pos = 0;
                pSolicitud.sa_cantidad_fac_venta_pos = 0;
                pSolicitud.sa_fac_distribucion = 0;
                pSolicitud.sa_cantidad_fac_distribucion = 0;

                pSolicitud.sa_codigoCodificacion = "";
                // The service returns "OK" on success and otherwise a message that is shown to the
                // user.
                mensajeRespuesta = getProveedor.getGuardarPoducto(pSolicitud);
                // EstadoSolicitudesCreacion is set before guardarLogEstados, which runs whether or
                // not the save returned "OK".
                EstadoSolicitudesCreacion = "creacion";
                guardarLogEstados(pSolicitud, "");

                if (mensajeRespuesta.Equals("OK"))
                {
                    btnGuardarEnviarClick.Visible = true;

                    // On success, the send button is revealed so the saved request can then be
                    // submitted.
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "PopupScript", "alert('Guardado');", true);
                }
                else
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('" + mensajeRespuesta + "');", true);
            }
            else
            {

                // Moves the administrator state back up the chain: DEVUELTO ADQUISICION or CREADO
                // becomes PENDIENTE, DEVUELTO COMITE becomes APROBADO ADQUISICION, DEVUELTO
                // CODIFICACION becomes APROBADO COMITE, and anything else becomes PENDIENTE.
                // sa_estado_administrador must be non-null here, because Equals is called on it.
                pSolicitud.sa_estado = "EN REVISION";

                if (pSolicitud.sa_estado_administrador.Equals("DEVUELTO ADQUISICION")
                    || pSolicitud.sa_estado_administrador.Equals("CREADO"))
                {
                    pSolicitud.sa_estado_administrador = "PENDIENTE";
                }
                else
                {
                    if (pSolicitud.sa_estado_administrador.Equals("DEVUELTO COMITE"))
                    {
                        pSolicitud.sa_estado_administrador = "APROBADO ADQUISICION";
                    }
                    else
                    {
                        if (pSolicitud.sa_estado_administrador.Equals("DEVUELTO CODIFICACION"))
                        {
                            pSolicitud.sa_estado_administrador = "APROBADO COMITE";
                        }
                        else
                        {
                            pSolicitud.sa_estado_administrador = "PENDIENTE";
                        }
                    }
                }

                // The update also sends every EAN-13 item in the list, not only the selected one,
                // converted by getCodigoBarras for this request id.
                mensajeRespuesta = getProveedor.getUpdatePoducto(pSolicitud, getCodigoBarras(ltsCodigoEan13.Items, pSolicitud.sa_idsolicitud));
                EstadoSolicitudesCreacion = "edicion";
                guardarLogEstados(pSolicitud, "");

                if (mensajeRespuesta.Equals("OK"))
                {
                    btnGuardarEnviarClick.Visible = true;
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "PopupScript", "alert('Guardado');", true);
                }
                else
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('" + mensajeRespuesta + "');", true);

            }

        }


        /// <summary>
        /// Keeps cold chain and the ambient-temperature option mutually exclusive. Cold chain "1"
        /// unlocks min and max, locks the maximum-temperature box and sets the temperature radio to
        /// "0". Otherwise it does the reverse and empties only txtmin. A list with no selection
        /// makes int.Parse throw, which is caught, so no control changes.
        /// </summary>
        protected void rbCadenaFrio_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (int.Parse(rbCadenaFrio.SelectedValue.ToString()) == 1)
                {
                    txtmaxT.ReadOnly = true;
                    txtmax.ReadOnly = false;
                    txtmin.ReadOnly = false;
                    rbTemperaturaA.Enabled = true;
                    rbTemperaturaA.SelectedValue = "0";
                }
                else
                {
                    
                    txtmaxT.ReadOnly = false;
                    txtmax.ReadOnly = true;
                    txtmin.ReadOnly = true;
                    txtmin.Text = "";
                    rbTemperaturaA.Enabled = true;
                    rbTemperaturaA.SelectedValue = "1";
                }
            }
            catch (Exception ex)
            {

                
            }
        }

        /// <summary>
        /// Both document lookups run before the try block: one for this product type and one with
        /// an empty product type, each with module "-1". A service or JSON error from either one
        /// therefore escapes the handler.
        /// </summary>
        protected void rbEnvioMuestra_SelectedIndexChanged(object sender, EventArgs e)
        {
            IwcfProveedorClient getProveedor = new IwcfProveedorClient();
            var documentoDatos = getProveedor.getDocumentoBySolicitudTipoProdAndModulo(lblNrosolicitud.Text, ddlProducto.SelectedValue, "-1", true, "");
            Entidades.tbl_DocumentosSolicitudArticulos dataDocu = JsonConvert.DeserializeObject<Entidades.tbl_DocumentosSolicitudArticulos>(documentoDatos);
            var documentoDatos2 = getProveedor.getDocumentoBySolicitudTipoProdAndModulo(lblNrosolicitud.Text, "", "-1", true, "");
            Entidades.tbl_DocumentosSolicitudArticulos dataDocu2 = JsonConvert.DeserializeObject<Entidades.tbl_DocumentosSolicitudArticulos>(documentoDatos2);

            string envioMuestras = rbEnvioMuestra.SelectedValue.ToString();
            try
            {
                // Choosing "1" shows a centered reminder that the page removes after 5000 ms. Any
                // other value checks which documents exist instead.
                if (envioMuestras == "1" )
                {
                string mensaje = "Recuerde que el producto debe ser enviado a Distribuidora Modelo máximo en 48 horas.";
                string script = "var mensajeElement = document.createElement('div');" +
                                "mensajeElement.className = 'mensaje-centrado';" +
                                "mensajeElement.innerHTML = '" + mensaje + "';" +
                                "document.body.appendChild(mensajeElement);" +
                                "setTimeout(function() { mensajeElement.remove(); }, 5000);";

                ScriptManager.RegisterStartupScript(this, this.GetType(), "PopupScript", script, true);
                }
                else
                {
                    // A stored document for the chosen product type means no message is shown.
                    if (dataDocu != null)
                    {
                        string mensaje = "";

                    }
                    else
                    {
                        // With no document under either lookup, the centered "load the image"
                        // notice is shown. When only the lookup without a product type finds one,
                        // the error popup is used instead.
                        if (dataDocu2 == null)
                        {
                            string mensaje = "Debe cargar la Imagen.";
                            string script = "var mensajeElement = document.createElement('div');" +
                                            "mensajeElement.className = 'mensaje-centrado';" +
                                            "mensajeElement.innerHTML = '" + mensaje + "';" +
                                            "document.body.appendChild(mensajeElement);" +
                                            "setTimeout(function() { mensajeElement.remove(); }, 5000);";

                            ScriptManager.RegisterStartupScript(this, this.GetType(), "PopupScript", script, true);
                        }
                        else
                        {
                            string mensaje = "Debe Cargar el archivo de IMAGEN.";
                            ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('" + mensaje + "');", true);
                        }
                    }
                }
            }
            catch (Exception ex)
            {

                
            }
        }

        /// <summary>
        /// Mirror of the cold-chain handler. Ambient temperature "1" unlocks the maximum
        /// temperature, clears and locks both cold-chain bounds, and sets cold chain to "0";
        /// anything else sets cold chain to "1" and unlocks its bounds.
        /// </summary>
        protected void rbTemperaturaA_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (int.Parse(rbTemperaturaA.SelectedValue.ToString()) == 1)
                {
                    txtmaxT.ReadOnly = false;
                    txtmin.Text = "";
                    txtmax.Text = "";
                    txtmax.ReadOnly = true;
                    txtmin.ReadOnly = true;
                    rbCadenaFrio.Enabled = true;
                    rbCadenaFrio.SelectedValue = "0";
                }
                else
                {
                    // The selection is cleared before "1" is assigned; the list stays enabled in
                    // both branches.
                    rbCadenaFrio.ClearSelection();
                    txtmin.ReadOnly = false;
                    txtmax.ReadOnly = false;
                    txtmaxT.ReadOnly = true;
                    rbCadenaFrio.Enabled = true;
                    rbCadenaFrio.SelectedValue = "1";
                }
            }
            catch (Exception ex)
            {
                              
            }
        }

        /// <summary>
        /// Sends a fixed PDF from the Files folder as an attachment. If the file is missing,
        /// nothing is written and the page renders normally. Response.End stops the rest of the
        /// page lifecycle after the file is sent.
        /// </summary>
        protected void descargarPlantilla()
        {

            string fileName = "EjemploVisualizaciónFotografías.pdf";
            string fullPath = "Files/";
            
            if (File.Exists(Server.MapPath(fullPath + "/" + fileName)))
            {
                Response.Clear();
                Response.AddHeader("content-disposition", "attachment;filename=" + fileName);
                Response.WriteFile(Server.MapPath(fullPath + "/" + fileName));
                Response.End();
            }
        }



        /// <summary>
        /// With a file attached, a .jpg is saved under a unique temporary name and previewed in the
        /// modal, while a .pdf is echoed straight back and the response ended. Any other extension
        /// only shows a format error. With no file, the stored document for this request, product
        /// type and document type is downloaded instead, or a "load a file" error is shown.
        /// </summary>
        protected void AbrirArchivo(object sender, EventArgs e)
        {
            FileUpload archivo = archivoUpload;
            Byte[] btFileBytes = null;
            if (archivo.HasFile && archivo.PostedFile != null)
            {
                string archivoseleccionado = archivo.FileName.ToString();
                HttpPostedFile File = archivoUpload.PostedFile;

                string extencion = System.IO.Path.GetExtension(archivo.FileName.ToString()).ToLower();
                if (extencion.Equals(".jpg"))
                {
                    var folderPath = Server.MapPath("~/Files/");
                    // Verificar si el directorio existe, si no, crearlo
                    if (!System.IO.Directory.Exists(folderPath))
                    {
                        System.IO.Directory.CreateDirectory(folderPath);
                    }
                    // The "N" GUID format is 32 hex digits without hyphens, so each preview gets a
                    // distinct file name and concurrent uploads do not overwrite each other.
                    string nombreTemporal = "temporal" + Guid.NewGuid().ToString("N") + extencion;
                    try
                    {
                        // On a save failure, the placeholder image is restored and the modal is
                        // reopened with an error before returning, so the assignment after the try
                        // block is skipped.
                        archivoUpload.SaveAs(folderPath + nombreTemporal);
                        visualizadorImagenDoc.ImageUrl = "~/Files/" + nombreTemporal;
                    }
                    catch (Exception ex)
                    {
                        mensajeDocumento.Text = "Debe Cargar un archivo.";
                        mensajeDocumento.ForeColor = Color.Red;
                        visualizadorImagenDoc.ImageUrl = "images/image.png";
                        ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
                        return;
                    }
                    visualizadorImagenDoc.ImageUrl = "~/Files/" + nombreTemporal;
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
                }
                else
                {
                    if (extencion.Equals(".pdf"))
                    {
                        // The PDF is returned without a content-disposition header, so the browser
                        // receives it as the response body rather than as a named download.
                        btFileBytes = archivo.FileBytes;
                        Response.ContentType = "application/pdf";
                        Response.AddHeader("content-length", File.ContentLength.ToString());
                        Response.BinaryWrite(btFileBytes);
                        Response.Flush();
                        // Response.End stops the request here, so the message reset at the end of
                        // the method is only reached on the .jpg path.
                        Response.End();
                    }
                    else
                    {
                        mensajeDocumento.Text = "Formato no Válido se Requiere (.pdf o .jpg)";
                        mensajeDocumento.ForeColor = Color.Red;
                        ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
                        return;
                    }
                }
            }
            else
            {
                IwcfProveedorClient getProveedor = new IwcfProveedorClient();
                var documentoDatos = getProveedor.getDocumentoBySolicitudTipoProdAndModulo(lblNrosolicitud.Text, ddlProducto.SelectedValue, ddltipoDocumento.SelectedValue, true,"");
                Entidades.tbl_DocumentosSolicitudArticulos dataDocu = JsonConvert.DeserializeObject<Entidades.tbl_DocumentosSolicitudArticulos>(documentoDatos);
                if (dataDocu != null)
                {
                    Response.Buffer = true;
                    Response.Charset = "";
                    Response.Cache.SetCacheability(HttpCacheability.NoCache);
                    Response.ContentType = "application/pdf";
                    // The stored file name and bytes come from the service document; the content
                    // type is always PDF.
                    Response.AddHeader("content-disposition", "attachment;filename=" + dataDocu.dsa_nombrearchivo);
                    Response.BinaryWrite(dataDocu.dsa_dataarchivo);
                    Response.Flush();
                    Response.End();
                }
                else
                {
                    mensajeDocumento.Text = "Debe Cargar un archivo.";
                    mensajeDocumento.ForeColor = Color.Red;
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
                    return;
                }
            }

            // Clears any earlier error after a successful .jpg preview.
            mensajeDocumento.Text = "";
        }

        /// <summary>
        /// Same preview flow as AbrirArchivo, but only for .png, with a "temporalI" name prefix and
        /// its own preview and message controls. Any other extension does nothing at all, not even
        /// reopening the modal.
        /// </summary>
        protected void AbrirArchivoImagen(object sender, EventArgs e)
        {
            FileUpload archivo = archivoUploadImage;
            if (archivo.HasFile && archivo.PostedFile != null)
            {
                HttpPostedFile File = archivoUploadImage.PostedFile;

                string extencion = System.IO.Path.GetExtension(archivo.FileName.ToString()).ToLower();
                if (extencion.Equals(".png"))
                {
                    var folderPath = Server.MapPath("~/Files/");
                    // Verificar si el directorio existe, si no, crearlo
                    if (!System.IO.Directory.Exists(folderPath))
                    {
                        System.IO.Directory.CreateDirectory(folderPath);
                    }
                    string nombreTemporal = "temporalI" + Guid.NewGuid().ToString("N") + extencion;
                    try
                    {
                        archivoUploadImage.SaveAs(folderPath + nombreTemporal);
                        visualizadorImagen.ImageUrl = "~/Files/" + nombreTemporal;
                    }
                    catch (Exception ex)
                    {
                        mensajeDocumentoImagen.Text = "Debe Cargar un archivo.";
                        mensajeDocumentoImagen.ForeColor = Color.Red;
                        visualizadorImagen.ImageUrl = "images/image.png";
                        ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
                        return;
                    }
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
                }
                else
                { }
            }
            else
            {
                mensajeDocumentoImagen.Text = "Debe Cargar un archivo.";
                mensajeDocumentoImagen.ForeColor = Color.Red;
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
            }
        }

        /// <summary>
        /// Empties the document code and the three date inputs of the modal; error labels are reset
        /// separately by limpiarMensajesErrorModal.
        /// </summary>
        public void limpiarCamposModal()
        {
            codigoDocumento.Text = "";
            txtFechaInicio.Text = "";
            txtFechaFin.Text = "";
            txtFechaExtension.Text = "";
        }

        /// <summary>
        /// Resets all modal error labels, puts both previews back to the placeholder image, blanks
        /// the file-name labels and drops both upload entries from session.
        /// </summary>
        protected void limpiarMensajesErrorModal()
        {
            mensajeFechaInicio.Text = "";
            mensajeFechafin.Text = "";
            mensajeFechaExtension.Text = "";
            mensajeDocumento.Text = "";
            mensajeCodigoDocumento.Text = "";
            mensajeDocumentoImagen.Text = "";
            visualizadorImagenDoc.ImageUrl = "images/image.png";
            visualizadorImagen.ImageUrl = "images/image.png";
            lblDocumentoNombre.Text = "";
            lblImageNombre.Text = "";
            Session["archivoUploadImage"] = null;
            Session["archivoUpload"] = null;
        }

        /// <summary>
        /// Despite its name, this sets the end-date box, not the extension box, to 60 days after
        /// the server's current date in yyyy-MM-dd form, then reopens the modal.
        /// </summary>
        protected void completarFechaExtension(object sender, EventArgs e)
        {
            txtFechaFin.Text = DateTime.Now.AddDays(60).ToString("yyyy-MM-dd");
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
        }

        /// <summary>
        /// Fills both the end date and the extension date with the same value, 60 days from the
        /// server's current date, and reopens the modal so the change stays visible.
        /// </summary>
        protected void completarFechaFin(object sender, EventArgs e)
        {
            txtFechaFin.Text = DateTime.Now.AddDays(60).ToString("yyyy-MM-dd");
            txtFechaExtension.Text = DateTime.Now.AddDays(60).ToString("yyyy-MM-dd");
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
        }
    }
}
