/*
 * Reads a new-product request from the page's form controls and saves it as one row in the
 * ppr.tbl_SolicitudArticulos table. Control runs in a single pass: each control value is turned
 * into a typed local, with fixed defaults, "-1" placeholder handling and comma-to-period number
 * parsing along the way, and then every local is bound to a named SQL parameter of one INSERT.
 * Some fields are parsed strictly, so bad input throws before the database is reached, while
 * others fall back silently to zero, false or empty. The only outside state used is the page's
 * controls and its connectionString member.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Entidades;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using ClosedXML.Excel;
using ExcelDataReader;
using AccesoZALNETRA_API;

namespace SitioPortalProveedoresAdmin
{
    public partial class IngresoInformacionSolicitud : System.Web.UI.Page
    {
        /// <summary>
        /// Event-handler signature; neither sender nor e is read. It returns nothing and shows no
        /// message, so success is only the absence of an exception. Any exception thrown while
        /// reading controls ends the method before the connection is opened, so no partial row is
        /// ever written.
        /// </summary>
        public void soloGuardarFormulario(object sender, EventArgs e)
        {
             // Fixed string bound to the sa_idsolicitud column, so every row this method writes
             // gets the same value there.
             string empresa = "9522";
             // Taken from a label rather than an input box, so it is whatever the page wrote into
             // that label earlier.
             string ruc = lblRucProveedorInfo.Text;
            // long.Parse has no try/catch around it. An empty or non-numeric selected value throws
            // FormatException and aborts the save.
            long tipoprod = long.Parse(ddlProducto.SelectedValue.ToString());
            string cod_com = ddlComprador.SelectedValue;
            string laboratorio = ddlLFabricante.SelectedValue;
            int origenp = int.Parse(ddlPLFabricante.SelectedValue.ToString());
            // ToUpper uses the current culture's casing rules. Several other free-text fields
            // below are uppercased the same way, while indicaciones, posologia and principio keep
            // the case they were typed in.
            string descripcion = txtNombre.Text.ToUpper();
            string presentacion = txtPresentacion.Text.ToUpper();
            // Stored exactly as typed, with no case change and no format check.
            string codBarraCaja = txtCB14.Text;
            // Fixed at 0. The brand text typed by the user goes in through txtMarca, further down.
            int? marca = 0;
            // ListItem.ToString returns the item's Text, not its Value. SelectedItem is null when
            // nothing is selected, which makes this line throw and aborts the save.
            string codigoBarra =  ltsCodigoEan13.SelectedItem.ToString();
            // These three use int.Parse without a catch, so the master-pack drop-down, its
            // quantity box and the storage-condition drop-down must all hold integer text.
            int? master = int.Parse(ddlMasterP.SelectedValue.ToString()); 
            int? cantMaster = int.Parse(txtMasterP.Text);
            int? condAlmac = int.Parse(ddlCondiciones.SelectedValue.ToString());

            // Multi-select list: only items that are selected and are not the "-1" placeholder are
            // kept. Their Value strings are used in list order.
            var seleccionados = lbTipoMedicina.Items
                .Cast<ListItem>()
                .Where(item => item.Selected && item.Value != "-1")
                .Select(item => item.Value);
            // Values are joined with a pipe. For example, selected values "3" and "7" give "3|7",
            // and no selection gives an empty string.
            string tipomedi = string.Join("|", seleccionados);
            
            string clasific = ddlCTipoMedicina.SelectedValue.ToString();
            string principio = txtPrincipio.Text;
            // int.Parse again, so a missing or non-numeric pharmaceutical form aborts the save.
            int? formaFarma = int.Parse(ddlFFarmaceutica.SelectedValue.ToString());
            // Fixed at 0. Typed concentration text is stored separately from txtOtraConcentracion.
            int? concentracion = 0;
            string indicaciones = txtIndicaciones.Text;
            string posologia = txtPosologia.Text;
            string contraInd = txtContraInd.Text.ToUpper();
            string regimenP = ddlRegimenPrecio.SelectedValue.ToString();
            string cat1 = ddlCat1.SelectedValue.ToString();
            string cat2 = ddlCat2.SelectedValue.ToString();
            string cat3 = ddlCat3.SelectedValue.ToString();
            string cat4 = ddlCat4.SelectedValue.ToString();
            string cat5 = ddlCat5.SelectedValue.ToString();
            // The initial values are overwritten by whichever branch below runs.
            bool? cadFrio = true;
            int? cadmin = 0;
            int? cadmax = 0;
            // Only when the cold-chain option "1" is chosen are the min and max boxes read.
            // Convert.ToInt32 throws on empty or non-numeric text there, so both boxes must hold
            // whole numbers in that case. Any other choice stores false, 0 and 0 and ignores the
            // boxes.
            if (rbCadenaFrio.SelectedValue.ToString().Equals("1"))
            {
                cadFrio = true;
                cadmin = Convert.ToInt32(txtmin.Text);
                cadmax = Convert.ToInt32(txtmax.Text); ;
            }
            else
            {
                cadFrio = false;
                cadmin = 0;
                cadmax = 0;
            }

            string recomendaciones = txtrecomenda.Text.ToUpper();
            string similar = txtProdSimilar.Text.ToUpper();
            // Dimensions and shelf life start at 0, which is what gets stored when a box is blank
            // or unparsable.
            decimal? peso = 0, ancho = 0, alto = 0, profundidad = 0;
            int? shelfLife = 0;
            //inicio validación parseo peso
            try
            {
                // The comma is replaced before parsing. For example, "12,5" becomes "12.5" and is
                // stored as 12.5. No culture is passed, so the period is read under the thread's
                // current culture. A failed parse leaves 0. The catch covers Convert.ToDecimal,
                // which throws OverflowException for doubles beyond decimal's range such as 1e30,
                // and that also leaves 0.
                double parsedPeso;
                if (double.TryParse(txtpeso.Text.Replace(",", "."), out parsedPeso))
                    peso = Convert.ToDecimal(parsedPeso);

            }
            catch
            {                
            }

            // Same comma-to-period and fall-back-to-0 pattern as the weight, applied to height.
            try
            {
                double parsedAlto;
                if (double.TryParse(txtAlto.Text.Replace(",", "."), out parsedAlto))
                    alto = Convert.ToDecimal(parsedAlto);
            }
            catch
            {                
            }
            // Same pattern for width.
            try
            {
                double parsedAncho;
                if (double.TryParse(txtAncho.Text.Replace(",", "."), out parsedAncho))
                    ancho = Convert.ToDecimal(parsedAncho);
            }
            catch
            {                
            }
            // Same pattern for depth.
            try
            {
                double parsedProfundidad;
                if (double.TryParse(txtProfundidad.Text.Replace(",", "."), out parsedProfundidad))
                    profundidad = Convert.ToDecimal(parsedProfundidad);
            }
            catch
            {                
            }
            // Integer-only parse with no comma replacement. "24" gives 24, while "24,5", "24.5" or
            // blank leave 0.
            try
            {
                int parsedShelfLife;
                if (int.TryParse(txtTiempoVida.Text, out parsedShelfLife))
                    shelfLife = parsedShelfLife;

            }
            catch
            {                
            }
            // No catch here or in the three blocks below. Convert.ToInt32 of an empty
            // SelectedValue, which is what the control returns when no option is chosen, throws
            // FormatException, so the VAT, ICE, green-tax and discount-restriction options must
            // each have a selection. Any value other than 1 maps to false.
            bool? iva = true;
            if (Convert.ToInt32(rbIva.SelectedValue.ToString()) == 1)
                iva = true;
            else
                iva = false;

            bool? ice = true;
            if (Convert.ToInt32(rbIce.SelectedValue.ToString()) == 1)
                ice = true;
            else
                ice = false;

            bool? verde;
            if (Convert.ToInt32(rbVerde.SelectedValue.ToString()) == 1)
                verde = true;
            else
                verde = false;

            bool? descuento;
            if (Convert.ToInt32(rbDescuento.SelectedValue.ToString()) == 1)
                descuento = true;
            else
                descuento = false;


            double? costo = 0;
            try
            {
                double parsedCosto;
                if (double.TryParse(txtcosto.Text.Replace(",", "."), out parsedCosto))
                    costo = Convert.ToDouble(parsedCosto);
            }
            catch
            {                
            }
            // Same pattern as the cost, for pvf.
            double? pvf = 0;
            try
            {
                double parsedPvf;
                if (double.TryParse(txtpvf.Text.Replace(",", "."), out parsedPvf))
                    pvf = Convert.ToDouble(parsedPvf);
            }
            catch
            {                
            }
            // Same pattern as the cost, for pvp.
            double? pvp = 0;
            try
            {
                double parsedPvp;
                if (double.TryParse(txtpvp.Text.Replace(",", "."), out parsedPvp))
                    pvp = Convert.ToDouble(parsedPvp);
            }
            catch
            {                
            }
            // Integer-only like shelf life, so decimal text or a blank box stores 0.
            int? devolucion = 0;
            try
            {
                int parsedDevolucion;
                if (int.TryParse(txtdevCad.Text, out parsedDevolucion))
                    devolucion = parsedDevolucion;
            }
            catch
            {                
            }
            // The same fixed user string is written as both requester and modifier. The two
            // DateTime.Now reads are taken separately, so the two timestamps can differ slightly.
            string solicitado = "usuario.portal";
            DateTime fechaSolicitud = DateTime.Now;
            string modifica = "usuario.portal";
            DateTime? fechaMod = DateTime.Now;
            // Every row inserted here starts in status "EN REVISION", paired with the
            // administrator status "PENDIENTE" set further down.
            string estado = "EN REVISION";

            // Raw brand text for sa_otraMarcaDescripcion. The same text is uppercased again for
            // sa_marca_descripcion.
            string marcaop = txtMarca.Text;
            // Equals("1") gives false for "0", for any other value and for no selection, so these
            // flags never throw.
            bool? esNuevo = rbNuevo.SelectedValue.Equals("1");
            bool? esReactivacion = rbReactivacion.SelectedValue.Equals("1");

            // A separate code box, distinct from the barcode list item read earlier, stored in
            // uppercase in sa_codigo.
            string ean13 = txtCodigo.Text.ToUpper();

            // The "-1" placeholder is stored as an empty string instead of "-1".
            string division = "";
            if (!ddlDivision.SelectedValue.Equals("-1"))
            {
                division = ddlDivision.SelectedValue;
            }

            string adquisicion = "";
            if (!ddlAdquisicion.SelectedValue.Equals("-1"))
            {
                adquisicion = ddlAdquisicion.SelectedValue;
            }

            // Only "1" gives true. "0", any other value and no selection all leave false.
            bool? venta = false;
            if (rbVenta.SelectedValue.Equals("0") || rbVenta.SelectedValue.Equals("1"))
            {

                venta = rbVenta.SelectedValue.Equals("1");
            }

            // New requests carry no return or rejection message yet, so both start empty.
            string mensajeDevuelto = "";
            string mensajeRechado = "";


            // The division value is expected to look like "company-line-class". These stay empty
            // if it cannot be split that far.
            string compania = "";
            string linea = "";
            string clase = "";

            try
            {
                // Parts are assigned in order until an index runs out. For example, "A-B-C" gives
                // A, B and C, while "A-B" gives A and B and leaves clase empty because the
                // IndexOutOfRangeException is swallowed. Parts after the third are ignored.
                string[] producto = ddlDivision.SelectedValue.Split('-');
                compania = producto[0];
                linea = producto[1];
                clase = producto[2];
            }
            catch (Exception)
            {
            }


            string estado_administrador = "PENDIENTE";

            // Convert.ToInt32 without a catch, so family, packaging, package quantity and type
            // must all be numeric or the save aborts.
            int? familia = Convert.ToInt32(ddlFamilia.SelectedValue);
            string modelo = txtModelo.Text.ToUpper();
            int? empaque = Convert.ToInt32(ddlEmpaque.SelectedValue);
            int? cantEmpaque = Convert.ToInt32(txtCantidad.Text);
            int? tipo = Convert.ToInt32(ddlTipo.SelectedValue);
            // The block from here through the coding code consists of fixed defaults. None of
            // these columns are read from the form.
            int? consumidor = 0;
            string deducible = "";
            int? viaAdministracion = 0;
            string codigoMSP = "";
            string descCumMSP = "";
            string cumRS = "";
            string autDistribucion = "";
            // Set to the current time rather than to any user input.
            DateTime? cadDistribucion = DateTime.Now;
            bool? vadecum = false;
            int? idNivel = 0;
            bool? esVirtual = false;
            bool? esServivcio = false;
            int? facPos = 0;
            int? cantFacPos = 0;
            int? facDistribucion = 0;
            int? cantFacDistribucion = 0;
            // Free-text "other" values for pharmaceutical form and concentration, plus the brand,
            // all uppercased.
            string fff = txtOtraFormaFarmaceutica.Text.ToUpper();
            string conOtro = txtOtraConcentracion.Text.ToUpper();
            string marcaDesc = txtMarca.Text.ToUpper();
            int? responsableLinea = 0;
            string codCodificacion = "";

            // Same comma-to-period idea as the dimensions, but parsed as float, so it is sent to
            // SQL as real. Blank or unparsable text leaves 0.
            float? descuentoProductoNuevo = 0;
            try
            {
                float parsedDescuentoNuevo;
                string stringFloat = txtDescuentoProdNuevo.Text.Replace(",", ".");

                if (float.TryParse(txtDescuentoProdNuevo.Text.Replace(",", "."), out parsedDescuentoNuevo))
                    descuentoProductoNuevo =(float) parsedDescuentoNuevo;
            }
            catch
            {
                
            }

            // Purchase discount, parsed the same way as the new-product discount.
            float? descuentoCompra = 0;
            try
            {
                float parsedDescuentoCompra;
                string stringFloat = txtDescuentoCompra.Text.Replace(",", ".");

                if (float.TryParse(txtDescuentoCompra.Text.Replace(",", "."), out parsedDescuentoCompra))
                    descuentoCompra = (float)parsedDescuentoCompra;
            }
            catch
            {
                
            }

            float? bonificacionCompra = 0;
            try
            {
                float parsedBonificacionCompra;
                string stringFloat = txtDescuentoCompra.Text.Replace(",", ".");

                if (float.TryParse(txtDescuentoCompra.Text.Replace(",", "."), out parsedBonificacionCompra))
                    descuentoCompra = (float)parsedBonificacionCompra;
            }
            catch
            {
                
            }

            // Only the first quantity is read from the form. The b and c quantities remain 0 when
            // inserted.
            float? bdCantidad = 0;
            float? bdCantidadb = 0;
            float? bdCantidadc = 0;

            // Float parse with comma replacement. A failed parse leaves 0.
            try
            {
                float parsedbdCantidad;
                string stringFloat = txtBDCantidad.Text.Replace(",", ".");

                if (float.TryParse(txtBDCantidad.Text.Replace(",", "."), out parsedbdCantidad))
                    bdCantidad = (float)parsedbdCantidad;
            }
            catch
            {
                
            }

            // Filled later, from txtBDBonificacion, just before the insert.
            float? bdBonificacion = 0;

            string nombreLB = txtNombreLaboratorioFabrica.Text.ToUpper();
            // Unlike the tax options above, this choice is wrapped in a catch. No selection or
            // non-numeric text leaves false instead of aborting.
            bool? fotosensible = false;
            try
            {
                if (Convert.ToInt32(rbFotosensible.SelectedValue.ToString()) == 1)
                    fotosensible = true;
                else
                    fotosensible = false;

            }
            catch
            {                
            }
            // No catch here, so the inflammable option must have a numeric selection.
            bool? inflamable = false;
            if (Convert.ToInt32(rbInflamable.SelectedValue.ToString()) == 1)
                inflamable = true;
            else
                inflamable = false;
            string efectosSecundarios = this.txtEfectosSecundarios.Text.ToUpper();
            // A "-1" placeholder leaves 0, and a non-numeric value is caught and also leaves 0.
            // The two packaging-type drop-downs below follow the same rule.
            int? tipoUnidadMedida = 0;
            try
            {
                if (!this.dllUnidadMedida.SelectedValue.ToString().Equals("-1"))
                    tipoUnidadMedida = Convert.ToInt32(this.dllUnidadMedida.SelectedValue.ToString());
            }
            catch
            { 
            }
            // Primary packaging type: "-1" or non-numeric leaves 0.
            int? tipoEmbalajePrimario = 0;
            try
            {
                if (!this.ddlEmbalajePrimario.SelectedValue.ToString().Equals("-1"))
                    tipoEmbalajePrimario = Convert.ToInt32(this.ddlEmbalajePrimario.SelectedValue.ToString());
            }
            catch
            {
                
            }

            // Secondary packaging type: "-1" or non-numeric leaves 0.
            int? tipoEmbalajeSecundario = 0;
            try
            {
                if (!this.ddlEmbalajeSecundario.SelectedValue.ToString().Equals("-1"))
                    tipoEmbalajeSecundario = Convert.ToInt32(this.ddlEmbalajeSecundario.SelectedValue.ToString());
            }
            catch
            {
                
            }

            // Integer-only parse. Blank or decimal text stores 0. The secondary quantity below
            // works the same way.
            int? cantEmbalajePrimario = 0;
            try
            {
                int parsedCantEmbalajePrimario;
                if (int.TryParse(txtCantidadEmbalajePrimario.Text, out parsedCantEmbalajePrimario))
                    cantEmbalajePrimario = parsedCantEmbalajePrimario;
            }
            catch
            {
                
            }

            int? cantEmbalanjeSecundario = 0;
            try
            {
                int parsedCantEmbalajeSecundario;
                if (int.TryParse(txtCantEmbalajeSecundario.Text, out parsedCantEmbalajeSecundario))
                    cantEmbalanjeSecundario = parsedCantEmbalajeSecundario;
            }
            catch
            {
                
            }

            // Free-text product attributes, all uppercased.
            string sabor = txtSabor.Text.ToUpper();
            string aroma = txtAroma.Text.ToUpper();
            string talla = txtTalla.Text.ToUpper();
            string modoEmpleo = txtModoEmpleo.Text.ToUpper();
            // Only "1" sets true. Any other value or no selection stores false without throwing.
            bool? reemplazohb;
            if (this.rbReemplazoHerencia.SelectedValue.Equals("1"))
            {
                reemplazohb = true;
            }
            else
            {
                reemplazohb = false;
            }

            // Stored empty. No form control feeds the replacement code.
            string codreemplazohb = "";
            // Read only when option "1" is chosen, and then Convert.ToInt32 throws on empty or
            // non-numeric text. Otherwise 0 is stored.
            int? maxT = 0;
            if (this.rbTemperaturaA.SelectedValue.ToString().Equals("1"))
            {
                maxT = Convert.ToInt32(txtmaxT.Text);
            }
            else
            {
                maxT = 0;
            }

            // Country must be numeric. The certificate option that follows uses the same uncaught
            // 1-or-false rule as the tax options.
            int? paisFabricacion = Convert.ToInt32(ddlPaisFabricante.SelectedValue.ToString());
            bool? certificado = false;
            if (Convert.ToInt32(rbCertificado.SelectedValue.ToString()) == 1)
                certificado = true;
            else
                certificado = false;

            // These three are fixed at 0 and are not read from the form.
            int? sftp = 0;
            string formaAgrupada = ddlFormaAgrupada.SelectedValue.ToString();
            float? precioTechoSftp = 0;
            float? precioPresentacion = 0;
            string fechaFijacionString = txtFechaFijacion.Text;
            DateTime? fechaFijacion = null;
            DateTime fechaTemporal;

            // Parsed with the current culture. A blank or unparsable date falls back to the
            // current time, so fechaFijacion is never null when it reaches the insert.
            if (!string.IsNullOrEmpty(fechaFijacionString) && DateTime.TryParse(fechaFijacionString, out fechaTemporal))
            {
                fechaFijacion = fechaTemporal;
            }
            else
            {
                fechaFijacion = DateTime.Now;
            }
            // Caught like the photosensitivity option: no selection leaves false.
            bool? envioMuestra = false;
            try
            {
                if (Convert.ToInt32(rbEnvioMuestra.SelectedValue.ToString()) == 1)
                    envioMuestra = true;
                else
                    envioMuestra = false;


            }
            catch
            {
                
            }

            // Both stay 0 and are what fill the b and c bonus columns.
            float? bonFinanciera = 0;
            float? bonFinancieraC = 0;

            // The parsed value goes into bdBonificacion, declared earlier, which feeds
            // sa_bd_bonificacion. A failed parse leaves 0.
            try
            {
                float parsedbonFinanciera;
                string stringFloat = txtBDBonificacion.Text.Replace(",", ".");

                if (float.TryParse(txtBDBonificacion.Text.Replace(",", "."), out parsedbonFinanciera))
                    bdBonificacion = (float)parsedbonFinanciera;
            }
            catch 
            {
                
            }


            // connectionString is a page member. The using blocks dispose the command and
            // connection even when ExecuteNonQuery throws.
            using (SqlConnection cnx = new SqlConnection(connectionString))
            {
                cnx.Open();
                // Each column in the list is paired by position with the placeholder of the same
                // name in VALUES. Adding or removing a column means editing both lists and the
                // matching AddWithValue call, or SQL Server raises an error when the command runs.
                using (SqlCommand cmdInsert = new SqlCommand("INSERT INTO [EasygestionEmpresarial].[ppr].[tbl_SolicitudArticulos] (sa_idsolicitud, sa_numero_idproveedor, sa_tipoProducto, sa_numero_idcomprador, sa_laboratorio, sa_origen, sa_descripcion, sa_presentacion, sa_codigoBarraCaja, sa_marca, sa_codigoBarra, sa_masterPack, sa_cantidadMasterPack, sa_condicionAlmacenamiento, sa_tipoMedicamento, sa_clasificacionMedicamento, sa_principioActivo, sa_formaFarmaceutica, sa_concentracion, sa_indicaciones, sa_posologia, sa_contraindicaciones, sa_regimenPrecios, sa_clasificacion1, sa_clasificacion2, sa_clasificacion3, sa_clasificacion4, sa_clasificacion5, sa_cadenaFrio, sa_minCadenaFrio, sa_maxCadenaFrio, sa_recomendaciones, sa_ProductoSimilar, sa_peso, sa_alto, sa_ancho, sa_profundidad, sa_tiempoVidaUtil, sa_grabaIva, sa_grabaIce, sa_impuestoVerde, sa_restringidoDescuento, sa_costo, sa_pvf, sa_pvp, sa_politicaDevolucion, sa_usuario_solicitud, sa_fecha_solicitud, sa_usuario_modificacion, sa_fecha_modificacion, sa_estado, sa_otraMarcaDescripcion, sa_producto_nuevo, sa_reactivacion_producto, sa_codigo, sa_division, sa_adquisicion, sa_venta_fraccion, sa_mensajeDevuelto, sa_mensajeRechazado, li_compania, li_linea, li_clase, sa_estado_administrador, sa_id_familia, sa_modelo, sa_empaque, sa_cantidad_empaque, sa_id_tipo, sa_id_consumidor, sa_deducible, sa_id_via_administracion, sa_codigo_msp, sa_descripcion_cum_msp, sa_cum_rs, sa_autorizacion_distribucion, sa_caducidad_distribucion, sa_vadecum, sa_id_nivel, sa_es_virtual, sa_es_servicio, sa_fac_venta_pos, sa_cantidad_fac_venta_pos, sa_fac_distribucion, sa_cantidad_fac_distribucion, sa_forma_farmaceutica_otra, sa_concentracion_otra, sa_marca_descripcion, sa_responsable_linea, sa_codigoCodificacion, sa_descuento_producto_nuevo, sa_descuento_compra, sa_bonificacion_compra, sa_bd_cantidad, sa_bd_bonificacion, sa_nombre_laboratorio_fabricante, sa_fotosensible, sa_inflamable, sa_efectos_secundarios, sa_id_tipo_unidad_medida, sa_id_tipo_embalaje_primario, sa_id_tipo_embalaje_secundario, sa_cant_embalaje_primario, sa_cant_embalaje_secundario, sa_sabor, sa_aroma, sa_talla, sa_modo_empleo, sa_reemplazo_herencia, sa_codigo_reemplazo, sa_maxTemperatura, id_pais, sa_certificado, sa_itemSftp, sa_formaAgrupada, sa_precioTechoStfp, sa_precioPresentacion, sa_fechaFijacion, sa_envio_muestra, sa_bd_cantidadb, sa_bd_bonificacionb, sa_bd_cantidadc, sa_bd_bonificacionc)" +
                                                                    " VALUES(@sa_idsolicitud, @sa_numero_idproveedor, @sa_tipoProducto, @sa_numero_idcomprador, @sa_laboratorio, @sa_origen, @sa_descripcion, @sa_presentacion, @sa_codigoBarraCaja, @sa_marca, @sa_codigoBarra, @sa_masterPack, @sa_cantidadMasterPack, @sa_condicionAlmacenamiento, @sa_tipoMedicamento, @sa_clasificacionMedicamento, @sa_principioActivo, @sa_formaFarmaceutica, @sa_concentracion, @sa_indicaciones, @sa_posologia, @sa_contraindicaciones, @sa_regimenPrecios, @sa_clasificacion1, @sa_clasificacion2, @sa_clasificacion3, @sa_clasificacion4, @sa_clasificacion5, @sa_cadenaFrio, @sa_minCadenaFrio, @sa_maxCadenaFrio, @sa_recomendaciones, @sa_ProductoSimilar, @sa_peso, @sa_alto, @sa_ancho, @sa_profundidad, @sa_tiempoVidaUtil, @sa_grabaIva, @sa_grabaIce, @sa_impuestoVerde, @sa_restringidoDescuento, @sa_costo, @sa_pvf, @sa_pvp, @sa_politicaDevolucion, @sa_usuario_solicitud, @sa_fecha_solicitud, @sa_usuario_modificacion, @sa_fecha_modificacion, @sa_estado, @sa_otraMarcaDescripcion, @sa_producto_nuevo, @sa_reactivacion_producto, @sa_codigo, @sa_division, @sa_adquisicion, @sa_venta_fraccion, @sa_mensajeDevuelto, @sa_mensajeRechazado, @li_compania, @li_linea, @li_clase, @sa_estado_administrador, @sa_id_familia, @sa_modelo, @sa_empaque, @sa_cantidad_empaque, @sa_id_tipo, @sa_id_consumidor, @sa_deducible, @sa_id_via_administracion, @sa_codigo_msp, @sa_descripcion_cum_msp, @sa_cum_rs, @sa_autorizacion_distribucion, @sa_caducidad_distribucion, @sa_vadecum, @sa_id_nivel, @sa_es_virtual, @sa_es_servicio, @sa_fac_venta_pos, @sa_cantidad_fac_venta_pos, @sa_fac_distribucion, @sa_cantidad_fac_distribucion, @sa_forma_farmaceutica_otra, @sa_concentracion_otra, @sa_marca_descripcion, @sa_responsable_linea, @sa_codigoCodificacion, @sa_descuento_producto_nuevo, @sa_descuento_compra, @sa_bonificacion_compra, @sa_bd_cantidad, @sa_bd_bonificacion, @sa_nombre_laboratorio_fabricante, @sa_fotosensible, @sa_inflamable, @sa_efectos_secundarios, @sa_id_tipo_unidad_medida, @sa_id_tipo_embalaje_primario, @sa_id_tipo_embalaje_secundario, @sa_cant_embalaje_primario, @sa_cant_embalaje_secundario, @sa_sabor, @sa_aroma, @sa_talla, @sa_modo_empleo, @sa_reemplazo_herencia, @sa_codigo_reemplazo, @sa_maxTemperatura, @id_pais, @sa_certificado, @sa_itemSftp, @sa_formaAgrupada, @sa_precioTechoStfp, @sa_precioPresentacion, @sa_fechaFijacion, @sa_envio_muestra, @sa_bd_cantidadb, @sa_bd_bonificacionb, @sa_bd_cantidadc, @sa_bd_bonificacionc)", cnx))
                {
                    // AddWithValue takes the SQL type from the CLR type: string to nvarchar, bool
                    // to bit, long to bigint, decimal to decimal, double to float, float to real
                    // and DateTime to datetime. Every nullable local here holds a value. A null
                    // would need DBNull.Value, because a parameter with a null value is not sent.
                    cmdInsert.Parameters.AddWithValue("@sa_idsolicitud", empresa);
                    cmdInsert.Parameters.AddWithValue("@sa_numero_idproveedor", ruc);
                    cmdInsert.Parameters.AddWithValue("@sa_tipoProducto", tipoprod);
                    cmdInsert.Parameters.AddWithValue("@sa_numero_idcomprador", cod_com);
                    cmdInsert.Parameters.AddWithValue("@sa_laboratorio", laboratorio);
                    cmdInsert.Parameters.AddWithValue("@sa_origen", origenp);
                    cmdInsert.Parameters.AddWithValue("@sa_descripcion", descripcion);
                    cmdInsert.Parameters.AddWithValue("@sa_presentacion", presentacion);
                    cmdInsert.Parameters.AddWithValue("@sa_codigoBarraCaja", codBarraCaja);
                    cmdInsert.Parameters.AddWithValue("@sa_marca", marca);
                    cmdInsert.Parameters.AddWithValue("@sa_codigoBarra", codigoBarra);
                    cmdInsert.Parameters.AddWithValue("@sa_masterPack", master);
                    cmdInsert.Parameters.AddWithValue("@sa_cantidadMasterPack", cantMaster);
                    cmdInsert.Parameters.AddWithValue("@sa_condicionAlmacenamiento", condAlmac);
                    // The pipe-joined medicine-type values go into a single column.
                    cmdInsert.Parameters.AddWithValue("@sa_tipoMedicamento", tipomedi);
                    cmdInsert.Parameters.AddWithValue("@sa_clasificacionMedicamento", clasific);
                    cmdInsert.Parameters.AddWithValue("@sa_principioActivo", principio);
                    cmdInsert.Parameters.AddWithValue("@sa_formaFarmaceutica", formaFarma);
                    cmdInsert.Parameters.AddWithValue("@sa_concentracion", concentracion);
                    cmdInsert.Parameters.AddWithValue("@sa_indicaciones", indicaciones);
                    cmdInsert.Parameters.AddWithValue("@sa_posologia", posologia);
                    cmdInsert.Parameters.AddWithValue("@sa_contraindicaciones", contraInd);
                    cmdInsert.Parameters.AddWithValue("@sa_regimenPrecios", regimenP);
                    cmdInsert.Parameters.AddWithValue("@sa_clasificacion1", cat1);
                    cmdInsert.Parameters.AddWithValue("@sa_clasificacion2", cat2);
                    cmdInsert.Parameters.AddWithValue("@sa_clasificacion3", cat3);
                    cmdInsert.Parameters.AddWithValue("@sa_clasificacion4", cat4);
                    cmdInsert.Parameters.AddWithValue("@sa_clasificacion5", cat5);
                    // The flag and the min/max limits agree: false always comes with 0 and 0.
                    cmdInsert.Parameters.AddWithValue("@sa_cadenaFrio", cadFrio);
                    cmdInsert.Parameters.AddWithValue("@sa_minCadenaFrio", cadmin);
                    cmdInsert.Parameters.AddWithValue("@sa_maxCadenaFrio", cadmax);
                    cmdInsert.Parameters.AddWithValue("@sa_recomendaciones", recomendaciones);
                    cmdInsert.Parameters.AddWithValue("@sa_ProductoSimilar", similar);
                    // The four dimensions are decimals, so they go in as SQL decimal.
                    cmdInsert.Parameters.AddWithValue("@sa_peso", peso);
                    cmdInsert.Parameters.AddWithValue("@sa_alto", alto);
                    cmdInsert.Parameters.AddWithValue("@sa_ancho", ancho);
                    cmdInsert.Parameters.AddWithValue("@sa_profundidad", profundidad);
                    cmdInsert.Parameters.AddWithValue("@sa_tiempoVidaUtil", shelfLife);
                    cmdInsert.Parameters.AddWithValue("@sa_grabaIva", iva);
                    cmdInsert.Parameters.AddWithValue("@sa_grabaIce", ice);
                    cmdInsert.Parameters.AddWithValue("@sa_impuestoVerde", verde);
                    cmdInsert.Parameters.AddWithValue("@sa_restringidoDescuento", descuento);
                    // Prices are doubles, so they go in as SQL float.
                    cmdInsert.Parameters.AddWithValue("@sa_costo", costo);
                    cmdInsert.Parameters.AddWithValue("@sa_pvf", pvf);
                    cmdInsert.Parameters.AddWithValue("@sa_pvp", pvp);
                    cmdInsert.Parameters.AddWithValue("@sa_politicaDevolucion", devolucion);
                    cmdInsert.Parameters.AddWithValue("@sa_usuario_solicitud", solicitado);
                    cmdInsert.Parameters.AddWithValue("@sa_fecha_solicitud", fechaSolicitud);
                    cmdInsert.Parameters.AddWithValue("@sa_usuario_modificacion", modifica);
                    cmdInsert.Parameters.AddWithValue("@sa_fecha_modificacion", fechaMod);
                    cmdInsert.Parameters.AddWithValue("@sa_estado", estado);

                    cmdInsert.Parameters.AddWithValue("@sa_otraMarcaDescripcion", marcaop);
                    cmdInsert.Parameters.AddWithValue("@sa_producto_nuevo", esNuevo);
                    cmdInsert.Parameters.AddWithValue("@sa_reactivacion_producto", esReactivacion);
                    cmdInsert.Parameters.AddWithValue("@sa_codigo", ean13);
                    cmdInsert.Parameters.AddWithValue("@sa_division", division);
                    cmdInsert.Parameters.AddWithValue("@sa_adquisicion", adquisicion);
                    cmdInsert.Parameters.AddWithValue("@sa_venta_fraccion", venta);

                    cmdInsert.Parameters.AddWithValue("@sa_mensajeDevuelto", mensajeDevuelto);
                    cmdInsert.Parameters.AddWithValue("@sa_mensajeRechazado", mensajeRechado);

                    // These come from the split division value and may be empty strings.
                    cmdInsert.Parameters.AddWithValue("@li_compania", compania);
                    cmdInsert.Parameters.AddWithValue("@li_linea", linea);
                    cmdInsert.Parameters.AddWithValue("@li_clase", clase);

                    cmdInsert.Parameters.AddWithValue("@sa_estado_administrador", estado_administrador);

                    cmdInsert.Parameters.AddWithValue("@sa_id_familia", familia);
                    cmdInsert.Parameters.AddWithValue("@sa_modelo", modelo);
                    cmdInsert.Parameters.AddWithValue("@sa_empaque", empaque);
                    cmdInsert.Parameters.AddWithValue("@sa_cantidad_empaque", cantEmpaque);
                    cmdInsert.Parameters.AddWithValue("@sa_id_tipo", tipo);
                    cmdInsert.Parameters.AddWithValue("@sa_id_consumidor", consumidor);
                    cmdInsert.Parameters.AddWithValue("@sa_deducible", deducible);
                    cmdInsert.Parameters.AddWithValue("@sa_id_via_administracion", viaAdministracion);
                    cmdInsert.Parameters.AddWithValue("@sa_codigo_msp", codigoMSP);
                    cmdInsert.Parameters.AddWithValue("@sa_descripcion_cum_msp", descCumMSP);
                    cmdInsert.Parameters.AddWithValue("@sa_cum_rs", cumRS);
                    cmdInsert.Parameters.AddWithValue("@sa_autorizacion_distribucion", autDistribucion);
                    cmdInsert.Parameters.AddWithValue("@sa_caducidad_distribucion", cadDistribucion);
                    cmdInsert.Parameters.AddWithValue("@sa_vadecum", vadecum);
                    cmdInsert.Parameters.AddWithValue("@sa_id_nivel", idNivel);
                    cmdInsert.Parameters.AddWithValue("@sa_es_virtual", esVirtual);
                    cmdInsert.Parameters.AddWithValue("@sa_es_servicio", esServivcio);
                    cmdInsert.Parameters.AddWithValue("@sa_fac_venta_pos", facPos);
                    cmdInsert.Parameters.AddWithValue("@sa_cantidad_fac_venta_pos", cantFacPos);
                    cmdInsert.Parameters.AddWithValue("@sa_fac_distribucion", facDistribucion);
                    cmdInsert.Parameters.AddWithValue("@sa_cantidad_fac_distribucion", cantFacDistribucion);
                    cmdInsert.Parameters.AddWithValue("@sa_forma_farmaceutica_otra", fff);
                    cmdInsert.Parameters.AddWithValue("@sa_concentracion_otra", conOtro);
                    cmdInsert.Parameters.AddWithValue("@sa_marca_descripcion", marcaDesc);
                    cmdInsert.Parameters.AddWithValue("@sa_responsable_linea", responsableLinea);
                    cmdInsert.Parameters.AddWithValue("@sa_codigoCodificacion", codCodificacion);

                    // These float values are sent as SQL real.
                    cmdInsert.Parameters.AddWithValue("@sa_descuento_producto_nuevo", descuentoProductoNuevo);
                    cmdInsert.Parameters.AddWithValue("@sa_descuento_compra", descuentoCompra);
                    cmdInsert.Parameters.AddWithValue("@sa_bonificacion_compra", bonificacionCompra);
                    cmdInsert.Parameters.AddWithValue("@sa_bd_cantidad", bdCantidad);
                    cmdInsert.Parameters.AddWithValue("@sa_bd_bonificacion", bdBonificacion);
                    cmdInsert.Parameters.AddWithValue("@sa_nombre_laboratorio_fabricante", nombreLB);
                    cmdInsert.Parameters.AddWithValue("@sa_fotosensible", fotosensible);
                    cmdInsert.Parameters.AddWithValue("@sa_inflamable", inflamable);
                    cmdInsert.Parameters.AddWithValue("@sa_efectos_secundarios", efectosSecundarios);
                    cmdInsert.Parameters.AddWithValue("@sa_id_tipo_unidad_medida", tipoUnidadMedida);
                    cmdInsert.Parameters.AddWithValue("@sa_id_tipo_embalaje_primario", tipoEmbalajePrimario);
                    cmdInsert.Parameters.AddWithValue("@sa_id_tipo_embalaje_secundario", tipoEmbalajeSecundario);
                    cmdInsert.Parameters.AddWithValue("@sa_cant_embalaje_primario", cantEmbalajePrimario);
                    cmdInsert.Parameters.AddWithValue("@sa_cant_embalaje_secundario", cantEmbalanjeSecundario);
                    cmdInsert.Parameters.AddWithValue("@sa_sabor", sabor);
                    cmdInsert.Parameters.AddWithValue("@sa_aroma", aroma);
                    cmdInsert.Parameters.AddWithValue("@sa_talla", talla);
                    cmdInsert.Parameters.AddWithValue("@sa_modo_empleo", modoEmpleo);
                    cmdInsert.Parameters.AddWithValue("@sa_reemplazo_herencia", reemplazohb);
                    cmdInsert.Parameters.AddWithValue("@sa_codigo_reemplazo", codreemplazohb);
                    cmdInsert.Parameters.AddWithValue("@sa_maxTemperatura", maxT);
                    cmdInsert.Parameters.AddWithValue("@id_pais", paisFabricacion);
                    cmdInsert.Parameters.AddWithValue("@sa_certificado", certificado);


                    // Fixed defaults for the SFTP item and prices. The grouped form comes straight
                    // from its drop-down.
                    cmdInsert.Parameters.AddWithValue("@sa_itemSftp", sftp);
                    cmdInsert.Parameters.AddWithValue("@sa_formaAgrupada", formaAgrupada);
                    cmdInsert.Parameters.AddWithValue("@sa_precioTechoStfp", precioTechoSftp);
                    cmdInsert.Parameters.AddWithValue("@sa_precioPresentacion", precioPresentacion);
                    // Either the parsed fixing date or the current time.
                    cmdInsert.Parameters.AddWithValue("@sa_fechaFijacion", fechaFijacion);


                    cmdInsert.Parameters.AddWithValue("@sa_envio_muestra", envioMuestra);

                    // All four are 0 on every insert from this method.
                    cmdInsert.Parameters.AddWithValue("@sa_bd_cantidadb", bdCantidadb);
                    cmdInsert.Parameters.AddWithValue("@sa_bd_bonificacionb", bonFinanciera);
                    cmdInsert.Parameters.AddWithValue("@sa_bd_cantidadc", bdCantidadc);
                    cmdInsert.Parameters.AddWithValue("@sa_bd_bonificacionc", bonFinancieraC);

                    // The affected-row count is discarded. Any SQL error propagates to the caller
                    // and nothing is written.
                    cmdInsert.ExecuteNonQuery();
                }
            }
        }
    }
}
