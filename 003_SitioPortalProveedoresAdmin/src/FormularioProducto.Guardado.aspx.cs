/*
 * Handles the save actions of the product request form. btnSoloGuardar_Click finds the stored
 * request, either from the "Solicitud" session object or from the number shown in lblNrosolicitud.
 * It overwrites the request's fields from the form controls, re-saves the selected branch
 * restrictions, and passes the request with its barcode list to getUpdatePoducto. btnGuardarEnviar
 * only opens a confirmation modal. btnConfirmarGuardar checks the supplier session and document
 * validation, reloads the request, sets it to PENDIENTE, saves it and emails the chosen buyer.
 * btnSiguiente moves between tabs, and validarDescripcionArticulo checks three required dropdowns.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using System.Net.Mail;
using System.Collections.Generic;
using ClosedXML.Excel;
using Newtonsoft.Json;
using Entidades;
using Newtonsoft.Json.Linq;
using System.Data.SqlClient;
using SitioPortalProveedoresAdmin.wcfProveedor;

namespace SitioPortalProveedoresAdmin
{
    public partial class FormularioProducto : System.Web.UI.Page
    {
        /// <summary>
        /// Saves the form into an existing request when one is found, or into a new entity
        /// otherwise. The session must hold "modulo", "Proveedor" and "Empleado" before this runs.
        /// </summary>
        public void btnSoloGuardar_Click(object sender, EventArgs e)
        {
            // Starts as an empty entity and is replaced only when the lookup below returns a
            // stored request. Fields the form leaves unparsed therefore keep their stored values
            // when editing, and their defaults when new.
            tbl_SolicitudArticulos s = new tbl_SolicitudArticulos();
            string solicitud_articulo;
            string reply = "";
            string val = "OK";
            // This read sits outside the try below, so a missing "modulo" key is not handled by
            // that catch.
            string modulo = Session["modulo"].ToString();


            try
            {

                // A request held in session takes priority, but only its id is used. The current
                // stored copy is reloaded rather than editing the session object.
                if (Session["Solicitud"] != null)
                {
                    reply = "editar";
                    var JsonS = (tbl_SolicitudArticulos)Session["Solicitud"];
                    solicitud_articulo = cl.getVerificarSolicitud(JsonS.sa_idsolicitud, false);
                    List<tbl_SolicitudArticulos> Lls = JsonConvert.DeserializeObject<List<tbl_SolicitudArticulos>>(solicitud_articulo);

                    // Each pass overwrites s, so if the list has several entries the last one is
                    // edited. An empty list leaves the new entity in place.
                    foreach (tbl_SolicitudArticulos p in Lls)
                        s = p;

                }
                else
                {                   
                    // Without a session request, the number shown on the page is looked up. A
                    // non-empty result means the request already exists and is edited.
                    solicitud_articulo = cl.getVerificarSolicitud(lblNrosolicitud.Text, false);
                    List<tbl_SolicitudArticulos> Lls = JsonConvert.DeserializeObject<List<tbl_SolicitudArticulos>>(solicitud_articulo);
                    if (Lls.Count > 0)
                    {
                        reply = "editar";
                        foreach (tbl_SolicitudArticulos p in Lls)
                            s = p;
                    }
                    else
                        reply = "guardar";
                }               
            }
            catch
            {
                // Any failure in the lookup or JSON deserialization ends the handler silently,
                // with nothing saved and no message shown.
                return;
            }
               
            // Both session values hold JSON. The supplier supplies the request's supplier id, and
            // the employee's NombreCorto is recorded as the modifying user further down.
            string value = Session["Proveedor"].ToString();
            Proveedor proveedor = JsonConvert.DeserializeObject<Proveedor>(value);

            string session = Session["Empleado"].ToString();
            Usuario us = JsonConvert.DeserializeObject<Usuario>(session);

            s.sa_numero_idproveedor = proveedor.numero_idproveedor;
            // These parses are not wrapped in try blocks, so each dropdown must have a numeric
            // selected value. The "-1" placeholder parses and is stored as -1.
            s.sa_tipoProducto = long.Parse(ddlProducto.SelectedValue.ToString());
            s.sa_numero_idcomprador = ddlComprador.SelectedValue;
            s.sa_laboratorio = ddlLFabricante.SelectedValue;
            s.sa_origen = int.Parse(ddlPLFabricante.SelectedValue.ToString());
            s.sa_descripcion = txtNombre.Text.ToUpper();
            s.sa_presentacion = txtPresentacion.Text;
            s.sa_codigoBarraCaja = txtCB14.Text;
            s.sa_marca = 0;
            s.sa_codigoBarra = txtCB13.Text;
            s.sa_masterPack = int.Parse(ddlMasterP.SelectedValue.ToString());
            // Unlike the guarded fields further down, an empty or non-numeric master pack quantity
            // makes int.Parse throw here.
            s.sa_cantidadMasterPack = int.Parse(txtMasterP.Text);
            s.sa_condicionAlmacenamiento = int.Parse(ddlCondiciones.SelectedValue.ToString());

            // Joins the selected medicine types with "|" and leaves out the "-1" placeholder. For
            // example, selecting "2", "-1" and "5" stores "2|5". With nothing selected the stored
            // value is an empty string.
            var t = lbTipoMedicina.Items
                .Cast<ListItem>()
                .Where(item => item.Selected && item.Value != "-1")
                .Select(item => item.Value);

            s.sa_tipoMedicamento = string.Join("|", t);

            s.sa_clasificacionMedicamento = ddlCTipoMedicina.SelectedValue.ToString(); ;
            s.sa_principioActivo = txtPrincipio.Text;
            s.sa_formaFarmaceutica = int.Parse(ddlFFarmaceutica.SelectedValue.ToString());
            s.sa_concentracion = int.Parse(ddlConcentracion.SelectedValue.ToString());
            s.sa_indicaciones = txtIndicaciones.Text;
            s.sa_posologia = txtPosologia.Text;
            s.sa_contraindicaciones = txtContraInd.Text;
            s.sa_regimenPrecios = ddlRegimenPrecio.SelectedValue.ToString();
            s.sa_clasificacion1 = ddlCat1.SelectedValue.ToString();
            s.sa_clasificacion2 = ddlCat2.SelectedValue.ToString();
            s.sa_clasificacion3 = ddlCat3.SelectedValue.ToString();
            s.sa_clasificacion4 = ddlCat4.SelectedValue.ToString();
            s.sa_clasificacion5 = ddlCat5.SelectedValue.ToString();

            // The min and max limits are only read when cold chain is "1". TryParse leaves 0 for
            // blank or non-numeric text, so 0 is stored in that case. When cold chain is off, both
            // limits are reset to 0.
            if (rbCadenaFrio.SelectedValue.ToString().Equals("1"))
            {
                s.sa_cadenaFrio = true;
                int minCadenaFrio;
                int maxCadenaFrio;
                int.TryParse(txtmin.Text, out minCadenaFrio);
                int.TryParse(txtmax.Text, out maxCadenaFrio);
                s.sa_minCadenaFrio = minCadenaFrio;
                s.sa_maxCadenaFrio = maxCadenaFrio;
            }
            else
            {
                s.sa_cadenaFrio = false;
                s.sa_minCadenaFrio = 0;
                s.sa_maxCadenaFrio = 0;
            }

            s.sa_recomendaciones = txtrecomenda.Text;
            s.sa_ProductoSimilar = txtProdSimilar.Text;

            try
            {
                // Commas become dots before parsing, so "12,5" is read as 12.5 when the current
                // culture uses a dot as its decimal separator. If parsing fails, the field keeps
                // its stored value. The same pattern is used for the other measurements, prices
                // and discounts below.
                if (double.TryParse(txtpeso.Text.Replace(",","."), out double peso))
                    s.sa_peso = Convert.ToDecimal(peso);
            }
            catch
            { 
            }

            try
            {
                if (double.TryParse(txtAlto.Text.Replace(",", "."), out double alto))
                    s.sa_alto = Convert.ToDecimal(alto);
            }
            catch
            {
            }

            try
            {
                if (double.TryParse(txtAncho.Text.Replace(",", "."), out double ancho))
                    s.sa_ancho = Convert.ToDecimal(ancho);
            }
            catch
            {
            }

            try
            {
                if (double.TryParse(txtProfundidad.Text.Replace(",", "."), out double prof))
                    s.sa_profundidad = Convert.ToDecimal(prof);
            }
            catch
            {
            }

            try
            {
                // A blank or non-integer shelf life leaves the stored value unchanged rather than
                // setting 0.
                if (int.TryParse(txtTiempoVida.Text, out int vida))
                    s.sa_tiempoVidaUtil = vida;
            }
            catch
            { 
            }

            // The tax radio lists must have a selection. An empty SelectedValue makes int.Parse
            // throw, because these lines are not in a try block.
            if (int.Parse(rbIva.SelectedValue.ToString()) == 1)
                s.sa_grabaIva = true;
            else
                s.sa_grabaIva = false;

            if (int.Parse(rbIce.SelectedValue.ToString()) == 1)
                s.sa_grabaIce = true;
            else
                s.sa_grabaIce = false;

            if (int.Parse(rbVerde.SelectedValue.ToString()) == 1)
                s.sa_impuestoVerde = true;
            else
                s.sa_impuestoVerde = false;

            if (int.Parse(rbDescuento.SelectedValue.ToString()) == 1)
                s.sa_restringidoDescuento = true;
            else
                s.sa_restringidoDescuento = false;

            // Cost and both sale prices are stored as double, while the dimensions above are
            // converted to decimal.
            try
            {
                if (double.TryParse(txtcosto.Text.Replace(",", "."), out double costo))
                    s.sa_costo = Convert.ToDouble(costo);
            }
            catch
            {
            }

            try
            {
                if (double.TryParse(txtpvf.Text.Replace(",", "."), out double precioVentaDist))
                    s.sa_pvf = Convert.ToDouble(precioVentaDist);
            }
            catch
            {
            }

            try
            {
                if (double.TryParse(txtpvp.Text.Replace(",", "."), out double precioVentaTrans))
                    s.sa_pvp = Convert.ToDouble(precioVentaTrans);
            }
            catch
            {
            }            

            try
            {
                if (int.TryParse(txtdevCad.Text, out int devolucion))
                    s.sa_politicaDevolucion = devolucion;
            }
            catch
            {
            }

            
            
            s.sa_usuario_modificacion = us.NombreCorto;
            s.sa_otraMarcaDescripcion = txtMarca.Text;
            // For these radio lists "1" means yes. Any other value, including no selection, stores
            // false.
            s.sa_producto_nuevo = rbNuevo.SelectedValue.Equals("1") ? true : false;
            s.sa_reactivacion_producto = rbReactivacion.SelectedValue.Equals("1") ? true : false;
            s.sa_codigo = txtCodigo.Text;

            // "-1" is the dropdown's no-selection placeholder and is stored as an empty string.
            if (!ddlDivision.SelectedValue.Equals("-1"))
            {
              s.sa_division = ddlDivision.SelectedValue;
            }
            else
            {
               s.sa_division = "";
            }

            
            if (!ddlAdquisicion.SelectedValue.Equals("-1"))
                s.sa_adquisicion = ddlAdquisicion.SelectedValue;
            else
                s.sa_adquisicion = "";

            s.sa_venta_fraccion = rbVenta.SelectedValue.Equals("1") ? true : false;

            // The division value packs company, line and class separated by hyphens. For example,
            // "01-05-12" gives li_compania "01", li_linea "05" and li_clase "12". A value with
            // fewer than three parts makes the indexing throw.
            if (!ddlDivision.SelectedValue.Equals("-1"))
            {
                string[] li_cla = ddlDivision.SelectedValue.Split('-');
                s.li_compania = li_cla[0];
                s.li_linea = li_cla[1];
                s.li_clase = li_cla[2];
            }
            else
            {
                s.li_compania = "";
                s.li_linea = "";
                s.li_clase = "";
            }

            // Convert.ToInt32 throws FormatException for an empty or non-numeric selected value,
            // so these dropdowns need numeric items.
            s.sa_id_familia = Convert.ToInt32(ddlFamilia.SelectedValue);
            s.sa_modelo = txtModelo.Text;
            s.sa_empaque = Convert.ToInt32(ddlEmpaque.SelectedValue);
            int cantidadEmpaque;
            // A blank or non-numeric package quantity is stored as 0, unlike the unguarded parses
            // above.
            s.sa_cantidad_empaque = int.TryParse(txtCantidad.Text, out cantidadEmpaque) ? cantidadEmpaque : 0;
            s.sa_id_tipo = Convert.ToInt32(ddlTipo.SelectedValue);
            s.sa_id_consumidor = Convert.ToInt32(ddlConsumidor.SelectedValue);
            s.sa_deducible = ddlDeducible.SelectedValue;
            s.sa_id_via_administracion = Convert.ToInt32(ddlviaAdministracion.SelectedValue);
            s.sa_codigo_msp = "";
            s.sa_descripcion_cum_msp = txtdescripcionMSP.Text;
            s.sa_cum_rs = txtCumRS.Text;
            s.sa_autorizacion_distribucion = txtAutorizacion.Text;

            DateTime date = DateTime.Now;

            // TryParse overwrites date whether it succeeds or not, so the DateTime.Now starting
            // value is never stored. Unparseable text stores null.
            if (DateTime.TryParse(txtFechaDistribucion.Text, out date))
            {
                s.sa_caducidad_distribucion = date;
            }
            else
            {
                s.sa_caducidad_distribucion = null;
            }

            // This is a three-state field: no selection stores null, "1" stores true, and anything
            // else stores false. rbVirtual and rbServicio below follow the same rule.
            if (String.IsNullOrEmpty(rbVadecum.SelectedValue))
                s.sa_vadecum = null;
            else
                s.sa_vadecum = rbVadecum.SelectedValue.Equals("1") ? true : false;

            // The tree's selected value only decides whether a level is set. The stored id comes
            // from id_nivel, and with no node selected 0 is stored.
            if (!String.IsNullOrEmpty(tvNiveles.SelectedValue))
            {
                s.sa_id_nivel = id_nivel;
            }
            else
            {
                s.sa_id_nivel = 0;
            }

            if (String.IsNullOrEmpty(rbVirtual.SelectedValue))
                s.sa_es_virtual = null;
            else
                s.sa_es_virtual = rbVirtual.SelectedValue.Equals("1") ? true : false;

            if (String.IsNullOrEmpty(rbServicio.SelectedValue))
                s.sa_es_servicio = null;
            else
                s.sa_es_servicio = rbServicio.SelectedValue.Equals("1") ? true : false;

            // The sales and distribution factors and their quantities are reset to 0 on every
            // save, whatever was stored before.
            s.sa_fac_venta_pos = 0;
            s.sa_cantidad_fac_venta_pos = 0;
            s.sa_fac_distribucion = 0;
            s.sa_cantidad_fac_distribucion = 0;
            s.sa_forma_farmaceutica_otra = txtOtraFormaFarmaceutica.Text;
            s.sa_concentracion_otra = "";
            s.sa_marca_descripcion =txtMarca.Text;
            s.sa_responsable_linea = Convert.ToInt32(ddlLinea.SelectedValue);

            List<VSucursal> Llv = JsonConvert.DeserializeObject<List<VSucursal>>(cl.getVSucursal());

            // This call and the restriction saves in the loop run before getUpdatePoducto. They
            // therefore take effect even when the product update below does not return "OK".
            cl.limpiarRestriccionesBySolicitud(s.sa_idsolicitud);

            foreach (ListItem itm in lbRestricciones.Items)
            {
                if (itm.Selected)
                {
                    tbl_SolicitudArticulosRestricciones sr = new tbl_SolicitudArticulosRestricciones();
                    // Each restriction value is "company-branch". For example, "01-007" gives
                    // sar_compania "01" and sar_sucursal "007".
                    string[] spli = itm.Value.Split('-');
                    sr.sar_idsolicitud = s.sa_idsolicitud;
                    sr.sar_compania = spli[0];
                    sr.sar_sucursal = spli[1];
                    cl.guardarRestricciones(sr);
                }
            }

            try
            {     
                    if (double.TryParse(txtDescuentoProdNuevo.Text.Replace(",","."), out double descuniProdNuevo))
                    s.sa_descuento_producto_nuevo = Convert.ToDouble(descuniProdNuevo);
            } 
            catch
            { 
            }

            try
            {
                if (double.TryParse(txtDescuentoCompra.Text.Replace(",", "."), out double descuentProvCompra))
                    s.sa_descuento_compra = Convert.ToDouble(descuentProvCompra);
            }
            catch
            {
            }

            try
            {
                if (double.TryParse(txtBonificacionCompra.Text.Replace(",", "."), out double bonProvCompra))
                    s.sa_bonificacion_compra = Convert.ToDouble(bonProvCompra);

            }
            catch
            {
            }

            // The three quantity tiers share one try block, but each TryParse is independent. A
            // failed tier keeps its stored value without affecting the others.
            try
            {
                if (double.TryParse(txtBDCantidad.Text.Replace(",","."), out double bd_cantidad))
                    s.sa_bd_cantidad = Convert.ToDouble(bd_cantidad);
                if (double.TryParse(txtBDCantidadB.Text.Replace(",", "."), out double bd_cantidadB))
                    s.sa_bd_cantidadb = Convert.ToDouble(bd_cantidadB);
                if (double.TryParse(txtBDCantidadC.Text.Replace(",", "."), out double bd_cantidadC))
                    s.sa_bd_cantidadc = Convert.ToDouble(bd_cantidadC);
            }
            catch
            {
            }
            try
            {
                if (double.TryParse(txtBDBonificacion.Text.Replace(",", "."), out double bd_bonificacion))
                    s.sa_bd_bonificacion = Convert.ToDouble(bd_bonificacion);
                if (double.TryParse(txtBDBonificacionB.Text.Replace(",", "."), out double bd_bonificacionB))
                {
                    s.sa_bd_bonificacionb = Convert.ToDouble(bd_bonificacionB);
                }
                if (double.TryParse(txtBDBonificacionC.Text.Replace(",", "."), out double bd_bonificacionC))
                {
                    s.sa_bd_bonificacionc = Convert.ToDouble(bd_bonificacionC);
                }
            }
            catch
            {
            }

            s.sa_nombre_laboratorio_fabricante = txtNombreLaboratorioFabrica.Text;

            // The try block catches the exception from int.Parse when nothing is selected, so
            // fotosensible keeps its stored value. rbInflamable just below has no such guard.
            try
            {
                if (int.Parse(rbFotosensible.SelectedValue.ToString())==1)
                    s.sa_fotosensible = true;
                else
                    s.sa_fotosensible = false;
            }
            catch
            { 
            }

            if (int.Parse(rbInflamable.SelectedValue.ToString()) == 1)
                s.sa_inflamable = true;
            else
                s.sa_inflamable = false;

            s.sa_efectos_secundarios = txtEfectosSecundarios.Text;
            // These lookups and packaging quantities are parsed without guards, so blank packaging
            // quantity text makes the handler throw.
            s.sa_id_tipo_unidad_medida = int.Parse(dllUnidadMedida.SelectedValue.ToString());
            s.sa_id_tipo_embalaje_primario = int.Parse(ddlEmbalajePrimario.SelectedValue.ToString());
            s.sa_id_tipo_embalaje_secundario = int.Parse(ddlEmbalajeSecundario.SelectedValue.ToString());
            s.sa_cant_embalaje_primario = int.Parse(txtCantidadEmbalajePrimario.Text);
            s.sa_cant_embalaje_secundario = int.Parse(txtCantEmbalajeSecundario.Text);
            s.sa_sabor = txtSabor.Text;
            s.sa_aroma = txtAroma.Text;
            s.sa_talla = txtTalla.Text;
            s.sa_modo_empleo = txtModoEmpleo.Text;
            if (rbReemplazoHerencia.SelectedValue.Equals("1"))
            {
                s.sa_reemplazo_herencia = true;
            }
            else
            {
                s.sa_reemplazo_herencia = false;
            }
            s.sa_codigo_reemplazo = txtCodigoReemplazo.Text;

            // The max temperature is only read when the option is "1". In that case non-numeric
            // text makes Convert.ToInt32 throw. Otherwise 0 is stored.
            if (rbTemperaturaA.SelectedValue.ToString().Equals("1"))
            {
                s.sa_maxTemperatura = Convert.ToInt32(txtmaxT.Text);
            }
            else
            {
                s.sa_maxTemperatura = 0;
            }
            
            s.id_pais = int.Parse(ddlPaisFabricante.SelectedValue.ToString());
            if (int.Parse(rbCertificado.SelectedValue.ToString()) == 1)
                s.sa_certificado = true;
            else
                s.sa_certificado = false;
            // These values are parsed with the current culture and, unlike the prices above, with
            // no comma-to-dot replacement. Blank text throws.
            s.sa_itemSftp = int.Parse(txtItemStfp.Text.ToString());
            s.sa_formaAgrupada = ddlFormaAgrupada.SelectedValue.ToString();
            s.sa_precioTechoStfp = double.Parse(txtPrecioTecho.Text.ToString());
            s.sa_precioPresentacion = double.Parse(txtPreciotechoPresen.Text.ToString());

            // A blank fixing date is stored as the fixed default date built here instead of null,
            // so the field always holds a value.
            if (string.IsNullOrEmpty(txtFechaFijacion.Text))
            {
                s.sa_fechaFijacion = new DateTime(2000, 1, 1);
            }
            else
            {
                s.sa_fechaFijacion = DateTime.Parse(txtFechaFijacion.Text);
            }

            try
            {
                if (int.Parse(rbEnvioMuestra.SelectedValue.ToString()) == 1)
                    s.sa_envio_muestra = true;
                else
                    s.sa_envio_muestra = false;
            }
            catch
            { 
            }


            // Removes placeholder barcode entries whose value is "0", "manual" or empty. Reverse
            // buffers the filtered items before the loop starts, so removing from Items does not
            // disturb the enumeration.
            foreach (var item in ltsCodigoEan13.Items.Cast<ListItem>().Where(item => new[] { "0", "manual", "" }.Contains(item.Value)).Reverse())
            {
                ltsCodigoEan13.Items.Remove(item);
            }

            // Only an "OK" result shows the confirmation alert. Any other result ends the handler
            // without a message.
            val = cl.getUpdatePoducto(s, getCodigoBarras(ltsCodigoEan13.Items, s.sa_idsolicitud));

            if (val == "OK")
            {
                string msg = "Datos guardados en el formulario.";
                ClientScript.RegisterStartupScript(this.GetType(), "alert", "alert('" + msg + "');", true);
            }
        }

        /// <summary>
        /// Sends the stored request to the buyer once the user confirms in the modal. Without a
        /// supplier session it reports the expired session and redirects to Login.aspx.
        /// </summary>
        public void btnConfirmarGuardar(object sender, EventArgs e)
        {
            if (Session["Proveedor"] != null)
            {
                string value = Session["Proveedor"].ToString();
                Proveedor proveedor = JsonConvert.DeserializeObject<Proveedor>(value);

                // The selected buyer value is used to fetch the buyer's employee data. Its Email
                // becomes the mail recipient.
                string comprador = cl.getDatosEmpleadoPorCedula(ddlComprador.SelectedValue);
                Usuario us = JsonConvert.DeserializeObject<Usuario>(comprador);
                string val = "";

                // The comparison is case-sensitive, so only an exact "ok" from
                // validarGuardarEnviar lets the send proceed.
                if (validarGuardarEnviar().Equals("ok"))
                {
                    val = us.Email;

                    try
                    {
                        // The request is reloaded from storage rather than built from the form, so
                        // only its state changes here. Form edits not already saved through
                        // btnSoloGuardar are not included.
                        string buscarsolicitud = cl.getCargarSolicitud(lblNrosolicitud.Text);
                        List<tbl_SolicitudArticulos> ls_sp = JsonConvert.DeserializeObject<List<tbl_SolicitudArticulos>>(buscarsolicitud);
                        tbl_SolicitudArticulos sp = null;

                        // A null list shows the error and stops. With an empty list sp stays null,
                        // and the call below then throws, which the catch reports with the mail
                        // error message.
                        if (ls_sp != null)
                        {
                            if (ls_sp.Count > 0)
                            {
                                sp = ls_sp.First();
                                sp.sa_estado = "PENDIENTE";
                            }
                        }
                        else
                        {
                            string msn = "Ha ocurrido un error.";
                            ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('" + msn + "');", true);
                            return;
                        }

                        foreach (var item in ltsCodigoEan13.Items.Cast<ListItem>().Where(item => new[] { "0", "manual", "" }.Contains(item.Value)).Reverse())
                        {
                            ltsCodigoEan13.Items.Remove(item);
                        }

                        // The update result is not checked, so the mail is sent whatever
                        // getUpdatePoducto returns.
                        cl.getUpdatePoducto(sp, getCodigoBarras(ltsCodigoEan13.Items, sp.sa_idsolicitud));

                        CorreoOffice365 correoOffice365 = new CorreoOffice365();
                        // Loads the mail template and replaces @comprador with the buyer's display
                        // text, @proveedor with the supplier's business name, and @solicitud with
                        // the request number.
                        string mensaje = correoOffice365.getMsn("EnvioSolicitudProducto.txt");
                        mensaje = mensaje.Replace("@comprador", ddlComprador.SelectedItem.Text);
                        mensaje = mensaje.Replace("@proveedor", proveedor.nombre_razon);
                        mensaje = mensaje.Replace("@solicitud", lblNrosolicitud.Text);


                        // Sends to the buyer's address from the fixed sending account, with a
                        // fixed subject and no copy or attachment.
                        correoOffice365.EnviarCorreo(val, "", "compras@proveedores.example", "Nueva solicitud de creación de producto", mensaje, "");
                    }
                    catch (Exception)
                    {                       
                            // Any exception from the reload, the save or the mail lands here. It
                            // shows the mail error and returns before the success redirect.
                            string error = "Error al enviar el Correo.";
                            ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('" + error + "');", true);
                            return;                      
                    }

                    string msg = "Los datos han sido guardados.";
                    // On success, the browser shows the message and then navigates to
                    // EstadoSolicitudes.aspx.
                    Page.ClientScript.RegisterStartupScript(GetType(), "redirect script", "success('" + msg + "'); location.href='EstadoSolicitudes.aspx';", true);
                }
                else
                {

                    // Any validation result other than "ok" reports missing documents through the
                    // error1 script function.
                    string error = "Para realizar el envío, necesita cargar todos los documentos solicitados.";
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + error + "');", true);
                }
            }
            else
            {
                string error = "Sesión caducada";
                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('" + error + "');", true);
                Response.Redirect("Login.aspx");
            }

        }

        /// <summary>
        /// Saves nothing itself. It only registers a script that shows the guardarEnviar modal in
        /// the browser.
        /// </summary>
        public void btnGuardarEnviar(object sender, EventArgs e)
        {
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " $('#guardarEnviar').modal('show');", true);
        }

        /// <summary>
        /// CommandName names the current tab. The handler moves to the first enabled tab among the
        /// next two. For example, from TabPanel4 it goes to index 5 if TabPanel5 is enabled,
        /// otherwise to index 6 if TabPanel7 is. If neither is enabled, or the command name is not
        /// listed, the active tab stays the same.
        /// </summary>
        public void btnSiguiente(object sender, CommandEventArgs e)
        {
            switch (e.CommandName)
            {
                case "TabPanel1":
                    if (TabPanel2.Enabled)
                        TabContainer1.ActiveTabIndex = 2;
                    else if(TabPanel3.Enabled)
                        TabContainer1.ActiveTabIndex = 3;
                    break;
                case "TabPanel2":
                    if (TabPanel3.Enabled)
                        TabContainer1.ActiveTabIndex = 3;
                    else if(TabPanel4.Enabled)
                        TabContainer1.ActiveTabIndex = 4;
                    break;
                case "TabPanel3":
                    if (TabPanel4.Enabled)
                        TabContainer1.ActiveTabIndex = 4;
                    else if (TabPanel5.Enabled)
                        TabContainer1.ActiveTabIndex = 5;
                    break;
                case "TabPanel4":
                    if (TabPanel5.Enabled)
                        TabContainer1.ActiveTabIndex = 5;
                    else if(TabPanel7.Enabled)
                        TabContainer1.ActiveTabIndex = 6;
                    break;
                case "TabPanel5":
                    if (TabPanel7.Enabled)
                        TabContainer1.ActiveTabIndex = 6;
                    else if(TabPanel8.Enabled)
                        TabContainer1.ActiveTabIndex = 7;
                    break;                
                case "TabPanel7":
                    if (TabPanel8.Enabled)
                        TabContainer1.ActiveTabIndex = 8;
                    break;       
            }
        }

        /// <summary>
        /// Checks origin, storage conditions and master pack in that order, and returns false at
        /// the first one still on the "-1" placeholder. It returns true only when all three have a
        /// real selection.
        /// </summary>
        public bool validarDescripcionArticulo()
        {

            if (ddlPLFabricante.SelectedValue.ToString().Equals("-1"))
            {
                return false;
            }
            else if (ddlCondiciones.SelectedValue.ToString().Equals("-1"))
            {
                return false;
            }
            else if (ddlMasterP.SelectedValue.ToString().Equals("-1"))
            {
                return false;
            } 
            else
                return true;
        }
    }
}
