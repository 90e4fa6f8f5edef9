/*
 * Runs the document, image, classification and acquisitions-decision part of the product request
 * form. Uploaded PDFs and PNG images are checked for size, type and, for images, pixel size. They
 * are then stored for the request number in lblNrosolicitud under module "CREACION" through
 * service calls whose JSON answers Newtonsoft turns into Entidades types. The five ATC
 * classification drop-downs fill each other in a cascade from level 1 down to level 5. The
 * approve, return and reject buttons first open a confirmation dialog, and its confirm handler
 * saves the request taken from Session["Solicitud"] and mails a template. Most failed checks write
 * a red label and register the startup script "Modal.open();" so the upload dialog is shown again
 * after the postback.
 */
using System;
using System.IO;
using System.Web.UI;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI.WebControls;
using AccesoZALNETRA_API;
using SitioPortalProveedoresAdmin.wcfProveedor;
using Entidades;
using Newtonsoft.Json;
using System.Drawing;

namespace SitioPortalProveedoresAdmin
{
    public partial class FormularioProducto : System.Web.UI.Page
    {
        /// <summary>
        /// Previews what archivoUpload holds. A .jpg is saved to disk and shown in
        /// visualizadorImagenDoc, a .pdf replaces the whole response, and any other extension gets
        /// an error. When no file was posted, it streams the stored document for the selected
        /// request, product and document type as a PDF download, or reports that nothing was
        /// uploaded.
        /// </summary>
        protected void AbrirArchivo(object sender, EventArgs e)
        {
            var fileUpload = this.archivoUpload;
            byte[] archivoBytes = null;
            if (fileUpload.HasFile && fileUpload.PostedFile != null)
            {
                String fileName = fileUpload.FileName.ToString();
                HttpPostedFile file = archivoUpload.PostedFile;
                // GetExtension keeps the dot and ToLower folds case, so "Foto.JPG" yields ".jpg"
                // and matches below.
                string extension = System.IO.Path.GetExtension(fileUpload.FileName.ToString()).ToLower();
                if (extension.Equals(".jpg"))
                {
                    // MapPath turns the virtual folder into a disk path, and the folder is created
                    // on first use because SaveAs writes into an existing directory.
                    string root = Server.MapPath("~/Files/");
                    if (!System.IO.Directory.Exists(root))
                    {
                        System.IO.Directory.CreateDirectory(root);
                    }
                    // A Guid in "N" format is 32 hex digits with no hyphens, so each preview gets
                    // its own file name and two users never overwrite each other's preview.
                    string nombreTemporal = "temporal" + Guid.NewGuid().ToString("N") + extension;
                    try
                    {
                        archivoUpload.SaveAs(root + nombreTemporal);
                        visualizadorImagenDoc.ImageUrl = "~/Files/" + nombreTemporal;
                    }
                    catch (Exception)
                    {
                        // If the save fails, the preview falls back to the placeholder image and
                        // the dialog is reopened with the message.
                        mensajeDocumento.Text = "Debe Cargar un archivo.";
                        mensajeDocumento.ForeColor = System.Drawing.Color.Red;
                        visualizadorImagenDoc.ImageUrl = "images/image.png";
                        ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
                        return;
                    }
                    visualizadorImagenDoc.ImageUrl = "~/Files/" + nombreTemporal;
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
                }
                else
                {
                    if (extension.Equals(".pdf"))
                    {
                        // The browser gets the raw bytes of the posted file as the page response.
                        // Response.End stops the request here, so the message reset at the end of
                        // the method never runs on this path.
                        archivoBytes = archivoUpload.FileBytes;
                        Response.ContentType = "application/pdf";
                        Response.AddHeader("content-length", file.ContentLength.ToString());
                        Response.BinaryWrite(archivoBytes);
                        Response.Flush();
                        Response.End();
                    }
                    else
                    {
                        mensajeDocumento.Text = "Formato no Válido se Requiere (.pdf o .jpg)";
                        mensajeDocumento.ForeColor = System.Drawing.Color.Red;
                        ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
                        return;
                    }

                }
            }
            else
            {
                // With no file in the upload control, the stored document for the current request,
                // product and document type is fetched instead.
                wcfProveedor.IwcfProveedorClient cliente = new wcfProveedor.IwcfProveedorClient();
                string datosDocumento = cliente.getDocumentoBySolicitudTipoProdAndModulo(lblNrosolicitud.Text,
                    ddlProducto.SelectedValue, ddltipoDocumento.SelectedValue, true, "");
                tbl_DocumentosSolicitudArticulos d = JsonConvert.DeserializeObject<tbl_DocumentosSolicitudArticulos>(datosDocumento);
                tbl_DocumentosSolicitudArticulos documentoSolicitud = d;
                if (documentoSolicitud != null)
                {
                    // NoCache keeps the browser from reusing an earlier copy after the document is
                    // replaced.
                    Response.Buffer = true; Response.Charset = ""; Response.Cache.SetCacheability(System.Web.HttpCacheability.NoCache);
                    Response.ContentType = "application/pdf";
                    // The filename*=UTF-8'' form carries a percent-encoded name, for example
                    // "Ficha técnica.pdf" is sent as "Ficha%20t%C3%A9cnica.pdf". A null name
                    // becomes an empty file name, and "attachment" makes the browser download the
                    // file instead of showing it.
                    Response.AddHeader("content-disposition", "attachment;filename*=UTF-8''" + Uri.EscapeDataString(documentoSolicitud.dsa_nombrearchivo ?? ""));
                    Response.BinaryWrite(documentoSolicitud.dsa_dataarchivo);
                    Response.Flush();
                    Response.End();
                }
                else
                {
                    mensajeDocumento.Text = "Debe Cargar un archivo.";
                    mensajeDocumento.ForeColor = System.Drawing.Color.Red;
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
                    return;
                }
            }
            // Only the successful .jpg preview reaches this point; every other path returns or
            // ends the response first.
            mensajeDocumento.Text = "";

        }
        /// <summary>
        /// Previews a .png from archivoUploadImage in visualizadorImagen, using the same
        /// save-to-~/Files/ steps as AbrirArchivo. The "temporalI" prefix keeps these files apart
        /// from document previews.
        /// </summary>
        protected void AbrirArchivoImagen(object sender, EventArgs e)
        {
            var fileUpload = this.archivoUploadImage;
            if (fileUpload.HasFile && fileUpload.PostedFile != null)
            {
                HttpPostedFile file = archivoUploadImage.PostedFile;
                string extension = System.IO.Path.GetExtension(fileUpload.FileName.ToString()).ToLower();
                if (extension.Equals(".png"))
                {
                    string root = Server.MapPath("~/Files/");
                    if (!System.IO.Directory.Exists(root))
                    {
                        System.IO.Directory.CreateDirectory(root);
                    }
                    string nombreTemporal = "temporalI" + Guid.NewGuid().ToString("N") + extension;
                    try
                    {
                        archivoUploadImage.SaveAs(root + nombreTemporal);
                        visualizadorImagen.ImageUrl = "~/Files/" + nombreTemporal;
                    }
                    catch (Exception)
                    {
                        mensajeDocumentoImagen.Text = "Debe Cargar un archivo.";
                        mensajeDocumentoImagen.ForeColor = System.Drawing.Color.Red;
                        visualizadorImagen.ImageUrl = "images/image.png";
                        ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
                        return;
                    }
                    // The dialog is reopened so the user sees the preview inside it.
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
                }
                else
                {

                }
            }
            else
            {
                // No posted image: the dialog comes back with a request to upload one.
                mensajeDocumentoImagen.Text = "Debe Cargar un archivo.";
                mensajeDocumentoImagen.ForeColor = System.Drawing.Color.Red;
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
            }


        }
        /// <summary>
        /// Empties the document code and the three date boxes of the upload dialog; messages and
        /// previews are handled by limpiarMensajesErrorModal.
        /// </summary>
        public void limpiarCamposModal()
        {
            codigoDocumento.Text = ""; txtFechaInicio.Text = ""; txtFechaFin.Text = ""; txtFechaExtension.Text = "";
        }
        /// <summary>
        /// Resets every message label of the dialog and both previews to the placeholder. It also
        /// drops the Session keys "archivoUploadImage" and "archivoUpload", but leaves
        /// "archivoUploadbytes" and "archivoUploadImagebytes", which the save methods read,
        /// untouched.
        /// </summary>
        protected void limpiarMensajesErrorModal()
        {
            mensajeFechaInicio.Text = ""; mensajeFechafin.Text = ""; mensajeFechaExtension.Text = ""; mensajeDocumento.Text = ""; mensajeCodigoDocumento.Text = ""; mensajeDocumentoImagen.Text = "";
            visualizadorImagenDoc.ImageUrl = "images/image.png";
            visualizadorImagen.ImageUrl = "images/image.png";
            lblDocumentoNombre.Text = ""; lblImageNombre.Text = "";
            Session["archivoUploadImage"] = null;
            Session["archivoUpload"] = null;
        }
        protected void completarFechaExtension(object sender, EventArgs e)
        {
            // Copying the end date makes the extension date equal to it, which meets the save rule
            // that the extension may not fall before the end date.
            txtFechaExtension.Text = txtFechaFin.Text.ToString();
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
        }
        /// <summary>
        /// Saves the PDF for the selected document type. The product/document-type parameters
        /// decide whether a code and dates are required. The file is then checked, and an existing
        /// record for the same request, product, type and module is updated, otherwise a new one is
        /// inserted.
        /// </summary>
        protected void GuardarArchivos(object sender, EventArgs e)
        {
            string mensajeSalida = "";
            // Clearing first means only the messages from this attempt show; it also empties the
            // two upload Session keys.
            limpiarMensajesErrorModal();
            var fileUpload = this.archivoUpload;
            byte[] archivoBytes = null;
            wcfProveedor.IwcfProveedorClient _client = new wcfProveedor.IwcfProveedorClient();
            tbl_ParametrizadoTipoProducto parametrizadoSolicitud2 = new tbl_ParametrizadoTipoProducto();
            // Both drop-down values must be numeric, or Convert.ToInt32 throws before any check
            // runs. The answer carries the flags ptp_codigo_documento and ptp_fechas_documento
            // used below.
            string parametrizadosSolicitud2 = _client.getParametrizadoById(Convert.ToInt32(ddlProducto.SelectedValue), Convert.ToInt32(ddltipoDocumento.SelectedValue));
            parametrizadoSolicitud2 = JsonConvert.DeserializeObject<tbl_ParametrizadoTipoProducto>(parametrizadosSolicitud2);

            tbl_DocumentosSolicitudArticulos dsa = new tbl_DocumentosSolicitudArticulos();
            dsa.dsa_idsolicitud = lblNrosolicitud.Text;
            dsa.dsa_idtipodocumento = Convert.ToInt64(ddltipoDocumento.SelectedValue.ToString());
            // An empty code is rejected only when the parameters require a code; otherwise an
            // empty code is saved as is.
            if (codigoDocumento.Text.ToString().Equals("") && parametrizadoSolicitud2.ptp_codigo_documento)
            {
                mensajeCodigoDocumento.Text = "El campo es obligatorio";
                mensajeCodigoDocumento.ForeColor = System.Drawing.Color.Red;
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
                return;
            }
            else
            {
                dsa.dsa_codigodocumento = codigoDocumento.Text.ToString();
                if (parametrizadoSolicitud2.ptp_fechas_documento)
                {
                    //verificando que las fechas sean correctas
                    try { DateTime resultado = DateTime.Parse(txtFechaInicio.Text.ToString()); }
                    catch (Exception) { mensajeFechaInicio.Text = "Fecha incorrecta"; ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true); return; }
                    // Each date is parsed on its own so the error lands on the label of the box
                    // that failed. DateTime.Parse follows the server's current culture, which
                    // decides whether day or month comes first.
                    try { DateTime resultado = DateTime.Parse(txtFechaFin.Text.ToString()); }
                    catch (Exception) { mensajeFechafin.Text = "Fecha incorrecta"; ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true); return; }
                    try { DateTime resultado = DateTime.Parse(txtFechaExtension.Text.ToString()); }
                    catch (Exception) { mensajeFechaExtension.Text = "Fecha incorrecta"; ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true); return; }

                    //verificando que las fechas no sean menores o iguales a las otras
                    if (DateTime.Compare(DateTime.Parse(txtFechaInicio.Text.ToString()), DateTime.Parse(txtFechaFin.Text.ToString())) > 0)
                    { mensajeFechaInicio.Text = "No puede ser mayor a la final"; mensajeFechaInicio.ForeColor = System.Drawing.Color.Red; ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true); return; }
                    // Equal dates pass both comparisons: a start equal to the end is allowed, and
                    // so is an extension on the same day as the end.
                    if (DateTime.Compare(DateTime.Parse(txtFechaExtension.Text.ToString()), DateTime.Parse(txtFechaFin.Text.ToString())) < 0)
                    { mensajeFechaExtension.Text = "No puede ser menor a la final"; mensajeFechaExtension.ForeColor = System.Drawing.Color.Red; ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true); return; }
                    //si llega hasta aqui esta ok

                    //agregando y verificando la fecha inicio
                    try { dsa.dsa_fechainicio = DateTime.Parse(txtFechaInicio.Text.ToString()); }
                    catch (Exception exFechaInicio)
                    {
                        string error = exFechaInicio.Message;
                        mensajeFechaInicio.Text = "Fecha no válida";
                        mensajeFechaInicio.ForeColor = System.Drawing.Color.Red;
                        ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
                        return;
                    }
                    //agrengo y verifico la fecha final
                    try { dsa.dsa_fechafin = DateTime.Parse(txtFechaFin.Text.ToString()); }
                    catch (Exception ex)
                    {
                        mensajeFechafin.Text = "Fecha no válida";
                        mensajeFechafin.ForeColor = System.Drawing.Color.Red;
                        ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
                        return;
                    }
                    //agrego y verifico la fecha de extension
                    try { dsa.dsa_fechaextension = DateTime.Parse(txtFechaExtension.Text.ToString()); }
                    catch (Exception ex)
                    {
                        mensajeFechaExtension.Text = "Fecha no válida";
                        mensajeFechaExtension.ForeColor = System.Drawing.Color.Red;
                        ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
                        return;
                    }
                }
                else
                {
                    // When dates are not required, all three get one fixed value, so the record
                    // still carries dates. "01/01/2000" reads the same day-first or month-first.
                    dsa.dsa_fechainicio = DateTime.Parse("01/01/2000");
                    dsa.dsa_fechafin = DateTime.Parse("01/01/2000");
                    dsa.dsa_fechaextension = DateTime.Parse("01/01/2000");
                }

                // The file is checked only after the fields pass, so a missing file is reported
                // once the other inputs are fine.
                if (fileUpload.HasFile && fileUpload.PostedFile != null)
                {
                    String nombreArchivo = fileUpload.FileName.ToString();
                    HttpPostedFile file = archivoUpload.PostedFile;
                    int tamanioBytes = file.ContentLength;
                    // 2097152 is 2 × 1024 × 1024 bytes; a file of exactly that size passes and one
                    // byte more is refused.
                    if (tamanioBytes > 2097152)
                    {
                        mensajeDocumento.Text = "El archivo supera el tamaño permitido (2MB)";
                        mensajeDocumento.ForeColor = System.Drawing.Color.Red;
                        ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
                        return;
                    }
                    string extension = System.IO.Path.GetExtension(fileUpload.FileName.ToString()).ToLower();
                    // Only .pdf is stored here, even though AbrirArchivo also previews .jpg.
                    if (!extension.Equals(".pdf"))
                    {
                        mensajeDocumento.Text = "Formato no válido se requiere (.pdf)";
                        mensajeDocumento.ForeColor = System.Drawing.Color.Red;
                        ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
                        return;
                    }
                    archivoBytes = new byte[file.ContentLength];
                    // If the posted stream is already disposed, the bytes come from
                    // Session["archivoUploadbytes"] instead; if that key is empty the record gets
                    // null data.
                    try { archivoBytes = archivoUpload.FileBytes; }
                    catch (ObjectDisposedException ex) { string flash = ex.Message; archivoBytes = (byte[])Session["archivoUploadbytes"]; }

                }
                else
                {
                    // Every save needs a freshly posted file, including one that replaces a stored
                    // document.
                    mensajeDocumento.Text = "Debe cargar un archivo.";
                    mensajeDocumento.ForeColor = System.Drawing.Color.Red;
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
                    return;
                }

                dsa.dsa_nombrearchivo = fileUpload.FileName.ToString();
                dsa.dsa_tipoarchivo = System.IO.Path.GetExtension(fileUpload.FileName.ToString()).ToLower();
                // Long names are cut to 26 characters plus the extension; a 35-character "....pdf"
                // name becomes its first 26 characters + ".pdf", 30 in total.
                if (dsa.dsa_nombrearchivo.Length > 30)
                {
                    dsa.dsa_nombrearchivo = dsa.dsa_nombrearchivo.Substring(0, 26) + dsa.dsa_tipoarchivo;
                }
                dsa.dsa_dataarchivo = archivoBytes;
                // Module "CREACION" is also the filter used by getDocumentosSolicitudes on this
                // page, so documents saved here show up in those lists.
                dsa.dsa_modulo = "CREACION";
                dsa.dsa_idtipoproducto = Convert.ToInt32(ddlProducto.SelectedValue);
                tbl_DocumentosSolicitudArticulos documentoSolicitud = new Entidades.tbl_DocumentosSolicitudArticulos();
                // This lookup decides update or insert, which keeps one stored document per
                // request, product, document type and module.
                documentoSolicitud = JsonConvert.DeserializeObject<tbl_DocumentosSolicitudArticulos>(_client.getDocumentoBySolicitudTipoProdAndModulo(dsa.dsa_idsolicitud, dsa.dsa_idtipoproducto.ToString(),
                    dsa.dsa_idtipodocumento.ToString(), false, dsa.dsa_modulo));
                try
                {
                    if (documentoSolicitud != null)
                    {
                        // Only the dates, code, file name, type and bytes are replaced; the id and
                        // other stored fields stay as loaded.
                        documentoSolicitud.dsa_fechaextension = dsa.dsa_fechaextension;
                        documentoSolicitud.dsa_fechafin = dsa.dsa_fechafin;
                        documentoSolicitud.dsa_fechainicio = dsa.dsa_fechainicio;
                        documentoSolicitud.dsa_codigodocumento = dsa.dsa_codigodocumento;
                        documentoSolicitud.dsa_nombrearchivo = dsa.dsa_nombrearchivo;
                        documentoSolicitud.dsa_tipoarchivo = dsa.dsa_tipoarchivo;
                        documentoSolicitud.dsa_dataarchivo = dsa.dsa_dataarchivo;
                        string datos= _client.updatetbl_DocumentosSolicitudArticulos(documentoSolicitud);
                        // Appends one line per save to a text log at a fixed path, with the date,
                        // request, file name and document id. An exception here, as from the
                        // service calls, ends in the catch below.
                        System.IO.File.AppendAllText("C://compartido//logSolicitudes.txt", "\r\nFecha: " + DateTime.Now.ToShortDateString() + " Solicitud: "
                            + documentoSolicitud.dsa_idsolicitud + " Archivo: " + documentoSolicitud.dsa_nombrearchivo + " idDoc: " + documentoSolicitud.dsa_iddocumento);
                    }
                    else
                    {
                        String save = _client.GuardarDocumentosSolicitudArticulo(dsa);
                        System.IO.File.AppendAllText("C://compartido//logSolicitudes.txt", "\r\nFecha: " + DateTime.Now.ToShortDateString() 
                            + " Solicitud: " + dsa.dsa_idsolicitud + " Archivo: " + dsa.dsa_nombrearchivo + " idDoc: " + dsa.dsa_iddocumento);
                        // Anything other than "OK" from the insert stops the method with an error
                        // before the icons are refreshed.
                        if (!save.Equals("OK"))
                        { mensajeSalida = "Error en los datos ingresados"; ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + mensajeSalida + "');", true); return; }
                    }
                    // Refreshing the icons makes the saved type show the attached-PDF icon.
                    actualizarIconosBotonesImagenes();
                    mensajeSalida = "Archivo guardado";
                    // Success goes through the client function error and failures through error1;
                    // both names are script functions on the page.
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('" + mensajeSalida + "');", true);
                }
                catch (Exception ex)
                { mensajeSalida = "Error en los datos ingresados"; ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + mensajeSalida + "');", true); }

            }
        }
        /// <summary>
        /// Binds the request's stored .png files of module "CREACION" to gvDocumentosSolicitud. The
        /// first cell of each row holds the document id, which the view and delete handlers read
        /// back.
        /// </summary>
        public void CargarDocumentosSolicitudes()
        {
            string datosDocumentos = cl.getDocumentosSolicitudes(lblNrosolicitud.Text, ".png", "CREACION");
            List<tbl_DocumentosSolicitudArticulos> documentosSolicitud = JsonConvert.DeserializeObject<List<tbl_DocumentosSolicitudArticulos>>(datosDocumentos);
            gvDocumentosSolicitud.DataSource = documentosSolicitud;
            gvDocumentosSolicitud.DataBind();

        }
        /// <summary>
        /// Binds the request's stored barcodes to ltsCodigoEan13 (text and value: the EAN-13 code);
        /// a null answer binds an empty list.
        /// </summary>
        public void CargarCodigoBarras(string id_solcitud)
        {
            Entidades.BaseProveedores.tbl_SolicitudCodigoBarras[] lista = cl.loadCodigoBarra(id_solcitud);
            ltsCodigoEan13.DataTextField = "sca_ean13";
            ltsCodigoEan13.DataValueField = "sca_ean13";
            ltsCodigoEan13.DataSource = lista ?? new Entidades.BaseProveedores.tbl_SolicitudCodigoBarras[0];
            ltsCodigoEan13.DataBind();
        }
        /// <summary>
        /// Refreshes the icons of the upload buttons built by activarDocumentosPorParametrizado:
        /// the attached-PDF icon where the type already has a PDF, the image icon on the images row.
        /// </summary>
        public void actualizarIconosBotonesImagenes()
        {
            string resultado = cl.getDocumentosSolicitudes(lblNrosolicitud.Text, ".pdf", "CREACION");
            List<tbl_DocumentosSolicitudArticulos> documentos = JsonConvert.DeserializeObject<List<tbl_DocumentosSolicitudArticulos>>(resultado);
            foreach (GridViewRow row in gvDocumentos.Rows)
            {
                // Each row's button sits in "PlaceHolder1" with an ID equal to the row's first
                // cell, the document type id; rows without such a button are skipped.
                ImageButton btn = row.FindControl("PlaceHolder1").FindControl(row.Cells[0].Text) as ImageButton;
                if (btn == null)
                    continue;
                // FindLast matches a stored PDF by document type, comparing the cell text
                // converted to a number.
                if (documentos.FindLast(x => x.dsa_idtipodocumento == Convert.ToInt32(row.Cells[0].Text)) != null)
                    btn.ImageUrl = "images/pdfadjunto.png";
                // Bound cell text is HTML-encoded, so it is decoded before matching, for example
                // "Im&#225;genes" becomes "imágenes". Both spellings are accepted, and on the
                // images row this icon overrides the PDF icon set just above.
                string descripcion = HttpUtility.HtmlDecode(row.Cells[1].Text).ToLower();
                if (descripcion.EndsWith("imagenes") || descripcion.EndsWith("imágenes"))
                    btn.ImageUrl = "images/image.png";
            }
        }
        /// <summary>
        /// Sends the currently posted file back as the whole response, labelled as PDF whatever its
        /// extension. With nothing posted the handler does nothing.
        /// </summary>
        public void visualizarDocumentoSolicitud(object sender, EventArgs e)
        {
            var fileUpload = this.archivoUpload;
            byte[] archivoBytes = null;
            if (fileUpload.HasFile && fileUpload.PostedFile != null)
            {
                String fileName = fileUpload.FileName.ToString();
                HttpPostedFile file = archivoUpload.PostedFile;
                archivoBytes = archivoUpload.FileBytes;
                Response.ContentType = "application/pdf";
                Response.AddHeader("content-length", file.ContentLength.ToString());
                Response.BinaryWrite(archivoBytes);
                Response.Flush();
                Response.End();
            }

        }
        /// <summary>
        /// Shows a stored image from the grid in visualizadorImagenGrid. The clicked button's
        /// NamingContainer gives its row, and that row's first cell gives the document id to load.
        /// </summary>
        public void visualizarImagenDocumentos(object sender, EventArgs e)
        {
            ImageButton btnOriginal = sender as ImageButton;
            GridViewRow row2 = btnOriginal.NamingContainer as GridViewRow;
            string idDoc = gvDocumentosSolicitud.Rows[row2.DataItemIndex].Cells[0].Text;
            string docu = cl.getDocumentoByID(Convert.ToInt32(idDoc.ToString()), true);
            tbl_DocumentosSolicitudArticulos documentoSolicitud = JsonConvert.DeserializeObject<tbl_DocumentosSolicitudArticulos>(docu);
            byte[] plantilla = documentoSolicitud.dsa_dataarchivo;
            System.ComponentModel.TypeConverter cnvr = System.ComponentModel.TypeDescriptor.GetConverter(typeof(System.Drawing.Bitmap));
            // ConvertFrom builds a Bitmap from the bytes and throws if they are not a readable
            // image, so the preview is set only for image data.
            System.Drawing.Bitmap bmpp = (System.Drawing.Bitmap)cnvr.ConvertFrom(plantilla);
            // The bytes are embedded as a base64 data URI, which is 4 characters per 3 bytes: a
            // 300,000-byte image adds 400,000 characters to the page.
            string image = Convert.ToBase64String(plantilla);
            visualizadorImagenGrid.Src = string.Format("data:image/png;base64,{0}\"", image);
            lblImagenGrid.Text = "Imagen Visualizada: " + documentoSolicitud.dsa_nombrearchivo;
        }
        /// <summary>
        /// Deletes the grid row's stored document: it loads it by the id in the first cell, passes
        /// it to the delete call, then rebinds the grid.
        /// </summary>
        public void eliminarImagenDocumentos(object sender, EventArgs e)
        {
            ImageButton btnOriginal = sender as ImageButton;
            GridViewRow row2 = btnOriginal.NamingContainer as GridViewRow;
            string idDoc = gvDocumentosSolicitud.Rows[row2.DataItemIndex].Cells[0].Text;
            string docu = cl.getDocumentoByID(Convert.ToInt32(idDoc.ToString()), false);
            tbl_DocumentosSolicitudArticulos documentoSolicitud = JsonConvert.DeserializeObject<tbl_DocumentosSolicitudArticulos>(docu);
            string dato = cl.eliminarDocumentoSolicitud(documentoSolicitud);
            // The grid is rebound before the result is checked, so it shows the stored state
            // whether or not the delete succeeded.
            CargarDocumentosSolicitudes();
            if (dato.Equals("OK"))
            {
                string msg = "Se ha eliminado el archivo.";
                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('" + msg + "');", true);
                // After a delete the preview goes back to the placeholder, so it no longer shows
                // the removed image.
                visualizadorImagenGrid.Src = "images/image.png";
            }
            else
            {
                string msg = "Error al eliminar.";
                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('" + msg + "');", true);
            }
        }
        /// <summary>
        /// Stores a PNG image for the request, with at most 8 images per request in module
        /// "CREACION", up to 2 MB each, and no larger than 1959 × 3456 pixels.
        /// </summary>
        public void GuardarImagenes(object sender, EventArgs e)
        {
            limpiarMensajesErrorModal();
            var fileUpload = this.archivoUploadImage;
            string datosDocumentos = cl.getDocumentosSolicitudes(lblNrosolicitud.Text, ".png", "CREACION");
            List<tbl_DocumentosSolicitudArticulos> documentosSolicitud = JsonConvert.DeserializeObject<List<tbl_DocumentosSolicitudArticulos>>(datosDocumentos);
            // The count is taken before the upload, so 7 stored images still allow one more and 8
            // refuse any.
            if (documentosSolicitud.Count < 8)
            {
                byte[] archivoBytes = null;


                if (fileUpload.HasFile && fileUpload.PostedFile != null)
                {
                    String fileName = fileUpload.FileName.ToString(); HttpPostedFile file = archivoUploadImage.PostedFile;
                    int tamanioBytes = file.ContentLength;
                    if (tamanioBytes > 2097152) { mensajeDocumentoImagen.Text = "El tamaño del archivo cargado supera 2M"; mensajeDocumentoImagen.ForeColor = System.Drawing.Color.Red; ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true); return; }
                    string extension = System.IO.Path.GetExtension(fileUpload.FileName.ToString()).ToLower();
                    if (!extension.Equals(".png")) { mensajeDocumentoImagen.Text = "Formato no válido se requiere (.png)"; mensajeDocumentoImagen.ForeColor = System.Drawing.Color.Red; ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true); return; }
                    archivoBytes = new byte[file.ContentLength];
                    // When Session["archivoUploadImagebytes"] holds bytes, those are stored
                    // instead of the posted file; the reset at the top of the method does not
                    // clear that key.
                    if (Session["archivoUploadImagebytes"] != null) { archivoBytes = (byte[])Session["archivoUploadImagebytes"]; } else { archivoBytes = archivoUploadImage.FileBytes; }
                    System.IO.Stream imageStream = new System.IO.MemoryStream(archivoBytes);
                    imageStream.Position = 0;
                    float ancho = 0; float alto = 0; float resolucionhorizontal = 0; float resolucionvertical = 0;
                    try
                    {
                        // The last argument asks GDI+ to validate the image data, so a damaged or
                        // non-image file throws and gets the generic file-problem message.
                        System.Drawing.Image imagenUploaded = System.Drawing.Image.FromStream(imageStream, true, true);
                        ancho = imagenUploaded.PhysicalDimension.Width; alto = imagenUploaded.PhysicalDimension.Height;
                        resolucionhorizontal = imagenUploaded.HorizontalResolution; resolucionvertical = imagenUploaded.VerticalResolution;
                    }
                    catch (Exception ex)
                    { string flash = "Hay un problema con el archivo, revíselo por favor."; ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('" + flash + "');", true); return; }

                    // For bitmaps PhysicalDimension is the pixel size: 1959 × 3456 passes, while
                    // 1960 wide or 3457 high is refused.
                    if (ancho > 1959 || alto > 3456)
                    { mensajeDocumentoImagen.Text = "Resolución (ancho x alto) no permitida, se permite una resolución menor a (1959 x 3456)"; mensajeDocumentoImagen.ForeColor = System.Drawing.Color.Red; ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true); return; }
                }
                else
                {

                    mensajeDocumentoImagen.Text = "Debe cargar un archivo.";
                    mensajeDocumentoImagen.ForeColor = System.Drawing.Color.Red;
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
                    return;
                }

                tbl_DocumentosSolicitudArticulos dsa = new tbl_DocumentosSolicitudArticulos();
                dsa.dsa_idsolicitud = lblNrosolicitud.Text;
                dsa.dsa_idtipoproducto = Convert.ToInt32(ddlProducto.SelectedValue);
                // Images carry document type -1 instead of a value from ddltipoDocumento.
                dsa.dsa_idtipodocumento = -1;
                dsa.dsa_codigodocumento = codigoDocumento.Text.ToString();
                //fechas por defecto
                dsa.dsa_fechainicio = DateTime.Today;
                dsa.dsa_fechafin = DateTime.Today;
                dsa.dsa_fechaextension = DateTime.Today;

                dsa.dsa_nombrearchivo = fileUpload.FileName.ToString();
                dsa.dsa_tipoarchivo = System.IO.Path.GetExtension(fileUpload.FileName.ToString()).ToLower();
                dsa.dsa_dataarchivo = archivoBytes;

                // The same 30-character name limit as for PDFs: 26 characters plus the extension.
                if (dsa.dsa_nombrearchivo.Length > 30)
                    dsa.dsa_nombrearchivo = dsa.dsa_nombrearchivo.Substring(0, 26) + dsa.dsa_tipoarchivo;
                dsa.dsa_modulo = "CREACION";
                // Images are always inserted, never updated, unlike the PDF path.
                string save = cl.GuardarDocumentosSolicitudArticulo(dsa);
                // The grid is rebound before the result is shown, so a saved image appears even
                // when the message reports an error.
                CargarDocumentosSolicitudes();
                if (save.Equals("OK"))
                {
                    string msg = "Archivo guardado.";
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('" + msg + "');", true);
                }
                else
                {
                    string msg = "Error.";
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('" + msg + "');", true);
                }
            }
            else
            {
                string msg = "No se puede cargar más de 8 Imágenes.";
                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('" + msg + "');", true);
            }
        }
        public void ddlCat1_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            // Level 2 is looked up by the first word of the level-1 text plus "%", so an item "X01
            // Descripción" sends "X01%".
            string datosCat2 = cl.getClasificacionAtcByTipoYAbreviatura("2", ddlCat1.SelectedItem.Text.Split(' ')[0] + "%");
            List<tbl_ClasificacionAtc> listaCat2 = JsonConvert.DeserializeObject<List<tbl_ClasificacionAtc>>(datosCat2);
            ddlCat2.DataSource = listaCat2;
            tbl_ClasificacionAtc escogerCat = new tbl_ClasificacionAtc();
            escogerCat.ca_descripcion = "--Seleccione--";
            escogerCat.ca_id = -1;
            // The placeholder is added to the list already set as DataSource, so it is bound as
            // the last item and selected through the last index below; the next level starts with
            // nothing chosen.
            listaCat2.Add(escogerCat);
            ddlCat2.DataValueField = "ca_id";
            ddlCat2.DataTextField = "ca_descripcion";
            ddlCat2.DataBind();
            ddlCat2.SelectedValue = listaCat2[listaCat2.Count - 1].ca_id.ToString();
            ddlCat2.Enabled = true;
        }
        public void ddlCat2_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            // Level 3 from the level-2 choice, with the same prefix-plus-"%" lookup and trailing
            // placeholder.
            string datosCat3 = cl.getClasificacionAtcByTipoYAbreviatura("3", ddlCat2.SelectedItem.Text.Split(' ')[0] + "%");
            List<tbl_ClasificacionAtc> listaCat3 = JsonConvert.DeserializeObject<List<tbl_ClasificacionAtc>>(datosCat3);
            ddlCat3.DataSource = listaCat3;
            tbl_ClasificacionAtc escogerCat = new tbl_ClasificacionAtc();
            escogerCat.ca_descripcion = "--Seleccione--";
            escogerCat.ca_id = -1;
            listaCat3.Add(escogerCat);
            ddlCat3.DataValueField = "ca_id";
            ddlCat3.DataTextField = "ca_descripcion";
            ddlCat3.DataBind();
            ddlCat3.SelectedValue = listaCat3[listaCat3.Count - 1].ca_id.ToString();
            ddlCat3.Enabled = true;
        }
        public void ddlCat3_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            // Level 4 from the level-3 choice, same pattern.
            string datosCat4 = cl.getClasificacionAtcByTipoYAbreviatura("4", ddlCat3.SelectedItem.Text.Split(' ')[0] + "%");
            List<tbl_ClasificacionAtc> listaCat4 = JsonConvert.DeserializeObject<List<tbl_ClasificacionAtc>>(datosCat4);
            ddlCat4.DataSource = listaCat4;
            tbl_ClasificacionAtc escogerCat = new tbl_ClasificacionAtc();
            escogerCat.ca_descripcion = "--Seleccione--";
            escogerCat.ca_id = -1;
            listaCat4.Add(escogerCat);
            ddlCat4.DataValueField = "ca_id";
            ddlCat4.DataTextField = "ca_descripcion";
            ddlCat4.DataBind();
            ddlCat4.SelectedValue = listaCat4[listaCat4.Count - 1].ca_id.ToString();
            ddlCat4.Enabled = true;
        }
        public void ddlCat4_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            // Level 5 from the level-4 choice; it is the last level, so nothing cascades from it
            // here.
            string datosCat5 = cl.getClasificacionAtcByTipoYAbreviatura("5", ddlCat4.SelectedItem.Text.Split(' ')[0] + "%");
            List<tbl_ClasificacionAtc> listaCat5 = JsonConvert.DeserializeObject<List<tbl_ClasificacionAtc>>(datosCat5);
            ddlCat5.DataSource = listaCat5;
            tbl_ClasificacionAtc escogerCat = new tbl_ClasificacionAtc();
            escogerCat.ca_descripcion = "--Seleccione--";
            escogerCat.ca_id = -1;
            listaCat5.Add(escogerCat);
            ddlCat5.DataValueField = "ca_id";
            ddlCat5.DataTextField = "ca_descripcion";
            ddlCat5.DataBind();
            ddlCat5.SelectedValue = listaCat5[listaCat5.Count - 1].ca_id.ToString();
            ddlCat5.Enabled = true;
        }
        protected void rbNuevo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A "1" locks the reactivation choice and txtCodigo; any other value reopens the
            // reactivation choice and locks the replacement code.
            if (rbNuevo.SelectedValue == "1")
            {
                rbReactivacion.Enabled = false;
                txtCodigo.Enabled = false;

            }
            else
            {
                rbReactivacion.Enabled = true;
                txtCodigoReemplazo.Enabled = false;
            }
        }
        protected void rbReactivacion_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps the two lists opposite: reactivation "1" sets rbNuevo to "0" and opens
            // txtCodigo, otherwise rbNuevo goes back to "1".
            if (rbReactivacion.SelectedValue.Equals("1"))
            {
                txtCodigo.Enabled = true;
                rbNuevo.SelectedValue = "0";
            }
            else
            {
                txtCodigo.Enabled = false;
                rbNuevo.SelectedValue = "1";
            }
        }
        protected void rbControlRadios_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The replacement code can be typed only while rbReemplazoHerencia is "1".
            if (rbReemplazoHerencia.SelectedValue == "1")
            {
                txtCodigoReemplazo.Enabled = true;
            }
            else
            {
                txtCodigoReemplazo.Enabled = false;
            }
        }
        protected void btnAprobar_Click(object sender, EventArgs e)
        {
            // Only opens the approval dialog; the change happens in
            // btnConfirmarAprobar_ServerClick.
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " $('#modalAprobar').modal('show');", true);
        }
        protected void btnDevolver_Click(object sender, EventArgs e)
        {
            // Only opens the return dialog; btnConfirmarDevolver_ServerClick does the work.
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " $('#modalDevolver').modal('show');", true);
        }
        protected void btnRechazar_Click(object sender, EventArgs e)
        {
            // Only opens the rejection dialog; btnConfirmarRechazar_ServerClick does the work.
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " $('#modalRechazar').modal('show');", true);
        }

        protected void btnConfirmarAprobar_ServerClick(object sender, EventArgs e)
        {
            // Only the validators of group "adquisicion" run, so other groups on the page do not
            // block approval.
            Page.Validate("adquisicion");
            if (Page.IsValid)
            {
                // Parciales moves the request to EN REVISION / APROBADO ADQUISICION (module ADQUISICION) and logs it.
                this.Parciales();
                // The request comes from Session["Solicitud"] and the buyer from the cedula
                // selected in ddlComprador.
                tbl_SolicitudArticulos solicitud = (tbl_SolicitudArticulos)Session["Solicitud"];
                Usuario comprador = JsonConvert.DeserializeObject<Usuario>(cl.getDatosEmpleadoPorCedula(ddlComprador.SelectedValue));
                // FirstOrDefault takes the first view row for the request to get the product type
                // description.
                vta_CreacionProductos vista = JsonConvert.DeserializeObject<List<vta_CreacionProductos>>(cl.GetVta_CreacionProductosByIdSolicitud(solicitud.sa_idsolicitud)).FirstOrDefault();
                Usuario empleado = JsonConvert.DeserializeObject<Usuario>(Session["Empleado"].ToString());

                CorreoOffice365 correo = new CorreoOffice365();
                // The template's @-placeholders are replaced with the buyer's name, request
                // number, product name, product type and the signing employee.
                var mns = correo.getMsn("AprobacionSolicitudAquisiciones.html");
                mns = mns.Replace("@comprador", comprador.Nombre + " " + comprador.Apellido);
                mns = mns.Replace("@solicitud", solicitud.sa_idsolicitud);
                mns = mns.Replace("@nombreProd", solicitud.sa_descripcion);
                mns = mns.Replace("@tipoProd", vista.tp_descripcion);
                mns = mns.Replace("@firma", empleado.Nombre + " " + empleado.Apellido);
                // The mail goes to the buyer, with fixed further and copy recipients.
                correo.EnviarCorreo(comprador.Email, "comite@portal.example,inventarios@portal.example", "copia@portal.example",
                    "Solicitud aprobada adquisiciones", mns, "");

                // The script function alerta shows the text and sends the user to
                // AdquisicionesProductosPendientes.aspx.
                ScriptManager.RegisterStartupScript(this as Page, this.GetType(), "alerta", "alerta('Solicitud aprobada.', 'AdquisicionesProductosPendientes.aspx');", true);
            }
            else
            {
                ScriptManager.RegisterStartupScript(this as Page, this.GetType(), "error", "error1('Estimado usuario, complete los campos requeridos.');", true);
            }
        }

        protected void btnConfirmarDevolver_ServerClick(object sender, EventArgs e)
        {
            // Return path: "devuelve" fills the missing-reason message, and estado "DEVUELTO"
            // picks the sa_mensajeDevuelto field.
            cerrarAdquisicion(txtMensajeDevolver, "modalDevolver", "devuelve", "DEVUELTO", "DevolucionSolicitudAquisiciones.html", "Solicitud devuelta adquisiciones", "Solicitud devuelta.");
        }

        protected void btnConfirmarRechazar_ServerClick(object sender, EventArgs e)
        {
            // Reject path: "rechaza" fills the missing-reason message, and estado "RECHAZADO"
            // stores the reason in sa_mensajeRechazado.
            cerrarAdquisicion(txtMensajeRechazar, "modalRechazar", "rechaza", "RECHAZADO", "RechazoSolicitudAquisiciones.html", "Solicitud rechazada adquisiciones", "Solicitud rechazada.");
        }

        /// <summary>
        /// Returns or rejects the request from the acquisitions tab (estado DEVUELTO or RECHAZADO, administrator
        /// state estado + " ADQUISICION"): mails the supplier's contact and the buyer, keeps the tab's fields and
        /// restrictions, logs the change with the reason and goes back to the acquisitions queue.
        /// </summary>
        private void cerrarAdquisicion(TextBox txtMotivo, string modal, string accion, string estado, string plantilla, string asunto, string msj)
        {
            // Without a reason nothing is saved; the error is shown and the dialog named by modal
            // is reopened.
            if (string.IsNullOrEmpty(txtMotivo.Text))
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('Debe ingresar un motivo por el cual se " + accion + " la solicitud.');", true);
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " $('#" + modal + "').modal('show');", true);
                return;
            }

            var usuario = (tbl_UsuarioProveedorComprador)Session["nombresUsuario"];
            // If the session user has no contact mail, the first user listed for its supplier id
            // is used; First throws when that list is empty.
            if (string.IsNullOrEmpty(usuario.usrpc_correo_contacto))
            {
                string usuariojson = cl.getUsuariosProveedorCompradorPorIdProveedor(usuario.usrpc_numero_idproveedor);
                usuario = JsonConvert.DeserializeObject<List<tbl_UsuarioProveedorComprador>>(usuariojson).First();
            }
            Usuario responsablejson = JsonConvert.DeserializeObject<Usuario>(cl.getDatosEmpleadoPorCedula(ddlComprador.SelectedValue));
            tbl_SolicitudArticulos solicitudInsert = (tbl_SolicitudArticulos)Session["Solicitud"];
            Entidades.Proveedor p = JsonConvert.DeserializeObject<Entidades.Proveedor>(cl.getProveedorById(solicitudInsert.sa_numero_idproveedor));
            Usuario oUsuario = JsonConvert.DeserializeObject<Usuario>(Session["Empleado"].ToString());

            CorreoOffice365 email = new CorreoOffice365();
            string msn = email.getMsn(plantilla);
            // Free text is HTML-encoded because the template is HTML, so "<b>" in a reason appears
            // as "&lt;b&gt;" and not as markup.
            msn = msn.Replace("@nombreComercial", HttpUtility.HtmlEncode(p.nombre_comercial));
            msn = msn.Replace("@nroSolicitud", solicitudInsert.sa_idsolicitud);
            msn = msn.Replace("@motivo", HttpUtility.HtmlEncode(txtMotivo.Text));
            msn = msn.Replace("@nombreProd", HttpUtility.HtmlEncode(solicitudInsert.sa_descripcion));
            msn = msn.Replace("@firma", oUsuario.Nombre + " " + oUsuario.Apellido);

            solicitudInsert.sa_estado = estado;
            // For example, estado "DEVUELTO" gives the administrator state "DEVUELTO ADQUISICION".
            solicitudInsert.sa_estado_administrador = estado + " ADQUISICION";
            try
            {
                if (estado.Equals("DEVUELTO"))
                    solicitudInsert.sa_mensajeDevuelto = txtMotivo.Text;
                else
                    solicitudInsert.sa_mensajeRechazado = txtMotivo.Text;
                solicitudInsert.sa_producto_nuevo = rbNuevo.SelectedValue.Equals("1");
                solicitudInsert.sa_reactivacion_producto = rbReactivacion.SelectedValue.Equals("1");
                solicitudInsert.sa_codigo = txtCodigo.Text;
                solicitudInsert.sa_reemplazo_herencia = rbReemplazoHerencia.SelectedValue.Equals("1");
                solicitudInsert.sa_codigo_reemplazo = txtCodigoReemplazo.Text;
                // The "-1" drop-down choice means none and is saved as an empty string.
                solicitudInsert.sa_division = ddlDivision.SelectedValue.Equals("-1") ? "" : ddlDivision.SelectedValue;
                solicitudInsert.sa_adquisicion = ddlAdquisicion.SelectedValue.Equals("-1") ? "" : ddlAdquisicion.SelectedValue;
                solicitudInsert.sa_venta_fraccion = rbVenta.SelectedValue.Equals("1");
                // The division is "compania-linea-clase".
                string[] division = ddlDivision.SelectedValue.Equals("-1") ? new[] { "", "", "" } : ddlDivision.SelectedValue.Split('-');
                // For a division "01-05-12" this gives compania "01", linea "05" and clase "12"; a
                // value with fewer than three parts throws and ends in the catch.
                solicitudInsert.li_compania = division[0];
                solicitudInsert.li_linea = division[1];
                solicitudInsert.li_clase = division[2];

                // Clearing first and then adding each selected item makes the stored restrictions
                // match the current selection. Each item value is "compania-sucursal".
                cl.limpiarRestriccionesBySolicitud(solicitudInsert.sa_idsolicitud);
                foreach (ListItem item in lbRestricciones.Items)
                {
                    if (item.Selected)
                    {
                        string[] datos = item.Value.Split('-');
                        cl.guardarRestricciones(new tbl_SolicitudArticulosRestricciones { sar_idsolicitud = solicitudInsert.sa_idsolicitud, sar_compania = datos[0], sar_sucursal = datos[1] });
                    }
                }

                // The state log is written before the update call, so it is recorded even when the
                // update does not return "OK".
                guardarLogEstados(solicitudInsert, txtMotivo.Text);

                // The list's placeholders ("0", "manual") are no barcodes.
                var codigos = getCodigoBarras(ltsCodigoEan13.Items, solicitudInsert.sa_idsolicitud).Where(c => c.sca_ean13 != "0" && c.sca_ean13 != "manual" && c.sca_ean13 != "").ToArray();
                // Mail and redirect happen only when the update returns "OK".
                if (cl.getUpdatePoducto(solicitudInsert, codigos).Equals("OK"))
                {
                    // The supplier contact is the main recipient, the responsible buyer comes
                    // second, and a fixed address is added.
                    email.EnviarCorreo(usuario.usrpc_correo_contacto, responsablejson.Email, "adquisiciones@portal.example", asunto, msn, "");
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "alerta", "alerta('" + msj + "', 'AdquisicionesProductosPendientes.aspx');", true);
                }
                else
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('Error al guardar.');", true);
            }
            catch (Exception)
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('Error al guardar.');", true);
            }
        }
    }
}
