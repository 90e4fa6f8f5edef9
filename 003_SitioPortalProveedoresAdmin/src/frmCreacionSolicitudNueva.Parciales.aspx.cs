/*
 * Collects the new-item request form into a tbl_SolicitudArticulos entity and sends it to the
 * wcfProveedor service. It also handles the temperature, cold-chain and sample-shipping radio
 * lists and the document and image preview modal. Parciales first decides whether the request
 * already exists, either from Session["Solicitud"] or by looking up lblNrosolicitud, and marks it
 * "guardar" or "editar". It then copies the controls into the entity. A new request is saved with
 * its restrictions rewritten and its administrator-only fields blanked; an existing one is updated
 * with a recomputed administrator state. Both paths set EstadoSolicitudesCreacion and then call
 * guardarLogEstados. The modal handlers re-register Modal.open() so the modal shows again after
 * their postback.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Net.Mail;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.IO;
using Entidades;

using Newtonsoft.Json;
using ClosedXML.Excel;
using System.Web.Services;
using AjaxControlToolkit;
using System.Drawing;

namespace SitioPortalProveedoresAdmin
{
    public partial class frmCreacionSolicitudNueva : System.Web.UI.Page
    {
        /// <summary>
        /// Requires Session["nombresUsuario"] and Session["Proveedor"] to be set, because they are
        /// read without null checks after the lookup block. A missing entry throws before any
        /// service call is made.
        /// </summary>
        public void Parciales()
        {
            tbl_UsuarioProveedorComprador mod = (tbl_UsuarioProveedorComprador)Session["nombresUsuario"];
            wcfProveedor.IwcfProveedorClient solicitud = new wcfProveedor.IwcfProveedorClient();
            // Starts as a fresh entity and is replaced by the service's stored copy when the
            // request exists. On edit, any field the form does not write keeps its stored value.
            tbl_SolicitudArticulos producto = new tbl_SolicitudArticulos();
            String resultSolicitud;
            // Stays empty if the lookup below throws, because the catch swallows the error. An
            // empty value falls through to the update branch, not the save branch.
            string estadoSolicitud = "";
            string respuestaIngreso = "OK";
            // Kept only while producto is the fresh entity. It is lost when the stored copy
            // replaces producto, and txtNombre overwrites it when a product type is chosen.
            producto.sa_descripcion = lblarticulo.Text;
            try
            {
                // A request held in session is treated as an edit. Its own sa_idsolicitud is used
                // for the lookup instead of the label text.
                if (Session["Solicitud"] != null)
                {
                    estadoSolicitud = "editar";
                    tbl_SolicitudArticulos sol = (tbl_SolicitudArticulos)Session["Solicitud"];
                    resultSolicitud = solicitud.getVerificarSolicitud(sol.sa_idsolicitud, false);
                    List<tbl_SolicitudArticulos> solicitudForms = (List<tbl_SolicitudArticulos>)JsonConvert.DeserializeObject<List<tbl_SolicitudArticulos>>(resultSolicitud);
                    // The loop keeps the last element, so with several rows the last one wins.
                    // With an empty list producto stays the fresh entity while the state is still
                    // "editar".
                    foreach (var si in solicitudForms)
                        producto = si;
                }
                else
                {
                    // With no request in session, the number in lblNrosolicitud is looked up. A
                    // non-empty result means the request was already saved by an earlier
                    // submission, so it is edited rather than inserted.
                    resultSolicitud = solicitud.getVerificarSolicitud(lblNrosolicitud.Text, false);
                    List<tbl_SolicitudArticulos> solicitudForms = (List<tbl_SolicitudArticulos>)JsonConvert.DeserializeObject<List<tbl_SolicitudArticulos>>(resultSolicitud);
                    if (solicitudForms.Count > 0)
                    {
                        estadoSolicitud = "editar";
                        foreach (var si in solicitudForms)
                            producto = si;
                    }
                    else {
                        // "guardar" is chosen only when the service returns an empty list. A null
                        // from deserialization throws at Count and is caught, which leaves the
                        // state empty.
                        estadoSolicitud = "guardar";
                    }
                }
            }
            catch {

            }

            string usuarioSesion = mod.usrpc_usuario;
            // The provider is kept in session as a JSON string and is deserialized on every call.
            // Only numero_idproveedor is used from it.
            string proveedorSession = Session["Proveedor"].ToString();
            Proveedor provider = (Proveedor)JsonConvert.DeserializeObject<Proveedor>(proveedorSession);

            // The id is upper-cased and always assigned, even when no product type is selected.
            producto.sa_idsolicitud = lblNrosolicitud.Text.ToUpper();
            // "-1" is the placeholder value of the lists. With the placeholder product type, none
            // of the form is copied; the loaded or default entity still goes on to be saved or
            // updated below.
            if (!ddlProducto.SelectedValue.ToString().Equals("-1"))
            {
                producto.sa_usuario_solicitud = usuarioSesion;
                producto.sa_numero_idproveedor = provider.numero_idproveedor;
                producto.sa_tipoProducto = long.Parse(ddlProducto.SelectedValue.ToString());
                producto.sa_numero_idcomprador = ddlComprador.SelectedValue;


                // Copied even when it is "-1". The save branch later overwrites it with "0".
                producto.sa_laboratorio = ddlLFabricante.SelectedValue;

                // For the optional lists, the placeholder leaves the property at its loaded or
                // default value instead of clearing it.
                if (!ddlPLFabricante.SelectedValue.ToString().Equals("-1"))
                    producto.sa_origen = int.Parse(ddlPLFabricante.SelectedValue.ToString());
                if (!ddlPaisFabricante.SelectedValue.ToString().Equals("-1"))
                    producto.id_pais = int.Parse(ddlPaisFabricante.SelectedValue.ToString());
                producto.sa_descripcion = txtNombre.Text.ToUpper();
                producto.sa_presentacion = txtPresentacion.Text.ToUpper();
                // Takes the selected EAN-13 entry, when one is selected.
                if (ltsCodigoEan13.SelectedItem != null)
                    producto.sa_codigoBarra = ltsCodigoEan13.SelectedItem.ToString();
                // The box barcode is copied as typed and upper-cased, with no format check.
                producto.sa_codigoBarraCaja = txtCB14.Text.ToUpper();
                if (!ddlMasterP.SelectedValue.ToString().Equals("-1"))
                    producto.sa_masterPack = int.Parse(ddlMasterP.SelectedValue.ToString());
                try
                {
                    // Non-numeric text leaves the stored master-pack quantity unchanged.
                    if (int.TryParse(txtMasterP.Text, out int temp))
                        producto.sa_cantidadMasterPack = int.Parse(txtMasterP.Text);
                }
                catch { }
                if (!ddlCondiciones.SelectedValue.ToString().Equals("-1"))
                    producto.sa_condicionAlmacenamiento = int.Parse(ddlCondiciones.SelectedValue.ToString());
                // Builds a pipe-terminated list of the selected values; for example, selecting
                // values 2 and 5 gives "2|5|". The property is written only inside the selected
                // branch, so with nothing selected the stored value is kept.
                var listClasificaMedicam = "";
                foreach (ListItem lst in lbTipoMedicina.Items)
                {
                    if (lst.Selected)
                    {
                        if (!lst.Value.Equals("-1"))
                        {
                            listClasificaMedicam += lst.Value + "|";
                        }
                        producto.sa_tipoMedicamento = listClasificaMedicam;
                    }

                }
                if (!ddlCTipoMedicina.SelectedValue.ToString().Equals("-1"))
                    producto.sa_clasificacionMedicamento = ddlCTipoMedicina.SelectedValue.ToString();
                // Comes from the page member principioActivoTable, not from a control on this
                // form.
                producto.sa_principioActivo = principioActivoTable.ToUpper();
                if (!ddlFFarmaceutica.SelectedValue.ToString().Equals("-1"))
                    producto.sa_formaFarmaceutica = int.Parse(ddlFFarmaceutica.SelectedValue.ToString());
                // Any real choice stores the chosen value.
                if (!ddlConcentracion.SelectedValue.ToString().Equals("-1"))
                    producto.sa_concentracion = int.Parse(ddlConcentracion.SelectedValue.ToString());

                producto.sa_indicaciones = txtIndicaciones.Text.ToUpper();
                producto.sa_posologia = txtPosologia.Text.ToUpper();
                producto.sa_contraindicaciones = txtContraInd.Text.ToUpper();
                // Unlike the other lists, this value is copied as-is, including the "-1"
                // placeholder.
                producto.sa_regimenPrecios = ddlRegimenPrecio.SelectedValue.ToString();
                // For the five category lists, the placeholder stores an empty string rather than
                // leaving the loaded value.
                if (!ddlCat1.SelectedValue.ToString().Equals("-1"))
                    producto.sa_clasificacion1 = ddlCat1.SelectedValue.ToString();
                else
                    producto.sa_clasificacion1 = "";
                if (!ddlCat2.SelectedValue.ToString().Equals("-1"))
                    producto.sa_clasificacion2 = ddlCat2.SelectedValue.ToString();
                else
                    producto.sa_clasificacion2 = "";
                if (!ddlCat3.SelectedValue.ToString().Equals("-1"))
                    producto.sa_clasificacion3 = ddlCat3.SelectedValue.ToString();
                else
                    producto.sa_clasificacion3 = "";
                if (!ddlCat4.SelectedValue.ToString().Equals("-1"))
                    producto.sa_clasificacion4 = ddlCat4.SelectedValue.ToString();
                else
                    producto.sa_clasificacion4 = "";
                if (!ddlCat5.SelectedValue.ToString().Equals("-1"))
                    producto.sa_clasificacion5 = ddlCat5.SelectedValue.ToString();
                else
                    producto.sa_clasificacion5 = "";
                // Ambient temperature and cold chain are kept mutually exclusive by the radio
                // handlers below. Whichever is off has its limits stored as 0. The ambient maximum
                // is parsed without a guard, so empty or non-numeric text throws here; empty or
                // non-numeric cold chain limits are stored as 0.
                if (rbTemperaturaA.SelectedValue.ToString().Equals("1"))
                {
                    producto.sa_maxTemperatura = Convert.ToInt32(txtmaxT.Text);
                }
                else {
                    producto.sa_maxTemperatura = 0;
                }
                // int.TryParse sets its out value to 0 on failure, so a blank min or max is stored
                // as 0, not as an error.
                if (rbCadenaFrio.SelectedValue.ToString().Equals("1"))
                {
                    producto.sa_cadenaFrio = true;
                    int minCadenaFrio;
                    int maxCadenaFrio;
                    int.TryParse(txtmin.Text, out minCadenaFrio);
                    int.TryParse(txtmax.Text, out maxCadenaFrio);
                    producto.sa_minCadenaFrio = minCadenaFrio;
                    producto.sa_maxCadenaFrio = maxCadenaFrio;
                }
                else {
                    producto.sa_cadenaFrio = false;
                    producto.sa_minCadenaFrio = 0;
                    producto.sa_maxCadenaFrio = 0;
                }


                producto.sa_recomendaciones = txtrecomenda.Text.ToUpper();
                producto.sa_ProductoSimilar = txtProdSimilar.Text.ToUpper();
                // Blank or non-numeric text makes Convert.ToInt32 throw. The empty catch then
                // keeps the previous value; the same holds for family and packaging below.
                try
                {
                    producto.sa_cantidad_empaque = Convert.ToInt32(txtCantidad.Text);
                }
                catch { }
                try
                {
                    producto.sa_id_familia = Convert.ToInt32(ddlFamilia.SelectedValue);
                }
                catch { }
                try
                {
                    producto.sa_empaque = Convert.ToInt32(ddlEmpaque.SelectedValue);
                }
                catch { }
                try
                {
                    // Commas are turned into dots before parsing with the server's current
                    // culture. For example, "12,5" becomes "12.5", which reads as 12.5 where the
                    // decimal separator is a dot. Text that does not parse leaves the stored value
                    // unchanged.
                    if (double.TryParse(txtpeso.Text.Replace(",", "."), out double temp))
                        producto.sa_peso = Convert.ToDecimal(temp);
                }
                catch
                {
                }
                try
                {
                    if (double.TryParse(txtAlto.Text.Replace(",", "."), out double temp))
                        producto.sa_alto = Convert.ToDecimal(temp);
                }
                catch
                {
                }
                try
                {
                    if (double.TryParse(txtAncho.Text.Replace(",", "."), out double temp))
                        producto.sa_ancho = Convert.ToDecimal(temp);
                }
                catch
                {
                }
                try
                {
                    if (double.TryParse(txtProfundidad.Text.Replace(",", "."), out double temp))
                        producto.sa_profundidad = Convert.ToDecimal(temp);
                }
                catch
                {
                }
                try
                {
                    if (int.TryParse(txtTiempoVida.Text, out int temp))
                        producto.sa_tiempoVidaUtil = temp;
                }
                catch { }
                // These four lists are parsed without a try block, so each needs a selection. An
                // unselected list gives an empty SelectedValue, int.Parse throws, and the method
                // stops before anything is saved.
                if (int.Parse(rbIva.SelectedValue.ToString()) == 1)
                    producto.sa_grabaIva = true;
                else
                    producto.sa_grabaIva = false;
                if (int.Parse(rbIce.SelectedValue.ToString()) == 1)
                    producto.sa_grabaIce = true;
                else
                    producto.sa_grabaIce = false;
                if (int.Parse(rbDescuento.SelectedValue.ToString()) == 1)
                    producto.sa_restringidoDescuento = true;
                else
                    producto.sa_restringidoDescuento = false;
                if (int.Parse(rbVerde.SelectedValue.ToString()) == 1)
                    producto.sa_impuestoVerde = true;
                else
                    producto.sa_impuestoVerde = false;
                // Prices use the same comma-to-dot parsing as the dimensions but are stored as
                // double rather than decimal.
                try
                {
                    if (double.TryParse(txtcosto.Text.Replace(",", "."), out double temp))
                        producto.sa_costo = Convert.ToDouble(temp);
                }
                catch { }
                try
                {
                    if (double.TryParse(txtpvf.Text.Replace(",", "."), out double temp))
                        producto.sa_pvf = Convert.ToDouble(temp);
                }
                catch { }
                try
                {
                    if (double.TryParse(txtpvp.Text.Replace(",", "."), out double temp))
                        producto.sa_pvp = Convert.ToDouble(temp);
                }
                catch { }
                try
                {
                    if (int.TryParse(txtdevCad.Text, out int temp))
                        producto.sa_politicaDevolucion = temp;
                }
                catch { }
                producto.sa_concentracion_otra = txtOtraConcentracion.Text.ToUpper();
                producto.sa_forma_farmaceutica_otra = txtOtraFormaFarmaceutica.Text.ToUpper();
                producto.sa_marca_descripcion = txtMarca.Text.ToUpper();

                try
                {
                    if (Double.TryParse(txtDescuentoProdNuevo.Text.Replace(",", "."), out double temp))
                        producto.sa_descuento_producto_nuevo = Convert.ToDouble(temp);
                }
                catch
                {
                }

                try
                {
                    if (Double.TryParse(txtDescuentoCompra.Text.Replace(",", "."), out double temp))
                        producto.sa_descuento_compra = Convert.ToDouble(temp);
                }
                catch
                {

                }
                try
                {
                    if (Double.TryParse(txtBonificacionCompra.Text.Replace(",", "."), out double temp))
                        producto.sa_bonificacion_compra = Convert.ToDouble(temp);
                }
                catch
                {
                }
                try
                {

                    producto.sa_modelo = txtModelo.Text.ToUpper();
                }
                catch
                {
                }
                try
                {
                    if (Double.TryParse(txtBDBonificacion.Text.Replace(",", "."), out double temp))
                        producto.sa_bd_bonificacion = Convert.ToDouble(temp);
                }
                catch
                {
                }
                producto.sa_nombre_laboratorio_fabricante = txtNombreLaboratorioFabrica.Text.ToUpper();
                try
                {
                    // Wrapped in try, so with no selection the stored photosensitivity value is
                    // kept.
                    if (int.Parse(rbFotosensible.SelectedValue.ToString()) == 1)
                        producto.sa_fotosensible = true;
                    else
                        producto.sa_fotosensible = false;
                }
                catch { }
                try
                {
                    producto.sa_formaAgrupada = ddlFormaAgrupada.SelectedValue.ToString();
                }
                catch { }
                try
                {
                    // Parsed directly in the current culture with no comma replacement. A failure
                    // keeps the previous value.
                    producto.sa_precioTechoStfp = double.Parse(txtPrecioTecho.Text.ToString());
                }
                catch { }
                try
                {
                    producto.sa_precioPresentacion = double.Parse(txtPreciotechoPresen.Text.ToString());
                }
                catch { }
                try
                {
                    // DateTime.Parse reads the text in the server's current culture. Unparsable
                    // text keeps the stored date.
                    producto.sa_fechaFijacion = DateTime.Parse(txtFechaFijacion.Text.ToString());
                }
                catch { }
                try
                {
                    if (int.Parse(rbEnvioMuestra.SelectedValue.ToString()) == 1)
                        producto.sa_envio_muestra = true;
                    else
                        producto.sa_envio_muestra = false;
                }
                catch { }
                // Like IVA and ICE, these two lists are parsed without a try block, so an empty
                // selection throws here.
                if (int.Parse(rbInflamable.SelectedValue.ToString()) == 1)
                    producto.sa_inflamable = true;
                else
                    producto.sa_inflamable = false;
                if (int.Parse(rbCertificado.SelectedValue.ToString()) == 1)
                    producto.sa_certificado = true;
                else
                    producto.sa_certificado = false;
                try
                {
                    producto.sa_efectos_secundarios = txtEfectosSecundarios.Text.ToUpper();
                }
                catch { }
                try
                {
                    if(!dllUnidadMedida.SelectedValue.ToString().Equals("-1"))
                        producto.sa_id_tipo_unidad_medida = Int32.Parse(dllUnidadMedida.SelectedValue.ToString());
                }
                catch { }
                try
                {
                    if (!ddlEmbalajePrimario.SelectedValue.ToString().Equals("-1"))
                        producto.sa_id_tipo_embalaje_primario = Int32.Parse(ddlEmbalajePrimario.SelectedValue.ToString());
                }
                catch { }
                try
                {
                    if (!ddlEmbalajeSecundario.SelectedValue.ToString().Equals("-1"))
                        producto.sa_id_tipo_embalaje_secundario = Int32.Parse(ddlEmbalajeSecundario.SelectedValue.ToString());
                }
                catch { }
                try
                {
                    if (int.TryParse(txtCantidadEmbalajePrimario.Text, out int temp))
                        producto.sa_cant_embalaje_primario = temp;
                }
                catch
                {
                }
                try
                {
                    if (int.TryParse(txtCantEmbalajeSecundario.Text, out int temp))
                        producto.sa_cant_embalaje_secundario = temp;
                }
                catch
                {
                }
                try
                {
                    producto.sa_sabor = txtSabor.Text.ToUpper();
                }
                catch { }
                try
                {
                    producto.sa_aroma = txtAroma.Text.ToUpper();
                }
                catch { }
                try
                {
                    producto.sa_talla = txtTalla.Text.ToUpper();
                }
                catch { }
                try
                {
                    producto.sa_modo_empleo = txtModoEmpleo.Text.ToUpper();
                }
                catch { }
                // These nullable flags are written only for "0" or "1". With no selection they
                // keep their loaded value, which may be null.
                if (rbNuevo.SelectedValue.Equals("0") || rbNuevo.SelectedValue.Equals("1"))
                {
                    producto.sa_producto_nuevo = rbNuevo.SelectedValue.Equals("1") ? true : false;
                }
                if (rbReactivacion.SelectedValue.Equals("0") || rbReactivacion.SelectedValue.Equals("1"))
                {
                    producto.sa_reactivacion_producto = rbReactivacion.SelectedValue.Equals("1") ? true : false;
                }
                if (rbVenta.SelectedValue.Equals("0") || rbVenta.SelectedValue.Equals("1"))
                {
                    producto.sa_venta_fraccion = rbVenta.SelectedValue.Equals("1") ? true : false;
                }
                producto.sa_codigo = txtCodigo.Text.ToUpper();
                if (!ddlDivision.SelectedValue.Equals("-1"))
                {
                    producto.sa_division = ddlDivision.SelectedValue;
                }
                if (!ddlAdquisicion.SelectedValue.Equals("-1"))
                {
                    producto.sa_adquisicion = ddlAdquisicion.SelectedValue;
                }
                try
                {
                    // The division value is expected to have the form compania-linea-clase; for
                    // example, "01-20-300" gives li_compania "01", li_linea "20" and li_clase
                    // "300". A value with fewer parts throws at the missing index and is caught,
                    // keeping the parts assigned before it. For example, "01-20" sets compania and
                    // linea only.
                    if (!ddlDivision.SelectedValue.Equals("-1"))
                    {
                        string[] splitDivision = ddlDivision.SelectedValue.Split('-');
                        producto.li_compania = splitDivision[0];
                        producto.li_linea = splitDivision[1];
                        producto.li_clase = splitDivision[2];
                    }
                }
                catch (Exception)
                {

                }
                // Any returned or rejected message is cleared on every submission.
                producto.sa_mensajeDevuelto = "";
                producto.sa_mensajeRechazado = "";
            }
            // Insert path, reached only when the lookup found no stored request.
            if (estadoSolicitud.Equals("guardar"))
            {
                // Stored restrictions for this id are removed first, then one row is inserted per
                // selected item. Re-saving therefore replaces the set rather than adding
                // duplicates.
                solicitud.limpiarRestriccionesBySolicitud(producto.sa_idsolicitud);
                foreach (ListItem lst in lbRestricciones.Items)
                {
                    if (lst.Selected)
                    {
                        tbl_SolicitudArticulosRestricciones restricciones = new tbl_SolicitudArticulosRestricciones();
                        // Each item value is expected to have the form compania-sucursal, for
                        // example "01-005". A value without a dash throws here, and nothing in
                        // this method catches it.
                        string[] compSucu = lst.Value.Split('-');
                        restricciones.sar_idsolicitud = producto.sa_idsolicitud;
                        restricciones.sar_compania = compSucu[0];
                        restricciones.sar_sucursal = compSucu[1];
                        solicitud.guardarRestricciones(restricciones);
                    }
                }
                // A new request starts as "CREADO" in both the supplier state and the
                // administrator state.
                producto.sa_estado_administrador = "CREADO";
                producto.sa_estado = "CREADO";
                producto.sa_idsolicitud = producto.sa_idsolicitud.ToString();
                producto.sa_usuario_modificacion = mod.usrpc_usuario;


                // For a new request, the administrator-only fields are reset to blanks or
                // defaults. This overrides what the form copied above for laboratory, division,
                // code, acquisition and the split division parts.
                producto.sa_laboratorio = "0";
                producto.li_clase = "";
                producto.li_compania = "";
                producto.li_linea = "0";
                producto.sa_adquisicion = "";
                producto.sa_codigo = "";
                producto.sa_division = "";
                producto.sa_mensajeDevuelto = "";
                producto.sa_mensajeRechazado = "";
                producto.sa_producto_nuevo = null;
                producto.sa_reactivacion_producto = null;

                // Sets the fractional-sale flag again, using the same rule as in the form copy
                // above.
                if (rbVenta.SelectedValue.Equals("0") || rbVenta.SelectedValue.Equals("1"))
                {
                    producto.sa_venta_fraccion = rbVenta.SelectedValue.Equals("1") ? true : false;
                }

                producto.sa_modelo = txtModelo.Text.ToUpper();
                // Unlike the earlier copy, this conversion is not wrapped in try. A blank or
                // non-numeric family value throws here.
                producto.sa_id_familia = Convert.ToInt32(ddlFamilia.SelectedValue);

                try
                {

                    producto.sa_empaque = Convert.ToInt32(ddlEmpaque.SelectedValue);
                }
                catch { }
                try
                {

                    producto.sa_cantidad_empaque = Convert.ToInt32(txtCantidad.Text);
                }
                catch
                {
                }

                // A non-numeric type value throws here and stops the insert.
                producto.sa_id_tipo = Convert.ToInt32(ddlTipo.SelectedValue);
                // Fields not present on the supplier form are given zero, empty or null starting
                // values for the new record.
                producto.sa_id_consumidor = 0;
                producto.sa_deducible = "";
                producto.sa_id_via_administracion = 0;
                producto.sa_codigo_msp = "";
                producto.sa_descripcion_cum_msp = "";
                producto.sa_cum_rs = "";
                producto.sa_autorizacion_distribucion = "";
                producto.sa_caducidad_distribucion = null;
                producto.sa_vadecum = null;
                producto.sa_id_nivel = 0;
                producto.sa_es_virtual = null;
                producto.sa_es_servicio = null;
                producto.sa_fac_venta_pos = 0;
                producto.sa_cantidad_fac_venta_pos = 0;
                producto.sa_fac_distribucion = 0;
                producto.sa_cantidad_fac_distribucion = 0;
                producto.sa_codigoCodificacion = "";

                // The service is expected to answer "OK" on success. Any other text is shown to
                // the user as the error.
                respuestaIngreso = solicitud.getGuardarPoducto(producto);
                // The state label is set before guardarLogEstados runs. The log is written
                // whatever the service answered.
                EstadoSolicitudesCreacion = "creacion";
                guardarLogEstados(producto, "");
                if (respuestaIngreso.Equals("OK"))
                {
                    // The send button is shown only after a successful save, so sending requires a
                    // stored request.
                    btnGuardarEnviarClick.Visible = true;
                    ScriptManager.RegisterStartupScript(this, GetType(), "PopupScript", "alert('Guardado');", true);
                }
                else
                    ScriptManager.RegisterStartupScript(this, GetType(), "error", "error('" + respuestaIngreso + "');", true);
            }
            else
            {
                // Update path. The administrator state is mapped as follows: "DEVUELTO
                // ADQUISICION" or "CREADO" becomes "PENDIENTE"; "DEVUELTO COMITE" becomes
                // "APROBADO ADQUISICION"; "DEVUELTO CODIFICACION" becomes "APROBADO COMITE";
                // anything else becomes "PENDIENTE". The stored state must be non-null, because
                // Equals is called on it.
                producto.sa_estado = "EN REVISION";
                if (producto.sa_estado_administrador.Equals("DEVUELTO ADQUISICION") || producto.sa_estado_administrador.Equals("CREADO"))
                {
                    producto.sa_estado_administrador = "PENDIENTE";
                }
                else if (producto.sa_estado_administrador.Equals("DEVUELTO COMITE"))
                {
                    producto.sa_estado_administrador = "APROBADO ADQUISICION";
                }
                else if (producto.sa_estado_administrador.Equals("DEVUELTO CODIFICACION"))
                {
                    producto.sa_estado_administrador = "APROBADO COMITE";
                }
                else
                {
                    producto.sa_estado_administrador = "PENDIENTE";
                }

                // The update also sends the barcodes built by getCodigoBarras from every EAN-13
                // list item, not just the selected one.
                respuestaIngreso = solicitud.getUpdatePoducto(producto, getCodigoBarras(ltsCodigoEan13.Items, producto.sa_idsolicitud));
                // Marks the logged transition as an edit, as opposed to "creacion" in the insert
                // path.
                EstadoSolicitudesCreacion = "edicion";
                guardarLogEstados(producto, "");
                if (respuestaIngreso.Equals("OK"))
                {
                    btnGuardarEnviarClick.Visible = true;
                    ScriptManager.RegisterStartupScript(this, GetType(), "PopupScript", "alert('Guardado');", true);
                }
                else
                    ScriptManager.RegisterStartupScript(this, GetType(), "error", "error('" + respuestaIngreso + "');", true);

            }
        }

        /// <summary>
        /// Keeps cold chain and ambient temperature mutually exclusive. "Yes" unlocks min and max
        /// and locks the ambient maximum, setting the ambient list to "0"; "No" does the reverse
        /// and sets it to "1". Assigning SelectedValue in code does not raise the other list's
        /// change event in the same request.
        /// </summary>
        protected void rbCadenaFrio_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // With no selection, int.Parse throws and the catch leaves every control
                // unchanged.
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
                    // Only the minimum is cleared here. The old maximum text stays but is
                    // read-only, and Parciales ignores it while cold chain is "0".
                    txtmin.Text = "";
                    rbTemperaturaA.Enabled = true;
                    rbTemperaturaA.SelectedValue = "1";
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Warns about sample shipping and missing images. "1" always shows the shipping reminder.
        /// For any other value, nothing is shown when a document exists for this product type. With
        /// no such document, an error is shown if a document exists without a product type;
        /// otherwise a centred reminder is shown.
        /// </summary>
        protected void rbEnvioMuestra_SelectedIndexChanged(object sender, EventArgs e)
        {
            wcfProveedor.IwcfProveedorClient solicitud = new wcfProveedor.IwcfProveedorClient();
            // Both lookups use module "-1"; the second passes an empty product type. They run
            // before the try block, so a service or deserialization failure here is not caught by
            // it.
            String resultDocumento = solicitud.getDocumentoBySolicitudTipoProdAndModulo(lblNrosolicitud.Text, ddlProducto.SelectedValue, "-1", true, "");
            tbl_DocumentosSolicitudArticulos dsol = (tbl_DocumentosSolicitudArticulos)JsonConvert.DeserializeObject<tbl_DocumentosSolicitudArticulos>(resultDocumento);
            String resultDocumentoE = solicitud.getDocumentoBySolicitudTipoProdAndModulo(lblNrosolicitud.Text, "", "-1", true, "");
            tbl_DocumentosSolicitudArticulos dsolE = (tbl_DocumentosSolicitudArticulos)JsonConvert.DeserializeObject<tbl_DocumentosSolicitudArticulos>(resultDocumentoE);

            string selectedValue = rbEnvioMuestra.SelectedValue.ToString();

            try
            {

                if (selectedValue == "1")
                {
                    string mensaje = "Recuerde que el producto debe ser enviado a Torrarex máximo en 48 horas.";
                    // Adds a centred div with class mensaje-centrado to the page and removes it
                    // after 5000 ms.
                    string script = "var mensajeElement = document.createElement('div');" +
                                    "mensajeElement.className = 'mensaje-centrado';" +
                                    "mensajeElement.innerHTML = '" + mensaje + "';" +
                                    "document.body.appendChild(mensajeElement);" +
                                    "setTimeout(function() { mensajeElement.remove(); }, 5000);";

                    // Registrar el script en la página
                    ScriptManager.RegisterStartupScript(this, GetType(), "PopupScript", script, true);
                }
                else if (dsol == null)
                {
                    if (dsolE != null)
                    {
                        string mensajeError = "Debe Cargar el archivo de IMAGEN.";
                        ScriptManager.RegisterStartupScript(this, GetType(), "error", "error('" + mensajeError + "');", true);
                    }
                    else
                    {
                        string mensaje = "Debe cargar la Imagen.";
                        string script = "var mensajeElement = document.createElement('div');" +
                                        "mensajeElement.className = 'mensaje-centrado';" +
                                        "mensajeElement.innerHTML = '" + mensaje + "';" +
                                        "document.body.appendChild(mensajeElement);" +
                                        "setTimeout(function() { mensajeElement.remove(); }, 5000);";

                        // Registrar el script en la página
                        ScriptManager.RegisterStartupScript(this, GetType(), "PopupScript", script, true);
                    }
                }

            }
            catch (Exception) { }

        }

        /// <summary>
        /// Mirror of the cold-chain handler. "Yes" unlocks the ambient maximum, clears and locks
        /// both cold-chain limits and sets cold chain to "0"; "No" locks the ambient maximum,
        /// unlocks the limits and sets cold chain to "1".
        /// </summary>
        protected void rbTemperaturaA_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // A missing selection throws in int.Parse and is swallowed, so the controls stay
                // as they were.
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
                    rbCadenaFrio.ClearSelection();
                    txtmin.ReadOnly = false;
                    txtmax.ReadOnly = false;
                    txtmaxT.ReadOnly = true;
                    rbCadenaFrio.Enabled = true;
                    rbCadenaFrio.SelectedValue = "1";
                }
            }
            catch (Exception) { }
        }

        //Metodos usados para el modal de visualizacion de archivos
        protected void descargarPlantilla()
        {
            // Sends a fixed PDF from the Files folder as a download when it exists, and does
            // nothing when it is missing. Response.End ends the request, so nothing runs after it.
            string rutaPlantilla = "EjemploVisualizaciónFotografías.pdf";
            string directorioPlantilla = "Files/";

            if (System.IO.File.Exists(Server.MapPath(directorioPlantilla + "/" + rutaPlantilla)))
            {
                Response.Clear();

                Response.AddHeader("content-disposition",
                                    "attachment;filename=" + rutaPlantilla);
                Response.WriteFile(Server.MapPath(directorioPlantilla + "/" + rutaPlantilla));
                Response.End();
            }
        }

        /// <summary>
        /// Handles three cases. An uploaded .jpg is saved under ~/Files/ and previewed in the
        /// modal. An uploaded .pdf is written back as the whole response. With no upload, the
        /// stored document for this request, product type and document type is sent as a download,
        /// or a message is shown if there is none.
        /// </summary>
        protected void AbrirArchivo(object sender, EventArgs e)
        {
            FileUpload postedFile = archivoUpload;   //Para acceder al control FileUpload
            Byte[] byteFile = null;

            if (postedFile.HasFile && postedFile.PostedFile != null)
            {
                string fileName = postedFile.FileName.ToString();
                HttpPostedFile documentoCargado = archivoUpload.PostedFile;
                // The extension is lower-cased, so ".JPG" and ".PDF" are accepted too.
                string extensionArchivo = System.IO.Path.GetExtension(postedFile.FileName.ToString()).ToLower();

                if (extensionArchivo.Equals(".jpg"))
                {
                    // The folder is created on first use, so SaveAs does not fail for a missing
                    // directory.
                    string carpetaRaiz = Server.MapPath("~/Files/");
                    //creando una carpeta si no existe
                    if (!Directory.Exists(carpetaRaiz))
                    {
                        Directory.CreateDirectory(carpetaRaiz);
                    }

                    // The "N" format gives 32 hex digits with no dashes. Each upload therefore
                    // gets its own file, for example "temporal" plus 32 hex digits plus ".jpg".
                    string nombreTemporal = "temporal" + Guid.NewGuid().ToString("N") + extensionArchivo;
                    try
                    {
                        //Guarda la Ruta en la carpeta raiz
                        archivoUpload.SaveAs(carpetaRaiz + nombreTemporal);

                        //Completa la ruta y configura el ImageUrl para visualizar la imagen en el control
                        visualizadorImagenDoc.ImageUrl = "~/Files/" + nombreTemporal;
                    }
                    catch (Exception)
                    {
                        mensajeDocumento.Text = "Debe Cargar un archivo.";
                        mensajeDocumento.ForeColor = Color.Red;
                        visualizadorImagenDoc.ImageUrl = "images/image.png";
                        ScriptManager.RegisterStartupScript(this.Page, GetType(), "mensaje", " Modal.open();", true);
                        return;
                    }
                    //Completa la ruta y configura el ImageUrl para visualizar la imagen en el control
                    visualizadorImagenDoc.ImageUrl = "~/Files/" + nombreTemporal;
                    ScriptManager.RegisterStartupScript(this.Page, GetType(), "mensaje", " Modal.open();", true);
                }
                else if (extensionArchivo.Equals(".pdf"))
                {
                    // The uploaded bytes are written with their posted length, and Response.End
                    // stops the page. As a result the message reset at the end of the method is
                    // not reached.
                    byteFile = archivoUpload.FileBytes;
                    Response.ContentType = "application/pdf";
                    Response.AddHeader("content-length", documentoCargado.ContentLength.ToString());
                    Response.BinaryWrite(byteFile);
                    Response.Flush();
                    Response.End();
                }
                else
                {
                    mensajeDocumento.Text = "Formato no Válido se Requiere (.pdf o .jpg)";
                    mensajeDocumento.ForeColor = Color.Red;
                    ScriptManager.RegisterStartupScript(this.Page, GetType(), "mensaje", " Modal.open();", true);
                    return;
                }
            }
            else
            {
                wcfProveedor.IwcfProveedorClient getDocumentos = new wcfProveedor.IwcfProveedorClient();
                String resultDocumento = getDocumentos.getDocumentoBySolicitudTipoProdAndModulo(lblNrosolicitud.Text, ddlProducto.SelectedValue, ddltipoDocumento.SelectedValue,true,"");
                tbl_DocumentosSolicitudArticulos dsol = (tbl_DocumentosSolicitudArticulos)JsonConvert.DeserializeObject<tbl_DocumentosSolicitudArticulos>(resultDocumento);
                if (dsol != null)
                {
                    Response.Buffer = true;
                    Response.Charset = "";
                    Response.Cache.SetCacheability(HttpCacheability.NoCache);
                    Response.ContentType = "application/pdf";
                    // The stored file name is used for the download, and the content type is
                    // always PDF whatever the stored file is.
                    Response.AddHeader("content-disposition", "attachment;filename=" + dsol.dsa_nombrearchivo);
                    Response.BinaryWrite(dsol.dsa_dataarchivo);
                    Response.Flush();
                    Response.End();
                }
                else
                {
                    mensajeDocumento.Text = "Debe Cargar un archivo.";
                    mensajeDocumento.ForeColor = Color.Red;
                    ScriptManager.RegisterStartupScript(this.Page, GetType(), "mensaje", " Modal.open();", true);
                    return;
                }
            }
            // Reached only after a successful .jpg preview. The PDF and stored-document paths end
            // the response, and the error paths return early.
            mensajeDocumento.Text = "";
        }

        /// <summary>
        /// Previews an uploaded .png in the image modal under a "temporalI" prefix. Any other
        /// extension does nothing at all: no message is shown and the modal is not reopened. With
        /// no file, an error is shown and the modal is reopened.
        /// </summary>
        protected void AbrirArchivoImagen(object sender, EventArgs e)
        {
            FileUpload postedFile = archivoUploadImage;   //Para acceder al control FileUpload

            if (postedFile.HasFile && postedFile.PostedFile != null)
            {
                HttpPostedFile documentoCargado = archivoUploadImage.PostedFile;
                string extensionArchivo = System.IO.Path.GetExtension(postedFile.FileName.ToString()).ToLower();

                if (extensionArchivo.Equals(".png"))
                {
                    string carpetaRaiz = Server.MapPath("~/Files/");

                    //creando una carpeta si no existe
                    if (!Directory.Exists(carpetaRaiz))
                    {
                        Directory.CreateDirectory(carpetaRaiz);
                    }

                    // Like the document upload, a GUID in "N" format keeps each saved image name
                    // distinct.
                    string nombreTemporal = "temporalI" + Guid.NewGuid().ToString("N") + extensionArchivo;
                    try
                    {
                        //Guarda la Ruta en la carpeta raiz
                        archivoUploadImage.SaveAs(carpetaRaiz + nombreTemporal);

                        //Completa la ruta y configura el ImageUrl para visualizar la imagen en el control
                        visualizadorImagen.ImageUrl = "~/Files/" + nombreTemporal;
                    }
                    catch (Exception)
                    {
                        mensajeDocumentoImagen.Text = "Debe Cargar un archivo.";
                        mensajeDocumentoImagen.ForeColor = Color.Red;
                        visualizadorImagen.ImageUrl = "images/image.png";
                        ScriptManager.RegisterStartupScript(this.Page, GetType(), "mensaje", " Modal.open();", true);
                        return;
                    }
                    ScriptManager.RegisterStartupScript(this.Page, GetType(), "mensaje", " Modal.open();", true);
                }
            }
            else
            {
                mensajeDocumentoImagen.Text = "Debe Cargar un archivo.";
                mensajeDocumentoImagen.ForeColor = Color.Red;
                ScriptManager.RegisterStartupScript(this.Page, GetType(), "mensaje", " Modal.open();", true);
            }
        }

        /// <summary>
        /// Clears only the modal's code and date inputs. Messages and previews are reset by
        /// limpiarMensajesErrorModal.
        /// </summary>
        public void limpiarCamposModal()
        {
            codigoDocumento.Text = "";
            txtFechaInicio.Text = "";
            txtFechaFin.Text = "";
            txtFechaExtension.Text = "";
        }

        /// <summary>
        /// Returns the modal to its initial look, with empty messages and labels and the
        /// placeholder image in both previews. It also drops the upload entries kept in
        /// Session["archivoUploadImage"] and Session["archivoUpload"].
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

        protected void completarFechaExtension(object sender, EventArgs e)
        {
            // Sets the end date field, not the extension field, to 60 days after the server's
            // current date in yyyy-MM-dd format. The modal is then reopened.
            txtFechaFin.Text = DateTime.Now.AddDays(60).ToString("yyyy-MM-dd");
            ScriptManager.RegisterStartupScript(this.Page, GetType(), "mensaje", " Modal.open();", true);
        }

        protected void completarFechaFin(object sender, EventArgs e)
        {
            // Sets both the end date and the extension date to the same value, 60 days after the
            // server's current date, in yyyy-MM-dd format.
            txtFechaFin.Text = DateTime.Now.AddDays(60).ToString("yyyy-MM-dd");
            txtFechaExtension.Text = DateTime.Now.AddDays(60).ToString("yyyy-MM-dd");
            ScriptManager.RegisterStartupScript(this.Page, GetType(), "mensaje", " Modal.open();", true);
        }
    }
}
