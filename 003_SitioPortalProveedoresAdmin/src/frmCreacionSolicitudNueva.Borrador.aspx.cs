/*
 * Drives the document and image upload modal of a product creation request and saves the request
 * form. btnAbrir_Dialogo and btnAbrir_DialogoImagen switch between two layouts of the seven modal
 * sections and open the modal through a client startup script; the two close handlers make every
 * section visible again and close it. gvDocumentos_RowCommand picks which dialog to open from the
 * clicked row. validarGuardarEnviar checks that each mandatory document type of gvDocumentos has
 * an uploaded file, and btnSoloGuardar_Click copies the form into a tbl_SolicitudArticulos and
 * either updates or inserts it. The request number in lblNrosolicitud and the session keys
 * "Solicitud", "Proveedor" and "modulo" are the state these steps share.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Entidades;
using ClosedXML.Excel;
using Newtonsoft.Json;
using Entidades.constantes;

namespace SitioPortalProveedoresAdmin
{
    public partial class frmCreacionSolicitudNueva : System.Web.UI.Page
    {
        /// <summary>
        /// Opens the document dialog for one document type: clears the modal, shows sections 1 to 4
        /// and 6 and hides 5 and 7, which are the sections btnAbrir_DialogoImagen shows. It then
        /// narrows the layout by the product type's parametrization and prefills the fields from
        /// the document already stored for this request.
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
            // This must run before the document lookup below, which reads the type back from
            // ddltipoDocumento.SelectedValue. A list control throws ArgumentOutOfRangeException
            // when the value is not one of its items.
            ddltipoDocumento.SelectedValue = idTipoDocumento.ToString();

            wcfProveedor.IwcfProveedorClient client = new wcfProveedor.IwcfProveedorClient();

            tbl_ParametrizadoTipoProducto parametrizado = new tbl_ParametrizadoTipoProducto();
            // The parametrization is keyed by the selected product and the document type, so
            // ddlProducto must hold a numeric value here or Convert.ToInt32 throws.
            String Json = client.getParametrizadoById(Convert.ToInt32(ddlProducto.SelectedValue), idTipoDocumento);
            parametrizado = JsonConvert.DeserializeObject<tbl_ParametrizadoTipoProducto>(Json);
            // When the product type does not require a document code, the code box and its title
            // are hidden. They keep no ViewState, so the next opening starts with them shown.
            if (!parametrizado.ptp_codigo_documento)
            {
                codigoDocumento.Visible = false;
                titleCodigoDoc.Visible = false;
            }

            // Without configured document dates, sections 2 and 3 are hidden on top of the layout
            // set above.
            if (!parametrizado.ptp_fechas_documento)
            {
                seccion2.Visible = false;
                seccion3.Visible = false;
            }

            var documento = client.getDocumentoBySolicitudTipoProdAndModulo(lblNrosolicitud.Text, ddlProducto.SelectedValue, ddltipoDocumento.SelectedValue, false, ProductosConst.MODULO_ADMINISTRADOR);
            tbl_DocumentosSolicitudArticulos documentos = JsonConvert.DeserializeObject<tbl_DocumentosSolicitudArticulos>(documento);


            // The pattern match fails on a null result, so when no stored document comes back the
            // prefill is skipped and the fields keep whatever limpiarCamposModal left in them.
            if (documentos is tbl_DocumentosSolicitudArticulos documentoDatos)
            {
                codigoDocumento.Text = documentoDatos.dsa_codigodocumento;

                string fechacdpac = documentoDatos.dsa_fechainicio.ToShortDateString();

                // The dates are written as zero-padded year-month-day text, independent of the
                // server culture.
                txtFechaInicio.Text = documentoDatos.dsa_fechainicio.ToString("yyyy-MM-dd");
                txtFechaFin.Text = documentoDatos.dsa_fechafin.ToString("yyyy-MM-dd");
                txtFechaExtension.Text = documentoDatos.dsa_fechaextension.ToString("yyyy-MM-dd");



                lblDocumentoNombre.Text = documentoDatos.dsa_nombrearchivo;
                lblDocumentoNombre.Text = "Archivo Cargado: " + documentoDatos.dsa_nombrearchivo;

            }

            // The startup script runs in the browser after the response loads. The close handlers
            // use the same "mensaje" key, and a second registration with the same type and key in
            // one request is ignored.
            ScriptManager.RegisterStartupScript(Page, GetType(), "mensaje", " Modal.open();", true);

        }

        /// <summary>
        /// Unlike btnAbrir_Dialogo, this does not call limpiarCamposModal, so the document fields
        /// keep their values; only sections 5 and 7 are shown.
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

            ScriptManager.RegisterStartupScript(Page, GetType(), "mensaje", " Modal.open();", true);

        }

        /// <summary>
        /// Both close handlers make all seven sections visible, so the next open starts from a full
        /// layout before it hides its own sections.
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
            ScriptManager.RegisterStartupScript(Page, GetType(), "mensaje", " Modal.close();", true);
        }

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
            ScriptManager.RegisterStartupScript(Page, GetType(), "mensaje", " Modal.close();", true);
        }

        /// <summary>
        /// Returns "error" at the first mandatory document type with no uploaded file, otherwise
        /// "ok".
        /// </summary>
        public string validarGuardarEnviar()
        {
            // Both lists are fetched once for the whole request under "CREACION": PDFs are matched
            // per document type, while PNGs count for the images row as a whole.
            String documentos = cl.getDocumentosSolicitudes(lblNrosolicitud.Text, ".pdf", "CREACION");
            List<tbl_DocumentosSolicitudArticulos> documentosPdf = JsonConvert.DeserializeObject<List<tbl_DocumentosSolicitudArticulos>>(documentos);
            String imagenes = cl.getDocumentosSolicitudes(lblNrosolicitud.Text, ".png", "CREACION");
            List<tbl_DocumentosSolicitudArticulos> imagenesPng = JsonConvert.DeserializeObject<List<tbl_DocumentosSolicitudArticulos>>(imagenes);
            var validacion = "ok";
            // Each grid row holds the document type id in cell 0 and its description in cell 1.
            foreach (GridViewRow item in gvDocumentos.Rows)
            {
                // FindLast takes the most recently listed PDF of this row's type, or null when
                // there is none.
                var documentoPdf = documentosPdf.FindLast(x => x.dsa_idtipodocumento == Convert.ToInt32(item.Cells[0].Text));
                // The parametrization is fetched for every row, so the cost grows with the number
                // of rows.
                var jsonParemtrizado = cl.getParametrizadoById(Convert.ToInt32(ddlProducto.SelectedValue), Convert.ToInt32(item.Cells[0].Text));
                tbl_ParametrizadoTipoProducto documentosParametrizados = JsonConvert.DeserializeObject<tbl_ParametrizadoTipoProducto>(jsonParemtrizado);

                if (documentosParametrizados.ptp_obligatoriedad)
                {
                    // The cell text is HTML-decoded because the grid encodes it (an accented "á"
                    // can arrive as an entity), and it is lowercased so "Imágenes" matches.
                    String nombreDoc = HttpUtility.HtmlDecode(item.Cells[1].Text).ToLower();

                    if (nombreDoc.EndsWith("imagenes") || nombreDoc.EndsWith("imágenes"))
                    {
                        // Any PNG of the request satisfies the images row. For example, a
                        // mandatory PDF row of type 3 with a matching PDF plus a mandatory images
                        // row with no PNG returns "error" at the images row.
                        if (imagenesPng.Count.Equals(0))
                        {
                            return "error";
                        }
                    }
                    else
                    {
                        if (documentoPdf == null)
                        {
                            return "error";
                        }
                        else
                        {
                            validacion = "ok";
                        }
                    }
                }
            }

            return validacion;
        }

        /// <summary>
        /// The document buttons of gvDocumentos (cargarBotonesImagenes) carry the type id as command name and
        /// the description as argument: the images row opens the image dialog, any other the document dialog.
        /// </summary>
        protected void gvDocumentos_RowCommand(Object sender, GridViewCommandEventArgs e)
        {
            string descripcion = HttpUtility.HtmlDecode(e.CommandArgument.ToString()).ToLower();
            if (descripcion.EndsWith("imagenes") || descripcion.EndsWith("imágenes"))
                btnAbrir_DialogoImagen();
            else
                btnAbrir_Dialogo(Convert.ToInt32(e.CommandName));
        }

        #region sologuardar
        /// <summary>
        /// Builds the request from every form control, then calls the update when the request
        /// already exists and the insert otherwise. Success is reported with a browser alert and
        /// stored in Session["Solicitud"], so later saves in the same session take the update path.
        /// </summary>
        public void btnSoloGuardar_Click(object sender, EventArgs e)
        {
            Entidades.tbl_SolicitudArticulos solicitud = new Entidades.tbl_SolicitudArticulos();
            String jsonVerificar;
            String verificacion = "";
            String salidaGuardar = "OK";
            // Session["modulo"] must be set; this read sits outside the try block, so a missing
            // key throws a NullReferenceException.
            String modulo = Session["modulo"].ToString();

            try
            {
                // A request already kept in session is always edited. Its stored copy is reloaded,
                // and when the list holds several rows the loop leaves the last one in solicitud.
                if (Session["Solicitud"] != null)
                {
                    verificacion = "editar";
                    Entidades.tbl_SolicitudArticulos valores = (Entidades.tbl_SolicitudArticulos)Session["Solicitud"];
                    jsonVerificar = cl.getVerificarSolicitud(valores.sa_idsolicitud, false);
                    List<tbl_SolicitudArticulos> listverificar = JsonConvert.DeserializeObject<List<tbl_SolicitudArticulos>>(jsonVerificar);

                    foreach (Entidades.tbl_SolicitudArticulos item in listverificar)
                    {
                        solicitud = item;
                    }

                }
                else
                {
                    jsonVerificar = cl.getVerificarSolicitud(lblNrosolicitud.Text, false);
                    List<tbl_SolicitudArticulos> listverificar = JsonConvert.DeserializeObject<List<tbl_SolicitudArticulos>>(jsonVerificar);

                    // With nothing in session, the request number decides: an existing row means
                    // edit, no row means a new insert that starts from an empty entity.
                    if (listverificar.Count > 0)
                    {
                        verificacion = "editar";
                        foreach (Entidades.tbl_SolicitudArticulos item in listverificar)
                        {
                            solicitud = item;
                        }
                    }
                    else
                    {
                        verificacion = "guardar";
                    }
                }
            }

            catch
            {
                // Any failure while checking the request ends the click silently: nothing is saved
                // and no message is shown.
                return;
            }

            String proveed = Session["Proveedor"].ToString();
            // The provider is kept in session as a JSON string and must be present, since ToString
            // on a missing key throws.
            Entidades.Proveedor proveedor = JsonConvert.DeserializeObject<Entidades.Proveedor>(proveed);
            String empleado = Session["Empleado"].ToString();

            solicitud.sa_idsolicitud = lblNrosolicitud.Text;
            // A stored coding code is kept, and a missing one becomes an empty string rather than
            // null.
            solicitud.sa_codigoCodificacion = solicitud.sa_codigoCodificacion ?? "";
            solicitud.sa_numero_idproveedor = proveedor.numero_idproveedor;
            solicitud.sa_tipoProducto = long.Parse(ddlProducto.SelectedValue.ToString());
            solicitud.sa_numero_idcomprador = ddlComprador.SelectedValue;
            solicitud.sa_laboratorio = ddlLFabricante.SelectedValue;
            solicitud.sa_origen = int.Parse(ddlPLFabricante.SelectedValue.ToString());
            solicitud.sa_descripcion = txtNombre.Text.ToUpper();
            solicitud.sa_presentacion = txtPresentacion.Text;
            solicitud.sa_codigoBarraCaja = txtCB14.Text;
            solicitud.sa_marca = 0;
            solicitud.sa_codigoBarra = txtCB13.Text;

            solicitud.sa_masterPack = int.Parse(ddlMasterP.SelectedValue.ToString());
            solicitud.sa_cantidadMasterPack = int.Parse(txtMasterP.Text);
            solicitud.sa_condicionAlmacenamiento = int.Parse(ddlCondiciones.SelectedValue.ToString());
            // Selected values other than the "-1" placeholder are joined with "|": selecting "2",
            // "5" and "-1" gives "2|5", and selecting none gives an empty string.
            solicitud.sa_tipoMedicamento =
                String.Join("|",
                    lbTipoMedicina.Items
                        .Cast<ListItem>()
                        .Where(item => item.Selected == true && item.Value != "-1")
                        .Select(item => item.Value)
                    );
            solicitud.sa_clasificacionMedicamento = ddlCTipoMedicina.SelectedValue.ToString();
            solicitud.sa_principioActivo = txtPrincipio.Text;
            solicitud.sa_formaFarmaceutica = int.Parse(ddlFFarmaceutica.SelectedValue.ToString());
            solicitud.sa_indicaciones = txtIndicaciones.Text;
            solicitud.sa_posologia = txtPosologia.Text;
            solicitud.sa_contraindicaciones = txtContraInd.Text;
            solicitud.sa_regimenPrecios = ddlRegimenPrecio.SelectedValue.ToString();
            solicitud.sa_clasificacion1 = ddlCat1.SelectedValue.ToString();
            solicitud.sa_clasificacion2 = ddlCat2.SelectedValue.ToString();
            solicitud.sa_clasificacion3 = ddlCat3.SelectedValue.ToString();
            solicitud.sa_clasificacion4 = ddlCat4.SelectedValue.ToString();
            solicitud.sa_clasificacion5 = ddlCat5.SelectedValue.ToString();
            // When cold chain is off, both limits are forced to 0. When it is on, a limit that
            // does not parse as an integer also ends up 0, because TryParse writes 0 on failure.
            if (rbCadenaFrio.SelectedValue.ToString().Equals("1"))
            {
                solicitud.sa_cadenaFrio = true;
                int minCadenaFrio;
                int maxCadenaFrio;
                int.TryParse(txtmin.Text, out minCadenaFrio);
                int.TryParse(txtmax.Text, out maxCadenaFrio);
                solicitud.sa_minCadenaFrio = minCadenaFrio;
                solicitud.sa_maxCadenaFrio = maxCadenaFrio;
            }
            else
            {
                solicitud.sa_cadenaFrio = false;
                solicitud.sa_minCadenaFrio = 0;
                solicitud.sa_maxCadenaFrio = 0;
            }

            solicitud.sa_recomendaciones = txtrecomenda.Text;
            solicitud.sa_ProductoSimilar = txtProdSimilar.Text;

            try
            {
                // Commas become dots before parsing, so "2,5" reads as 2.5 under a culture whose
                // decimal separator is a dot. A failed parse is swallowed, and the property keeps
                // its previous value: the stored one when editing, the entity's initial one when
                // new.
                solicitud.sa_peso = Convert.ToDecimal(double.Parse(txtpeso.Text.Replace(",", ".")));


            }
            catch { }
            try
            {
                solicitud.sa_alto = Convert.ToDecimal(double.Parse(txtAlto.Text.Replace(",", ".")));
            }
            catch { }
            try
            {
                solicitud.sa_ancho = Convert.ToDecimal(double.Parse(txtAncho.Text.Replace(",", ".")));
            }
            catch { }
            try
            {
                solicitud.sa_profundidad = Convert.ToDecimal(double.Parse(txtProfundidad.Text.Replace(",", ".")));
            }
            catch { }
            try
            {
                solicitud.sa_tiempoVidaUtil = int.Parse(txtTiempoVida.Text);
            }
            catch { }

            // These tax radio lists must have a selection: int.Parse of an empty value throws
            // FormatException, and these lines are not guarded.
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

            if (int.Parse(rbVerde.SelectedValue.ToString()) == 1)
            {
                solicitud.sa_impuestoVerde = true;
            }
            else
            {
                solicitud.sa_impuestoVerde = false;
            }

            if (int.Parse(rbDescuento.SelectedValue.ToString()) == 1)
            {
                solicitud.sa_restringidoDescuento = true;
            }
            else
            {
                solicitud.sa_restringidoDescuento = false;
            }

            try
            {
                solicitud.sa_costo = Convert.ToDouble(double.Parse(txtcosto.Text.Replace(",", ".")));
            }
            catch { }
            try
            {
                solicitud.sa_pvf = Convert.ToDouble(double.Parse(txtpvf.Text.Replace(",", ".")));
            }
            catch { }
            try
            {
                solicitud.sa_pvp = Convert.ToDouble(double.Parse(txtpvp.Text.Replace(",", ".")));
            }
            catch { }
            try
            {
                solicitud.sa_politicaDevolucion = int.Parse(txtdevCad.Text);
            }
            catch { }

            // Every save, including an edit, sets both the general and the administrator state
            // back to "CREADO".
            solicitud.sa_estado = "CREADO";
            solicitud.sa_estado_administrador = "CREADO";

            solicitud.sa_otraMarcaDescripcion = txtMarca.Text;

            solicitud.sa_producto_nuevo = rbNuevo.SelectedValue.Equals("1") ? true : false;
            solicitud.sa_reactivacion_producto = rbReactivacion.SelectedValue.Equals("1") ? true : false;
            solicitud.sa_codigo = txtCodigo.Text;

            // The "-1" placeholder of the division and acquisition lists is stored as an empty
            // string.
            if (!ddlDivision.SelectedValue.Equals("-1"))
            {
                solicitud.sa_division = ddlDivision.SelectedValue;
            }
            else
            {
                solicitud.sa_division = "";
            }

            if (!ddlAdquisicion.SelectedValue.Equals("-1"))
                solicitud.sa_adquisicion = ddlAdquisicion.SelectedValue;
            else
                solicitud.sa_adquisicion = "";

            solicitud.sa_venta_fraccion = rbVenta.SelectedValue.Equals("1") ? true : false;
            solicitud.li_compania = "";
            solicitud.li_linea = "";
            solicitud.li_clase = "";
            // These Convert.ToInt32 calls are unguarded, so each of these lists and txtCantidad
            // must hold a whole number.
            solicitud.sa_id_familia = Convert.ToInt32(ddlFamilia.SelectedValue);
            solicitud.sa_modelo = txtModelo.Text;
            solicitud.sa_empaque = Convert.ToInt32(ddlEmpaque.SelectedValue);
            solicitud.sa_cantidad_empaque = Convert.ToInt32(txtCantidad.Text);
            solicitud.sa_id_tipo = Convert.ToInt32(ddlTipo.SelectedValue);
            solicitud.sa_id_consumidor = Convert.ToInt32(ddlConsumidor.SelectedValue);
            solicitud.sa_deducible = ddlDeducible.SelectedValue;
            solicitud.sa_id_via_administracion = Convert.ToInt32(ddlviaAdministracion.SelectedValue);
            solicitud.sa_codigo_msp = "";
            solicitud.sa_descripcion_cum_msp = txtdescripcionMSP.Text;
            solicitud.sa_cum_rs = txtCumRS.Text;
            solicitud.sa_autorizacion_distribucion = txtAutorizacion.Text;
            DateTime fecha = DateTime.Now;
            // TryParse overwrites fecha even when it fails, so the initial DateTime.Now never
            // reaches the entity; empty or unreadable text stores null.
            if (DateTime.TryParse(txtFechaDistribucion.Text, out fecha))
            {
                solicitud.sa_caducidad_distribucion = fecha;
            }
            else
            {
                solicitud.sa_caducidad_distribucion = null;
            }

            // These three flags are tri-state: no selection stores null, "1" stores true and any
            // other value stores false.
            if (String.IsNullOrEmpty(rbVadecum.SelectedValue))
                solicitud.sa_vadecum = null;
            else
                solicitud.sa_vadecum = rbVadecum.SelectedValue.Equals("1") ? true : false;

            solicitud.sa_id_nivel = 0;

            if (String.IsNullOrEmpty(rbVirtual.SelectedValue))
                solicitud.sa_es_virtual = null;
            else
                solicitud.sa_es_virtual = rbVirtual.SelectedValue.Equals("1") ? true : false;

            if (String.IsNullOrEmpty(rbServicio.SelectedValue))
                solicitud.sa_es_servicio = null;
            else
                solicitud.sa_es_servicio = rbServicio.SelectedValue.Equals("1") ? true : false;

            solicitud.sa_fac_venta_pos = 0;
            solicitud.sa_cantidad_fac_venta_pos = 0;
            solicitud.sa_fac_distribucion = 0;
            solicitud.sa_cantidad_fac_distribucion = 0;
            solicitud.sa_forma_farmaceutica_otra = txtOtraFormaFarmaceutica.Text;
            solicitud.sa_concentracion_otra = "";
            solicitud.sa_marca_descripcion = txtMarca.Text;
            try
            {
                var jsonStringNew = txtDescuentoProdNuevo.Text.Replace(",", ".");
                // A value that does not parse leaves the discount at its previous value instead of
                // zero.
                if (double.TryParse(txtDescuentoProdNuevo.Text.Replace(",", "."), out double value))
                    solicitud.sa_descuento_producto_nuevo = Convert.ToDouble(value);
            }
            catch { }

            try
            {
                var jsonStringNew = txtDescuentoCompra.Text.Replace(",", ".");
                if (double.TryParse(txtDescuentoCompra.Text.Replace(",", "."), out double value))
                    solicitud.sa_descuento_compra = Convert.ToDouble(value);
            }
            catch { }

            try
            {
                var jsonStringNew = txtBonificacionCompra.Text.Replace(",", ".");
                if (double.TryParse(txtBonificacionCompra.Text.Replace(",", "."), out double value))
                    solicitud.sa_bonificacion_compra = Convert.ToDouble(value);
            }
            catch { }

            solicitud.sa_nombre_laboratorio_fabricante = txtNombreLaboratorioFabrica.Text;
            // An empty photosensitive selection is swallowed and keeps the previous value, while
            // the flammable list below is unguarded and must have a selection.
            try
            {
                if (int.Parse(rbFotosensible.SelectedValue.ToString()) == 1)
                {
                    solicitud.sa_fotosensible = true;
                }
                else
                {
                    solicitud.sa_fotosensible = false;
                }

            }
            catch { }


            if (int.Parse(rbInflamable.SelectedValue.ToString()) == 1)
            {
                solicitud.sa_inflamable = true;
            }
            else
            {
                solicitud.sa_inflamable = false;
            }
            solicitud.sa_efectos_secundarios = txtEfectosSecundarios.Text;
            // The unit, packaging type lists and both packaging quantity boxes must all parse as
            // integers, or the save aborts with an exception.
            solicitud.sa_id_tipo_unidad_medida = int.Parse(dllUnidadMedida.SelectedValue.ToString());
            solicitud.sa_id_tipo_embalaje_primario = int.Parse(ddlEmbalajePrimario.SelectedValue.ToString());
            solicitud.sa_id_tipo_embalaje_secundario = int.Parse(ddlEmbalajeSecundario.SelectedValue.ToString());
            solicitud.sa_cant_embalaje_primario = int.Parse(txtCantidadEmbalajePrimario.Text);
            solicitud.sa_cant_embalaje_secundario = int.Parse(txtCantEmbalajeSecundario.Text);
            solicitud.sa_sabor = txtSabor.Text;
            solicitud.sa_aroma = txtAroma.Text;
            solicitud.sa_talla = txtTalla.Text;
            solicitud.sa_modo_empleo = txtModoEmpleo.Text;

            if (rbReemplazoHerencia.SelectedValue.Equals("1"))
            {
                solicitud.sa_reemplazo_herencia = true;
            }
            else
            {
                solicitud.sa_reemplazo_herencia = false;
            }

            solicitud.sa_codigo_reemplazo = txtCodigoReemplazo.Text;

            // The maximum temperature is read only when rbTemperaturaA is "1", and txtmaxT must
            // then hold a whole number; otherwise 0 is stored.
            if (rbTemperaturaA.SelectedValue.ToString().Equals("1"))
            {
                solicitud.sa_maxTemperatura = Convert.ToInt32(txtmaxT.Text);
            }
            else
            {
                solicitud.sa_maxTemperatura = 0;
            }

            solicitud.id_pais = int.Parse(ddlPaisFabricante.SelectedValue.ToString());
            if (int.Parse(rbCertificado.SelectedValue.ToString()) == 1)
            {
                solicitud.sa_certificado = true;
            }
            else
            {
                solicitud.sa_certificado = false;
            }
            solicitud.sa_itemSftp = 0;
            solicitud.sa_formaAgrupada = ddlFormaAgrupada.SelectedValue.ToString();
            try
            {
                // These two prices fall back to 0 on a failed parse, unlike the costs above, and
                // no comma is replaced here.
                solicitud.sa_precioTechoStfp = double.Parse(txtPrecioTecho.Text.ToString());
            }
            catch
            {
                solicitud.sa_precioTechoStfp = 0;
            }
            try
            {
                solicitud.sa_precioPresentacion = double.Parse(txtPreciotechoPresen.Text.ToString());
            }
            catch
            {
                solicitud.sa_precioPresentacion = 0;
            }

            // An empty fixing date stores a fixed sentinel DateTime set in this code, while
            // non-empty text that DateTime.Parse cannot read throws.
            if (string.IsNullOrEmpty(txtFechaFijacion.Text))
            {
                solicitud.sa_fechaFijacion = new DateTime(2000, 01, 01);
            }
            else
            {
                solicitud.sa_fechaFijacion = DateTime.Parse(txtFechaFijacion.Text);
            }

            try
            {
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

            DropDownList l = ltsCodigoEan13;
            string[] removeValues = { "0", "manual", "" };

            // The loop walks backwards so RemoveAt does not shift items still to be visited. For
            // values "0", "A", "manual", it removes index 2, keeps index 1 and removes index 0,
            // which leaves only "A". The removal also changes the list the page renders.
            for (int i = l.Items.Count - 1; i >= 0; i--)
            {
                ListItem item = l.Items[i];
                if (removeValues.Contains(item.Value))
                {
                    l.Items.RemoveAt(i);
                }
            }

            // Only the update sends the barcodes built by getCodigoBarras from the filtered list;
            // the insert sends the entity alone.
            salidaGuardar = verificacion == "editar" ? cl.getUpdatePoducto(solicitud, getCodigoBarras(ltsCodigoEan13.Items, solicitud.sa_idsolicitud)) : cl.getGuardarPoducto(solicitud);

            // Only the exact reply "OK" updates the session and shows the alert; any other reply
            // leaves the page without a message.
            if (salidaGuardar == "OK")
            {
                Session["Solicitud"] = solicitud;
                string html = "Datos guardados en el formulario.";
                ClientScript.RegisterStartupScript(this.GetType(), "alert", "alert('" + html + "');", true);
            }
        }

        #endregion

    }
}
