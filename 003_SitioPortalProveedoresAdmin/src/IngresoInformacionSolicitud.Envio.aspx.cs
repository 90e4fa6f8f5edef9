/*
 * Handles the final submit of a supplier's product-creation request from a multi-step form.
 * btnGuardarEnviar checks that the image and safety-sheet documents required by the sample,
 * flammable and medicine-type answers are uploaded, and if they are it opens the #guardarEnviar
 * dialog. btnConfirmarGuardar rebuilds a tbl_SolicitudArticulos from the form controls, using the
 * supplier JSON, the logged-in user and any existing request held in session. It creates a new
 * request when no "Solicitud" is in session and updates the stored one otherwise. On success it
 * logs the state and sends a notification mail built from an HTML template, and it can redirect to
 * EstadoSolicitudes.aspx; the other handlers only redirect or close a client-side modal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Entidades;
using Newtonsoft.Json;
using AccesoZALNETRA_API;
using static System.Collections.Specialized.BitVector32;

namespace SitioPortalProveedoresAdmin
{
    public partial class IngresoInformacionSolicitud : System.Web.UI.Page
    {
        /// <summary>
        /// Saves the request once the user confirms. The session decides the path: with a
        /// "Solicitud" in session it updates that request, and without one it creates a new
        /// request. The query-string id only decides where the buyer's identity number is read
        /// from.
        /// </summary>
        public void btnConfirmarGuardar(object sender, System.EventArgs e)
        {
            // validarGuardarEnviar must return exactly "ok". Any other text stops the save before
            // any service call and shows the missing-documents message.
            if (!validarGuardarEnviar().Equals("ok"))
            {
                ScriptManager.RegisterStartupScript(this, GetType(), "error", "error1('Para realizar el envío, necesita cargar todos los documentos solicitados.');", true);
                return;
            }
            // usrpc can be replaced below by a fresh copy from the service. Its login goes into
            // sa_usuario_modificacion, and its contact email and names are used in the mails.
            var usrpc = (tbl_UsuarioProveedorComprador)Session["nombresUsuario"];
            wcfProveedor.IwcfProveedorClient wnCreacion = new wcfProveedor.IwcfProveedorClient();
            tbl_SolicitudArticulos solicitud = new tbl_SolicitudArticulos();
            string datosSolicitud, codigoBarra = "", autoEncontradoModificar;
            // The supplier is kept in session as a JSON string. p supplies nombre_razon for the
            // edit-path mails.
            string datosProveedor = Session["Proveedor"].ToString();
            Proveedor p = JsonConvert.DeserializeObject<Proveedor>(datosProveedor);
            // A request already in session is the starting point, so fields the form does not
            // touch keep their stored values. A new request starts from an empty object.
            if (Session["Solicitud"] != null)
            {
                var s = (tbl_SolicitudArticulos)Session["Solicitud"];
                solicitud = s;
            }
            var usuario = (tbl_UsuarioProveedorComprador)Session["nombresUsuario"];
            string user = usuario.usrpc_usuario;
            string id = Request.QueryString["id"];
            // When the session user has no contact email, the user is reloaded by login name and
            // the first match is used. Only usrpc is replaced; usuario and user keep the session
            // values.
            if (string.IsNullOrEmpty(usuario.usrpc_correo_contacto))
            {
                string datosUsuario = wnCreacion.getUsuariosProveedorCompradorPorUsuario(user);
                usrpc = JsonConvert.DeserializeObject<List<tbl_UsuarioProveedorComprador>>(datosUsuario).First();
            }

            // An id of "-1" in the query string takes the buyer from the buyer drop-down. Any
            // other id uses the buyer number already on the request. The service's JSON answer is
            // parsed as a single Usuario.
            if (id.Equals("-1"))
            {
                autoEncontradoModificar = wnCreacion.getDatosEmpleadoPorCedula(ddlComprador.SelectedValue);
            } else
            {
                autoEncontradoModificar = wnCreacion.getDatosEmpleadoPorCedula(solicitud.sa_numero_idcomprador);
            }

            // correoEncontrado, the buyer's email, is the recipient of the creation mail.
            Usuario compradorEncontrado = JsonConvert.DeserializeObject<Usuario>(autoEncontradoModificar);
            string correoEncontrado = "";
            correoEncontrado = compradorEncontrado.Email;
            // Replaces the session copy with the request as the service currently stores it;
            // getVerificarSolicitud is called with false and returns a JSON list. id is
            // overwritten before the call, so if the lookup or the parse throws, the swallowed
            // exception still leaves the edit path in use, working from the session copy.
            try
            {
                if (Session["Solicitud"] != null)
                {
                    id = "editar";
					tbl_SolicitudArticulos s = (tbl_SolicitudArticulos)Session["Solicitud"];
					datosSolicitud = wnCreacion.getVerificarSolicitud(s.sa_idsolicitud, false);
                    List<tbl_SolicitudArticulos> objIngreso = JsonConvert.DeserializeObject<List<tbl_SolicitudArticulos>>(datosSolicitud);
                    // When the service returns several rows, the last one wins. An empty list
                    // leaves the session copy in place.
                    foreach (tbl_SolicitudArticulos solicitudVerificada in objIngreso)
                    {
                        solicitud = solicitudVerificada;
                    }
                }
                else
                {
                    id = "guardar";
                }
            } catch { }

            // proveedor is a second parse of the same session JSON as p. It supplies the supplier
            // number stored on the request.
            string datosProveedore = Session["Proveedor"].ToString();
            Proveedor proveedor = JsonConvert.DeserializeObject<Proveedor>(datosProveedore);
            // The request number always comes from the page label, even when the service copy
            // already had one.
            solicitud.sa_idsolicitud = lblNrosolicitud.Text;
            // Form fields are copied only when a product type is chosen. With "-1", only the
            // request number changes, and the save or update below sends everything else as it was
            // loaded. In this block, drop-down values of "-1" are skipped so that the stored value
            // is kept.
            if (!ddlProducto.SelectedValue.ToString().Equals("-1"))
            {
                solicitud.sa_usuario_solicitud = user;
                solicitud.sa_numero_idproveedor = proveedor.numero_idproveedor; // Cedula Proveedor

                // Tipo de Producto
                solicitud.sa_tipoProducto = Convert.ToInt32(ddlProducto.SelectedValue.ToString());
                // The buyer is taken from the drop-down here, even on the edit path where the
                // email lookup above used the stored buyer.
                solicitud.sa_numero_idcomprador = ddlComprador.SelectedValue; // Cedula Comprador
                solicitud.sa_laboratorio = ddlLFabricante.SelectedValue;
                if (!ddlPLFabricante.SelectedValue.ToString().Equals("-1"))
                {
                    solicitud.sa_origen = Convert.ToInt32(ddlPLFabricante.SelectedValue.ToString());
                }

                // Sexto Step
                if (!ddlPaisFabricante.SelectedValue.ToString().Equals("-1"))
                {
                    solicitud.id_pais = Convert.ToInt32(ddlPaisFabricante.SelectedValue.ToString());
                }

                // Primer Step
                solicitud.sa_descripcion = txtNombre.Text.ToUpper();
                solicitud.sa_presentacion = txtPresentacion.Text.ToUpper();
                // With no EAN-13 item selected, the previous barcode is kept.
                if (ltsCodigoEan13.SelectedItem != null)
                    solicitud.sa_codigoBarra = ltsCodigoEan13.SelectedItem.ToString();
                solicitud.sa_codigoBarraCaja = txtCB14.Text.ToUpper();
                if (!ddlMasterP.SelectedValue.ToString().Equals("-1"))
                {
                    solicitud.sa_masterPack = Convert.ToInt32(ddlMasterP.SelectedValue.ToString());
                }
                // TryParse leaves the stored master-pack quantity unchanged when the box is empty
                // or does not hold a whole number.
                try // cantidad4
                {
                    int cantidad = 0;
                    if (int.TryParse(txtMasterP.Text, out cantidad)) solicitud.sa_cantidadMasterPack = cantidad;
                }
                catch { }

                // Segundo Step

                // Condiones de almacenamiento 
                if (!ddlCondiciones.SelectedValue.ToString().Equals("-1"))
                {
                    solicitud.sa_condicionAlmacenamiento = Convert.ToInt32(ddlCondiciones.SelectedValue.ToString());
                }

                // Tipo de Medicamento
                string idMedSeleccionado = "";
                // Builds a pipe-terminated list of the selected medicine types and skips "-1";
                // selecting 1 and 3 gives "1|3|". The field is assigned only inside the loop. With
                // nothing selected it keeps its previous value, and with only "-1" selected it
                // becomes empty.
                foreach (ListItem item in lbTipoMedicina.Items)
                {
                    if (item.Selected)
                    {
                        if (!item.Value.Equals("-1")){ idMedSeleccionado = idMedSeleccionado + item.Value + "|"; }
                        solicitud.sa_tipoMedicamento = idMedSeleccionado;
                    }
                }

                // Clasificación del Medicamento
                solicitud.sa_clasificacionMedicamento = ddlCTipoMedicina.SelectedValue.ToString();

                // Principio Activo
                solicitud.sa_principioActivo = principioActivoTable.ToUpper();
                // Forma Farmaceutica
                if (!ddlFFarmaceutica.SelectedValue.ToString().Equals("-1"))
                {
                    solicitud.sa_formaFarmaceutica = Convert.ToInt32(ddlFFarmaceutica.SelectedValue.ToString());
                }

                // Concentración
                if (!ddlConcentracion.SelectedValue.ToString().Equals("-1"))
                {
                    // The chosen concentration is stored as its selected value.
                    solicitud.sa_concentracion = Convert.ToInt32(ddlConcentracion.SelectedValue.ToString());
                }

                // Indicaciones
                solicitud.sa_indicaciones = txtIndicaciones.Text.ToUpper();

                // Posología
                solicitud.sa_posologia = txtPosologia.Text.ToUpper();

                // Contraindicaciones
                solicitud.sa_contraindicaciones = txtContraInd.Text.ToUpper();

                // Tercer Step
                // Regimen de precios
                solicitud.sa_regimenPrecios = ddlRegimenPrecio.SelectedValue.ToString();

                // Primera Categorizacion
                if (!ddlCat1.SelectedValue.ToString().Equals("-1")) solicitud.sa_clasificacion1 = ddlCat1.SelectedValue.ToString(); else solicitud.sa_clasificacion1 = "";

                // Segunda Categorizacion
                if (!ddlCat2.SelectedValue.ToString().Equals("-1")) solicitud.sa_clasificacion2 = ddlCat2.SelectedValue.ToString(); else solicitud.sa_clasificacion2 = "";

                // Tercera Categorizacion
                if (!ddlCat3.SelectedValue.ToString().Equals("-1")) solicitud.sa_clasificacion3 = ddlCat3.SelectedValue.ToString(); else solicitud.sa_clasificacion3 = "";

                // Cuarta Categorizacion
                if (!ddlCat4.SelectedValue.ToString().Equals("-1")) solicitud.sa_clasificacion4 = ddlCat4.SelectedValue.ToString(); else solicitud.sa_clasificacion4 = "";

                // Quinta Categorizacion
                if (!ddlCat5.SelectedValue.ToString().Equals("-1")) solicitud.sa_clasificacion5 = ddlCat5.SelectedValue.ToString(); else solicitud.sa_clasificacion5 = "";

                // rbTemperaturaAmbiente
                if (rbTemperaturaA.SelectedValue.ToString().Equals("1") && !string.IsNullOrEmpty(txtmaxT.Text))
                {
                    // The ambient maximum temperature is stored only when the ambient option is
                    // "1" and a value is entered. Otherwise it is reset to 0 instead of being left
                    // as stored.
                    solicitud.sa_maxTemperatura = Convert.ToInt32(txtmaxT.Text);
                }
                else
                {
                    solicitud.sa_maxTemperatura = 0;
                }

                // rbCadenaFrio
                if (rbCadenaFrio.SelectedValue.ToString().Equals("1") && !string.IsNullOrEmpty(txtmin.Text) && !string.IsNullOrEmpty(txtmax.Text))
                {
                    // Cold chain needs option "1" and both limits filled. If either box is empty,
                    // the flag and both limits go back to false and 0; for example, a min of 2
                    // with an empty max stores no cold chain.
                    solicitud.sa_cadenaFrio = true;
                    solicitud.sa_minCadenaFrio = Convert.ToInt32(txtmin.Text);
                    solicitud.sa_maxCadenaFrio = Convert.ToInt32(txtmax.Text);
                }
                else
                {
                    solicitud.sa_cadenaFrio = false;
                    solicitud.sa_minCadenaFrio = 0;
                    solicitud.sa_maxCadenaFrio = 0;
                }
                solicitud.sa_recomendaciones = txtrecomenda.Text.ToUpper();
                solicitud.sa_ProductoSimilar = txtProdSimilar.Text.ToUpper();

                // Octavo Step, cuarto Step según BBDD
                try
                {
                    // Each optional numeric field sits in its own try. A bad value there leaves
                    // only that field unchanged, and the rest of the form is still copied.
                    solicitud.sa_cantidad_empaque = Convert.ToInt32(txtCantidad.Text);
                } catch { }

                // Contenido del Empaque, noveno step según BBDD
                try
                {
                    solicitud.sa_id_familia = Convert.ToInt32(ddlFamilia.SelectedValue);
                }
                catch { }

                // Decimo Step, quinto Step según BBDD
                try
                {
                    solicitud.sa_empaque = Convert.ToInt32(ddlEmpaque.SelectedValue);
                }
                catch { }

                // Decimo primer Step, séptimo Step según BBDD
                try
                {
                    double peso = 0;
                    // Commas are turned into periods before parsing. Under a culture that uses the
                    // period as decimal separator, "12,5" is read as 12.5, and the double is then
                    // stored as a decimal.
                    if (double.TryParse(txtpeso.Text.Replace(",", "."), out peso)) solicitud.sa_peso = Convert.ToDecimal(peso);
                }
                catch { }

                // Decimo segundo Step, sexto Step según BBDD
                try
                {
                    double alto = 0;
                    if (double.TryParse(txtAlto.Text.Replace(",", "."), out alto)) solicitud.sa_alto = Convert.ToDecimal(alto);
                }
                catch { }

                // Decimo tercer Step, octavo Step según BBDD
                try
                {
                    double ancho = 0;
                    if (double.TryParse(txtAncho.Text.Replace(",", "."), out ancho)) solicitud.sa_ancho = Convert.ToDecimal(ancho);
                }
                catch { }

                // Decimo cuarto Step, noveno Step según BBDD
                try
                {
                    double profundidad = 0;
                    if (double.TryParse(txtProfundidad.Text.Replace(",", "."), out profundidad)) solicitud.sa_profundidad = Convert.ToDecimal(profundidad);
                }
                catch { }

                // Decimo quinto Step, decimo Step según BBDD
                try // tiempoVida5
                {
                    int tiempovida = 0;
                    if (int.TryParse(txtTiempoVida.Text, out tiempovida)) solicitud.sa_tiempoVidaUtil = tiempovida;
                }
                catch { }

                // rbIvav
                if (Convert.ToInt32(rbIva.SelectedValue.ToString()) == 1) solicitud.sa_grabaIva = true;
                else solicitud.sa_grabaIva = false;

                // rbIvas
                if (Convert.ToInt32(rbIce.SelectedValue.ToString()) == 1) solicitud.sa_grabaIce = true;
                else solicitud.sa_grabaIce = false;

                // rbDescuentoo
                if (Convert.ToInt32(rbDescuento.SelectedValue.ToString()) == 1) solicitud.sa_restringidoDescuento = true;
                else solicitud.sa_restringidoDescuento = false;

                // rbImpVerde
                if (Convert.ToInt32(rbVerde.SelectedValue.ToString()) == 1) solicitud.sa_impuestoVerde = true;
                else solicitud.sa_impuestoVerde = false;

                // costo14
                try
                {
                    double costo = 0;
                    // Prices use the same comma-to-period parse but are stored as double. An
                    // unparsable box keeps the stored price.
                    if (double.TryParse(txtcosto.Text.Replace(",", "."), out costo)) solicitud.sa_costo = Convert.ToDouble(costo);
                }
                catch { }

                // costo15
                try
                {
                    double pvf = 0;
                    if (double.TryParse(txtpvf.Text.Replace(",", "."), out pvf)) solicitud.sa_pvf = Convert.ToDouble(pvf);
                }
                catch { }

                // costo16
                try
                {
                    double pvp = 0;
                    if (double.TryParse(txtpvp.Text.Replace(",", "."), out pvp)) solicitud.sa_pvp = Convert.ToDouble(pvp);
                }
                catch { }

                // devCad17
                try
                {
                    int devCad = 0;
                    if (int.TryParse(txtdevCad.Text, out devCad)) solicitud.sa_politicaDevolucion = devCad;
                }
                catch { }

                // These free-text fields are always overwritten, upper-cased, so an empty box
                // clears any stored text.
                solicitud.sa_concentracion_otra = txtOtraConcentracion.Text.ToUpper();
                solicitud.sa_forma_farmaceutica_otra = txtOtraFormaFarmaceutica.Text.ToUpper();
                solicitud.sa_marca_descripcion = txtMarca.Text.ToUpper();
                try
                {
                    double descuentoNuevo = 0;
                    string valuedescNew = txtDescuentoProdNuevo.Text.Replace(",", ".");
                    if (double.TryParse(txtDescuentoProdNuevo.Text.Replace(",", "."), out descuentoNuevo)) solicitud.sa_descuento_producto_nuevo = Convert.ToDouble(descuentoNuevo);
                }
                catch { }
                try
                {
                    double descuentoCompra = 0;
                    string valuedesc = txtDescuentoCompra.Text.Replace(",", ".");
                    if (double.TryParse(txtDescuentoCompra.Text.Replace(",", "."), out descuentoCompra)) solicitud.sa_descuento_compra = Convert.ToDouble(descuentoCompra);
                }
                catch { }

                try
                {
                    double bonificacionCompra = 0;
                    string valuebon = txtBonificacionCompra.Text.Replace(",", ".");
                    if (double.TryParse(txtBonificacionCompra.Text.Replace(",", "."), out bonificacionCompra)) solicitud.sa_bonificacion_compra = Convert.ToDouble(bonificacionCompra);
                }
                catch { }

                try
                {
                    solicitud.sa_modelo = txtModelo.Text.ToUpper();
                } catch { }

                try
                {
                    double bonificacionD = 0;
                    string valueBd = txtBDBonificacion.Text.Replace(",", ".");
                    if (double.TryParse(txtBDBonificacion.Text.Replace(",", "."), out bonificacionD)) solicitud.sa_bd_bonificacion = Convert.ToDouble(bonificacionD);
                }
                catch { }

                solicitud.sa_nombre_laboratorio_fabricante = txtNombreLaboratorioFabrica.Text.ToUpper();
                try
                {
                    // Yes/no radio lists map "1" to true and any other number to false. Inside
                    // this try, an empty or non-numeric selection leaves the stored flag as it
                    // was.
                    if (Convert.ToInt32(rbFotosensible.SelectedValue.ToString()) == 1) solicitud.sa_fotosensible = true;
                    else solicitud.sa_fotosensible = false;
                }
                catch { }
                try
                {
                    solicitud.sa_formaAgrupada = ddlFormaAgrupada.SelectedValue.ToString();
                } catch { }
                try
                {
                    solicitud.sa_precioTechoStfp = Convert.ToDouble(txtPrecioTecho.Text.ToString());
                } catch { }
                try
                {
                    solicitud.sa_precioPresentacion = Convert.ToDouble(txtPreciotechoPresen.Text.ToString());
                } catch { }
                try
                {
                    // DateTime.Parse reads the fixing date in the current culture. Text it cannot
                    // read leaves the stored date unchanged.
                    solicitud.sa_fechaFijacion = DateTime.Parse(txtFechaFijacion.Text.ToString());
                } catch { }
                try
                {
                    if (Convert.ToInt32(rbEnvioMuestra.SelectedValue.ToString()) == 1) solicitud.sa_envio_muestra = true;
                    else solicitud.sa_envio_muestra = false;
                } catch { }
                // Unlike the wrapped flags above, inflamable and certificado are converted outside
                // any try, so these radio lists need a numeric selection.
                if (Convert.ToInt32(rbInflamable.SelectedValue.ToString()) == 1) solicitud.sa_inflamable = true;
                else solicitud.sa_inflamable = false;
                if (Convert.ToInt32(rbCertificado.SelectedValue.ToString()) == 1) solicitud.sa_certificado = true;
                else solicitud.sa_certificado = false;
                try
                {
                    solicitud.sa_efectos_secundarios = txtEfectosSecundarios.Text.ToUpper();
                } catch { }
                try
                {
                    if (!dllUnidadMedida.SelectedValue.ToString().Equals("-1")) solicitud.sa_id_tipo_unidad_medida = Convert.ToInt32(dllUnidadMedida.SelectedValue.ToString());
                } catch { }
                try
                {
                    if (!ddlEmbalajePrimario.SelectedValue.ToString().Equals("-1")) solicitud.sa_id_tipo_embalaje_primario = Convert.ToInt32(ddlEmbalajePrimario.SelectedValue.ToString());
                } catch { }
                try
                {
                    if (!ddlEmbalajeSecundario.SelectedValue.ToString().Equals("-1")) solicitud.sa_id_tipo_embalaje_secundario = Convert.ToInt32(ddlEmbalajeSecundario.SelectedValue.ToString());
                } catch { }
                try
                {
                    int cantidadEmPrimario = 0;
                    if (int.TryParse(txtCantidadEmbalajePrimario.Text, out cantidadEmPrimario)) solicitud.sa_cant_embalaje_primario = cantidadEmPrimario;
                } catch { }
                try
                {
                    int cantidadEmSecundario = 0;
                    if (int.TryParse(txtCantEmbalajeSecundario.Text, out cantidadEmSecundario)) solicitud.sa_cant_embalaje_secundario = cantidadEmSecundario;
                } catch { }
                try
                {
                    solicitud.sa_sabor = txtSabor.Text.ToUpper();
                } catch { }
                try
                {
                    solicitud.sa_aroma = txtAroma.Text.ToUpper();
                } catch { }
                try
                {
                    solicitud.sa_talla = txtTalla.Text.ToUpper();
                } catch { }
                try
                {
                    solicitud.sa_modo_empleo = txtModoEmpleo.Text.ToUpper();
                } catch { }
                // These nullable flags are set only for "0" or "1". With no selection they keep
                // their stored value, null included.
                if (rbNuevo.SelectedValue.Equals("0") || rbNuevo.SelectedValue.Equals("1")) 
                {
                    solicitud.sa_producto_nuevo = (rbNuevo.SelectedValue.Equals("1"));
                }
                if (rbReactivacion.SelectedValue.Equals("0") || rbReactivacion.SelectedValue.Equals("1")) 
                {
                    solicitud.sa_reactivacion_producto = (rbReactivacion.SelectedValue.Equals("1"));
                }
                if (rbVenta.SelectedValue.Equals("0")  || rbVenta.SelectedValue.Equals("1"))
                {
                    solicitud.sa_venta_fraccion = (rbVenta.SelectedValue.Equals("1"));
                }
                solicitud.sa_codigo = txtCodigo.Text.ToUpper();
                // Division and acquisition are stored only when chosen. The division value is also
                // split into company, line and class below.
                if (!ddlDivision.SelectedValue.Equals("-1"))
                {
                    solicitud.sa_division = ddlDivision.SelectedValue;
                }
                if (!ddlAdquisicion.SelectedValue.Equals("-1"))
                {
                    solicitud.sa_adquisicion = ddlAdquisicion.SelectedValue;
                }
                try
                {
                    if (!ddlDivision.SelectedValue.Equals("-1"))
                    {
                        // Splits on '-', so "A-B-C" gives company A, line B and class C. With only
                        // two parts, company and line are set and the missing third part throws,
                        // which leaves class as it was.
                        string[] separado = ddlDivision.SelectedValue.Split(new Char[] { '-' });
                        solicitud.li_compania = separado[0];
                        solicitud.li_linea = separado[1];
                        solicitud.li_clase = separado[2];
                    }
                }
                catch (Exception ex) { }
                // Returned and rejected messages are cleared on every submit with a product type.
                // As a result, the edit mail's @motivo below is filled with an empty text in that
                // case.
                solicitud.sa_mensajeDevuelto = "";
                solicitud.sa_mensajeRechazado = "";
            }

            // id de guardar aqui
            if (id.Equals("guardar"))
            {
                // Name and number are set again on the create path because this branch also runs
                // when no product type was chosen.
                solicitud.sa_idsolicitud = lblNrosolicitud.Text;
                solicitud.sa_descripcion = txtNombre.Text.ToUpper();
                // Restrictions are replaced, not merged: the stored ones for this request are
                // cleared first, then each selected item is saved. Item values split on '-' into
                // company and branch, so "01-05" gives company 01 and branch 05.
                wnCreacion.limpiarRestriccionesBySolicitud(solicitud.sa_idsolicitud);
                foreach (ListItem item in lbRestricciones.Items)
                {
                    if (item.Selected)
                    {
                        tbl_SolicitudArticulosRestricciones solicitudArticuloRestricciones = new tbl_SolicitudArticulosRestricciones();
                        string[] separado = item.Value.Split(new Char[] { '-' });
                        solicitudArticuloRestricciones.sar_idsolicitud = solicitud.sa_idsolicitud;
                        solicitudArticuloRestricciones.sar_compania = separado[0];
                        solicitudArticuloRestricciones.sar_sucursal = separado[1];
                        wnCreacion.guardarRestricciones(solicitudArticuloRestricciones);
                    }
                }
                // A new request always enters as PENDIENTE for the administrator and EN REVISION
                // for the supplier. The resets below override what the form copied above for
                // laboratory, division, line, class, acquisition, code and the new/reactivation
                // flags.
                solicitud.sa_estado_administrador = "PENDIENTE";
                solicitud.sa_estado = "EN REVISION";
                solicitud.sa_usuario_modificacion = usrpc.usrpc_usuario;
                solicitud.sa_laboratorio = "0";
                solicitud.li_clase = "";
                solicitud.li_compania = "";
                solicitud.li_linea = "0";
                solicitud.sa_adquisicion = "";
                solicitud.sa_codigo = "";
                solicitud.sa_division = "";
                solicitud.sa_mensajeDevuelto = "";
                solicitud.sa_mensajeRechazado = "";
				solicitud.sa_producto_nuevo = null;
                solicitud.sa_reactivacion_producto = null;
                if (rbVenta.SelectedValue.Equals("0") || rbVenta.SelectedValue.Equals("1"))
                {
                    solicitud.sa_venta_fraccion = (rbVenta.SelectedValue.Equals("1"));
                }
                solicitud.sa_modelo = txtModelo.Text.ToUpper();
                // Family and type are converted outside any try, unlike packaging and quantity, so
                // these drop-downs must hold numeric values here.
                solicitud.sa_id_familia = Convert.ToInt32(ddlFamilia.SelectedValue);
                try
                {
                    solicitud.sa_empaque = Convert.ToInt32(ddlEmpaque.SelectedValue);
                }
                catch { }
                try
                {
                    solicitud.sa_cantidad_empaque = Convert.ToInt32(txtCantidad.Text);
                }
                catch { }
                solicitud.sa_id_tipo = Convert.ToInt32(ddlTipo.SelectedValue);
                // On creation, the regulatory, level and point-of-sale fields are reset: strings
                // become empty, counts become 0 and optional values become null.
                solicitud.sa_id_consumidor = 0;
                solicitud.sa_deducible = "";
                solicitud.sa_id_via_administracion = 0;
                solicitud.sa_codigo_msp = "";
                solicitud.sa_descripcion_cum_msp = "";
                solicitud.sa_cum_rs = "";
                solicitud.sa_autorizacion_distribucion = "";
                solicitud.sa_caducidad_distribucion = null;
                solicitud.sa_vadecum = null;
                solicitud.sa_id_nivel = 0;
                solicitud.sa_es_virtual = null;
                solicitud.sa_es_servicio = null;
                solicitud.sa_fac_venta_pos = 0;
                solicitud.sa_cantidad_fac_venta_pos = 0;
                solicitud.sa_fac_distribucion = 0;
                solicitud.sa_cantidad_fac_distribucion = 0;
                solicitud.sa_codigoCodificacion = "";
                // The service returns "OK" on success. Any other text is shown to the user as the
                // error message.
                var resultados = wnCreacion.getGuardarPoducto(solicitud);
                // Set whether or not the save succeeded.
                EstadoSolicitudesCreacion = "creacion";
                if (resultados.Equals("OK"))
                {
                    // guardarLogEstados runs only after a successful save, with an empty message.
                    guardarLogEstados(solicitud, "");
                    try
                    {
                        CorreoOffice365 correosend = new CorreoOffice365();
                        // The template's placeholders are filled from page labels, and @solicitud
                        // and @codigoProd both receive the request number.
                        string mensaje = correosend.getMsn("CreacionNuevoProducto.html");
                        mensaje = mensaje.Replace("@nombreComprador", lblCompradorInfo.Text);
                        mensaje = mensaje.Replace("@nombreComer", lblNombreProveedorInfo.Text);
                        mensaje = mensaje.Replace("@solicitud", lblNrosolicitud.Text);
                        mensaje = mensaje.Replace("@codigoProd", lblNrosolicitud.Text);
                        mensaje = mensaje.Replace("@nombreProd", lblArticuloCodigo.Text);

                        // The buyer found above is the recipient and the supplier contact email is
                        // the second address. The subject carries the request number.
                        correosend.EnviarCorreo(correoEncontrado, usrpc.usrpc_correo_contacto, "notificaciones@proveedores.example", "Nueva Solicitud de Creación de Producto No. " + lblNrosolicitud.Text, mensaje, "");
                        string mensajesg = "Los datos han sido guardados.";
                        this.Page.ClientScript.RegisterStartupScript(this.GetType(), "redirect script", "success('" + mensajesg + "'); ", true);

                        // After the success message is registered, the user is sent to the status
                        // list with the same login name.
                        Response.Redirect("EstadoSolicitudes.aspx?user=" + user);
                    }
                    catch (Exception ex)
                    {
                        // A failure while building or sending the mail is reported as a mail
                        // error, although by this point the request has already been saved.
                        string mensajeError = "Error al enviar el Correo.";
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('" + mensajeError + "');", true);
                        return;
                    }
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "PopupScript", "alert('Guardado');", true);
                }
                else
                {
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('" + resultados + "');", true);
                }
            }
            // id de editar aqui
            else
            {
                // On the edit path, the supplier-facing state goes back to EN REVISION, and the
                // administrator state is moved according to the state it had.
                solicitud.sa_estado = "EN REVISION";

                // DEVUELTO ADQUISICION and CREADO become PENDIENTE, DEVUELTO COMITE becomes
                // APROBADO ADQUISICION, DEVUELTO CODIFICACION becomes APROBADO COMITE, and
                // anything else becomes PENDIENTE. For example, a request in DEVUELTO COMITE is
                // saved as APROBADO ADQUISICION.
                if (solicitud.sa_estado_administrador.Equals("DEVUELTO ADQUISICION") || solicitud.sa_estado_administrador.Equals("CREADO"))
                {
                    solicitud.sa_estado_administrador = "PENDIENTE";
                }
                else if (solicitud.sa_estado_administrador.Equals("DEVUELTO COMITE"))
                {
                    solicitud.sa_estado_administrador = "APROBADO ADQUISICION";
                }
                else if (solicitud.sa_estado_administrador.Equals("DEVUELTO CODIFICACION"))
                {
                    solicitud.sa_estado_administrador = "APROBADO COMITE";
                }
                else
                {
                    solicitud.sa_estado_administrador = "PENDIENTE";
                }

                // Before the barcodes are sent, items whose value is "0", "manual" or empty are
                // removed from the EAN-13 list. The loop runs backwards so that RemoveAt does not
                // shift items not yet visited; with values 0, 7 and manual it removes index 2 and
                // then index 0, leaving 7.
                DropDownList combo = (DropDownList)this.ltsCodigoEan13;
                string[] avoid = new string[] { "0", "manual", "" };
                for (int i = combo.Items.Count - 1; i >= 0; i--)
                {
                    ListItem li = combo.Items[i];

                    if (avoid.Contains(li.Value) )
                    {
                        combo.Items.RemoveAt(i);
                    }
                }
                // The update sends the request together with the barcode list that getCodigoBarras
                // builds from the remaining items and the request number. "OK" means success, and
                // any other text is shown as the error.
                var result = wnCreacion.getUpdatePoducto(solicitud, getCodigoBarras(ltsCodigoEan13.Items,solicitud.sa_idsolicitud));
                EstadoSolicitudesCreacion = "edicion";
                if (result.Equals("OK"))
                {
                    guardarLogEstados(solicitud, "");
                    // The mail depends on the state set above. APROBADO COMITE notifies the coding
                    // mailbox, APROBADO ADQUISICION notifies the committee mailbox, and PENDIENTE
                    // sends no mail. Only the coding branch redirects to the status list.
                    if (solicitud.sa_estado_administrador.Equals("APROBADO COMITE") || solicitud.sa_estado_administrador.Equals("DEVUELTO CODIFICACION"))
                    {
                        CorreoOffice365 correosend = new CorreoOffice365();
                        string mensaje = correosend.getMsn("ReenviadoCodificacion.html");
                        // Both branches use the same template. @firma is the contact's first and
                        // last names joined by a space.
                        mensaje = mensaje.Replace("@nombreComercial", p.nombre_razon);
                        mensaje = mensaje.Replace("@nombreCodificacion", "Codificación");
                        mensaje = mensaje.Replace("@nombreProd", solicitud.sa_descripcion);
                        mensaje = mensaje.Replace("@motivo", solicitud.sa_mensajeDevuelto);
                        mensaje = mensaje.Replace("@nroSolicitud", lblNrosolicitud.Text);
                        mensaje = mensaje.Replace("@firma", usrpc.usrpc_nombres_contacto + " " + usrpc.usrpc_apellidos_contacto);
                        correosend.EnviarCorreo("codificacion@proveedores.example", usrpc.usrpc_correo_contacto, "notificaciones@proveedores.example", "Reenvío solicitud #" + lblNrosolicitud.Text, mensaje, "");
                        string mensajesg = "Los datos han sido guardados.";
                        this.Page.ClientScript.RegisterStartupScript(this.GetType(), "redirect script", "success('" + mensajesg + "'); ", true);

                        Response.Redirect("EstadoSolicitudes.aspx?user=" + user);
                    }
                    else if (solicitud.sa_estado_administrador.Equals("APROBADO ADQUISICION") || solicitud.sa_estado_administrador.Equals("DEVUELTO ADQUISICION"))
                    {
                        CorreoOffice365 correosend = new CorreoOffice365();
                        string mensaje = correosend.getMsn("ReenviadoCodificacion.html");
                        mensaje = mensaje.Replace("@nombreComercial", p.nombre_razon);
                        mensaje = mensaje.Replace("@nombreCodificacion", "Codificación");
                        mensaje = mensaje.Replace("@nombreProd", solicitud.sa_descripcion);
                        mensaje = mensaje.Replace("@motivo", solicitud.sa_mensajeDevuelto);
                        mensaje = mensaje.Replace("@nroSolicitud", lblNrosolicitud.Text);
                        mensaje = mensaje.Replace("@firma", usrpc.usrpc_nombres_contacto + " " + usrpc.usrpc_apellidos_contacto);
                        correosend.EnviarCorreo("comiteportal@proveedores.example", usrpc.usrpc_correo_contacto, "notificaciones@proveedores.example", "Reenvío solicitud #" + lblNrosolicitud.Text, mensaje, "");
                    }
                    // Shown when the page is not redirected; the user stays on the form with a
                    // plain alert.
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "PopupScript", "alert('Guardado');", true);
                }
                else ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('" + result + "');", true);
            }
        }
        /// <summary>
        /// Returns to the status list and passes on the user from the query string.
        /// RedRedireccion2_Click and btnVolverSolicitudesPortal do the same.
        /// </summary>
        protected void RedRedireccion_Click(object sender, System.EventArgs e)
        {
            var user = Request.QueryString["user"];
            Response.Redirect("EstadoSolicitudes.aspx?user=" + user);
        }
        protected void RedRedireccion2_Click(object sender, System.EventArgs e)
        {
            var user = Request.QueryString["user"];
            Response.Redirect("EstadoSolicitudes.aspx?user=" + user + "");
        }
        public void btnCerrarCreacion(object sender, System.EventArgs e)
        {
         // Only registers client script, so the modal closes in the browser on the next render
         // with no server-side change.
         System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.close();", true);

        }
        /// <summary>
        /// Runs a pre-check before confirmation: it checks the uploaded documents and, only if all
        /// required ones are present, fills the confirmation label and opens the #guardarEnviar
        /// dialog. The save itself happens in btnConfirmarGuardar.
        /// </summary>
        public void btnGuardarEnviar(object sender, System.EventArgs e)
        {
            wcfProveedor.IwcfProveedorClient wcfProveedor = new wcfProveedor.IwcfProveedorClient();
            // Two document lookups for the request, with "-1" and "5" as the third argument. Each
            // JSON result is parsed into a single document, and a null result is treated as not
            // uploaded.
            var documentoResultado = wcfProveedor.getDocumentoBySolicitudTipoProdAndModulo(lblNrosolicitud.Text, "", "-1",true,"");
            var documentoResultadoHojaSeguridad = wcfProveedor.getDocumentoBySolicitudTipoProdAndModulo(lblNrosolicitud.Text, "", "5", true, "");
            tbl_DocumentosSolicitudArticulos documentoImagen = JsonConvert.DeserializeObject<tbl_DocumentosSolicitudArticulos>(documentoResultado);
            tbl_DocumentosSolicitudArticulos documentohojaSeguridad = JsonConvert.DeserializeObject<tbl_DocumentosSolicitudArticulos>(documentoResultadoHojaSeguridad);
            string tipoProducto = ddlProducto.SelectedValue.ToString();
            string esInflamable = rbInflamable.SelectedValue.ToString();
            string EnvioMuestra = rbEnvioMuestra.SelectedValue.ToString();
            // When any selected medicine type is "2", the cytotoxic check below sees "2";
            // otherwise the first selected value is used.
            string tipoMedicamento = lbTipoMedicina.Items.Cast<ListItem>().Any(i => i.Selected && i.Value == "2") ? "2" : lbTipoMedicina.SelectedValue.ToString();
            int valida = 1;
            // With no sample answer, only the alert is shown and none of the document checks run.
            if (string.IsNullOrEmpty(EnvioMuestra))
            {
                string mensajesg = "alert('Debe seleccionar ENVÍO MUESTRA.');";
                ScriptManager.RegisterStartupScript(this, this.GetType(), "PopupScript", mensajesg, true);
                valida = 0;
            }
            else 
            {
                // A sample to be sent only shows a banner that removes itself after 5000 ms, and
                // no image is required in that case.
                if (EnvioMuestra.Equals("1"))
                {
                    string mensajesg = "Recuerde que el producto debe ser enviado a Torrarex máximo en 48 horas.";
                    string script = "var mensajeElement = document.createElement('div');" +
                   "mensajeElement.className = 'mensaje-centrado';" +
                     "mensajeElement.innerHTML = '" + mensajesg + "';" +
                    "document.body.appendChild(mensajeElement);" +
                      "setTimeout(function() { mensajeElement.remove(); }, 5000);";


                     ScriptManager.RegisterStartupScript(this, this.GetType(), "PopupScript", script, true);

                }
                // Without a sample, the image document is required. Each failed check returns at
                // once, so only the first missing document is reported.
                if (EnvioMuestra.Equals("0"))
                {
                    if (documentoImagen != null)
                    {
                        valida = 1;
                    }
                    else
                    {
                        string mensajeError = "Debe Cargar el archivo de IMAGEN.";
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('" + mensajeError + "');", true);
                        valida = 0;
                        return;
                    }
                }

                // Flammable products and medicine type "2" both need the same safety-sheet
                // document, and either one missing stops here.
                if (esInflamable.Equals("1"))
                {
                    if (documentohojaSeguridad != null)
                    {
                        valida = 1;
                    }
                    else
                    {
                        string mensajeError = "Debe Cargar el archivo de HOJA DE SEGURIDAD por ser INFLAMABLE.";
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('" + mensajeError + "');", true);
                        valida = 0;
                        return;
                    }
                }

                if (tipoMedicamento == "2")
                {
                    if (documentohojaSeguridad != null)
                    {
                        valida = 1;
                    } else
                    {
                        string mensajeError = "Debe Cargar el archivo de HOJA DE SEGURIDAD por ser CITOTÓXICO.";
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('" + mensajeError + "');", true);
                        valida = 0;
                        return;
                    }
                }
                // Once a sample answer was given, valida is 1 whenever this point is reached,
                // since every failure above returns. The dialog shows the request number copied
                // from lblNrosolicitud.
                if (valida == 1)
                {
                    lblIdSolicitudMensaje.Text = lblNrosolicitud.Text;
                    System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " $('#guardarEnviar').modal('show');", true);
                }
            }
        }
        /// <summary>
        /// Same redirect as RedRedireccion_Click, keeping the user from the query string.
        /// </summary>
        public void btnVolverSolicitudesPortal(object sender, System.EventArgs e)
        {
            var user = Request.QueryString["user"];
            Response.Redirect("EstadoSolicitudes.aspx?user=" + user);
        }
    }
}
