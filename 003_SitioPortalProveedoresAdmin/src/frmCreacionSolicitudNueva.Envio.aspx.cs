/*
 * Takes a product-creation request from the form, checks its required uploads, turns the form into
 * a request entity and sends it to the supplier WCF service as a new record or as an update.
 * btnGuardarEnviar runs first. It checks the sample-shipping choice, the image upload, and the
 * safety-sheet upload for inflammable or cytotoxic products, and shows the confirmation modal only
 * when every check passes. btnConfirmarGuardar then checks the uploads again through
 * validarGuardarEnviar and copies the controls into a tbl_SolicitudArticulos. It inserts when
 * Session["Solicitud"] is empty and updates otherwise. Inserts reset many workflow fields and send
 * a creation notice; updates move the administrator state forward and may send a resubmission
 * mail. The other handlers return to EstadoSolicitudes.aspx with the current user query value, or
 * close a modal.
 */
using Entidades;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SitioPortalProveedoresAdmin.wcfProveedor;
using System.Net.Mail;
using System.Data;
using System.Data.SqlClient;
using ClosedXML.Excel;
using DataTable = System.Data.DataTable;
namespace SitioPortalProveedoresAdmin
{
    public partial class frmCreacionSolicitudNueva : System.Web.UI.Page
    {

        /// <summary>
        /// Confirms the submission. It validates uploads, loads the user and supplier from session,
        /// picks insert or edit mode, maps every form control onto the request entity, then saves
        /// it through the service and logs the state. On success it sends mail, and on insert or on
        /// the approved-by-committee path it redirects. The three session entries "nombresUsuario",
        /// "Proveedor" and "Solicitud" and the "user" and "id" query values are all read here.
        /// </summary>
        public void btnConfirmarGuardar(object sender, EventArgs e)
        {
            // validarGuardarEnviar must return exactly "ok". Any other result shows the
            // client-side error1 message and returns before any service call, so nothing is saved.
            if (!validarGuardarEnviar().Equals("ok"))
            {
                ScriptManager.RegisterStartupScript(this, GetType(), "error", "error1('Para realizar el envío, necesita cargar todos los documentos solicitados.');", true);
                return;
            }

            // usr is the logged-in user taken from session. It supplies usrpc_usuario for
            // sa_usuario_modificacion on insert, and the signature and CC address in the
            // resubmission mails.
            Entidades.tbl_UsuarioProveedorComprador usr = (Entidades.tbl_UsuarioProveedorComprador)Session["nombresUsuario"];
            SitioPortalProveedoresAdmin.wcfProveedor.IwcfProveedorClient clienteWSProveedor = new SitioPortalProveedoresAdmin.wcfProveedor.IwcfProveedorClient();
            Entidades.tbl_SolicitudArticulos solicitud = new Entidades.tbl_SolicitudArticulos();
            string respuestaGuardarEditar;
            string guardarEditar = "";
            string respuestaWSJSONSolicitud;
            // Session["Proveedor"] holds the supplier serialized as JSON and is read with
            // ToString, so this handler requires that entry to be set; a missing entry throws a
            // NullReferenceException here.
            string numProveedor = Session["Proveedor"].ToString();
            // ProveedorAD is used further down only for nombre_razon in the resubmission mail
            // templates.
            Entidades.Proveedor ProveedorAD = JsonConvert.DeserializeObject<Entidades.Proveedor>(numProveedor);
            Entidades.tbl_SolicitudArticulos SolicitudVer = (Entidades.tbl_SolicitudArticulos)Session["Solicitud"];
            // The "user" query value feeds the service lookup, sa_usuario_solicitud and every
            // redirect URL. The "id" value selects how the buyer is looked up, with "-1" meaning
            // the buyer comes from the dropdown.
            string user = Request.QueryString["user"];
            string tipo = Request.QueryString["id"];

            //CARGA DE DATOS Comprador


            string respuestaWSEmpleado;
            Entidades.tbl_UsuarioProveedorComprador usr1 = (Entidades.tbl_UsuarioProveedorComprador)Session["nombresUsuario"];
            // When the session user has no contact email, the user is reloaded from the service by
            // the query-string user and the first record replaces usr. First throws if the service
            // returns an empty list.
            if (String.IsNullOrEmpty(usr1.usrpc_correo_contacto))
            {
                string respuestaWSUsrProvComp = clienteWSProveedor.getUsuariosProveedorCompradorPorUsuario(user);
                usr = JsonConvert.DeserializeObject<List<Entidades.tbl_UsuarioProveedorComprador>>(respuestaWSUsrProvComp).First();
            }

            // tipo comes from the "id" query value and is compared directly, so the page expects
            // that value to be present; calling Equals on a missing value throws.
            if (tipo.Equals("-1"))
            {
                // The buyer's data is fetched by the identity number selected in ddlComprador and
                // then deserialized into usuarioEmpleado.
                respuestaWSEmpleado = clienteWSProveedor.getDatosEmpleadoPorCedula(ddlComprador.SelectedValue);
            }
            else
            {
                respuestaWSEmpleado = clienteWSProveedor.getDatosEmpleadoPorCedula(solicitud.sa_numero_idcomprador);
            }

            //get persona x cedula
            Entidades.Usuario usuarioEmpleado = JsonConvert.DeserializeObject<Entidades.Usuario>(respuestaWSEmpleado);

            //OBTENGO EL CORREO DEL COMPRADOR
            string correoComprador = "";
            correoComprador = "usuario.copia@portal.example";

            //Verificamos si ya existe la solicitud en la base de datos, de ser así se convierte en SOLO EDICION
            try
            {
                // A request already in session means edit mode. The service is asked for the
                // stored copy, and that copy becomes the working entity, so form values overwrite
                // persisted ones instead of starting blank. If anything throws, the exception is
                // swallowed; the mode set so far stays and solicitud remains the fresh entity.
                if (Session["Solicitud"] != null)
                {
                    guardarEditar = "editar";
                    Entidades.tbl_SolicitudArticulos sol = (Entidades.tbl_SolicitudArticulos)Session["Solicitud"];
                    respuestaWSJSONSolicitud = clienteWSProveedor.getVerificarSolicitud(sol.sa_idsolicitud, false);
                    List<Entidades.tbl_SolicitudArticulos> solicitudLista = JsonConvert.DeserializeObject<List<Entidades.tbl_SolicitudArticulos>>(respuestaWSJSONSolicitud);
                    // Each element is assigned in turn, so the last element of the returned list
                    // wins. An empty list leaves the fresh entity from the top of the method.
                    foreach (Entidades.tbl_SolicitudArticulos s in solicitudLista)
                        solicitud = s;
                }
                else
                    guardarEditar = "guardar";
            }
            catch
            {

            }

            // The supplier is deserialized again from the same session JSON; only
            // numero_idproveedor is taken from it below.
            string numProvSelecc = Session["Proveedor"].ToString();
            Proveedor proveedorSelecionado = JsonConvert.DeserializeObject<Proveedor>(numProvSelecc);





            // The request id is always taken from lblNrosolicitud. In save mode it is assigned
            // again after ultimaSolicitud runs.
            solicitud.sa_idsolicitud = lblNrosolicitud.Text;
            // The form is mapped only when a product type is selected. With "-1" the entity keeps
            // whatever the lookup or its constructor gave it, and saving or updating still goes
            // ahead below.
            if (!ddlProducto.SelectedValue.ToString().Equals("-1"))
            {

                solicitud.sa_usuario_solicitud = user;
                solicitud.sa_numero_idproveedor = proveedorSelecionado.numero_idproveedor;
                solicitud.sa_tipoProducto = Convert.ToInt32(ddlProducto.SelectedValue.ToString());
                solicitud.sa_numero_idcomprador = ddlComprador.SelectedValue;
                solicitud.sa_laboratorio = ddlLFabricante.SelectedValue;
                // Dropdowns use "-1" as the no-selection value. For numeric fields that value
                // leaves the property untouched instead of writing a number.
                if(!ddlPLFabricante.SelectedValue.ToString().Equals("-1"))
                solicitud.sa_origen = Convert.ToInt32(ddlPLFabricante.SelectedValue.ToString());

                if (!ddlPaisFabricante.SelectedValue.ToString().Equals("-1"))
                    solicitud.id_pais = Convert.ToInt32(ddlPaisFabricante.SelectedValue.ToString());
                

                solicitud.sa_descripcion = txtNombre.Text.ToUpper();
                solicitud.sa_presentacion = txtPresentacion.Text.ToUpper();
                // The barcode is the selected list item's text, because ListItem.ToString returns
                // Text. With no selection the property keeps its previous value.
                if (ltsCodigoEan13.SelectedItem != null)
                    solicitud.sa_codigoBarra = ltsCodigoEan13.SelectedItem.ToString();  // debe ser un combo de EAN 13 CODIGOS
                solicitud.sa_codigoBarraCaja = txtCB14.Text.ToUpper();
               
                    
                if (!ddlMasterP.SelectedValue.ToString().Equals("-1"))
                    solicitud.sa_masterPack = Convert.ToInt32(ddlMasterP.SelectedValue.ToString());

                try
                {
                    int cantidadMasterPack;
                    if (int.TryParse(txtMasterP.Text, out cantidadMasterPack))
                    {
                        solicitud.sa_cantidadMasterPack = cantidadMasterPack;
                    }
                }
                catch { }



                if (!ddlCondiciones.SelectedValue.ToString().Equals("-1"))
                    solicitud.sa_condicionAlmacenamiento = Convert.ToInt32(ddlCondiciones.SelectedValue.ToString());

                // Selected medicine types are joined with a trailing pipe. For example, selecting
                // values "1" and "3" gives "1|3|". "-1" is skipped, and the property is written
                // inside the loop, so no selection at all leaves it unchanged, while selecting
                // only "-1" stores an empty string.
                string multiple = "";
                //sa_tipoMedicamento
                foreach (ListItem li in this.lbTipoMedicina.Items)
                {
                    if (li.Selected)
                    {
                        if (!li.Value.Equals("-1"))
                        {
                            multiple = multiple + li.Value + "|";
                        }
                        solicitud.sa_tipoMedicamento = multiple;
                    }
                }

                solicitud.sa_clasificacionMedicamento = ddlCTipoMedicina.SelectedValue.ToString();

                // The active-ingredient text comes from the page's principioActivoTable string and
                // is stored uppercased.
                solicitud.sa_principioActivo = principioActivoTable.ToUpper();

                if (!ddlFFarmaceutica.SelectedValue.ToString().Equals("-1"))
                    solicitud.sa_formaFarmaceutica = Convert.ToInt32(ddlFFarmaceutica.SelectedValue.ToString());

                if (!ddlConcentracion.SelectedValue.ToString().Equals("-1"))
                    solicitud.sa_concentracion = Convert.ToInt32(ddlConcentracion.SelectedValue.ToString());

                solicitud.sa_indicaciones = txtIndicaciones.Text.ToUpper(); //posible previene
                solicitud.sa_posologia = txtPosologia.Text.ToUpper();
                solicitud.sa_contraindicaciones = txtContraInd.Text.ToUpper(); //posible trata
                solicitud.sa_regimenPrecios = ddlRegimenPrecio.SelectedValue.ToString();

                // Unlike the numeric dropdowns, the five classification fields are always written;
                // "-1" becomes an empty string, so clearing a category in the form clears it in
                // the record.
                if (!ddlCat1.SelectedValue.ToString().Equals("-1"))
                    solicitud.sa_clasificacion1 = ddlCat1.SelectedValue.ToString();//posible --COLOR
                else
                solicitud.sa_clasificacion1 = "";
                
                if (!ddlCat2.SelectedValue.ToString().Equals("-1"))
                    solicitud.sa_clasificacion2 = ddlCat2.SelectedValue.ToString();//--TALLAS
                else
                solicitud.sa_clasificacion2 = "";
                
                if (!ddlCat3.SelectedValue.ToString().Equals("-1"))
                    solicitud.sa_clasificacion3 = ddlCat3.SelectedValue.ToString(); //-- GENERO
                else
                solicitud.sa_clasificacion3 = "";
                
                if (!ddlCat4.SelectedValue.ToString().Equals("-1"))
                    solicitud.sa_clasificacion4 = ddlCat4.SelectedValue.ToString(); //-- MATERIAL
                else
                solicitud.sa_clasificacion4 = "";
                
                if (!ddlCat5.SelectedValue.ToString().Equals("-1"))
                    solicitud.sa_clasificacion5 = ddlCat5.SelectedValue.ToString(); //--CATEGORIA
                else
                solicitud.sa_clasificacion5 = "";


                // The maximum temperature is stored only when rbTemperaturaA is "1" and the box
                // has text; otherwise it is 0. Convert.ToInt32 is not guarded, so non-numeric text
                // ends the handler with an exception.
                if (this.rbTemperaturaA.SelectedValue.ToString().Equals("1") && !String.IsNullOrEmpty(this.txtmaxT.Text))
                {
                    solicitud.sa_maxTemperatura = Convert.ToInt32(this.txtmaxT.Text);
                }
                else
                {
                    solicitud.sa_maxTemperatura = 0;
                }

                // Cold chain needs the radio set to "1" and both bounds filled. For example, "2"
                // and "8" store true, 2 and 8; if either bound is blank the flag is false and both
                // bounds are 0.
                if (this.rbCadenaFrio.SelectedValue.ToString().Equals("1") && !String.IsNullOrEmpty(this.txtmin.Text) && !String.IsNullOrEmpty(this.txtmax.Text))
                {
                    solicitud.sa_cadenaFrio = true;
                    solicitud.sa_minCadenaFrio = Convert.ToInt32(this.txtmin.Text);
                    solicitud.sa_maxCadenaFrio = Convert.ToInt32(this.txtmax.Text);
                }
                else
                {
                    solicitud.sa_cadenaFrio = false;
                    solicitud.sa_minCadenaFrio = 0;
                    solicitud.sa_maxCadenaFrio = 0;
                }




                solicitud.sa_recomendaciones = txtrecomenda.Text.ToUpper();  //trata
                solicitud.sa_ProductoSimilar = txtProdSimilar.Text.ToUpper();
                // Each guarded conversion swallows its own failure, so invalid text leaves that
                // property with its previous value and the other fields still get mapped.
                try { solicitud.sa_cantidad_empaque = Convert.ToInt32(txtCantidad.Text); } catch { }
                try { solicitud.sa_id_familia = Convert.ToInt32(ddlFamilia.SelectedValue); } catch { }
                try { solicitud.sa_empaque = Convert.ToInt32(ddlEmpaque.SelectedValue); } catch { }
                try
                {
                    double pesoResult;
                    // Commas are replaced with dots before parsing, so "1,5" is read as 1.5 when
                    // the thread culture uses a dot as decimal separator. Text that fails TryParse
                    // leaves the property as it was.
                    if (double.TryParse(txtpeso.Text.Replace(",", "."), out pesoResult))
                        solicitud.sa_peso = Convert.ToDecimal(pesoResult);
                }
                catch { }
                try
                {
                    double altoResult;
                    if (double.TryParse(txtAlto.Text.Replace(",", "."), out altoResult))
                        solicitud.sa_alto = Convert.ToDecimal(altoResult);
                }
                catch { }
                try
                {
                    double anchoResult;
                    if (double.TryParse(txtAncho.Text.Replace(",", "."), out anchoResult))
                        solicitud.sa_ancho = Convert.ToDecimal(anchoResult);

                }
                catch { }
                try
                {
                    double profundidadResult;
                    if (double.TryParse(txtProfundidad.Text.Replace(",", "."), out profundidadResult))
                        solicitud.sa_profundidad = Convert.ToDecimal(profundidadResult);
                }
                catch { }
   
                try
                {
                    int tiempoVidaUtil;
                    if (int.TryParse(txtTiempoVida.Text, out tiempoVidaUtil))
                        solicitud.sa_tiempoVidaUtil = tiempoVidaUtil;
                }
                catch { }
                // These four radio lists are converted without a guard. Each must have a
                // selection, because an empty value makes Convert.ToInt32 throw and stops the
                // handler before anything is saved.
                if (Convert.ToInt32(rbIva.SelectedValue.ToString()) == 1)
                    solicitud.sa_grabaIva = true;
                else
                    solicitud.sa_grabaIva = false;

                if (Convert.ToInt32(rbIce.SelectedValue.ToString()) == 1)
                    solicitud.sa_grabaIce = true;
                else
                    solicitud.sa_grabaIce = false;

                if (Convert.ToInt32(rbDescuento.SelectedValue.ToString()) == 1)
                    solicitud.sa_restringidoDescuento = true;
                else
                    solicitud.sa_restringidoDescuento = false;

                if (Convert.ToInt32(rbVerde.SelectedValue.ToString()) == 1)
                    solicitud.sa_impuestoVerde = true;
                else
                    solicitud.sa_impuestoVerde = false;

                // Costs and prices go through the same comma-to-dot TryParse pattern as the
                // dimensions and are stored as doubles.
                try
                {
                    double costoResult;
                    if (double.TryParse(txtcosto.Text.Replace(",", "."), out costoResult))
                        solicitud.sa_costo = Convert.ToDouble(costoResult);
                }
                catch { }
                try
                {
                    double pvfResult;
                    if (double.TryParse(txtpvf.Text.Replace(",", "."), out pvfResult))
                        solicitud.sa_pvf = Convert.ToDouble(pvfResult);
                }
                catch { }
                try
                {
                    double pvpResult;
                    if (double.TryParse(txtpvp.Text.Replace(",", "."), out pvpResult))
                        solicitud.sa_pvp = Convert.ToDouble(pvpResult);
                }
                catch { }
                try
                {
                    int politicaDevolucion;
                    if (int.TryParse(txtdevCad.Text, out politicaDevolucion))
                        solicitud.sa_politicaDevolucion = politicaDevolucion;
                }
                catch { }

                solicitud.sa_concentracion_otra = txtOtraConcentracion.Text.ToUpper(); 
                solicitud.sa_forma_farmaceutica_otra = txtOtraFormaFarmaceutica.Text.ToUpper();

                solicitud.sa_marca_descripcion = txtMarca.Text.ToUpper();

                // The discount and bonus fields use the same comma-to-dot TryParse pattern; text
                // that fails to parse leaves the property unchanged.
                try
                {
                    double descuentoProductoNuevo;
                    string descuentoProductoNuevoText = txtDescuentoProdNuevo.Text.Replace(",", ".");
                    if (double.TryParse(txtDescuentoProdNuevo.Text.Replace(",", "."), out descuentoProductoNuevo))
                        solicitud.sa_descuento_producto_nuevo = Convert.ToDouble(descuentoProductoNuevo);
                }
                catch (Exception) { }

                try
                {
                    double descuentoCompra;
                    string descuentoCompraText = txtDescuentoCompra.Text.Replace(",", ".");
                    if (double.TryParse(txtDescuentoCompra.Text.Replace(",", "."), out descuentoCompra))
                        solicitud.sa_descuento_compra = Convert.ToDouble(descuentoCompra);

                }
                catch (Exception) { }

                try
                {
                    double bonificacionCompra;
                    string bonificacionComText = txtBonificacionCompra.Text.Replace(",", ".");
                    if (double.TryParse(txtBonificacionCompra.Text.Replace(",", "."), out bonificacionCompra))
                        solicitud.sa_bonificacion_compra = Convert.ToDouble(bonificacionCompra);
                }
                catch (Exception) { }

                try
                {
                    solicitud.sa_modelo = txtModelo.Text.ToUpper();
                }
                catch (Exception) { }

                try
                {
                    double bdBonificacion;
                    string bdBonificacionText = txtBDBonificacion.Text.Replace(",", ".");
                    if (double.TryParse(txtBDBonificacion.Text.Replace(",", "."), out bdBonificacion))
                        solicitud.sa_bd_bonificacion = Convert.ToDouble(bdBonificacion);
                }
                catch (Exception) { }

                solicitud.sa_nombre_laboratorio_fabricante = txtNombreLaboratorioFabrica.Text.ToUpper();

                // The photosensitive flag is guarded, so an empty selection just leaves it as it
                // was instead of aborting the save.
                try
                {
                    if (Convert.ToInt32(rbFotosensible.SelectedValue.ToString()) == 1)
                        solicitud.sa_fotosensible = true;
                    else solicitud.sa_fotosensible = false;
                }
                catch (Exception) { }


                try
                {
                    solicitud.sa_formaAgrupada = ddlFormaAgrupada.SelectedValue.ToString();
                }
                catch (Exception) { }

                // The ceiling prices are converted directly with the current culture and no comma
                // replacement; any failure is swallowed and the old value kept.
                try
                {
                    solicitud.sa_precioTechoStfp = Convert.ToDouble(txtPrecioTecho.Text.ToString());
                }
                catch (Exception) { }

                try
                {
                    solicitud.sa_precioPresentacion = Convert.ToDouble(txtPreciotechoPresen.Text.ToString());
                }
                catch(Exception)
                { }

                try
                {
                    // The fixing date is parsed with DateTime.Parse under the current culture;
                    // text that cannot be parsed leaves the previous date.
                    solicitud.sa_fechaFijacion = DateTime.Parse(txtFechaFijacion.Text.ToString());
                }
                catch (Exception)
                { }

                try
                {
                    if (Convert.ToInt32(rbEnvioMuestra.SelectedValue.ToString()) == 1)
                        solicitud.sa_envio_muestra = true;
                    else solicitud.sa_envio_muestra = false;
                }catch(Exception)
                { }

                // The inflammable and certificate radios are converted without a guard, so both
                // must have a selection for the handler to continue.
                if (Convert.ToInt32(rbInflamable.SelectedValue.ToString()) == 1)
                    solicitud.sa_inflamable = true;
                else
                    solicitud.sa_inflamable = false;

                if (Convert.ToInt32(rbCertificado.SelectedValue.ToString()) == 1)
                    solicitud.sa_certificado = true;
                else
                    solicitud.sa_certificado = false;

                try
                {
                    solicitud.sa_efectos_secundarios = txtEfectosSecundarios.Text.ToUpper();
                }
                catch (Exception) { }

                // The unit and packaging dropdowns also follow the "-1" rule, inside try blocks,
                // so a non-numeric value is ignored as well.
                try
                {
                    if (!dllUnidadMedida.SelectedValue.ToString().Equals("-1"))
                        solicitud.sa_id_tipo_unidad_medida = Convert.ToInt32(dllUnidadMedida.SelectedValue.ToString());

                }
                catch (Exception) { }

                try
                {
                    if (!ddlEmbalajePrimario.SelectedValue.ToString().Equals("-1"))
                        solicitud.sa_id_tipo_embalaje_primario = Convert.ToInt32(ddlEmbalajePrimario.SelectedValue.ToString());

                }
                catch (Exception) { }

                try
                {
                    if (!ddlEmbalajeSecundario.SelectedValue.ToString().Equals("-1"))
                        solicitud.sa_id_tipo_embalaje_secundario = Convert.ToInt32(ddlEmbalajeSecundario.SelectedValue.ToString());
                }
                catch (Exception) { }

                try
                {
                    int cantEmbalajePrimario;
                    if (int.TryParse(txtCantidadEmbalajePrimario.Text, out cantEmbalajePrimario))
                        solicitud.sa_cant_embalaje_primario = cantEmbalajePrimario;
                }
                catch { }
                try
                {
                    int cantEmbalajeSecundario;
                    if (int.TryParse(txtCantEmbalajeSecundario.Text, out cantEmbalajeSecundario))
                        solicitud.sa_cant_embalaje_secundario = cantEmbalajeSecundario;
                }
                catch { }

                try
                {
                    solicitud.sa_sabor = txtSabor.Text.ToUpper();
                }
                catch (Exception) { }

                try
                {
                    solicitud.sa_aroma = txtAroma.Text.ToUpper();
                }
                catch (Exception) { }

                try
                {
                    solicitud.sa_talla = txtTalla.Text.ToUpper();
                }
                catch (Exception) { }

                try
                {
                    solicitud.sa_modo_empleo = txtModoEmpleo.Text.ToUpper();
                }
                catch (Exception) { }

                // These nullable flags are set only when the radio holds "0" or "1". With no
                // selection the stored value, possibly null, is kept.
                if (rbNuevo.SelectedValue.Equals("0") || rbNuevo.SelectedValue.Equals("1"))
                {
                    solicitud.sa_producto_nuevo = rbNuevo.SelectedValue.Equals("1");
                }

                if (rbReactivacion.SelectedValue.Equals("0") || rbReactivacion.SelectedValue.Equals("1"))
                {
                    solicitud.sa_reactivacion_producto = rbReactivacion.SelectedValue.Equals("1");
                }


                if (rbVenta.SelectedValue.Equals("0") || rbVenta.SelectedValue.Equals("1"))
                {
                    solicitud.sa_venta_fraccion = rbVenta.SelectedValue.Equals("1");
                }
                solicitud.sa_codigo = txtCodigo.Text.ToUpper();

                if (!ddlDivision.SelectedValue.Equals("-1"))
                {
                    solicitud.sa_division = ddlDivision.SelectedValue;
                }

                if (!ddlAdquisicion.SelectedValue.Equals("-1"))
                {
                    solicitud.sa_adquisicion = ddlAdquisicion.SelectedValue;
                }

                // The division value is split on '-' into company, line and class. For example,
                // "01-12-3" gives "01", "12" and "3". With fewer parts, the parts before the
                // missing one are still assigned and the IndexOutOfRangeException is swallowed.
                try
                {
                    if (!ddlDivision.SelectedValue.Equals("-1"))
                    {
                        string[] partsLinea = ddlDivision.SelectedValue.Split('-');
                        solicitud.li_compania = partsLinea[0];
                        solicitud.li_linea = partsLinea[1];
                        solicitud.li_clase = partsLinea[2];
                    }

                }
                catch (Exception)
                {}

                // The returned and rejected messages are cleared on every submission, so a
                // resubmitted request no longer carries the previous reviewer's text.
                solicitud.sa_mensajeDevuelto = "";
                solicitud.sa_mensajeRechazado = "";
            }





            // Insert path, taken when no request was in session.
            if (guardarEditar.Equals("guardar"))
            {

                // ultimaSolicitud runs before the id and description are taken again from
                // lblNrosolicitud and txtNombre, so the entity uses whatever the label holds after
                // that call.
                ultimaSolicitud();
                solicitud.sa_idsolicitud = lblNrosolicitud.Text;
                solicitud.sa_descripcion = txtNombre.Text.ToUpper();

                //GUARDAR RESTRICCIONES
                clienteWSProveedor.limpiarRestriccionesBySolicitud(solicitud.sa_idsolicitud);
                foreach (ListItem li in this.lbRestricciones.Items)
                {
                    if (li.Selected)
                    {
                        Entidades.tbl_SolicitudArticulosRestricciones restriccion = new Entidades.tbl_SolicitudArticulosRestricciones();
                        // Each restriction value is "company-branch". For example, "01-005" stores
                        // company "01" and branch "005"; a value with no dash throws here.
                        string[] valoresLI = li.Value.Split('-');

                        restriccion.sar_idsolicitud = solicitud.sa_idsolicitud;
                        restriccion.sar_compania = valoresLI[0];
                        restriccion.sar_sucursal = valoresLI[1];
                        clienteWSProveedor.guardarRestricciones(restriccion);
                    }
                }

                // A new request starts as CREADO in both states. The fields below are then forced
                // to blanks, zeros or nulls, overriding what was mapped from the form, so on
                // insert laboratory, division, code, line data and the new and reactivation flags
                // never carry form input.
                solicitud.sa_estado_administrador = "CREADO";
                solicitud.sa_estado = "CREADO";
                solicitud.sa_usuario_modificacion = usr.usrpc_usuario;
               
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
                    solicitud.sa_venta_fraccion = rbVenta.SelectedValue.Equals("1");
                }

                solicitud.sa_modelo = txtModelo.Text.ToUpper();
                // Unlike the guarded mapping above, the family and type values are converted
                // without a guard, so an unparsable value stops the insert before the service
                // call.
                solicitud.sa_id_familia = Convert.ToInt32(ddlFamilia.SelectedValue);
                try { solicitud.sa_empaque = Convert.ToInt32(ddlEmpaque.SelectedValue); } catch { }
                try { solicitud.sa_cantidad_empaque = Convert.ToInt32(txtCantidad.Text); } catch { }

                solicitud.sa_id_tipo = Convert.ToInt32(ddlTipo.SelectedValue);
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

                // The service reports success with the exact string "OK". Any other reply is shown
                // verbatim in the client error popup and nothing else happens.
                respuestaGuardarEditar = clienteWSProveedor.getGuardarPoducto(solicitud);
                // EstadoSolicitudesCreacion records which path ran: "creacion" here and "edicion"
                // on update.
                EstadoSolicitudesCreacion = "creacion";
                if (respuestaGuardarEditar.Equals("OK"))
                {
                    // The state log is written only after the service confirms the insert.
                    guardarLogEstados(solicitud, "");

                    //PROSPECTO NUEVO - CORREO DE NOTIFICACION DE PROSPECTO NUEVO
                    try
                    {
                        CorreoOffice365 correo = new CorreoOffice365();
                        // The creation template's placeholders are filled from the labels on the
                        // page. Both @solicitud and @codigoProd get the request number.
                        string msgCreacionProducto = correo.getMsn("CreacionNuevoProducto.html");

                        msgCreacionProducto = msgCreacionProducto.Replace("@nombreComprador", lblCompradorInfo.Text);
                        msgCreacionProducto = msgCreacionProducto.Replace("@nombreComer", lblNombreProveedorInfo.Text);
                        msgCreacionProducto = msgCreacionProducto.Replace("@solicitud", lblNrosolicitud.Text);
                        msgCreacionProducto = msgCreacionProducto.Replace("@codigoProd", lblNrosolicitud.Text);
                        msgCreacionProducto = msgCreacionProducto.Replace("@nombreProd", lblArticuloCodigo.Text);


                        // After the notice is sent, a success popup is registered and the browser
                        // is redirected to the status page. Any exception while loading the
                        // template or sending shows "Error al enviar el Correo." and returns.
                        correo.EnviarCorreo("usuario.notificacion@portal.example", "", "usuario.copia@portal.example", "Envío solicitud No. " + lblNrosolicitud.Text, msgCreacionProducto, "");
                        
                        string msg2 = "Los datos han sido guardados.";
                        ClientScript.RegisterStartupScript(this.GetType(), "redirect script", "success('" + msg2 + "'); ", true);

                        Response.Redirect("EstadoSolicitudes.aspx?user=" + user);

                    }
                    catch (Exception)
                    {
                        string msg3 = "Error al enviar el Correo.";
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('" + msg3 + "');", true);
                        return;
                    }


                    ScriptManager.RegisterStartupScript(this, this.GetType(), "PopupScript", "alert('Guardado');", true);

                            
                   
                }
                else
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('" + respuestaGuardarEditar + "');", true);

            }
            else
            {
                // Edit path. The public state always becomes EN REVISION. The administrator state
                // moves forward: DEVUELTO ADQUISICION or CREADO becomes PENDIENTE, DEVUELTO COMITE
                // becomes APROBADO ADQUISICION, DEVUELTO CODIFICACION becomes APROBADO COMITE, and
                // any other value becomes PENDIENTE. The stored state must not be null, since
                // Equals is called on it.
                solicitud.sa_estado = "EN REVISION";
                if (solicitud.sa_estado_administrador.Equals("DEVUELTO ADQUISICION") ||
                    solicitud.sa_estado_administrador.Equals("CREADO"))
                {
                    solicitud.sa_estado_administrador = "PENDIENTE";
                }
                else
                {
                    if (solicitud.sa_estado_administrador.Equals("DEVUELTO COMITE"))
                    {
                        solicitud.sa_estado_administrador = "APROBADO ADQUISICION";
                    }
                    else
                    {
                        if (solicitud.sa_estado_administrador.Equals("DEVUELTO CODIFICACION"))
                        {
                            solicitud.sa_estado_administrador = "APROBADO COMITE";
                        }
                        else
                        {
                            solicitud.sa_estado_administrador = "PENDIENTE";
                        }
                    }
                }


                //ELIMINAMOS ITEMS DIF A CODIGO EN EL CODIGO DE BARRA

                ListItemCollection ltsCodigoEanCol = this.ltsCodigoEan13.Items;

                
                  // Items with value "0", "manual" or empty are removed from the control's own
                  // item collection, so they are not passed to getCodigoBarras and no longer
                  // appear in the list.
                  string[] excludeValues = { "0", "manual", "" };

                          // Iterar a través de la colección en orden inverso para evitar problemas al eliminar elementos durante la iteración
                          for (int i = ltsCodigoEanCol.Count - 1; i >= 0; i--)
                          {
                              ListItem item = ltsCodigoEanCol[i];
                              if (excludeValues.Contains(item.Value))
                              {
                                  ltsCodigoEanCol.RemoveAt(i);   // Si el valor está en la lista de exclusión, elimina el ListItem
                              }
                          }

                // The update sends the entity together with the barcode list that getCodigoBarras
                // builds from the cleaned items for this request id.
                respuestaGuardarEditar = clienteWSProveedor.getUpdatePoducto(solicitud,getCodigoBarras(ltsCodigoEan13.Items, solicitud.sa_idsolicitud));
                EstadoSolicitudesCreacion = "edicion";
                if (respuestaGuardarEditar.Equals("OK"))
                {
                    // As on insert, the state log is written only after the service answers "OK".
                    guardarLogEstados(solicitud, "");

                    // The mail depends on the new administrator state. A request resubmitted after
                    // a codification return, now APROBADO COMITE, mails the codification recipient
                    // and then redirects. One resubmitted after a committee return, now APROBADO
                    // ADQUISICION, mails the committee recipient and stays on the page. Other
                    // states send no mail.
                    if (solicitud.sa_estado_administrador.Equals("APROBADO COMITE") || solicitud.sa_estado_administrador.Equals("DEVUELTO CODIFICACION"))
                    {
                        CorreoOffice365 correo = new CorreoOffice365();
                        string msgCodificacion = correo.getMsn("ReenviadoCodificacion.html");
                        // The template is filled with the supplier's business name, the product
                        // description, the stored return reason, the request number and a
                        // signature built from the user's names.
                        msgCodificacion = msgCodificacion.Replace("@nombreComercial", ProveedorAD.nombre_razon); //nombre comercial o razon social
                        msgCodificacion = msgCodificacion.Replace("@nombreCodificacion", "Codificación");
                        msgCodificacion = msgCodificacion.Replace("@nombreProd", solicitud.sa_descripcion); //nombre producto
                        msgCodificacion = msgCodificacion.Replace("@motivo", solicitud.sa_mensajeDevuelto);
                        msgCodificacion = msgCodificacion.Replace("@nroSolicitud", lblNrosolicitud.Text);
                        msgCodificacion = msgCodificacion.Replace("@firma", usr.usrpc_nombres_contacto + " " + usr.usrpc_apellidos_contacto);
                        // The user's contact email is passed as the second recipient argument,
                        // next to the fixed codification address.
                        correo.EnviarCorreo("codificacion@portal.example", usr.usrpc_correo_contacto, "usuario.copia@portal.example", "Reenvío solicitud #" + lblNrosolicitud.Text, msgCodificacion, "");

                        string msg2 = "Los datos han sido guardados.";
                        ClientScript.RegisterStartupScript(this.GetType(), "redirect script", "success('" + msg2 + "'); ", true);

                        Response.Redirect("EstadoSolicitudes.aspx?user=" + user);
                    }
                    else
                    {
                        if (solicitud.sa_estado_administrador.Equals("APROBADO ADQUISICION") || solicitud.sa_estado_administrador.Equals("DEVUELTO ADQUISICION"))
                        {
                            CorreoOffice365 correo = new CorreoOffice365();
                            string msgCodificacion = correo.getMsn("ReenviadoCodificacion.html");
                            msgCodificacion = msgCodificacion.Replace("@nombreComercial", ProveedorAD.nombre_razon); //nombre comercial o razon social
                            msgCodificacion = msgCodificacion.Replace("@nombreCodificacion", "Codificación");
                            msgCodificacion = msgCodificacion.Replace("@nombreProd", solicitud.sa_descripcion); //nombre producto
                            msgCodificacion = msgCodificacion.Replace("@motivo", solicitud.sa_mensajeDevuelto);
                            msgCodificacion = msgCodificacion.Replace("@nroSolicitud", lblNrosolicitud.Text);
                            msgCodificacion = msgCodificacion.Replace("@firma", usr.usrpc_nombres_contacto + " " + usr.usrpc_apellidos_contacto);
                            // Same template and fields as the codification mail; only the main
                            // recipient differs, and there is no redirect afterwards.
                            correo.EnviarCorreo("comiteportal@portal.example", usr.usrpc_correo_contacto, "usuario.copia@portal.example", "Reenvío solicitud #" + lblNrosolicitud.Text, msgCodificacion, "");
                        }
                    }





                    ScriptManager.RegisterStartupScript(this, this.GetType(), "PopupScript", "alert('Guardado');", true);

                }
                else
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('" + respuestaGuardarEditar + "');", true);
            }

        }
        /// <summary>
        /// Returns to the status page with the current "user" query value. A missing value
        /// concatenates as empty, giving "user=".
        /// </summary>
        protected void RedRedireccion_Click(object sender, EventArgs e)
        {

            string user = Request.QueryString["user"];
            Response.Redirect("EstadoSolicitudes.aspx?user=" + user);
        }
        /// <summary>
        /// Same redirect as RedRedireccion_Click, for a second button.
        /// </summary>
        protected void RedRedireccion2_Click(object sender, EventArgs e)
        {
            string user = Request.QueryString["user"];
            Response.Redirect("EstadoSolicitudes.aspx?user=" + user);

        }

        /// <summary>
        /// Closes the client-side modal through a startup script; no server state changes.
        /// </summary>
        public void btnCerrarCreacion(object sender, EventArgs e)
        {
            ScriptManager.RegisterStartupScript(
            this.Page,
             this.GetType(),
             "mensaje",
             " Modal.close();",
             true);

        }

        

        /// <summary>
        /// Runs the pre-checks before showing the confirmation modal. It fetches two document
        /// lookups for the request shown in lblNrosolicitud and tests them against the sample,
        /// inflammable and cytotoxic choices.
        /// </summary>
        public void btnGuardarEnviar(object sender, EventArgs e)
        {
            SitioPortalProveedoresAdmin.wcfProveedor.IwcfProveedorClient clienteWSProveedor = new SitioPortalProveedoresAdmin.wcfProveedor.IwcfProveedorClient();
            string respuestaWSDocSolicitud;
            string respuestaWSDocInflamable;
            // The "-1" lookup is the general document required as the image when no sample is
            // sent. The "5" lookup is the one the inflammable and cytotoxic checks test. A null
            // JSON reply deserializes to null, which counts as not uploaded.
            respuestaWSDocSolicitud = clienteWSProveedor.getDocumentoBySolicitudTipoProdAndModulo(lblNrosolicitud.Text, "", "-1", true,"");
            respuestaWSDocInflamable = clienteWSProveedor.getDocumentoBySolicitudTipoProdAndModulo(lblNrosolicitud.Text, "", "5", true,"");
            //VARIABLES
            Entidades.tbl_DocumentosSolicitudArticulos docSolicitud = JsonConvert.DeserializeObject<Entidades.tbl_DocumentosSolicitudArticulos>(respuestaWSDocSolicitud);
            Entidades.tbl_DocumentosSolicitudArticulos docInflamable = JsonConvert.DeserializeObject<Entidades.tbl_DocumentosSolicitudArticulos>(respuestaWSDocInflamable);
            string producto = ddlProducto.SelectedValue.ToString();
            string inflamable = rbInflamable.SelectedValue.ToString();
            string envioMuestra = rbEnvioMuestra.SelectedValue.ToString();

            // A product counts as cytotoxic when any selected item has value "2"; otherwise the
            // first selected value is used. For example, selecting "1" and "2" gives "2", although
            // SelectedValue alone would give "1".
            string lbTipoMedicinaValor = lbTipoMedicina.Items.Cast<ListItem>().Any(li => li.Selected && li.Value == "2") ? "2" : lbTipoMedicina.SelectedValue.ToString();

            // swInflamable is the pass flag. It starts at 1, and each failing check sets it to 0
            // and returns. A missing sample choice only skips the else block, which has the same
            // effect.
            int swInflamable = 1;
            if (string.IsNullOrEmpty(envioMuestra))
            {
                string scriptText = "alert('Debe seleccionar ENVÍO MUESTRA.');";
                ScriptManager.RegisterStartupScript(this, this.GetType(), "PopupScript", scriptText, true);
                swInflamable = 0;
            }
            else
            {

                // Choosing to send a sample only shows a centered reminder that removes itself
                // after 5000 ms; it does not block the flow.
                if (envioMuestra.Equals("1"))
                {
                    string mensajeCentrado = "Recuerde que el producto debe ser enviado a Torrarex máximo en 48 horas.";
                    string mensajeScript = "var mensajeElement = document.createElement('div');" +
                                            "mensajeElement.className = 'mensaje-centrado';" +
                                            "mensajeElement.innerHTML = '" + mensajeCentrado + "';" +
                                            "document.body.appendChild(mensajeElement);" +
                                            "setTimeout(function() { mensajeElement.remove(); }, 5000);"; // 5 segundos
                    
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "PopupScript", mensajeScript, true);
                }

                // Without a sample, the general document must already be uploaded before the
                // request can go on.
                if (envioMuestra.Equals("0"))
                {
                    if (docSolicitud != null)
                    {
                        swInflamable = 1;
                    }
                    else
                    {
                        string msg3 = "Debe Cargar el archivo de IMAGEN.";
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('" + msg3 + "');", true);
                        swInflamable = 0;
                        return;
                    }
                }
                // The checks run in order: sample, then inflammable, then cytotoxic. Only the
                // first failure is reported. Inflammable and cytotoxic products both need the same
                // type "5" document.
                if (inflamable.Equals("1"))
                {
                    if (docInflamable != null)
                    {
                        swInflamable = 1;
                    }
                    else
                    {
                        string msg3 = "Debe Cargar el archivo de HOJA DE SEGURIDAD por ser INFLAMABLE.";
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('" + msg3 + "');", true);
                        swInflamable = 0;
                        return;
                    }
                }
                if (lbTipoMedicinaValor == "2") 
                {
                    if (docInflamable != null)
                    {
                        swInflamable = 1;
                    }
                    else
                    {
                        string msg3 = "Debe Cargar el archivo de HOJA DE SEGURIDAD por ser CITOTÓXICO.";
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('" + msg3 + "');", true);
                        swInflamable = 0;
                        return;
                    }
                }
                // When every check passes, the request number is copied into the modal's label and
                // the #guardarEnviar modal is opened on the client.
                if (swInflamable == 1)
                {
                    lblIdSolicitudMensaje.Text = lblNrosolicitud.Text;
                    ScriptManager.RegisterStartupScript(
                    this.Page,
                     this.GetType(),
                     "mensaje",
                     " $('#guardarEnviar').modal('show');",
                     true);
                }
            }


        }

        /// <summary>
        /// Same return to the status page as the redirect handlers above, carrying the "user" query
        /// value.
        /// </summary>
        public void btnVolverSolicitudesPortal(object sender, EventArgs e)
        {
            string user = Request.QueryString["user"];
            Response.Redirect("EstadoSolicitudes.aspx?user=" + user);
        }


    }
}
