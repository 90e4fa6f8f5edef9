/*
 * Handles the document, image and approval steps of a product creation request page, always keyed
 * by the request number in lblNrosolicitud. PDF and PNG uploads are checked for size, extension
 * and, for images, pixel size, then built into a tbl_DocumentosSolicitudArticulos entity tagged
 * with module "CREACION" and sent as JSON-backed calls to a WCF proxy or to cl. Bytes can also
 * come from the session keys "archivoUploadbytes" and "archivoUploadImagebytes", and approval
 * reads "Solicitud" and "Empleado" from the session. Four chained dropdown handlers fill each
 * classification level from the one above, and the radio handlers enable or disable the code
 * fields that ValidarControles later copies. Approving is two steps: a button opens a modal, and
 * its confirm button validates, emails and redirects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using ClosedXML.Excel;
using Newtonsoft.Json;
using ExcelDataReader;
using System.Data.SqlClient;
using System.Drawing.Imaging;

namespace SitioPortalProveedoresAdmin
{
    public partial class frmCreacionSolicitudNueva : System.Web.UI.Page
    {
        /// <summary>
        /// Saves one PDF for the selected product and document type. The parameter record decides
        /// whether a document code and dates are required. The uploaded bytes then either update
        /// the stored record for the same request, product, type and module, or are inserted as a
        /// new one. Every failed check writes a red message next to the field, reopens the client
        /// modal and returns, so nothing is saved.
        /// </summary>
        protected void GuardarArchivos(object sender, EventArgs e)
        {
            String resp = "";
            limpiarMensajesErrorModal();
            FileUpload updFile = archivoUpload;
            byte[] bytes = null;
            // A new proxy is created on each call and used both to read the parameters and to
            // save.
            wcfProveedor.IwcfProveedorClient impresionColetilla = new wcfProveedor.IwcfProveedorClient();
            Entidades.tbl_ParametrizadoTipoProducto pp = new Entidades.tbl_ParametrizadoTipoProducto();
            // Both dropdown values must be numeric, or Convert.ToInt32 throws before any
            // validation runs. The returned JSON supplies the ptp_codigo_documento and
            // ptp_fechas_documento flags that gate the checks below.
            String getpp = impresionColetilla.getParametrizadoById(Convert.ToInt32(ddlProducto.SelectedValue), Convert.ToInt32(ddltipoDocumento.SelectedValue));
            pp = JsonConvert.DeserializeObject<Entidades.tbl_ParametrizadoTipoProducto>(getpp);
            //Se instancia la clase del documento
            Entidades.tbl_DocumentosSolicitudArticulos documento = new Entidades.tbl_DocumentosSolicitudArticulos();
            documento.dsa_idsolicitud = lblNrosolicitud.Text;
            documento.dsa_idtipodocumento = Convert.ToInt64(ddltipoDocumento.SelectedValue.ToString());

            // An empty code is rejected only when the parameter record marks it as required.
            // Otherwise an empty string is stored as the code.
            if (codigoDocumento.Text.ToString().Equals("") && pp.ptp_codigo_documento)
            {
                mensajeCodigoDocumento.Text = "El campo es obligatorio";
                mensajeCodigoDocumento.ForeColor = System.Drawing.Color.Red;
                // The postback closes the client-side dialog, so Modal.open() is registered as a
                // startup script to show the dialog again with the message inside it. The same
                // call follows every validation failure in this file.
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
                return;
            }
            documento.dsa_codigodocumento = codigoDocumento.Text.ToString();



            // Each of the three dates is parsed in its own try block so the error appears under
            // the field that failed. Parsing uses the server's current culture.
            if (pp.ptp_fechas_documento)
            {
                try
                {
                    // The parsed value is discarded. This block only checks that the text is a
                    // date.
                    DateTime x = DateTime.Parse(txtFechaInicio.Text.ToString());
                }
                catch (Exception ex)
                {
                    mensajeFechaInicio.Text = "Fecha incorrecta";
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
                    return;
                }
                try
                {
                    DateTime x = DateTime.Parse(txtFechaFin.Text.ToString());
                }
                catch (Exception ex)
                {
                    mensajeFechafin.Text = "Fecha incorrecta";
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
                    return;
                }
                try
                {
                    DateTime x = DateTime.Parse(txtFechaExtension.Text.ToString());
                }
                catch (Exception ex)
                {
                    mensajeFechaExtension.Text = "Fecha incorrecta";
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
                    return;
                }
                // The start date must not be later than the end date. A start one day after the
                // end gives Compare > 0 and is rejected, while equal dates pass.
                if (DateTime.Compare(DateTime.Parse(txtFechaInicio.Text.ToString()), DateTime.Parse(txtFechaFin.Text.ToString())) > 0)
                {
                    mensajeFechaInicio.Text = "No puede ser mayor a la final";
                    mensajeFechaInicio.ForeColor = System.Drawing.Color.Red;
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
                    return;
                }

                // The extension date must be on or after the end date. One day before the end
                // gives Compare < 0 and is rejected.
                if (DateTime.Compare(DateTime.Parse(txtFechaExtension.Text.ToString()), DateTime.Parse(txtFechaFin.Text.ToString())) < 0)
                {
                    mensajeFechaExtension.Text = "No puede ser menor a la final";
                    mensajeFechaExtension.ForeColor = System.Drawing.Color.Red;
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
                    return;
                }

                // The same texts are parsed again, this time to store them on the entity.
                try
                {
                    documento.dsa_fechainicio = DateTime.Parse(txtFechaInicio.Text.ToString());
                }
                catch (Exception ex)
                {
                    string mess = ex.Message;
                    mensajeFechaInicio.Text = "Fecha no válida";
                    mensajeFechaInicio.ForeColor = System.Drawing.Color.Red;
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
                    return;
                }
                try
                {
                    documento.dsa_fechafin = DateTime.Parse(txtFechaFin.Text.ToString());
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
                    documento.dsa_fechaextension = DateTime.Parse(txtFechaExtension.Text.ToString());
                }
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
                // When dates are not required, all three fields get the same fixed value parsed
                // from a constant string, so the entity never carries unset dates.
                documento.dsa_fechainicio = DateTime.Parse("01/01/2000");
                documento.dsa_fechafin = DateTime.Parse("01/01/2000");
                documento.dsa_fechaextension = DateTime.Parse("01/01/2000");
            }




            // A file is required in every case. Without one the handler stops with "Debe cargar un
            // archivo."
            if (updFile.HasFile && updFile.PostedFile != null)
            {

                String fileNameOriginal = updFile.FileName.ToString();
                HttpPostedFile fl = archivoUpload.PostedFile;

                // ContentLength is in bytes. The limit 2097152 is 2 × 1024 × 1024, so a file of
                // exactly 2 MB passes and one byte more is rejected.
                int iFileSize = fl.ContentLength;
                // Tamaño de Archivo
                if (iFileSize > 2097152)
                {
                    mensajeDocumento.Text = "El archivo supera el tamaño permitido (2MB)";
                    mensajeDocumento.ForeColor = System.Drawing.Color.Red;
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
                    return;
                }

                // Only the file name's extension is checked. It is lowercased first, so ".PDF" is
                // accepted too.
                string fileExtension = Path.GetExtension(updFile.FileName.ToString()).ToLower();

                if (!fileExtension.Equals(".pdf"))
                {
                    mensajeDocumento.Text = "Formato no válido se requiere (.pdf)";
                    mensajeDocumento.ForeColor = System.Drawing.Color.Red;
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
                    return;
                }
                // This array is replaced by FileBytes or by the session copy on the next lines.
                bytes = new byte[fl.ContentLength];
                try
                {
                    // If the posted stream has already been disposed, the bytes stored under the
                    // session key "archivoUploadbytes" are used instead. The cast gives null if
                    // nothing is stored there.
                    bytes = archivoUpload.FileBytes;
                }
                catch (System.ObjectDisposedException ex)
                {
                    string mess = ex.Message;
                    bytes = (byte[])Session["archivoUploadbytes"];
                }
            }
            else
            {
                mensajeDocumento.Text = "Debe cargar un archivo.";
                mensajeDocumento.ForeColor = System.Drawing.Color.Red;
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
                return;
            }




            // The stored name and type come from the uploaded file itself, not from any form
            // field.
            documento.dsa_nombrearchivo = updFile.FileName.ToString();
            documento.dsa_tipoarchivo = Path.GetExtension(updFile.FileName.ToString()).ToLower();
            // Names longer than 30 characters are cut to 26 characters plus the extension. For
            // example, a 40-character name ending in ".pdf" becomes 26 + 4 = 30 characters.
            // Because the name exceeds 30 and the extension is four characters, all 26 kept
            // characters come from the base name.
            if (documento.dsa_nombrearchivo.Length > 30)
            {
                documento.dsa_nombrearchivo = documento.dsa_nombrearchivo.Substring(0, 26) + documento.dsa_tipoarchivo;

            }

            documento.dsa_dataarchivo = bytes;
            // "CREACION" is the module key that the lookup below and the grid loader both filter
            // on.
            documento.dsa_modulo = "CREACION";

            documento.dsa_idtipoproducto = Convert.ToInt32(ddlProducto.SelectedValue);
            Entidades.tbl_DocumentosSolicitudArticulos doc = new Entidades.tbl_DocumentosSolicitudArticulos();
            // Looks for an existing record with the same request, product, document type and
            // module. A null result sends the save down the insert branch, so each combination
            // keeps at most one record from this handler.
            doc = JsonConvert.DeserializeObject<Entidades.tbl_DocumentosSolicitudArticulos>(impresionColetilla.getDocumentoBySolicitudTipoProdAndModulo(documento.dsa_idsolicitud, documento.dsa_idtipoproducto.ToString(), documento.dsa_idtipodocumento.ToString(), false, documento.dsa_modulo));


            try
            {
                //Update
                if (doc != null)
                {

                    // Only the editable fields are copied onto the fetched record, so its id and
                    // any other stored columns are sent back unchanged.
                    doc.dsa_fechaextension = documento.dsa_fechaextension;
                    doc.dsa_fechafin = documento.dsa_fechafin;
                    doc.dsa_fechainicio = documento.dsa_fechainicio;
                    doc.dsa_codigodocumento = documento.dsa_codigodocumento;
                    doc.dsa_nombrearchivo = documento.dsa_nombrearchivo;
                    doc.dsa_tipoarchivo = documento.dsa_tipoarchivo;
                    doc.dsa_dataarchivo = documento.dsa_dataarchivo;

                    // Unlike the insert branch, this result is not compared with "OK", so the
                    // success message follows whatever the service returns.
                    String respup = impresionColetilla.updatetbl_DocumentosSolicitudArticulos(doc);
                    // Appends a line with the short date, request, file name and document id to a
                    // log file on the server. If the write throws, the catch below shows the
                    // generic error even though the update call has already run.
                    File.AppendAllText("C://compartido//logSolicitudes.txt", "\r\nFecha: " + DateTime.Now.ToShortDateString()
                                                                                + " Solicitud: " + doc.dsa_idsolicitud
                                                                                + " Archivo: " + doc.dsa_nombrearchivo + " idDoc: " + doc.dsa_iddocumento.ToString());

                }
                else
                {
                    //Insert
                    String respins = impresionColetilla.GuardarDocumentosSolicitudArticulo(documento);
                    // The log line is written before the result is checked, so failed inserts are
                    // logged as well.
                    File.AppendAllText("C://compartido//logSolicitudes.txt", "\r\nFecha: " + DateTime.Now.ToShortDateString()
                                                                            + " Solicitud: " + documento.dsa_idsolicitud
                                                                            + " Archivo: " + documento.dsa_nombrearchivo + " idDoc: " + documento.dsa_iddocumento.ToString());
                    // Only the exact string "OK" counts as success. Anything else shows the error
                    // through the client function error1 and skips the icon refresh.
                    if (!respins.Equals("OK"))
                    {
                        resp = "Error en los datos ingresados";
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + resp + "');", true);
                        return;
                    }

                }

                // Icons are refreshed only after a save that did not return early, and before the
                // success message is registered.
                actualizarIconosBotonesImagenes();
                resp = "Archivo guardado";
                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('" + resp + "');", true);

            }
            catch (Exception ex)
            {
                // Any exception from the service calls or the log write ends up here. The handler
                // shows a generic message and does not reopen the modal.
                resp = "Error en los datos ingresados";
                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + resp + "');", true);
            }

        }

        /// <summary>
        /// Fills gvDocumentosSolicitud with the request's ".png" documents for module "CREACION".
        /// The image save and delete handlers call it so the grid shows their result.
        /// </summary>
        public void CargarDocumentosSolicitudes()
        {
            wcfProveedor.IwcfProveedorClient proxy = new wcfProveedor.IwcfProveedorClient();
            String jsondocumentossolicitudes = cl.getDocumentosSolicitudes(lblNrosolicitud.Text, ".png", "CREACION");
            List<Entidades.tbl_DocumentosSolicitudArticulos> lista = JsonConvert.DeserializeObject<List<Entidades.tbl_DocumentosSolicitudArticulos>>(jsondocumentossolicitudes);
            gvDocumentosSolicitud.DataSource = lista;
            gvDocumentosSolicitud.DataBind();

        }

        /// <summary>
        /// Binds the request's barcode rows to ltsCodigoEan13. A null array is replaced by an empty
        /// list so the control is still rebound and shows no rows.
        /// </summary>
        public void CargarCodigoBarras(String id_solcitud)
        {
            wcfProveedor.IwcfProveedorClient proxy = new wcfProveedor.IwcfProveedorClient();
            Entidades.BaseProveedores.tbl_SolicitudCodigoBarras[] lista = proxy.loadCodigoBarra(id_solcitud);
            if(lista != null)
            {
                ltsCodigoEan13.DataSource = lista;
                ltsCodigoEan13.DataBind();
            }
            else
            {
                ltsCodigoEan13.DataSource = new List<Entidades.BaseProveedores.tbl_SolicitudCodigoBarras>();
                ltsCodigoEan13.DataBind();
            }
        }

        /// <summary>
        /// The same array feeds both ltsOtraConcentracion and ltsOtroPrincipio. On null only
        /// ltsOtraConcentracion is rebound to an empty list, and ltsOtroPrincipio is left as it
        /// was.
        /// </summary>
        public void CargarOtraConcentracion(String id_solcitud)
        {
            wcfProveedor.IwcfProveedorClient proxy = new wcfProveedor.IwcfProveedorClient();
            Entidades.BaseProveedores.tbl_OtraConcentracion[] lista = proxy.loadOtraConcentracion(id_solcitud);
            if (lista != null)
            {
                ltsOtraConcentracion.DataSource = ltsOtroPrincipio.DataSource = lista;
                ltsOtraConcentracion.DataBind();
                ltsOtroPrincipio.DataBind();
            }
            else
            {
                ltsOtraConcentracion.DataSource = new List<Entidades.BaseProveedores.tbl_OtraConcentracion>();
                ltsOtraConcentracion.DataBind();
            }
        }

        /// <summary>
        /// Sends the currently uploaded file back as the response body with a PDF content type.
        /// Response.End stops the rest of the page, so nothing else is rendered. Without a file the
        /// handler does nothing.
        /// </summary>
        public void visualizarDocumentoSolicitud(object sender, EventArgs e)
        {
            FileUpload updFile = archivoUpload;
            byte[] bytes = null;
            if (updFile.HasFile && updFile.PostedFile != null)
            {
                String fileNameOriginal = updFile.FileName.ToString();
                HttpPostedFile fl = archivoUpload.PostedFile;
                bytes = archivoUpload.FileBytes;
                Response.ContentType = "application/pdf";
                Response.AddHeader("content-length", fl.ContentLength.ToString());
                Response.BinaryWrite(bytes);
                Response.Flush();
                Response.End();
            }

        }

        /// <summary>
        /// Shows a stored image from the grid in the preview. It finds the clicked button's row,
        /// reads the document id from the row's first cell, fetches the document with the flag set
        /// to true, and embeds its bytes as a base64 data URI.
        /// </summary>
        public void visualizarImagenDocumentos(object sender, EventArgs e)
        {
            ImageButton btn = sender as ImageButton;
            GridViewRow row = btn.NamingContainer as GridViewRow;
            // The first column must show the numeric document id as plain text, or the
            // Convert.ToInt32 call below throws.
            String dsa_iddocumento = gvDocumentosSolicitud.Rows[row.DataItemIndex].Cells[0].Text; //codigo 
            String jsondocumento_parcial = cl.getDocumentoByID(Convert.ToInt32(dsa_iddocumento.ToString()), true);
            Entidades.tbl_DocumentosSolicitudArticulos documento = JsonConvert.DeserializeObject<Entidades.tbl_DocumentosSolicitudArticulos>(jsondocumento_parcial);

            byte[] img = documento.dsa_dataarchivo;
            // Building a Bitmap from the bytes throws if they are not a readable image, so invalid
            // data stops the handler before the preview changes.
            System.ComponentModel.TypeConverter tc = System.ComponentModel.TypeDescriptor.GetConverter(typeof(System.Drawing.Bitmap));
            System.Drawing.Bitmap bitmap1 = (System.Drawing.Bitmap)tc.ConvertFrom(img);
            string base64String = Convert.ToBase64String(img);
            // The bytes are labelled PNG without converting them. This matches because
            // GuardarImagenes accepts only ".png" files.
            visualizadorImagenGrid.Src = String.Format("data:image/png;base64,{0}\"", base64String);
            lblImagenGrid.Text = "Imagen Visualizada: " + documento.dsa_nombrearchivo;

        }

        /// <summary>
        /// Deletes the grid row's document, which is fetched with the flag set to false, then
        /// reloads the grid before reporting. On success the preview goes back to the default
        /// image, and on failure it is left as it was.
        /// </summary>
        public void eliminarImagenDocumentos(object sender, EventArgs e)
        {
            ImageButton btn = sender as ImageButton;
            GridViewRow row = btn.NamingContainer as GridViewRow;
            String dsa_iddocumento = gvDocumentosSolicitud.Rows[row.DataItemIndex].Cells[0].Text; //codigo 
            String jsondocumento_parcial = cl.getDocumentoByID(Convert.ToInt32(dsa_iddocumento.ToString()), false);
            Entidades.tbl_DocumentosSolicitudArticulos documento = JsonConvert.DeserializeObject<Entidades.tbl_DocumentosSolicitudArticulos>(jsondocumento_parcial);
            String elimDoc = cl.eliminarDocumentoSolicitud(documento);
            CargarDocumentosSolicitudes();
            if (elimDoc.Equals("OK"))
            {
                String resp = "Se ha eliminado el archivo.";
                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('" + resp + "');", true);
                visualizadorImagenGrid.Src = "images/image.png";
            }
            else
            {
                String resp = "Error al eliminar.";
                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('" + resp + "');", true);
            }
        }

        /// <summary>
        /// Adds one PNG image to the request. It rejects the upload once eight images exist, then
        /// checks size, extension and decoded pixel size, and saves through cl with document type
        /// -1.
        /// </summary>
        public void GuardarImagenes(object sender, EventArgs e)
        {
            limpiarMensajesErrorModal();
            String jsondocumentossolicitudes = cl.getDocumentosSolicitudes(lblNrosolicitud.Text, ".png", "CREACION");
            List<Entidades.tbl_DocumentosSolicitudArticulos> lista = JsonConvert.DeserializeObject<List<Entidades.tbl_DocumentosSolicitudArticulos>>(jsondocumentossolicitudes);
            // With 7 stored images one more is allowed. With 8 or more the handler goes straight
            // to the limit message.
            if (lista.Count < 8)
            {
                FileUpload updFile = archivoUploadImage;
                byte[] bytes = null;
                if (updFile.HasFile && updFile.PostedFile != null)
                {
                    String fileNameOriginal = updFile.FileName.ToString();
                    HttpPostedFile fl = archivoUploadImage.PostedFile;
                    int iFileSize = fl.ContentLength;
                    // Tamaño de Archivo
                    if (iFileSize > 2097152)
                    {
                        mensajeDocumentoImagen.Text = "El tamaño del archivo cargado supera 2M";
                        mensajeDocumentoImagen.ForeColor = System.Drawing.Color.Red;
                        ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
                        return;
                    }

                    string fileExtension = Path.GetExtension(updFile.FileName.ToString()).ToLower();
                    //Tipo de Archivo
                    if (!fileExtension.Equals(".png"))
                    {
                        mensajeDocumentoImagen.Text = "Formato no válido se requiere (.png)";
                        mensajeDocumentoImagen.ForeColor = System.Drawing.Color.Red;
                        ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
                        return;
                    }
                    bytes = new byte[fl.ContentLength];
                    // When the session key holds bytes, they are used instead of the current
                    // upload. The key is not cleared here.
                    if (Session["archivoUploadImagebytes"] != null)//significa que acabo de abrir la imagen
                        bytes = (byte[])Session["archivoUploadImagebytes"];
                    else//en caso de que no se haya visualizado no existe en sesión
                        bytes = archivoUploadImage.FileBytes;


                    //Stream inicial
                    System.IO.Stream male = new System.IO.MemoryStream(bytes);

                    //Reset position
                    male.Position = 0;

                    //Iniciar variables para las dimensiones
                    float width = 0;
                    // width and height end up as the image's physical dimensions, which GDI+
                    // reports in pixels for bitmaps.
                    float height = 0;
                    float res_width = 0;
                    float res_height = 0;

                    try
                    {
                        // Decoding with validateImageData set to true rejects corrupt or non-image
                        // bytes with an exception, which the catch turns into a message. Only
                        // width and height are used in the check that follows.
                        System.Drawing.Image male_image = System.Drawing.Image.FromStream(male, true, true);
                        width = male_image.PhysicalDimension.Width;
                        height = male_image.PhysicalDimension.Height;
                        res_width = male_image.HorizontalResolution;
                        res_height = male_image.VerticalResolution;
                    }
                    catch (Exception ex)
                    {
                        string respe = "Hay un problema con el archivo, revíselo por favor.";
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('" + respe + "');", true);
                        return;
                    }

                    // Either dimension over its limit rejects the image. For example, 1959 × 3456
                    // passes, while 1960 × 100 fails on width.
                    if (width > 1959 || height > 3456)
                    {
                        mensajeDocumentoImagen.Text = "Resolución (ancho x alto) no permitida, se permite una resolución menor a (1959 x 3456)";
                        mensajeDocumentoImagen.ForeColor = System.Drawing.Color.Red;
                        ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
                        return;
                    }

                }
                else
                {
                    mensajeDocumentoImagen.Text = "Debe cargar un archivo.";
                    mensajeDocumentoImagen.ForeColor = System.Drawing.Color.Red;
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
                    return;
                }

                //Se instancia la clase del documento
                Entidades.tbl_DocumentosSolicitudArticulos documento = new Entidades.tbl_DocumentosSolicitudArticulos();
                // Images are saved with document type -1 instead of the dropdown's document type.
                // All three dates are set to today, so no date validation applies.
                documento.dsa_idsolicitud = lblNrosolicitud.Text;
                documento.dsa_idtipoproducto = Convert.ToInt32(ddlProducto.SelectedValue);
                documento.dsa_idtipodocumento = -1;
                documento.dsa_codigodocumento = codigoDocumento.Text.ToString();
                documento.dsa_fechainicio = DateTime.Today;
                documento.dsa_fechafin = DateTime.Today;
                documento.dsa_fechaextension = DateTime.Today;
                documento.dsa_nombrearchivo = updFile.FileName.ToString();
                documento.dsa_tipoarchivo = Path.GetExtension(updFile.FileName.ToString()).ToLower();
                documento.dsa_dataarchivo = bytes;
                // Uses the same 30-character rule as PDFs: 26 characters plus the extension.
                if (documento.dsa_nombrearchivo.Length > 30)
                    documento.dsa_nombrearchivo = documento.dsa_nombrearchivo.Substring(0, 26) + documento.dsa_tipoarchivo;
                documento.dsa_modulo = "CREACION";

                // The grid is reloaded before the result is checked, so it reflects the stored
                // state whether the save succeeded or not.
                String resp = cl.GuardarDocumentosSolicitudArticulo(documento);
                CargarDocumentosSolicitudes();
                if (resp.Equals("OK"))
                {
                    String respe = "Archivo guardado.";
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('" + respe + "');", true);
                }
                else
                {
                    String respe = "Error.";
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('" + respe + "');", true);
                }
            }
            else
            {
                // Reached when the count at the top was 8 or more. Nothing is read from the upload
                // control in this case.
                String resp = "No se puede cargar más de 8 Imágenes.";
                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('" + resp + "');", true);

            }
        }

        /// <summary>
        /// Fills level 2 from the first space-separated word of the level-1 text plus "%". A
        /// placeholder with id -1 is added to the same list object before DataBind, so it appears
        /// as the last item and starts selected.
        /// </summary>
        public void ddlCat1_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            String respuesta = cl.getClasificacionAtcByTipoYAbreviatura("2", ddlCat1.SelectedItem.Text.Split(' ')[0] + "%");
            List<Entidades.tbl_ClasificacionAtc> lista = JsonConvert.DeserializeObject<List<Entidades.tbl_ClasificacionAtc>>(respuesta);
            ddlCat2.DataSource = lista;
            Entidades.tbl_ClasificacionAtc seleccione = new Entidades.tbl_ClasificacionAtc();
            seleccione.ca_descripcion = "--Seleccione--";
            seleccione.ca_id = -1;
            lista.Add(seleccione);
            ddlCat2.DataValueField = "ca_id";
            ddlCat2.DataTextField = "ca_descripcion";
            ddlCat2.DataBind();
            // The appended placeholder is always the last element, so this selects the value "-1"
            // and the user must pick a real entry to go on.
            ddlCat2.SelectedValue = lista[lista.Count - 1].ca_id.ToString();
            ddlCat2.Enabled = true;

        }

        /// <summary>
        /// Same pattern one level down: level "3" is looked up from the first word of ddlCat2 and
        /// bound to ddlCat3 with a trailing placeholder.
        /// </summary>
        public void ddlCat2_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            String respuesta = cl.getClasificacionAtcByTipoYAbreviatura("3", ddlCat2.SelectedItem.Text.Split(' ')[0] + "%");
            List<Entidades.tbl_ClasificacionAtc> lista = JsonConvert.DeserializeObject<List<Entidades.tbl_ClasificacionAtc>>(respuesta);
            ddlCat3.DataSource = lista;
            Entidades.tbl_ClasificacionAtc seleccione = new Entidades.tbl_ClasificacionAtc();
            seleccione.ca_descripcion = "--Seleccione--";
            seleccione.ca_id = -1;
            lista.Add(seleccione);
            ddlCat3.DataValueField = "ca_id";
            ddlCat3.DataTextField = "ca_descripcion";
            ddlCat3.DataBind();
            ddlCat3.SelectedValue = lista[lista.Count - 1].ca_id.ToString();
            ddlCat3.Enabled = true;

        }

        /// <summary>
        /// Fills ddlCat4 with level "4" entries matching the first word of the ddlCat3 text, again
        /// starting on the placeholder.
        /// </summary>
        public void ddlCat3_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            String respuesta = cl.getClasificacionAtcByTipoYAbreviatura("4", ddlCat3.SelectedItem.Text.Split(' ')[0] + "%");
            List<Entidades.tbl_ClasificacionAtc> lista = JsonConvert.DeserializeObject<List<Entidades.tbl_ClasificacionAtc>>(respuesta);
            ddlCat4.DataSource = lista;
            Entidades.tbl_ClasificacionAtc seleccione = new Entidades.tbl_ClasificacionAtc();
            seleccione.ca_descripcion = "--Seleccione--";
            seleccione.ca_id = -1;
            lista.Add(seleccione);
            ddlCat4.DataValueField = "ca_id";
            ddlCat4.DataTextField = "ca_descripcion";
            ddlCat4.DataBind();
            ddlCat4.SelectedValue = lista[lista.Count - 1].ca_id.ToString();
            ddlCat4.Enabled = true;
        }

        /// <summary>
        /// Fills ddlCat5 the same way and also sets txtCodigoATC from the level-4 text, not from
        /// the level-5 selection.
        /// </summary>
        public void ddlCat4_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            String respuesta = cl.getClasificacionAtcByTipoYAbreviatura("5", ddlCat4.SelectedItem.Text.Split(' ')[0] + "%");
            List<Entidades.tbl_ClasificacionAtc> lista = JsonConvert.DeserializeObject<List<Entidades.tbl_ClasificacionAtc>>(respuesta);
            ddlCat5.DataSource = lista;
            Entidades.tbl_ClasificacionAtc seleccione = new Entidades.tbl_ClasificacionAtc();
            seleccione.ca_descripcion = "--Seleccione--";
            seleccione.ca_id = -1;
            lista.Add(seleccione);
            ddlCat5.DataValueField = "ca_id";
            ddlCat5.DataTextField = "ca_descripcion";
            ddlCat5.DataBind();
            ddlCat5.SelectedValue = lista[lista.Count - 1].ca_id.ToString();
            ddlCat5.Enabled = true;
            // If CodigoATCRestringido does not contain the full level-4 text, the code is its
            // first word plus "00". For example, "ABC12 Desc" gives "ABC1200". Otherwise the code
            // is set to "N/A".
            if (!CodigoATCRestringido.Contains(ddlCat4.SelectedItem.Text))
            {
                string grpDesc = ddlCat4.SelectedItem.Text;
                string[] grpDescArray = grpDesc.Split(' ');
                txtCodigoATC.Text = grpDescArray[0] + "00";
            }
            else
            {
                txtCodigoATC.Text = "N/A";
            }
        }

        /// <summary>
        /// Sets field state from the radio lists. When rbNuevo is "1", reactivation and the code
        /// field are off, the replacement choice is on, and the replacement code is enabled only
        /// when rbReemplazoHerencia is "1". Otherwise the replacement choice is cleared and
        /// disabled, reactivation is enabled, and rbReactivacion decides whether txtCodigo stays
        /// enabled.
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
                // Clearing the replacement choice keeps a stale answer from staying selected while
                // that list is disabled.
                rbReemplazoHerencia.ClearSelection();
                rfrbReactivacion.Enabled = true;
                rbReactivacion.Enabled = true;
                asteriscoReactivacion.Visible = true;
                cvtxtCodigo.Enabled = true;
                // This enable is overridden just below by the rbReactivacion branch, which sets
                // the final state of txtCodigo.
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
                // Whatever rbReactivacion says, the replacement code and its validator stay off in
                // this branch.
                AsteriscoCodigoReemplazo.Visible = false;
                txtCodigoReemplazo.Enabled = false;
                cvCodigoReemplazo.Enabled = false;

            }
        }

        /// <summary>
        /// Shared change handler. It reruns ControlRadios so field states follow the current radio
        /// selections after each postback.
        /// </summary>
        protected void rbControlRadios_SelectedIndexChanged(object sender, EventArgs e)
        {
            ControlRadios();
        }
        /// <summary>
        /// Sets txtCodigoCodificacion to the code from the active path. That is the replacement
        /// code for a new item with replacement "1", or the reactivation code when rbNuevo is not
        /// "1" and reactivation is "1". In all other cases it is left empty.
        /// </summary>
        public void ValidarControles()
        {
            txtCodigoCodificacion.Text = string.Empty;
            if (rbNuevo.SelectedValue.Equals("1"))
            {
                if (rbReemplazoHerencia.SelectedValue.Equals("1"))
                {
                    txtCodigoCodificacion.Text = txtCodigoReemplazo.Text;
                }
            }
            else
            {
                if (rbReactivacion.SelectedValue.Equals("1"))
                {
                    txtCodigoCodificacion.Text = txtCodigo.Text;
                }
            }
        }

        /// <summary>
        /// Only opens the approval modal. Unlike the return and reject buttons, it does not call
        /// ValidarControles first.
        /// </summary>
        protected void btnAprobar_Click(object sender, EventArgs e)
        {
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " $('#modalAprobar').modal('show');", true);
        }

        /// <summary>
        /// Fills the codification field before the return modal opens, so the dialog shows the code
        /// chosen by the radios.
        /// </summary>
        protected void btnDevolver_Click(object sender, EventArgs e)
        {
            ValidarControles();
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " $('#modalDevolver').modal('show');", true);
        }

        /// <summary>
        /// Does the same for the reject modal.
        /// </summary>
        protected void btnRechazar_Click(object sender, EventArgs e)
        {
            ValidarControles();
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " $('#modalRechazar').modal('show');", true);
        }

        /// <summary>
        /// Confirms approval. It runs validators in the "general" and "comercial" groups, and only
        /// when all of them pass does it email the buyer a filled template and redirect through the
        /// client alert.
        /// </summary>
        protected void btnConfirmarAprobar_ServerClick(object sender, EventArgs e)
        {
            // Both groups are validated before Page.IsValid is read, so a failure in either group
            // blocks approval.
            Validate("general");
            Validate("comercial");
            if (Page.IsValid)
            {
                string alert = "";

                // Parciales runs before the request is read back from the session.
                Parciales();
                // The request comes from the session key "Solicitud". If it is missing, the
                // property reads below throw.
                Entidades.tbl_SolicitudArticulos solicitud = (Entidades.tbl_SolicitudArticulos)Session["Solicitud"];

                String jsoncomprador = cl.getDatosEmpleadoPorCedula(ddlComprador.SelectedValue);
                Entidades.Usuario comprador = JsonConvert.DeserializeObject<Entidades.Usuario>(jsoncomprador);

                // Takes the first product row for the request. FirstOrDefault gives null when the
                // service returns none.
                Entidades.vta_CreacionProductos prod = JsonConvert.DeserializeObject<List<Entidades.vta_CreacionProductos>>(cl.GetVta_CreacionProductosByIdSolicitud(solicitud.sa_idsolicitud)).FirstOrDefault();

                // The logged-in user's JSON from the session supplies the name used as the email
                // signature.
                string data = Session["Empleado"].ToString();
                Entidades.Usuario Administrador = JsonConvert.DeserializeObject<Entidades.Usuario>(data);
                CorreoOffice365 correo = new CorreoOffice365();
                // Placeholders in the HTML template are replaced with the buyer's name, request
                // id, description, product type and signer.
                var msg = correo.getMsn("AprobacionSolicitudAquisiciones.html");
                msg = (msg.Replace("@comprador", comprador.Nombre + " " + comprador.Apellido));
                msg = (msg.Replace("@solicitud", solicitud.sa_idsolicitud));
                msg = (msg.Replace("@nombreProd", solicitud.sa_descripcion));
                msg = msg.Replace("@tipoProd", prod.tp_descripcion);
                msg = msg.Replace("@nombreProd", solicitud.sa_descripcion);
                msg = msg.Replace("@firma", Administrador.Nombre + " " + Administrador.Apellido);

                // Sent to the buyer's email, with fixed extra recipients, a copy address and no
                // attachment.
                correo.EnviarCorreo(comprador.Email, "comite@portal.example,inventarios@portal.example", "copia@portal.example", "Solicitud aprobada adquisiciones", msg, "");

                alert = "Solicitud aprobada.";

                // The client alert shows the message and is given
                // AdquisicionesProductosPendientes.aspx as its target page.
                ScriptManager.RegisterStartupScript(this, this.GetType(), "alerta", "alerta('" + alert + "', 'AdquisicionesProductosPendientes.aspx');", true);
            }
            else
            {
                // Shown when any validator in the two groups failed. Nothing is emailed and no
                // redirect happens.
                string resp = "Estimado usuario, complete los campos requeridos.";
                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + resp + "');", true);
            }
        }


    }



}
