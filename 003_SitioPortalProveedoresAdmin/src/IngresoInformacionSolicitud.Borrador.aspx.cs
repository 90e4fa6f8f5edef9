/*
 * Shows the modal for an uploaded document or image of the current request, checks that required
 * documents exist, and saves the request form as a draft. gvDocumentos_RowCommand sends a grid row
 * to btnAbrir_Dialogo or btnAbrir_DialogoImagen, which set which of the seven sections are
 * visible, fill the modal from the service and register a client call to Modal.open(). The two
 * close handlers make every section visible again and register Modal.close(). validarGuardarEnviar
 * returns "error" at the first mandatory grid row that has no upload, otherwise "ok".
 * btnSoloGuardar_Click chooses update or insert, copies the form controls into a
 * tbl_SolicitudArticulos, and on an "OK" reply stores it in Session["Solicitud"], so later saves
 * from the page take the update path.
 */
using Entidades;
using Newtonsoft.Json;
using SitioPortalProveedoresAdmin.wcfProveedor;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SitioPortalProveedoresAdmin
{
    public partial class IngresoInformacionSolicitud : System.Web.UI.Page
    {
        #region Inicio de Modal Despliegue Archivo Cargado

        /// <summary>
        /// Opens the modal for one document type: the image sections 5 and 7 are hidden, the
        /// product's settings for this type can then hide more fields, and a document already
        /// stored for the request fills the modal's inputs.
        /// </summary>
        public void btnAbrir_Dialogo(int idTipoDocumento)
        {
            limpiarMensajesErrorModal();
            limpiarCamposModal();

            seccion1.Visible = true;
            seccion2.Visible = true;
            seccion3.Visible = true;
            seccion4.Visible = true;
            seccion5.Visible = false;
            seccion6.Visible = true;
            seccion7.Visible = false;

            // The id must match an item of ddltipoDocumento. The selected value is then reused as
            // the type sent to the document lookup below.
            ddltipoDocumento.SelectedValue = idTipoDocumento.ToString();

            var proveedor = new wcfProveedor.IwcfProveedorClient();
            tbl_ParametrizadoTipoProducto objParametrizado = new tbl_ParametrizadoTipoProducto();

            // ddlProducto must hold a numeric value here, or Convert.ToInt32 throws before the
            // modal opens.
            string parametrizadoRes = proveedor.getParametrizadoById(Convert.ToInt32(ddlProducto.SelectedValue), idTipoDocumento);
            objParametrizado = JsonConvert.DeserializeObject<tbl_ParametrizadoTipoProducto>(parametrizadoRes);

            // Nothing in this method makes these two controls visible again, so they stay as set
            // here until other code changes them.
            if (!objParametrizado.ptp_codigo_documento)
            {
                codigoDocumento.Visible = false;
                titleCodigoDoc.Visible = false;
            }

            // Sections 2 and 3 were turned on above, so the settings can only narrow what is
            // shown, never widen it.
            if (!objParametrizado.ptp_fechas_documento)
            {
                seccion2.Visible = false;
                seccion3.Visible = false;
            }

            var ResponseDocumentoPdf = proveedor.getDocumentoBySolicitudTipoProdAndModulo(lblNrosolicitud.Text, ddlProducto.SelectedValue, ddltipoDocumento.SelectedValue, false, "");
            tbl_DocumentosSolicitudArticulos objDocument = JsonConvert.DeserializeObject<tbl_DocumentosSolicitudArticulos>(ResponseDocumentoPdf);

            tbl_DocumentosSolicitudArticulos objDoc = objDocument;
            // With no stored document, the inputs keep whatever they held after the clearing calls
            // at the top.
            if (objDoc != null)
            {
                codigoDocumento.Text = objDoc.dsa_codigodocumento;
                string prueba = objDoc.dsa_fechainicio.ToShortDateString();
                // The yyyy-MM-dd pattern gives the year, then zero-padded month and day. For
                // example, day 2 of month 3 ends in "-03-02".
                txtFechaInicio.Text = objDoc.dsa_fechainicio.ToString("yyyy-MM-dd");
                txtFechaFin.Text = objDoc.dsa_fechafin.ToString("yyyy-MM-dd");
                txtFechaExtension.Text = objDoc.dsa_fechaextension.ToString("yyyy-MM-dd");
                lblDocumentoNombre.Text = objDoc.dsa_nombrearchivo;
                // Only this second assignment lasts, so the label shows the prefix followed by the
                // file name.
                lblDocumentoNombre.Text = "Archivo Cargado: " + objDoc.dsa_nombrearchivo;
            }
            // The script runs in the browser once the response loads. All four dialog methods
            // register it under the same type and key "mensaje", and ScriptManager keeps only the
            // first script registered with a given type and key in a request.
            System.Web.UI.ScriptManager.RegisterStartupScript(
                   this.Page, this.GetType(),
                   "mensaje",
                   " Modal.open();",
                   true);
        }

        /// <summary>
        /// Image variant: only sections 5 and 7 are shown. Nothing is looked up or cleared, so the
        /// modal shows whatever those sections already hold.
        /// </summary>
        public void btnAbrir_DialogoImagen()
        {
            limpiarMensajesErrorModal();

            seccion1.Visible = false;
            seccion2.Visible = false;
            seccion3.Visible = false;
            seccion4.Visible = false;
            seccion5.Visible = true;
            seccion6.Visible = false;
            seccion7.Visible = true;

            System.Web.UI.ScriptManager.RegisterStartupScript(
                   this.Page, this.GetType(),
                   "mensaje",
                   " Modal.open();",
                   true);
        }

        /// <summary>
        /// Turns all seven sections back on, so the next opening starts from full visibility and
        /// hides only what it needs.
        /// </summary>
        public void btnCerrar_Dialogo(object sender, EventArgs e)
        {
            limpiarMensajesErrorModal();
            seccion1.Visible = true;
            seccion2.Visible = true;
            seccion3.Visible = true;
            seccion4.Visible = true;
            seccion5.Visible = true;
            seccion6.Visible = true;
            seccion7.Visible = true;

            System.Web.UI.ScriptManager.RegisterStartupScript(
                    this.Page, this.GetType(),
                    "mensaje",
                    " Modal.close();",
                    true);
        }

        /// <summary>
        /// Same reset as btnCerrar_Dialogo, so either close handler leaves the modal in the same
        /// state.
        /// </summary>
        public void btnCerrar_DialogoImagen(object sender, EventArgs e)
        {
            limpiarMensajesErrorModal();
            seccion1.Visible = true;
            seccion2.Visible = true;
            seccion3.Visible = true;
            seccion4.Visible = true;
            seccion5.Visible = true;
            seccion6.Visible = true;
            seccion7.Visible = true;


            System.Web.UI.ScriptManager.RegisterStartupScript(
                   this.Page, this.GetType(),
                   "mensaje",
                   " Modal.close();",
                   true);
        }

        /// <summary>
        /// Both upload lists are fetched once for the whole request. Each grid row then gets its
        /// own settings call, with the type id taken from cell 0 and the description from cell 1.
        /// </summary>
        public string validarGuardarEnviar()
        {
            var ResponseGetPDF = cl.getDocumentosSolicitudes(lblNrosolicitud.Text, ".pdf", "CREACION");
            List<tbl_DocumentosSolicitudArticulos> resDocsPdf = JsonConvert.DeserializeObject<List<tbl_DocumentosSolicitudArticulos>>(ResponseGetPDF);


            var ResponseGetIMG = cl.getDocumentosSolicitudes(lblNrosolicitud.Text, ".png", "CREACION");
            List<tbl_DocumentosSolicitudArticulos> resDocsImg = JsonConvert.DeserializeObject<List<tbl_DocumentosSolicitudArticulos>>(ResponseGetIMG);
            string OK = "ok";
            foreach (GridViewRow item in gvDocumentos.Rows)
            {

                // FindLast picks the most recent matching PDF entry for the row's type. Only
                // whether one exists is used.
                tbl_DocumentosSolicitudArticulos response = resDocsPdf.FindLast(x => x.dsa_idtipodocumento == Convert.ToInt32(item.Cells[0].Text));
                var parametrizadoRes = cl.getParametrizadoById(Convert.ToInt32(ddlProducto.SelectedValue), Convert.ToInt32(item.Cells[0].Text));
                tbl_ParametrizadoTipoProducto parametrizado = JsonConvert.DeserializeObject<tbl_ParametrizadoTipoProducto>(parametrizadoRes);

                // Rows whose type is not mandatory are skipped entirely, whatever has been
                // uploaded.
                if (parametrizado.ptp_obligatoriedad == true)
                {
                    //Metodo para nombre en columna 1
                    string tipoDocumento = HttpUtility.HtmlDecode(item.Cells[1].Text).ToLower();

                    // The cell text is HTML-encoded, so it is decoded before the suffix test. For
                    // example, "Im&#225;genes" becomes "imágenes", which matches the second test;
                    // both the accented and unaccented spellings count.
                    if (tipoDocumento.EndsWith("imagenes", StringComparison.Ordinal)
                        || tipoDocumento.EndsWith("imágenes", StringComparison.Ordinal))
                    {
                        // The image check is not tied to the row's type id: any PNG uploaded for
                        // the request satisfies every mandatory image row.
                        if (resDocsImg.Count == 0)
                        {
                            
                            return "error";
                        }

                    }
                    else
                    {
                        // A mandatory non-image row with no PDF of its type stops the loop and
                        // fails the whole check.
                        if (response == null)
                        {
                            return "error";
                        }
                        else
                        {
                            OK = "ok";
                        }
                    }

                }
            }


            return OK;



        }

        /// <summary>
        /// The document buttons of gvDocumentos (cargarBotonesImagenes) carry the type id as command name and
        /// the description as argument: the images row opens the image dialog, any other the document dialog.
        /// </summary>
        protected void gvDocumentos_RowCommand(Object sender, GridViewCommandEventArgs e)
        {
            // Uses the same decode, lowercase and suffix test as validarGuardarEnviar, so a row
            // counts as images in both places. For any other row, CommandName must parse as an
            // integer.
            string descripcion = HttpUtility.HtmlDecode(e.CommandArgument.ToString()).ToLower();
            if (descripcion.EndsWith("imagenes") || descripcion.EndsWith("imágenes"))
                btnAbrir_DialogoImagen();
            else
                btnAbrir_Dialogo(Convert.ToInt32(e.CommandName));
        }

        #endregion Fin de Modal Despliegue Archivo Cargado


        //Evento de Solo Guardar
        public void btnSoloGuardar_Click(object sender, EventArgs e)
        {
            // Builds the request from almost every form control and sends it for update or insert.
            // Many int.Parse and Convert calls below sit outside any try, so a blank or
            // non-numeric required field throws and nothing is saved.
            tbl_SolicitudArticulos newSolicitud = new tbl_SolicitudArticulos();
            string consulta;

            //Primero verificamos que ya haya sido guardada

            string transaccion = "";

            string consGuardar = "OK";

            // Read before the try, so a missing "modulo" session value throws instead of ending
            // the click quietly.
            string modulo = Session["modulo"].ToString();

            string jsonProv;
            string jsonEmp;
            // If a lookup fails, the save is not attempted.
            try
            {
                // Session["Solicitud"] is set after a successful save, so a later click finds the
                // request through the stored object's id instead of the label.
                if (Session["Solicitud"] != null)
                {
                    transaccion = "editar";
                    var objectSol = (tbl_SolicitudArticulos)Session["Solicitud"];


                    consulta = cl.getVerificarSolicitud(objectSol.sa_idsolicitud, false);
                    List<tbl_SolicitudArticulos> res = JsonConvert.DeserializeObject<List<tbl_SolicitudArticulos>>(consulta);
                    // The loop keeps the last element. If the list is empty, newSolicitud stays a
                    // new blank object but the path is still "editar".
                    foreach (var x in res)
                        newSolicitud = x;



                }
                else
                {
                    consulta = cl.getVerificarSolicitud(lblNrosolicitud.Text, false);
                    List<tbl_SolicitudArticulos> resSol = JsonConvert.DeserializeObject<List<tbl_SolicitudArticulos>>(consulta);

                    // The request number from the label already exists in storage, so its record
                    // is loaded and updated rather than inserted again.
                    if (resSol.Count > 0)
                    {
                        transaccion = "editar";
                        foreach (var x in resSol)
                            newSolicitud = x;



                    }
                    else
                    {
                        transaccion = "guardar";


                    }
                }

            }
            catch { return; }

            //Obtenemos el proveedor logueado
            jsonProv = Session["Proveedor"].ToString();
            Proveedor proveedor = JsonConvert.DeserializeObject<Proveedor>(jsonProv);


            //Obtenemos la informacion del usuario
            jsonEmp = Session["Empleado"].ToString();


            // The id always comes from the label, overwriting any id in the loaded record.
            newSolicitud.sa_idsolicitud = lblNrosolicitud.Text;
            // Keeps an existing codification code, and uses an empty string where none was loaded.
            newSolicitud.sa_codigoCodificacion = newSolicitud.sa_codigoCodificacion ?? "";
            newSolicitud.sa_numero_idproveedor = proveedor.numero_idproveedor;
            newSolicitud.sa_tipoProducto = long.Parse(ddlProducto.SelectedValue.ToString());
            newSolicitud.sa_numero_idcomprador = ddlComprador.SelectedValue;
            newSolicitud.sa_laboratorio = ddlLFabricante.SelectedValue;
            newSolicitud.sa_origen = int.Parse(ddlPLFabricante.SelectedValue.ToString());
            newSolicitud.sa_descripcion = txtNombre.Text.ToUpper();

            newSolicitud.sa_presentacion = txtPresentacion.Text;
            newSolicitud.sa_codigoBarraCaja = txtCB14.Text;
            newSolicitud.sa_marca = 0;
            newSolicitud.sa_codigoBarra = txtCB13.Text;
            newSolicitud.sa_masterPack = int.Parse(ddlMasterP.SelectedValue.ToString());
            newSolicitud.sa_cantidadMasterPack = int.Parse(txtMasterP.Text);

            newSolicitud.sa_condicionAlmacenamiento = int.Parse(ddlCondiciones.SelectedValue.ToString());

            // Skips the "-1" placeholder and joins the chosen values with "|". For example, "-1",
            // "3" and "7" selected give "3|7"; nothing selected gives "".
            var selectedItems = from ListItem item in lbTipoMedicina.Items
                                where item.Selected && item.Value != "-1"
                                select item.Value;

            newSolicitud.sa_tipoMedicamento = string.Join("|", selectedItems);

            newSolicitud.sa_clasificacionMedicamento = ddlCTipoMedicina.SelectedValue.ToString();
            newSolicitud.sa_principioActivo = txtPrincipio.Text;
            newSolicitud.sa_formaFarmaceutica = int.Parse(ddlFFarmaceutica.SelectedValue.ToString());
            newSolicitud.sa_indicaciones = txtIndicaciones.Text;
            newSolicitud.sa_posologia = txtPosologia.Text;
            newSolicitud.sa_contraindicaciones = txtContraInd.Text;
            newSolicitud.sa_regimenPrecios = ddlRegimenPrecio.SelectedValue.ToString();
            newSolicitud.sa_clasificacion1 = ddlCat1.SelectedValue.ToString();
            newSolicitud.sa_clasificacion2 = ddlCat2.SelectedValue.ToString();
            newSolicitud.sa_clasificacion3 = ddlCat3.SelectedValue.ToString();
            newSolicitud.sa_clasificacion4 = ddlCat4.SelectedValue.ToString();
            newSolicitud.sa_clasificacion5 = ddlCat5.SelectedValue.ToString();
            // TryParse writes 0 when the text is not an integer, so "abc" in either box stores 0.
            if (rbCadenaFrio.SelectedValue.ToString().Equals("1"))
            {
                newSolicitud.sa_cadenaFrio = true;
                int minCadenaFrio;
                int maxCadenaFrio;
                int.TryParse(txtmin.Text, out minCadenaFrio);
                int.TryParse(txtmax.Text, out maxCadenaFrio);
                newSolicitud.sa_minCadenaFrio = minCadenaFrio;
                newSolicitud.sa_maxCadenaFrio = maxCadenaFrio;
            }
            else
            {
                newSolicitud.sa_cadenaFrio = false;
                newSolicitud.sa_minCadenaFrio = 0;
                newSolicitud.sa_maxCadenaFrio = 0;
            }
            newSolicitud.sa_recomendaciones = txtrecomenda.Text;
            newSolicitud.sa_ProductoSimilar = txtProdSimilar.Text;



            // The comma is replaced before parsing, and TryParse uses the thread's current
            // culture. If parsing fails, the field keeps its loaded or default value. The catch
            // handles Convert.ToDecimal overflow: "1e30" parses as a double but is too large for
            // decimal, so the weight is left unchanged.
            try
            {
                double numValue;
                if (Double.TryParse(txtpeso.Text.Replace(",", "."), out numValue))
                    newSolicitud.sa_peso = Convert.ToDecimal(numValue);
            }
            catch
            {
            }

            try
            {
                double numValue;
                if (Double.TryParse(txtAlto.Text.Replace(",", "."), out numValue))
                    newSolicitud.sa_alto = Convert.ToDecimal(numValue);
            }
            catch
            {
            }

            try
            {
                double numValue;
                if (Double.TryParse(txtAncho.Text.Replace(",", "."), out numValue))
                    newSolicitud.sa_ancho = Convert.ToDecimal(numValue);
            }
            catch
            {
            }

            try
            {
                double numValue;
                if (Double.TryParse(txtProfundidad.Text.Replace(",", "."), out numValue))
                    newSolicitud.sa_profundidad = Convert.ToDecimal(numValue);
            }
            catch
            {
            }

            // No comma replacement here: "12,5" fails Int32.TryParse and the lifetime keeps its
            // previous value.
            try
            {
                int numValue;
                if (Int32.TryParse(txtTiempoVida.Text, out numValue))
                    newSolicitud.sa_tiempoVidaUtil = numValue;
            }
            catch
            {
            }

            // The radio list must have a selection; int.Parse of an empty value throws. Only "1"
            // means true.
            if (int.Parse(rbIva.SelectedValue.ToString()) == 1)
                newSolicitud.sa_grabaIva = true;
            else
                newSolicitud.sa_grabaIva = false;

            if (int.Parse(rbIce.SelectedValue.ToString()) == 1)
                newSolicitud.sa_grabaIce = true;
            else
                newSolicitud.sa_grabaIce = false;

            if (int.Parse(rbVerde.SelectedValue.ToString()) == 1)
                newSolicitud.sa_impuestoVerde = true;
            else
                newSolicitud.sa_impuestoVerde = false;

            if (int.Parse(rbDescuento.SelectedValue.ToString()) == 1)
                newSolicitud.sa_restringidoDescuento = true;
            else
                newSolicitud.sa_restringidoDescuento = false;

            // Prices follow the same comma-to-dot pattern but stay as double, so no decimal
            // overflow case applies.
            try
            {
                double numValue;
                if (Double.TryParse(txtcosto.Text.Replace(",", "."), out numValue))
                    newSolicitud.sa_costo = Convert.ToDouble(numValue);
            }
            catch
            {
            }

            try
            {
                double numValue;
                if (Double.TryParse(txtpvf.Text.Replace(",", "."), out numValue))
                    newSolicitud.sa_pvf = Convert.ToDouble(numValue);
            }
            catch
            {
            }

            try
            {
                double numValue;
                if (Double.TryParse(txtpvp.Text.Replace(",", "."), out numValue))
                    newSolicitud.sa_pvp = Convert.ToDouble(numValue);
            }
            catch
            {
            }

            try
            {
                int numValue;
                if (Int32.TryParse(txtdevCad.Text, out numValue))
                    newSolicitud.sa_politicaDevolucion = numValue;
            }
            catch
            {
            }

            // Both states are reset to "CREADO" on every save, including updates of an existing
            // request.
            newSolicitud.sa_estado = "CREADO";
            newSolicitud.sa_estado_administrador = "CREADO";


            newSolicitud.sa_otraMarcaDescripcion = txtMarca.Text;

            newSolicitud.sa_producto_nuevo = rbNuevo.SelectedValue.Equals("1") ? true : false;
            newSolicitud.sa_reactivacion_producto = rbReactivacion.SelectedValue.Equals("1") ? true : false;
            newSolicitud.sa_codigo = txtCodigo.Text;

            // "-1" is the placeholder item and is stored as an empty string.
            if (!ddlDivision.SelectedValue.Equals("-1"))
            {
                newSolicitud.sa_division = ddlDivision.SelectedValue;
            }
            else
            {
                newSolicitud.sa_division = "";
            }

            if (!ddlAdquisicion.SelectedValue.Equals("-1"))
                newSolicitud.sa_adquisicion = ddlAdquisicion.SelectedValue;
            else
                newSolicitud.sa_adquisicion = "";



            newSolicitud.sa_venta_fraccion = rbVenta.SelectedValue.Equals("1") ? true : false;

            // These three fields are emptied on every save, whatever the loaded record held.
            newSolicitud.li_compania = "";
            newSolicitud.li_linea = "";
            newSolicitud.li_clase = "";

            newSolicitud.sa_id_familia = Convert.ToInt32(ddlFamilia.SelectedValue);
            newSolicitud.sa_modelo = txtModelo.Text;
            newSolicitud.sa_empaque = Convert.ToInt32(ddlEmpaque.SelectedValue);
            newSolicitud.sa_cantidad_empaque = Convert.ToInt32(txtCantidad.Text);
            newSolicitud.sa_id_tipo = Convert.ToInt32(ddlTipo.SelectedValue);
            newSolicitud.sa_id_consumidor = Convert.ToInt32(ddlConsumidor.SelectedValue);
            newSolicitud.sa_deducible = ddlDeducible.SelectedValue;
            newSolicitud.sa_id_via_administracion = Convert.ToInt32(ddlviaAdministracion.SelectedValue);
            newSolicitud.sa_codigo_msp = "";
            newSolicitud.sa_descripcion_cum_msp = txtdescripcionMSP.Text;
            newSolicitud.sa_cum_rs = txtCumRS.Text;
            newSolicitud.sa_autorizacion_distribucion = txtAutorizacion.Text;
            // The initial value is always overwritten by TryParse; unparsable or empty text stores
            // null.
            DateTime fechaCaducidadDistrubicion = DateTime.Now;
            if (DateTime.TryParse(txtFechaDistribucion.Text, out fechaCaducidadDistrubicion))
            {
                newSolicitud.sa_caducidad_distribucion = fechaCaducidadDistrubicion;
            }
            else
            {
                newSolicitud.sa_caducidad_distribucion = null;
            }
            // Tri-state: no selection gives null, "1" gives true, and any other value gives false.
            // The same rule holds for the virtual and service lists below.
            if (String.IsNullOrEmpty(rbVadecum.SelectedValue))
                newSolicitud.sa_vadecum = null;
            else
                newSolicitud.sa_vadecum = (rbVadecum.SelectedValue.Equals("1")) ? true : false;

            newSolicitud.sa_id_nivel = 0;


            if (String.IsNullOrEmpty(rbVirtual.SelectedValue))
                newSolicitud.sa_es_virtual = null;
            else
                newSolicitud.sa_es_virtual = (rbVirtual.SelectedValue.Equals("1")) ? true : false;


            if (String.IsNullOrEmpty(rbServicio.SelectedValue))
                newSolicitud.sa_es_servicio = null;
            else
                newSolicitud.sa_es_servicio = (rbServicio.SelectedValue.Equals("1")) ? true : false;



            // Fixed at zero on every save, as are the item and level values nearby.
            newSolicitud.sa_fac_venta_pos = 0;
            newSolicitud.sa_cantidad_fac_venta_pos = 0;
            newSolicitud.sa_fac_distribucion = 0;
            newSolicitud.sa_cantidad_fac_distribucion = 0;
            newSolicitud.sa_forma_farmaceutica_otra = txtOtraFormaFarmaceutica.Text;
            newSolicitud.sa_concentracion_otra = "";

            //marca descripcion
            newSolicitud.sa_marca_descripcion = txtMarca.Text;


            // Same comma-to-dot pattern as the measures. The variable "var" is not used by the
            // parse.
            try
            {
                double numValue;
                String var = txtDescuentoProdNuevo.Text.Replace(",", ".");
                if (Double.TryParse(txtDescuentoProdNuevo.Text.Replace(",", "."), out numValue))
                    newSolicitud.sa_descuento_producto_nuevo = Convert.ToDouble(numValue);
            }
            catch
            {
            }

            try
            {
                double numValue;
                String var = txtDescuentoCompra.Text.Replace(",", ".");
                if (Double.TryParse(txtDescuentoCompra.Text.Replace(",", "."), out numValue))
                    newSolicitud.sa_descuento_compra = Convert.ToDouble(numValue);
            }
            catch
            {
            }


            try
            {
                double numValue;
                String var = txtBonificacionCompra.Text.Replace(",", ".");
                if (Double.TryParse(txtBonificacionCompra.Text.Replace(",", "."), out numValue))
                    newSolicitud.sa_bonificacion_compra = Convert.ToDouble(numValue);
            }
            catch
            {
            }


            newSolicitud.sa_nombre_laboratorio_fabricante = txtNombreLaboratorioFabrica.Text;

            // Wrapped in try, so a missing selection keeps the loaded value. The flammable flag
            // below has no try and throws instead.
            try
            {
                if (int.Parse(rbFotosensible.SelectedValue.ToString()) == 1)
                    newSolicitud.sa_fotosensible = true;
                else
                    newSolicitud.sa_fotosensible = false;
            }
            catch { }

            if (int.Parse(rbInflamable.SelectedValue.ToString()) == 1)
                newSolicitud.sa_inflamable = true;
            else
                newSolicitud.sa_inflamable = false;

            newSolicitud.sa_efectos_secundarios = txtEfectosSecundarios.Text;
            newSolicitud.sa_id_tipo_unidad_medida = int.Parse(dllUnidadMedida.SelectedValue.ToString());
            newSolicitud.sa_id_tipo_embalaje_primario = int.Parse(ddlEmbalajePrimario.SelectedValue.ToString());
            newSolicitud.sa_id_tipo_embalaje_secundario = int.Parse(ddlEmbalajeSecundario.SelectedValue.ToString());
            // int.Parse on raw text: an empty or decimal quantity throws and stops the save.
            newSolicitud.sa_cant_embalaje_primario = int.Parse(txtCantidadEmbalajePrimario.Text);
            newSolicitud.sa_cant_embalaje_secundario = int.Parse(txtCantEmbalajeSecundario.Text);
            newSolicitud.sa_sabor = txtSabor.Text;
            newSolicitud.sa_aroma = txtAroma.Text;
            newSolicitud.sa_talla = txtTalla.Text;
            newSolicitud.sa_modo_empleo = txtModoEmpleo.Text;

            if (rbReemplazoHerencia.SelectedValue.Equals("1"))
            {
                newSolicitud.sa_reemplazo_herencia = true;
            }
            else
            {
                newSolicitud.sa_reemplazo_herencia = false;
            }
            newSolicitud.sa_codigo_reemplazo = txtCodigoReemplazo.Text;

            // Maximum temperature is read only when "1" is chosen. Convert.ToInt32 then needs
            // whole-number text, so "" or "8,5" throws.
            if (rbTemperaturaA.SelectedValue.ToString().Equals("1"))
            {
                newSolicitud.sa_maxTemperatura = Convert.ToInt32(txtmaxT.Text);
            }
            else
            {
                newSolicitud.sa_maxTemperatura = 0;
            }


            newSolicitud.id_pais = int.Parse(ddlPaisFabricante.SelectedValue.ToString());



            if (int.Parse(rbCertificado.SelectedValue.ToString()) == 1)
                newSolicitud.sa_certificado = true;
            else
                newSolicitud.sa_certificado = false;

            newSolicitud.sa_itemSftp = 0;

            newSolicitud.sa_formaAgrupada = ddlFormaAgrupada.SelectedValue.ToString();

            // Unlike the TryParse blocks, a parse failure stores an explicit 0 here rather than
            // keeping the previous value, and commas are not replaced.
            try
            {
                newSolicitud.sa_precioTechoStfp = double.Parse(txtPrecioTecho.Text.ToString());
            }
            catch { newSolicitud.sa_precioTechoStfp = (double)0; };

            try
            {
                newSolicitud.sa_precioPresentacion = double.Parse(txtPreciotechoPresen.Text.ToString());
            }
            catch { newSolicitud.sa_precioPresentacion = (double)0; };

            // Empty text stores a fixed default date. Non-empty text must be a date DateTime.Parse
            // accepts, or the save throws.
            if (String.IsNullOrEmpty(txtFechaFijacion.Text))
            {
                newSolicitud.sa_fechaFijacion = new DateTime(2000, 1, 1);
            }
            else
            {
                newSolicitud.sa_fechaFijacion = DateTime.Parse(txtFechaFijacion.Text);
            }

            // Same guarded pattern as the photosensitive flag: a failed parse leaves the loaded
            // value.
            try
            {
                if (int.Parse(rbEnvioMuestra.SelectedValue.ToString()) == 1)
                    newSolicitud.sa_envio_muestra = true;
                else
                    newSolicitud.sa_envio_muestra = false;
            }
            catch { }


            #region limpiar lista desplegable

            // Removes placeholder barcode entries from the page's own list before it is sent.
            // Walking backwards keeps indexes valid after RemoveAt: for items "0", "A", "manual",
            // index 2 removes "manual", index 1 keeps "A", and index 0 removes "0", leaving only
            // "A".
            DropDownList ltsCodigoEan13_valores = this.ltsCodigoEan13;
            string[] valoresABorrar = new string[] { "0", "manual", "" };
            for (int i = ltsCodigoEan13_valores.Items.Count - 1; i >= 0; i--)
            {
                ListItem item = ltsCodigoEan13_valores.Items[i];
                if (valoresABorrar.Contains(item.Value))
                {
                    ltsCodigoEan13_valores.Items.RemoveAt(i);
                }
            }

            #endregion

            // Only the update path passes the barcode list from getCodigoBarras; an insert sends
            // the request alone.
            consulta = transaccion == "editar" ? cl.getUpdatePoducto(newSolicitud, getCodigoBarras(ltsCodigoEan13.Items, newSolicitud.sa_idsolicitud)) : cl.getGuardarPoducto(newSolicitud);
            // Only the exact reply "OK" counts as success; any other reply shows no message and
            // leaves the session unchanged.
            if (consulta == "OK")
            {
                // Storing the request here is what sends the next click down the session branch of
                // the edit path.
                Session["Solicitud"] = newSolicitud;
                string script = "Datos guardados en el formulario.";
                // The fixed text is placed inside single quotes in the alert call and contains no
                // quote of its own.
                ClientScript.RegisterStartupScript(GetType(), "alert", "alert('" + script + "');", true);
            }
        }
    }
}
