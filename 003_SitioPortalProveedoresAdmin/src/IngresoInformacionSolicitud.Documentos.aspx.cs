using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SitioPortalProveedoresAdmin.wcfProveedor;
using Entidades;
using Newtonsoft.Json;
using System.IO;
using Entidades.BaseProveedores;
using System.Web.UI.HtmlControls;

namespace SitioPortalProveedoresAdmin
{
    public partial class IngresoInformacionSolicitud : System.Web.UI.Page
    {
        #region Guardar documentos tysol

        /// <summary>
        /// Saves one PDF document for the request. It first asks the service for the product and
        /// document-type settings, which decide whether a code and dates are required, and then
        /// checks the file. It updates the existing record for the same request, product, document
        /// type and module, or inserts a new one. Each failed check sets a label, reopens the modal
        /// and returns, so checks run in order and only the first failure is reported.
        /// </summary>
        protected void GuardarArchivos(object sender, EventArgs e)
        {
            string mensaje = "";
            limpiarMensajesErrorModal();
            FileUpload fileUpload = archivoUpload;
            byte[] documentoByte = null;

            // One client instance serves the settings lookup, the duplicate lookup and the save
            // below.
            IwcfProveedorClient Server = new IwcfProveedorClient();

            tbl_ParametrizadoTipoProducto parametrizado = new tbl_ParametrizadoTipoProducto();
            // The settings are keyed by the selected product id and document-type id. A
            // non-numeric selected value makes Convert.ToInt32 throw before any validation runs.
            string result = Server.getParametrizadoById(Convert.ToInt32(ddlProducto.SelectedValue), Convert.ToInt32(ddltipoDocumento.SelectedValue));
            parametrizado = JsonConvert.DeserializeObject<tbl_ParametrizadoTipoProducto>(result);

            tbl_DocumentosSolicitudArticulos documentoSolicitud = new tbl_DocumentosSolicitudArticulos();
            documentoSolicitud.dsa_idsolicitud = lblNrosolicitud.Text;
            // The selected document type becomes part of the key of the duplicate lookup further
            // down.
            documentoSolicitud.dsa_idtipodocumento = Convert.ToInt64(ddltipoDocumento.SelectedValue.ToString());
            //Validar Codigo de Documento
            if (codigoDocumento.Text.ToString().Equals("") && parametrizado.ptp_codigo_documento == true)
            {
                // Reached only when the code box is empty and the settings mark the code as
                // required (ptp_codigo_documento true). An empty optional code goes to the else
                // branch and is stored as an empty string.
                mensajeCodigoDocumento.Text = "El campo es obligatorio";
                mensajeCodigoDocumento.ForeColor = System.Drawing.Color.Red;
                // Modal.open() runs in the browser after this postback renders, so the upload
                // dialog reappears showing the message instead of staying closed.
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
                return;
            }
            else
            {
                documentoSolicitud.dsa_codigodocumento = codigoDocumento.Text.ToString();
            }
            //Validar Fechas de Inicio, Fin y Extensión
            if (parametrizado.ptp_fechas_documento == true)
            {
                
                #region Tratamiento de Fechas
                // Each of the three dates is parsed once here only to check it, with start, end
                // and extension checked in that order. DateTime.Parse follows the server's current
                // culture, so whether a text reads as day/month or month/day depends on that
                // setting.
                try
                {
                    DateTime temp = DateTime.Parse(txtFechaInicio.Text.ToString());
                }catch(Exception ex)
                {
                    mensajeFechaInicio.Text = "Fecha incorrecta";
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
                    return;
                }

                try
                {
                    DateTime temp = DateTime.Parse(txtFechaFin.Text.ToString());
                }
                catch (Exception ex)
                {
                    mensajeFechafin.Text = "Fecha incorrecta";
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
                    return;
                }

                try
                {
                    DateTime temp = DateTime.Parse(txtFechaExtension.Text.ToString());
                }
                catch (Exception ex)
                {
                    mensajeFechaExtension.Text = "Fecha incorrecta";
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
                    return;
                }
                // Start after end is rejected. Equal dates pass because Compare returns 0 for
                // them, while a start one day later than the end gives a positive result and shows
                // this message.
                if (DateTime.Compare(DateTime.Parse(txtFechaInicio.Text.ToString()), DateTime.Parse(txtFechaFin.Text.ToString())) > 0)
                {
                    mensajeFechaInicio.Text = "No puede ser mayor a la final";
                    mensajeFechaInicio.ForeColor = System.Drawing.Color.Red;
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
                    return;
                }
                // The extension must fall on or after the end date. An extension one day before
                // the end makes Compare negative and is rejected, while an equal date passes.
                if (DateTime.Compare(DateTime.Parse(txtFechaExtension.Text.ToString()), DateTime.Parse(txtFechaFin.Text.ToString())) < 0)
                {
                    mensajeFechaExtension.Text = "No puede ser menor a la final";
                    mensajeFechaExtension.ForeColor = System.Drawing.Color.Red;
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
                    return;
                }
                // The dates already checked above are parsed again here and stored on the record.
                try
                {
                    documentoSolicitud.dsa_fechainicio = DateTime.Parse(txtFechaInicio.Text.ToString());
                }
                catch (Exception ex)
                {
                    string error = ex.Message;
                    mensajeFechaInicio.Text = "Fecha no válida";
                    mensajeFechaInicio.ForeColor = System.Drawing.Color.Red;
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
                    return;
                }
                try
                {
                    documentoSolicitud.dsa_fechafin = DateTime.Parse(txtFechaFin.Text.ToString());
                }
                catch (Exception ex)
                {
                    mensajeFechafin.Text = "Fecha no válida";
                    mensajeFechafin.ForeColor = System.Drawing.Color.Red;
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
                    return;
                }
                try
                {
                    documentoSolicitud.dsa_fechaextension = DateTime.Parse(txtFechaExtension.Text.ToString());
                }
                catch (Exception ex)
                {
                    mensajeFechaExtension.Text = "Fecha no válida";
                    mensajeFechaExtension.ForeColor = System.Drawing.Color.Red;
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
                    return;
                }

                #endregion
            }
            else
            {
                // When the settings do not require dates, all three fields get the same fixed date
                // parsed from a literal. Day and month are equal in that literal, so the result
                // does not depend on the culture's order.
                documentoSolicitud.dsa_fechainicio = DateTime.Parse("01/01/2000");
                documentoSolicitud.dsa_fechafin = DateTime.Parse("01/01/2000");
                documentoSolicitud.dsa_fechaextension = DateTime.Parse("01/01/2000");
            }
            //Validar Documentos .PDF

            if (fileUpload.HasFile && fileUpload.PostedFile != null)
            {
                //Obtenemos el nombre del documento y la referencia al buffer del mismo
                string nombreDocumento = fileUpload.FileName.ToString();
                // ContentLength is the size in bytes that the browser sent for this file.
                HttpPostedFile fu = archivoUpload.PostedFile;
                //Si el tamaño del documento resulta mayor a 2 MB mostramos un mensaje de alerta (Si deseas controlar mayor tamaño en el docmento, modifica en esta parte)
                int tamanio = fu.ContentLength;
                // The limit is 1024 * 1024 * 2 = 2,097,152 bytes. A file of exactly that size
                // passes and one byte more is rejected.
                if (tamanio > (1024 * 1024) * 2)
                {
                    mensajeDocumento.Text = "El archivo supera el tamaño permitido (2MB)";
                    mensajeDocumento.ForeColor = System.Drawing.Color.Red;
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
                    return;
                }
                // Path.GetExtension returns the last dot segment including the dot, and
                // lowercasing lets '.PDF' pass. A name like 'a.pdf.exe' gives '.exe' and is
                // rejected.
                string extension = Path.GetExtension(fileUpload.FileName.ToString()).ToLower();
                if (!extension.Equals(".pdf"))
                {
                    mensajeDocumento.Text = "Formato no válido se requiere (.pdf)";
                    mensajeDocumento.ForeColor = System.Drawing.Color.Red;
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
                    return;
                }

                documentoByte = new Byte[tamanio];
                try
                {
                    // FileBytes reads the posted stream. If that stream is already disposed, the
                    // bytes kept in Session under archivoUploadbytes are used instead, and these
                    // are null when that key was never set.
                    documentoByte = archivoUpload.FileBytes;
                }
                catch (ObjectDisposedException ex)
                {
                    string error = ex.Message;
                    documentoByte = (byte[])Session["archivoUploadbytes"];
                }
            }
            else
            {
                // Reached when no file came with this postback, so a document record is never
                // built without content.
                mensajeDocumento.Text = "Debe cargar un archivo.";
                mensajeDocumento.ForeColor = System.Drawing.Color.Red;
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
                return;
            }
            //Agregar los datos del nuevo documento a la solicitud
            documentoSolicitud.dsa_nombrearchivo = fileUpload.FileName.ToString();
            documentoSolicitud.dsa_tipoarchivo = Path.GetExtension(fileUpload.FileName.ToString()).ToLower();
            // Names over 30 characters keep their first 26 characters plus the extension. A
            // 40-character 'name.pdf' therefore becomes 26 + 4 = 30 characters.
            if (documentoSolicitud.dsa_nombrearchivo.Length > 30)
            {
                documentoSolicitud.dsa_nombrearchivo = documentoSolicitud.dsa_nombrearchivo.Substring(0, 26) + documentoSolicitud.dsa_tipoarchivo;
            }
            documentoSolicitud.dsa_dataarchivo = documentoByte;
            // 'CREACION' is also passed to the duplicate lookup below and to the image listing
            // queries, so changing it here alone would stop those from finding this record.
            documentoSolicitud.dsa_modulo = "CREACION";
            documentoSolicitud.dsa_idtipoproducto = Convert.ToInt32(ddlProducto.SelectedValue);
            //Validar la existencia de un documento con el mismo tipo de producto y el mismo tipo de documento ya sido cargado a la solicitud
            tbl_DocumentosSolicitudArticulos documento = new tbl_DocumentosSolicitudArticulos();
            // Looks for an already stored document with the same request, product, document type
            // and module, with the type ids sent as text.
            documento = JsonConvert.DeserializeObject<tbl_DocumentosSolicitudArticulos>(
                Server.getDocumentoBySolicitudTipoProdAndModulo(documentoSolicitud.dsa_idsolicitud, documentoSolicitud.dsa_idtipoproducto.ToString(),
                documentoSolicitud.dsa_idtipodocumento.ToString(), false, documentoSolicitud.dsa_modulo));
            try
            {
                // When a record is found, it is updated in place with the new dates, code, name,
                // extension and bytes. Re-uploading the same type therefore replaces the stored
                // file, and the record keeps its own id.
                if (documento != null)
                {
                    documento.dsa_fechaextension = documentoSolicitud.dsa_fechaextension;
                    documento.dsa_fechafin = documentoSolicitud.dsa_fechafin;
                    documento.dsa_fechainicio = documentoSolicitud.dsa_fechainicio;
                    documento.dsa_codigodocumento = documentoSolicitud.dsa_codigodocumento;

                    documento.dsa_nombrearchivo = documentoSolicitud.dsa_nombrearchivo;
                    documento.dsa_tipoarchivo = documentoSolicitud.dsa_tipoarchivo;
                    documento.dsa_dataarchivo = documentoSolicitud.dsa_dataarchivo;

                    // Only an exception leads to the error message in this branch, because the
                    // returned string is not compared with OK.
                    string resultado = Server.updatetbl_DocumentosSolicitudArticulos(documento);
                    // Appends one line per save to a text file on the server disk. If that write
                    // fails, the catch below shows the error even though the service call has
                    // already completed.
                    File.AppendAllText(@"C://compartido//logSolicitudes.txt", "\r\n" + "Fecha: "+ DateTime.Now.ToShortDateString() + " Solicitud: " + documento.dsa_idsolicitud + " Archivo: " + documento.dsa_nombrearchivo + " idDoc: " + documento.dsa_iddocumento);
                }
                else
                {
                    // Insert path. Any result other than the exact string OK shows the error and
                    // returns before the refresh and the success message.
                    string resultado = Server.GuardarDocumentosSolicitudArticulo(documentoSolicitud);
                    File.AppendAllText(@"C://compartido//logSolicitudes.txt", "\r\n" + "Fecha: "+ DateTime.Now.ToShortDateString() + " Solicitud: " + documentoSolicitud.dsa_idsolicitud + " Archivo: " + documentoSolicitud.dsa_nombrearchivo + " idDoc: " + documentoSolicitud.dsa_iddocumento);
                    if (!(resultado.Equals("OK")))
                    {
                        mensaje = "Error en los datos ingresados";
                        // The message is placed inside single quotes in the script text, so it
                        // must not contain a quote character.
                        ScriptManager.RegisterStartupScript(this as Page, this.GetType(), "error", "error1('" + mensaje + "');", true);
                        return;
                    }
                }
                
                // Runs only after either save path succeeds, so the page is refreshed just for
                // stored documents.
                this.actualizarIconosBotonesImagenes();
                mensaje = "Archivo guardado";
                // Success is shown through the client function error and failures through error1,
                // both registered under the key 'error'.
                ScriptManager.RegisterStartupScript(this as Page, this.GetType(), "error", "error('" + mensaje + "');", true);
            }
            catch (Exception ex)
            {
                mensaje = "Error en los datos ingresados";
                ScriptManager.RegisterStartupScript(this as Page, this.GetType(), "error", "error1('" + mensaje + "');", true);
            }
        }

        /// <summary>
        /// Fills gvDocumentosSolicitud from a query with the request number, '.png' and 'CREACION'.
        /// These are the same arguments GuardarImagenes uses for its eight-image count, and the
        /// method runs again after each image save or delete so the grid stays current.
        /// </summary>
        public void CargarDocumentosSolicitudes()
        {
            IwcfProveedorClient cl2 = new IwcfProveedorClient();
            string result = cl.getDocumentosSolicitudes(lblNrosolicitud.Text, ".png", "CREACION");
            List<tbl_DocumentosSolicitudArticulos> lista = JsonConvert.DeserializeObject<List<tbl_DocumentosSolicitudArticulos>>(result);

            gvDocumentosSolicitud.DataSource = lista;
            gvDocumentosSolicitud.DataBind();
        }
        /// <summary>
        /// Binds ltsCodigoEan13 to the barcode entries returned for the given request. A null array
        /// is replaced by an empty list, so the bind still runs and clears rows left from an
        /// earlier request.
        /// </summary>
        public void CargarCodigoBarras(string id_solcitud)
        {
            IwcfProveedorClient cl = new IwcfProveedorClient();
            tbl_SolicitudCodigoBarras[] lista = cl.loadCodigoBarra(id_solcitud);

            if (lista != null)
            {
                ltsCodigoEan13.DataSource = lista;
                ltsCodigoEan13.DataBind();
            }
            else
            {
                ltsCodigoEan13.DataSource = new List<tbl_SolicitudCodigoBarras>();
                ltsCodigoEan13.DataBind();
            }
        }
        /// <summary>
        /// Binds one result array to both ltsOtraConcentracion and ltsOtroPrincipio. When the
        /// result is null, only ltsOtraConcentracion is rebound, to an empty list.
        /// </summary>
        public void CargarOtraConcentracion(string id_solcitud)
        {
            IwcfProveedorClient cl = new IwcfProveedorClient();
            tbl_OtraConcentracion[] lista = cl.loadOtraConcentracion(id_solcitud);

            if (lista != null)
            {
                ltsOtraConcentracion.DataSource = ltsOtroPrincipio.DataSource = lista;
                ltsOtraConcentracion.DataBind();
                ltsOtroPrincipio.DataBind();
            }
            else
            {
                ltsOtraConcentracion.DataSource = new List<tbl_OtraConcentracion>();
                ltsOtraConcentracion.DataBind();
            }
        }
        /// <summary>
        /// Sends the PDF posted in this request straight back to the browser as application/pdf
        /// without storing it. Response.End ends the request, so no page markup follows the bytes,
        /// and nothing happens when no file is posted.
        /// </summary>
        public void visualizarDocumentoSolicitud(object sender, EventArgs e)
        {
            FileUpload fileUpload = archivoUpload;
            byte[] documentoByte = null;
            if (fileUpload.HasFile && fileUpload.PostedFile != null)
            {
                //Obtenemos el nombre del documento y la referencia al buffer del mismo
                string nombreDocumento = fileUpload.FileName.ToString();
                HttpPostedFile fu = archivoUpload.PostedFile;
                documentoByte = archivoUpload.FileBytes;

                Response.ContentType = "application/pdf";
                Response.AddHeader("content-length", fu.ContentLength.ToString());
                Response.BinaryWrite(documentoByte);
                Response.Flush();
                Response.End();
            }

        }

        /// <summary>
        /// Finds the grid row that holds the clicked ImageButton and reads the document id from
        /// that row's first cell. It then loads that document and shows its bytes in
        /// visualizadorImagenGrid as a base64 data URL, so the preview needs no separate image
        /// request.
        /// </summary>
        public void visualizarImagenDocumentos(object sender, EventArgs e)
        {

            ImageButton cmdButton = sender as ImageButton;
            GridViewRow row = cmdButton.NamingContainer as GridViewRow;
            // Rows is indexed with DataItemIndex, which equals the row's position only while every
            // item shows on one grid page. The cell text must parse as an integer, or
            // Convert.ToInt32 throws.
            String index = gvDocumentosSolicitud.Rows[row.DataItemIndex].Cells[0].Text;

            var result = cl.getDocumentoByID(Convert.ToInt32(index.ToString()), true);
            tbl_DocumentosSolicitudArticulos documentoSolicitud = JsonConvert.DeserializeObject<tbl_DocumentosSolicitudArticulos>(result);

            byte[] documentoByte = documentoSolicitud.dsa_dataarchivo;

            System.ComponentModel.TypeConverter tc = System.ComponentModel.TypeDescriptor.GetConverter(typeof(System.Drawing.Bitmap));
            System.Drawing.Bitmap bitmap1 = (System.Drawing.Bitmap)tc.ConvertFrom(documentoByte);
            // Base64 grows the data by 4/3, so a 3,000-byte PNG becomes a 4,000-character string
            // in the src attribute.
            String myDataURL = Convert.ToBase64String(documentoByte);
            visualizadorImagenGrid.Src = String.Format("data:image/png;base64,{0}\"", myDataURL);

            lblImagenGrid.Text = "Imagen Visualizada: " + documentoSolicitud.dsa_nombrearchivo;
        }

        /// <summary>
        /// Finds the clicked row's document id the same way as the viewer, loads that record and
        /// asks the service to delete it. It reloads the grid before reporting, and on success
        /// resets the preview to the default image so a deleted file is not left on screen.
        /// </summary>
        public void eliminarImagenDocumentos(object sender, EventArgs e)
        {

            ImageButton cmdButton = sender as ImageButton;
            GridViewRow row = cmdButton.NamingContainer as GridViewRow;
            String index = gvDocumentosSolicitud.Rows[row.DataItemIndex].Cells[0].Text;

            var result = cl.getDocumentoByID(Convert.ToInt32(index.ToString()), false);
            tbl_DocumentosSolicitudArticulos documentoSolicitud = JsonConvert.DeserializeObject<tbl_DocumentosSolicitudArticulos>(result);

            var resultado = cl.eliminarDocumentoSolicitud(documentoSolicitud);

            // The grid is reloaded whether or not the delete succeeded, so it always shows what
            // the service now returns.
            this.CargarDocumentosSolicitudes();

            if (resultado.Equals("OK"))
            {
                String mensaje = "Se ha eliminado el archivo.";
                ScriptManager.RegisterStartupScript(this as Page, this.GetType(), "error", "error('" + mensaje + "');", true);
                visualizadorImagenGrid.Src = "images/image.png";
            }
            else
            {
                String mensaje = "Error al eliminar.";
                ScriptManager.RegisterStartupScript(this as Page, this.GetType(), "error", "error('" + mensaje + "');", true);
            }
        }

        /// <summary>
        /// Adds one PNG image to the request, up to eight. It counts the existing images with the
        /// same query the grid uses, checks size, extension and pixel dimensions, and stores a new
        /// record with document type -1. Unlike the PDF path, it always inserts and never looks for
        /// an existing record to update.
        /// </summary>
        public void GuardarImagenes(object sender, EventArgs e)
        {
            limpiarMensajesErrorModal();

            var result1 = cl.getDocumentosSolicitudes(lblNrosolicitud.Text, ".png", "CREACION");
            List<tbl_DocumentosSolicitudArticulos> documentos = JsonConvert.DeserializeObject<List<tbl_DocumentosSolicitudArticulos>>(result1);

            // A count below 8 allows another upload, so with seven stored images one more is
            // accepted and every later attempt gets the limit message.
            if (documentos.Count < 8)
            {
                FileUpload fileUpload = archivoUploadImage;
                byte[] imageByte = null;
                if (fileUpload.HasFile && fileUpload.PostedFile != null)
                {
                    //Obtenemos el nombre del documento y la referencia al buffer del mismo
                    string nombreImagen = fileUpload.FileName.ToString();
                    HttpPostedFile fu = archivoUploadImage.PostedFile;
                    int tamanio = fu.ContentLength;
                    //Si el tamaño del documento resulta mayor a 2 MB mostramos un mensaje de alerta (Si deseas controlar mayor tamaño en el docmento, modifica en esta parte)
                    if (tamanio > (1024 * 1024) * 2)
                    {
                        mensajeDocumentoImagen.Text = "El tamaño del archivo cargado supera 2M";
                        mensajeDocumentoImagen.ForeColor = System.Drawing.Color.Red;
                        ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
                        return;
                    }
                    string extension = Path.GetExtension(fileUpload.FileName.ToString()).ToLower();
                    // Only '.png' is accepted after lowercasing, so '.PNG' passes while '.jpg' or
                    // '.jpeg' are rejected.
                    if (!extension.Equals(".png"))
                    {
                        mensajeDocumentoImagen.Text = "Formato no válido se requiere (.png)";
                        mensajeDocumentoImagen.ForeColor = System.Drawing.Color.Red;
                        ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
                        return;
                    }
                    imageByte = new Byte[fu.ContentLength];

                    // When Session key archivoUploadImagebytes holds bytes, they are used instead
                    // of the posted file's bytes. The size and extension checks above applied to
                    // the posted file.
                    if (Session["archivoUploadImagebytes"] != null)
                        imageByte = (byte[])Session["archivoUploadImagebytes"];
                    else
                        imageByte = archivoUploadImage.FileBytes;


                    #region Resoluciones de la Imagen
                    // The bytes are wrapped in a MemoryStream so System.Drawing can decode them.
                    // With image validation on, FromStream throws for data that is not a readable
                    // image, and that is reported as a problem with the file.
                    Stream stream = new MemoryStream(imageByte);
                    // Position of stream should be set to 0.
                    stream.Position = 0;

                    float widthPixels = 0;
                    float heightPixels = 0;
                    float horizontalResolution = 0;
                    float verticalResolution = 0;

                    try
                    {
                        System.Drawing.Image m_img = System.Drawing.Image.FromStream(stream, true, true);
                        // For a bitmap, PhysicalDimension is measured in pixels, so these values
                        // are pixel counts.
                        widthPixels = m_img.PhysicalDimension.Width;
                        heightPixels = m_img.PhysicalDimension.Height;
                        horizontalResolution = m_img.HorizontalResolution;
                        verticalResolution = m_img.VerticalResolution;

                    }
                    catch (Exception ex)
                    {
                        String mensaje = "Hay un problema con el archivo, revíselo por favor.";
                        ScriptManager.RegisterStartupScript(this as Page, this.GetType(), "error", "error('" + mensaje + "');", true);
                        return;
                    }

                    // Both limits are inclusive: 1959 x 3456 passes, while 1960 wide or 3457 tall
                    // is rejected.
                    if (widthPixels > 1959 || heightPixels > 3456)
                    {
                        mensajeDocumentoImagen.Text = "Resolución (ancho x alto) no permitida, se permite una resolución menor a (1959 x 3456)";
                        mensajeDocumentoImagen.ForeColor = System.Drawing.Color.Red;
                        ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
                        return;
                    }
                    #endregion
                }
                else
                {
                    mensajeDocumentoImagen.Text = "Debe cargar un archivo.";
                    mensajeDocumentoImagen.ForeColor = System.Drawing.Color.Red;
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
                    return;
                }

                tbl_DocumentosSolicitudArticulos documentoSolicitud = new tbl_DocumentosSolicitudArticulos();
                documentoSolicitud.dsa_idsolicitud = lblNrosolicitud.Text;
                documentoSolicitud.dsa_idtipoproducto = Convert.ToInt32(ddlProducto.SelectedValue);
                // Images are stored with document type -1, unlike GuardarArchivos, which uses the
                // type selected in the dropdown.
                documentoSolicitud.dsa_idtipodocumento = -1;
                documentoSolicitud.dsa_codigodocumento = codigoDocumento.Text.ToString();
                // All three dates get today's date instead of user input, because the date checks
                // belong only to the PDF path.
                documentoSolicitud.dsa_fechainicio = System.DateTime.Today;
                documentoSolicitud.dsa_fechafin = System.DateTime.Today;
                documentoSolicitud.dsa_fechaextension = System.DateTime.Today;
                documentoSolicitud.dsa_nombrearchivo = fileUpload.FileName.ToString();
                documentoSolicitud.dsa_tipoarchivo = Path.GetExtension(fileUpload.FileName.ToString()).ToLower();
                documentoSolicitud.dsa_dataarchivo = imageByte;
                // Same shortening as for PDFs: over 30 characters keeps the first 26 plus '.png',
                // giving 30 characters.
                if (documentoSolicitud.dsa_nombrearchivo.Length > 30)
                    documentoSolicitud.dsa_nombrearchivo = documentoSolicitud.dsa_nombrearchivo.Substring(0, 26) + documentoSolicitud.dsa_tipoarchivo;
                documentoSolicitud.dsa_modulo = "CREACION";
                // The record is saved before the grid reload, so a successful save appears in the
                // refreshed list.
                var result = cl.GuardarDocumentosSolicitudArticulo(documentoSolicitud);
                this.CargarDocumentosSolicitudes();
                if (result.Equals("OK"))
                {
                    String mensaje = "Archivo guardado.";
                    ScriptManager.RegisterStartupScript(this as Page, this.GetType(), "error", "error('" + mensaje + "');", true);
                }
                else
                {
                    String mensaje = "Error.";
                    ScriptManager.RegisterStartupScript(this as Page, this.GetType(), "error", "error('" + mensaje + "');", true);
                }
            }
            else
            {
                // Shown when eight or more images are already stored, before any file is read.
                String mensaje = "No se puede cargar más de 8 Imágenes.";
                ScriptManager.RegisterStartupScript(this as Page, this.GetType(), "error", "error('" + mensaje + "');", true);
            }
        }
        #endregion
        /// <summary>
        /// Level 1 of the cascading ATC selector. The first word of the selected text, meaning
        /// everything before the first space, gets '%' appended as a prefix pattern, and level-2
        /// entries matching it are loaded. A selected text 'X01 something' becomes the pattern
        /// 'X01%'.
        /// </summary>
        public void ddlCat1_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            var Cat2 = cl.getClasificacionAtcByTipoYAbreviatura("2", ddlCat1.SelectedItem.Text.Split(' ')[0] + "%");

            var listaCategoria = JsonConvert.DeserializeObject<List<tbl_ClasificacionAtc>>(Cat2);
            ddlCat2.DataSource = listaCategoria;

            // This entry is added after DataSource is assigned, but it is the same list object, so
            // DataBind still includes it as the last item.
            tbl_ClasificacionAtc seleccione = new tbl_ClasificacionAtc();
            seleccione.ca_descripcion = "--Seleccione--";
            seleccione.ca_id = -1;
            listaCategoria.Add(seleccione);

            ddlCat2.DataValueField = "ca_id";    // ID de los datos
            ddlCat2.DataTextField = "ca_descripcion"; // lo que aparece
            ddlCat2.DataBind();
            // Selecting the last item picks the '--Seleccione--' entry with id -1, so level 2
            // starts with no real choice until the user picks one.
            ddlCat2.SelectedValue = listaCategoria[listaCategoria.Count - 1].ca_id.ToString();
            ddlCat2.Enabled = true;
        }

        /// <summary>
        /// Same pattern one level down: the code from the level-2 selection loads type '3' entries
        /// into ddlCat3.
        /// </summary>
        public void ddlCat2_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            var Cat3 = cl.getClasificacionAtcByTipoYAbreviatura("3", ddlCat2.SelectedItem.Text.Split(' ')[0] + "%");

            var listaCategoria = JsonConvert.DeserializeObject<List<tbl_ClasificacionAtc>>(Cat3);
            ddlCat3.DataSource = listaCategoria;

            tbl_ClasificacionAtc seleccione = new tbl_ClasificacionAtc();
            seleccione.ca_descripcion = "--Seleccione--";
            seleccione.ca_id = -1;
            listaCategoria.Add(seleccione);

            ddlCat3.DataValueField = "ca_id";    // ID de los datos
            ddlCat3.DataTextField = "ca_descripcion"; // lo que aparece
            ddlCat3.DataBind();
            ddlCat3.SelectedValue = listaCategoria[listaCategoria.Count - 1].ca_id.ToString();
            ddlCat3.Enabled = true;
        }

        /// <summary>
        /// Same pattern: the level-3 selection loads type '4' entries into ddlCat4.
        /// </summary>
        public void ddlCat3_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            var Cat4 = cl.getClasificacionAtcByTipoYAbreviatura("4", ddlCat3.SelectedItem.Text.Split(' ')[0] + "%");

            var listaCategoria = JsonConvert.DeserializeObject<List<tbl_ClasificacionAtc>>(Cat4);
            ddlCat4.DataSource = listaCategoria;

            tbl_ClasificacionAtc seleccione = new tbl_ClasificacionAtc();
            seleccione.ca_descripcion = "--Seleccione--";
            seleccione.ca_id = -1;
            listaCategoria.Add(seleccione);

            ddlCat4.DataValueField = "ca_id";    // ID de los datos
            ddlCat4.DataTextField = "ca_descripcion"; // lo que aparece
            ddlCat4.DataBind();
            ddlCat4.SelectedValue = listaCategoria[listaCategoria.Count - 1].ca_id.ToString();
            ddlCat4.Enabled = true;

        }

        /// <summary>
        /// Loads type '5' entries into ddlCat5 from the level-4 selection, then fills txtCodigoATC
        /// from that same level-4 text.
        /// </summary>
        public void ddlCat4_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            var Cat5 = cl.getClasificacionAtcByTipoYAbreviatura("5", ddlCat4.SelectedItem.Text.Split(' ')[0] + "%");

            var listaCategoria = JsonConvert.DeserializeObject<List<tbl_ClasificacionAtc>>(Cat5);
            ddlCat5.DataSource = listaCategoria;

            tbl_ClasificacionAtc seleccione = new tbl_ClasificacionAtc();
            seleccione.ca_descripcion = "--Seleccione--";
            seleccione.ca_id = -1;
            listaCategoria.Add(seleccione);

            ddlCat5.DataValueField = "ca_id";    // ID de los datos
            ddlCat5.DataTextField = "ca_descripcion"; // lo que aparece
            ddlCat5.DataBind();
            ddlCat5.SelectedValue = listaCategoria[listaCategoria.Count - 1].ca_id.ToString();
            ddlCat5.Enabled = true;


            // When CodigoATCRestringido does not contain the selected level-4 text, the ATC code
            // is its first word plus '00', so 'B01AC something' becomes 'B01AC00'. Otherwise the
            // code is 'N/A'.
            if (!CodigoATCRestringido.Contains(ddlCat4.SelectedItem.Text))
            {
                string texto = ddlCat4.SelectedItem.Text;
                string[] numeroATC = texto.Split(' ');
                txtCodigoATC.Text = numeroATC[0] + "00";
            }
            else
            {

                txtCodigoATC.Text = "N/A";
            }

        }
        /// <summary>
        /// Sets the state of inputs and validators from the rbNuevo choice. When rbNuevo is '1',
        /// reactivation and its code are off and the replacement question is active, with the
        /// replacement code on only when rbReemplazoHerencia is '1'. Otherwise the replacement
        /// answer is cleared and turned off, and reactivation becomes required. Each validator is
        /// turned off together with its input, so hidden fields do not block page validation.
        /// </summary>
        private void ControlRadios()
        {
            if (rbNuevo.SelectedValue.Equals("1"))
            {
                asteriscoCodigo.Visible = false;
                asteriscoReactivacion.Visible = false;

                rfrbReactivacion.Enabled = false;
                rbReactivacion.Enabled = false;

                cvtxtCodigo.Enabled = false;
                txtCodigo.Enabled = false;

                rbReemplazoHerencia.Enabled = true;
                RFVrbReemplazoHerencia.Enabled = true;

                if (rbReemplazoHerencia.SelectedValue.Equals("1"))
                {
                    AsteriscoCodigoReemplazo.Visible = true;
                    txtCodigoReemplazo.Enabled = true;
                    cvCodigoReemplazo.Enabled = true;

                }
                else
                {
                    AsteriscoCodigoReemplazo.Visible = false;
                    txtCodigoReemplazo.Enabled = false;
                    cvCodigoReemplazo.Enabled = false;
                }

            }
            else
            {
                // Cleared so a replacement answer picked earlier is not kept once the item is no
                // longer new.
                rbReemplazoHerencia.ClearSelection();

                rfrbReactivacion.Enabled = true;
                rbReactivacion.Enabled = true;
                asteriscoReactivacion.Visible = true;

                cvtxtCodigo.Enabled = true;
                // Turned on here and then turned off again below unless rbReactivacion is '1',
                // while cvtxtCodigo stays on in both cases.
                txtCodigo.Enabled = true;

                rbReemplazoHerencia.Enabled = false;
                RFVrbReemplazoHerencia.Enabled = false;


                if (rbReactivacion.SelectedValue.Equals("1"))
                {
                    asteriscoCodigo.Visible = true;
                    txtCodigo.Enabled = true;

                }
                else
                {
                    asteriscoCodigo.Visible = false;
                    txtCodigo.Enabled = false;
                }

                // The replacement code and its validator are always turned off on this path,
                // whatever was entered earlier.
                AsteriscoCodigoReemplazo.Visible = false;
                txtCodigoReemplazo.Enabled = false;
                cvCodigoReemplazo.Enabled = false;
            }
        }

        /// <summary>
        /// Runs ControlRadios again on each radio change, so control states always follow the
        /// current selections.
        /// </summary>
        protected void rbControlRadios_SelectedIndexChanged(object sender, EventArgs e)
        {
            ControlRadios();
        }

        /// <summary>
        /// Copies into txtCodigoCodificacion only the code that applies to the current choices. A
        /// new item with replacement gets the replacement code, and a reactivated item with
        /// rbReactivacion '1' gets txtCodigo. Every other case leaves it empty, because the box is
        /// cleared first.
        /// </summary>
        public void ValidarControles()
        {
            //Filtro para guardar solamente los datos necesarios en la BD
            txtCodigoCodificacion.Text = string.Empty;

            if (rbNuevo.SelectedValue.Equals("1"))
            {
                //Nuevo
                if (rbReemplazoHerencia.SelectedValue.Equals("1")) //Reemplazo
                {
                    txtCodigoCodificacion.Text = txtCodigoReemplazo.Text;
                }
            }
            else
            {
                //Reactivación
                //Filtro para cargar el código en el textbox correspondiente
                if (rbReactivacion.SelectedValue.Equals("1"))
                {
                    txtCodigoCodificacion.Text = txtCodigo.Text;
                }
            }
        }
        /// <summary>
        /// Only opens the approval modal in the browser. The approval itself runs in
        /// btnConfirmarAprobar_ServerClick when that modal is confirmed.
        /// </summary>
        protected void btnAprobar_Click(object sender, EventArgs e)
        {
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " $('#modalAprobar').modal('show');", true);

        }

        protected void btnDevolver_Click(object sender, EventArgs e)
        {

            // Runs before the dialog opens, so txtCodigoCodificacion holds the applicable code
            // while the modal is shown.
            this.ValidarControles();

            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " $('#modalDevolver').modal('show');", true);
        }

        protected void btnRechazar_Click(object sender, EventArgs e)
        {

            this.ValidarControles();
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " $('#modalRechazar').modal('show');", true);
        }

        /// <summary>
        /// Both validator groups are validated first, and Page.IsValid then reflects both of them.
        /// On success the handler calls Parciales and reads the request from Session['Solicitud'].
        /// It then loads the buyer by the ddlComprador value and the product view row for the
        /// request, emails the buyer, and sends the browser to the pending-requests page through
        /// alerta.
        /// </summary>
        protected void btnConfirmarAprobar_ServerClick(object sender, EventArgs e)
        {
            Page.Validate("general");
            Page.Validate("comercial");

            if (Page.IsValid)
            {
                String mensaje = "";
                this.Parciales();
                tbl_SolicitudArticulos solicitud = (tbl_SolicitudArticulos)Session["Solicitud"];
                var result = cl.getDatosEmpleadoPorCedula(ddlComprador.SelectedValue);
                Entidades.Usuario comprador = JsonConvert.DeserializeObject<Entidades.Usuario>(result);


                var result4 = cl.GetVta_CreacionProductosByIdSolicitud(solicitud.sa_idsolicitud);
                var listVistaCreacionProductos = JsonConvert.DeserializeObject<List<vta_CreacionProductos>>(result4);

                // FirstOrDefault gives null when the view returns no rows, and reading
                // tp_descripcion below then throws.
                vta_CreacionProductos VistaCreacionProductos = listVistaCreacionProductos.FirstOrDefault();


                // Session['Empleado'] must hold the employee JSON, because calling ToString on a
                // missing key throws NullReferenceException.
                string datosEmpleado = Session["Empleado"].ToString();
                Entidades.Usuario empleado = JsonConvert.DeserializeObject<Entidades.Usuario>(datosEmpleado);


                //Envia correo electrónico al comprador con notificación de que ha sido asignado para una solicitud
                CorreoOffice365 correo = new CorreoOffice365();
                // Each Replace swaps every occurrence of a token such as @comprador in the
                // template. The signature uses the name of the employee stored in Session.
                var mns = correo.getMsn("AprobacionSolicitudAquisiciones.html");
                mns = mns.Replace("@comprador", comprador.Nombre + " " + comprador.Apellido);
                mns = mns.Replace("@solicitud", solicitud.sa_idsolicitud);
                mns = mns.Replace("@nombreProd", solicitud.sa_descripcion);
                mns = mns.Replace("@tipoProd", VistaCreacionProductos.tp_descripcion);
                mns = mns.Replace("@nombreProd", solicitud.sa_descripcion);
                mns = mns.Replace("@firma", empleado.Nombre + " " + empleado.Apellido);
                // The buyer's email is the main recipient, and the other recipient and copy lists
                // are fixed values in the call.
                correo.EnviarCorreo(comprador.Email, "comite@portal.example,inventarios@portal.example", "copia@portal.example", 
                    "Solicitud aprobada adquisiciones", mns, "");

                mensaje = "Solicitud aprobada.";
                // alerta receives the message and the page to open next.
                ScriptManager.RegisterStartupScript(this as Page, this.GetType(), "alerta", "alerta('" + mensaje + "', 'AdquisicionesProductosPendientes.aspx');", true);
                    
            }
            else
            {
                // Shown when any validator in either group failed, and nothing is sent or saved in
                // that case.
                String mensaje = "Estimado usuario, complete los campos requeridos.";
                ScriptManager.RegisterStartupScript(this as Page, this.GetType(), "error", "error1('" + mensaje + "');", true);
            }
        }
    }
}
