/*
 * Submits template-581 documents to the document service, reads them back by code, searches them
 * by product and supplier, and renders attached images and PDFs into one PDF. Each service method
 * builds a fresh API from the appSettings connection keys and obtains a new token before its
 * requests, with URLs built from the urlBase setting. Submission fetches the blank template, fills
 * it from the caller's document and posts it back, while the search fetches a report template,
 * fills its filter fields and posts it to the query endpoint.
 */
using Entidades.Digitalizar;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Newtonsoft.Json;
using RestSharp;
using RestSharp.Deserializers;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;

namespace AccesoZALNETRA_API
{
    public class DigitalizarDocumento581
    {
        /// <summary>
        /// A token failure returns its Mensaje without contacting the document endpoint; errors
        /// after that throw.
        /// </summary>
        public Mensaje DigitalizarDocumento_581(D_581 doc)
        {
            int plantilla = 581;
            RestSharp.Deserializers.JsonDeserializer jsonDeserializer = new RestSharp.Deserializers.JsonDeserializer();
            API api = new API();
            api.urlOAuth = ConfigurationManager.AppSettings["urlOAuth"];
            api.urlBase = ConfigurationManager.AppSettings["urlBase"];
            api.client_id = ConfigurationManager.AppSettings["client_id"];
            api.client_secret = ConfigurationManager.AppSettings["client_secret"];
            Mensaje mensaje = api.ObtenerToken();
            if (mensaje.status_code != 200)
                return mensaje;
            // Reads urlBase straight from configuration, the same key already copied into
            // api.urlBase.
            RestClient client = new RestClient(ConfigurationManager.AppSettings["urlBase"] + "/api/Documento/" +plantilla.ToString());
            RestRequest restRequest = new RestRequest("", Method.GET);
            restRequest.AddParameter("Authorization", string.Format("Bearer " + api.token.access_token), ParameterType.HttpHeader);
            restRequest.RequestFormat = DataFormat.Json;
            IRestResponse response1 = client.Execute(restRequest);
            D_581 d581 = jsonDeserializer.Deserialize<D_581>(response1);
            d581.devolverPropietario = doc.devolverPropietario;
            // Copying into propietario needs a non-null propietario on both the template and doc.
            d581.propietario.ciPasRuc = doc.propietario.ciPasRuc;
            d581.ipRegistra = doc.ipRegistra;
            d581.usuarioRegistra = doc.usuarioRegistra;
            d581.propietario.tipoPropietario = doc.propietario.tipoPropietario;
            d581.origen = doc.origen;
            d581.imagenes = doc.imagenes;
            d581.centroCosto = doc.centroCosto;
            // An empty template property list stops the call before any POST is made.
            if (d581.propiedades.Count == 0)
            {
                throw new Exception("Error en digitalización, no existen las propiedades para el Documento Interno, plantilla " + plantilla.ToString());
            }

            // Template properties that the caller leaves out keep the datos returned by the GET.
            foreach (Propiedades _p in doc.propiedades)
            {
                // Exact match against the uppercased template name, else the first substring
                // match. An unmatched caller property throws a NullReferenceException.
                (d581.propiedades.Find(new Predicate<Propiedades>(x => x.prd_nombre.ToUpper() == _p.prd_nombre))
                    ?? d581.propiedades.Find(new Predicate<Propiedades>(x => x.prd_nombre.ToUpper().Contains(_p.prd_nombre)))).datos = _p.datos;
            }

            RestClient client1 = new RestClient(ConfigurationManager.AppSettings["urlBase"] + "/api/Documento/" +plantilla.ToString());
            RestRequest restRequest1 = new RestRequest("", Method.POST);
            restRequest1.RequestFormat = DataFormat.Json;
            string str = JsonConvert.SerializeObject(d581);
            restRequest1.AddParameter("Authorization", string.Format("Bearer " + api.token.access_token), ParameterType.HttpHeader);
            // RestSharp uses a RequestBody parameter's name as the content type of the request.
            restRequest1.AddParameter("text/json", str, ParameterType.RequestBody);
            // The 1,200,000 ms, twenty-minute timeout covers only this POST; the template GET uses
            // the default.
            restRequest1.Timeout = 1200000;
            IRestResponse response2 = client1.Execute(restRequest1);
            // The returned Mensaje is read from the response body, so its status_code is the
            // service's own.
            mensaje = jsonDeserializer.Deserialize<Mensaje>(response2);
            return mensaje;
        }

        /// <summary>
        /// Throws when no token can be obtained, carrying the token message.
        /// </summary>
        public D_581_ConsultarDigitalizado getDocumento581(string codigo_documental)
        {
            RestSharp.Deserializers.JsonDeserializer jsonDeserializer = new RestSharp.Deserializers.JsonDeserializer();
            API api = new API();
            api.urlOAuth = ConfigurationManager.AppSettings["urlOAuth"];
            api.urlBase = ConfigurationManager.AppSettings["urlBase"];
            api.client_id = ConfigurationManager.AppSettings["client_id"];
            api.client_secret = ConfigurationManager.AppSettings["client_secret"];
            Mensaje mensaje = api.ObtenerToken();
            if (mensaje.status_code != 200)
                throw new Exception("Error al obtener Token. " + mensaje.mensaje);

            RestClient restClient = new RestClient(ConfigurationManager.AppSettings["urlBase"] + "/api/Consultacodigodocumental/" + codigo_documental);
            RestRequest restRequest = new RestRequest("", Method.GET);
            restRequest.AddParameter("Authorization", string.Format("Bearer " + api.token.access_token), ParameterType.HttpHeader);
            restRequest.RequestFormat = DataFormat.Json;
            IRestResponse response = restClient.Execute(restRequest);
            // Deserialized by Newtonsoft from the raw body, with no HTTP status check, into the
            // consultation type rather than D_581.
            D_581_ConsultarDigitalizado d581 = JsonConvert.DeserializeObject<D_581_ConsultarDigitalizado>(response.Content);

            return d581;
        }

        /// <summary>
        /// Null or empty product code and name leave their filter properties as the report template
        /// returned them; id_proveedor is set as given, even when null.
        /// </summary>
        public List<D_581_Consulta> getDocumento581ByFiltro(string codigo_producto, string nombre_producto, string id_proveedor)
        {
            int plantilla = 581;
            RestSharp.Deserializers.JsonDeserializer jsonDeserializer = new RestSharp.Deserializers.JsonDeserializer();
            API api = new API();
            api.urlOAuth = ConfigurationManager.AppSettings["urlOAuth"];
            api.urlBase = ConfigurationManager.AppSettings["urlBase"];
            api.client_id = ConfigurationManager.AppSettings["client_id"];
            api.client_secret = ConfigurationManager.AppSettings["client_secret"];
            Mensaje mensaje = api.ObtenerToken();
            if (mensaje.status_code != 200)
                throw new Exception("Error al obtener Token. " + mensaje.mensaje);

            RestClient client1 = new RestClient(ConfigurationManager.AppSettings["urlBase"] + "/API/DocumentoReporte/" + plantilla.ToString());
            RestRequest restRequest1 = new RestRequest("", Method.GET);

            restRequest1.AddParameter("Authorization", string.Format("Bearer " + api.token.access_token), ParameterType.HttpHeader);
            restRequest1.RequestFormat = DataFormat.Json;

            IRestResponse response1 = client1.Execute(restRequest1);

            // The report template from the GET becomes the query body; both date bounds are
            // cleared to empty strings before it is sent.
            D_581_Reporte d581 = JsonConvert.DeserializeObject<D_581_Reporte>(response1.Content);
            d581.fechaFinal = "";
            d581.fechaInicio = "";
            d581.ciPropietario = id_proveedor;

            if (!string.IsNullOrEmpty(codigo_producto))
            {
                // Fills the first property whose uppercased name contains this text; if the report
                // template has none, Find returns null and this line throws.
                d581.propiedades.Find(new Predicate<Propiedades>(x => x.prd_nombre.ToUpper().Contains("CODIGO DEL PRODUCTO"))).datos = codigo_producto;
            }
            if (!string.IsNullOrEmpty(nombre_producto))
            {
                // Same lookup for the description filter, with the same outcome when no property
                // name matches.
                d581.propiedades.Find(new Predicate<Propiedades>(x => x.prd_nombre.ToUpper().Contains("DESCRIPCION DEL ARTICULO"))).datos = nombre_producto;
            }

            RestClient client2 = new RestClient(ConfigurationManager.AppSettings["urlBase"] + "/api/ConsultaDigitalizados");
            RestRequest restRequest2 = new RestRequest("", Method.POST);
            restRequest2.RequestFormat = DataFormat.Json;
            string str = JsonConvert.SerializeObject(d581);
            restRequest2.AddParameter("Authorization", string.Format("Bearer " + api.token.access_token), ParameterType.HttpHeader);
            restRequest2.AddParameter("text/json", str, ParameterType.RequestBody);
            // Only the query POST gets the twenty-minute timeout; the report template GET uses the
            // default.
            restRequest2.Timeout = 1200000;
         
            IRestResponse response2 = client2.Execute(restRequest2);

            try
            {
                // A body that Newtonsoft cannot read as a list of D_581_Consulta throws, and the
                // catch returns an empty list, so an empty result can mean either no matches or a
                // failed query.
                List<D_581_Consulta> listDocumentos = JsonConvert.DeserializeObject<List<D_581_Consulta>>(response2.Content);
                return listDocumentos;
            }
            catch(Exception)
            {
                return new List<D_581_Consulta>();
            }
         
        }

        /// <summary>
        /// A PDF entry has its pages appended to the document in the order of the list, alongside
        /// the JPG pages.
        /// </summary>
        public byte[] getImagenes(List<Imagen> imagenes)
        {
            byte[] pdf = null;
            try
            {
                // A4 with zero margins; JPG images are scaled to A4, while imported PDF pages keep
                // their own size.
                iTextSharp.text.Document document = new iTextSharp.text.Document(iTextSharp.text.PageSize.A4, 0, 0, 0, 0);
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    PdfWriter writer = PdfWriter.GetInstance(document, memoryStream);
                    document.Open();
                    foreach (Imagen img in imagenes)
                    {
                        // Matched case-insensitively via ToUpper; entries that are neither JPG nor
                        // PDF add no page.
                        if (img.tipo.ToUpper().Equals("JPG")) 
                        {
                            byte[] bytes = Convert.FromBase64String(img.base64);
                            iTextSharp.text.Image image = iTextSharp.text.Image.GetInstance(bytes);
                            // Fits within 595 by 842 points keeping proportions, so a 2480 by 3508
                            // scan scales to about 595 by 842.
                            image.ScaleToFit(iTextSharp.text.PageSize.A4);
                            document.NewPage();
                            document.Add(image);
                        }
                        else if (img.tipo.ToUpper().Equals("PDF"))
                        {
                            PdfReader reader = new PdfReader(System.Convert.FromBase64String(img.base64));
                            for (int i = 1; i <= reader.NumberOfPages; i++)
                            {
                                // The size must be set before NewPage so the new page takes the
                                // source page's dimensions; PdfReader numbers pages from 1.
                                document.SetPageSize(reader.GetPageSize(i));
                                document.NewPage();
                                PdfImportedPage page = writer.GetImportedPage(reader, i);
                                // Placed at the origin unscaled, so the imported page matches the
                                // page just sized for it.
                                writer.DirectContent.AddTemplate(page, 0, 0);
                            }
                            // FreeReader lets the writer finish copying this reader's data before
                            // the reader is closed.
                            writer.FreeReader(reader);
                            reader.Close();
                            // Restores A4 so a following JPG page is not sized like the last
                            // imported page; a three-page PDF then one JPG gives pages one to
                            // three at the PDF's sizes and page four at A4.
                            document.SetPageSize(iTextSharp.text.PageSize.A4);
                        }
                    }
                    document.Close();
                    // Bytes are read after Close has written the trailer; ToArray works on the
                    // closed MemoryStream.
                    pdf = memoryStream.ToArray();
                    memoryStream.Close();
                }
            }
            catch (Exception ex)
            {
                string Error = ex.Message;
                // Any failure, such as bad base64, an unreadable PDF or a list that produced no
                // pages, returns null.
                return pdf;
            }

            return pdf;
        }
    }
}
