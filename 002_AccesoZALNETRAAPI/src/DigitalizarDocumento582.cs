/*
 * Handles template-582 documents against the document service: submitting a filled copy of the
 * service's template, fetching one by document code, searching by product and supplier, and
 * merging attached JPG images and PDF files into one PDF. Each service call creates its own API
 * from the appSettings keys and requests a fresh token, so no token is reused between calls.
 * Submission is a GET of the blank template, a fill from the caller's D_582, then a POST of the
 * result; the search posts a filled report template to the query endpoint and returns its list.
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
    public class DigitalizarDocumento582
    {
        /// <summary>
        /// When ObtenerToken fails its Mensaje is returned directly; any later failure surfaces as
        /// an exception.
        /// </summary>
        public Mensaje DigitalizarDocumento_582(D_582 doc)
        {
            int plantilla = 582;
            RestSharp.Deserializers.JsonDeserializer jsonDeserializer = new RestSharp.Deserializers.JsonDeserializer();
            API api = new API();
            api.urlOAuth = ConfigurationManager.AppSettings["urlOAuth"];
            api.urlBase = ConfigurationManager.AppSettings["urlBase"];
            api.client_id = ConfigurationManager.AppSettings["client_id"];
            api.client_secret = ConfigurationManager.AppSettings["client_secret"];
            Mensaje mensaje = api.ObtenerToken();
            if (mensaje.status_code != 200)
                return mensaje;
            // Built from the urlBase setting read again, the same value as api.urlBase.
            RestClient client = new RestClient(ConfigurationManager.AppSettings["urlBase"] + "/api/Documento/" + plantilla.ToString());
            RestRequest restRequest = new RestRequest("", Method.GET);
            restRequest.AddParameter("Authorization", string.Format("Bearer " + api.token.access_token), ParameterType.HttpHeader);
            restRequest.RequestFormat = DataFormat.Json;
            IRestResponse response1 = client.Execute(restRequest);
            D_582 r_582 = jsonDeserializer.Deserialize<D_582>(response1);
            r_582.devolverPropietario = doc.devolverPropietario;
            // Fails with a NullReferenceException if either side's propietario is null.
            r_582.propietario.ciPasRuc = doc.propietario.ciPasRuc;
            r_582.ipRegistra = doc.ipRegistra;
            r_582.usuarioRegistra = doc.usuarioRegistra;
            r_582.propietario.tipoPropietario = doc.propietario.tipoPropietario;
            r_582.origen = doc.origen;
            r_582.imagenes = doc.imagenes;
            r_582.centroCosto = doc.centroCosto;
            // The empty-properties check follows the field copies but precedes the POST, so
            // nothing is submitted in that case.
            if (r_582.propiedades.Count == 0)
            {
                throw new Exception("Error en digitalización, no existen las propiedades para el Documento Interno, plantilla " + plantilla.ToString());
            }

            // Template properties absent from doc.propiedades are posted with the datos the
            // template GET gave them.
            foreach (Propiedades _p in doc.propiedades)
            {
                // Matches the uppercased template name exactly, else by substring with the first
                // match winning. A caller property with no match throws a NullReferenceException.
                (r_582.propiedades.Find(new Predicate<Propiedades>(x => x.prd_nombre.ToUpper() == _p.prd_nombre))
                    ?? r_582.propiedades.Find(new Predicate<Propiedades>(x => x.prd_nombre.ToUpper().Contains(_p.prd_nombre)))).datos = _p.datos;
            }

            RestClient client1 = new RestClient(ConfigurationManager.AppSettings["urlBase"] + "/api/Documento/" +plantilla.ToString());
            RestRequest restRequest1 = new RestRequest("", Method.POST);
            restRequest1.RequestFormat = DataFormat.Json;
            string str = JsonConvert.SerializeObject(r_582);
            restRequest1.AddParameter("Authorization", string.Format("Bearer " + api.token.access_token), ParameterType.HttpHeader);
            // RestSharp takes a RequestBody parameter's name as its content type, so the
            // serialized template is sent as text/json.
            restRequest1.AddParameter("text/json", str, ParameterType.RequestBody);
            // Twenty minutes, 1,200,000 ms, for this POST only; the GET above keeps the default
            // timeout.
            restRequest1.Timeout = 1200000;
            IRestResponse response2 = client1.Execute(restRequest1);
            // status_code and mensaje come from the service's response body.
            mensaje = jsonDeserializer.Deserialize<Mensaje>(response2);
            return mensaje;
        }

        /// <summary>
        /// A token failure throws here, with the token message appended.
        /// </summary>
        public D_582_ConsultarDigitalizado getDocumento582(string codigo_documental)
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

            // Newtonsoft reads the raw body into the consultation type; the HTTP status is not
            // examined.
            D_582_ConsultarDigitalizado r_582 = JsonConvert.DeserializeObject<D_582_ConsultarDigitalizado>(response.Content);
            return r_582;
        }
        /// <summary>
        /// Null or empty product arguments leave those filters untouched; id_proveedor is written
        /// into ciPropietario as is, null included.
        /// </summary>
        public List<D_582_Consulta> getDocumento582ByFiltro(string codigo_producto, string nombre_producto, string id_proveedor)
        {
            int plantilla = 582;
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

            // The report template fetched above is reused as the query, with both dates blank and
            // the owner set to the supplier id.
            D_582_Reporte d582 = JsonConvert.DeserializeObject<D_582_Reporte>(response1.Content);
            d582.fechaFinal = "";
            d582.fechaInicio = "";
            d582.ciPropietario = id_proveedor;

            if (!string.IsNullOrEmpty(codigo_producto))
            {
                // The first property whose uppercased name contains this text receives the code;
                // no such property makes Find return null and this assignment throw.
                d582.propiedades.Find(new Predicate<Propiedades>(x => x.prd_nombre.ToUpper().Contains("CODIGO DEL PRODUCTO"))).datos = codigo_producto;
            }
            if (!string.IsNullOrEmpty(nombre_producto))
            {
                // Description filter, found the same way and failing the same way when absent.
                d582.propiedades.Find(new Predicate<Propiedades>(x => x.prd_nombre.ToUpper().Contains("DESCRIPCION DEL ARTICULO"))).datos = nombre_producto;
            }

            RestClient client2 = new RestClient(ConfigurationManager.AppSettings["urlBase"] + "/api/ConsultaDigitalizados");
            RestRequest restRequest2 = new RestRequest("", Method.POST);
            restRequest2.RequestFormat = DataFormat.Json;
            string str = JsonConvert.SerializeObject(d582);
            restRequest2.AddParameter("Authorization", string.Format("Bearer " + api.token.access_token), ParameterType.HttpHeader);
            restRequest2.AddParameter("text/json", str, ParameterType.RequestBody);
            // The twenty-minute timeout applies to the query POST; the report GET keeps the
            // default.
            restRequest2.Timeout = 1200000;

            IRestResponse response2 = client2.Execute(restRequest2);
         
            try
            {
                // If the body is not a list Newtonsoft can read, the catch returns an empty list,
                // so an empty result does not separate a failed query from no matches.
                List<D_582_Consulta> listDocumentos = JsonConvert.DeserializeObject<List<D_582_Consulta>>(response2.Content);
                return listDocumentos;
            }
            catch (Exception)
            {
                return new List<D_582_Consulta>();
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
                // Zero margins on A4: JPG images are scaled to A4, imported PDF pages keep their
                // own size.
                iTextSharp.text.Document document = new iTextSharp.text.Document(iTextSharp.text.PageSize.A4, 0, 0, 0, 0);
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    PdfWriter writer = PdfWriter.GetInstance(document, memoryStream);
                    document.Open();
                    foreach (Imagen img in imagenes)
                    {
                        // Type comparison ignores case; types other than JPG and PDF are skipped
                        // without a page.
                        if (img.tipo.ToUpper().Equals("JPG"))
                        {
                            byte[] bytes = Convert.FromBase64String(img.base64);
                            iTextSharp.text.Image image = iTextSharp.text.Image.GetInstance(bytes);
                            // Keeps the aspect ratio inside 595 by 842 points, so a 1000 by 2000
                            // image becomes 421 by 842.
                            image.ScaleToFit(iTextSharp.text.PageSize.A4);
                            // NewPage on a page that is still empty does nothing in iText, so the
                            // first entry starts on page one.
                            document.NewPage();
                            document.Add(image);
                        }
                        else if (img.tipo.ToUpper().Equals("PDF"))
                        {
                            PdfReader reader = new PdfReader(System.Convert.FromBase64String(img.base64));
                            for (int i = 1; i <= reader.NumberOfPages; i++)
                            {
                                // Setting the size before NewPage gives the new page the source
                                // page's dimensions; PdfReader numbers pages from 1.
                                document.SetPageSize(reader.GetPageSize(i));
                                document.NewPage();
                                PdfImportedPage page = writer.GetImportedPage(reader, i);
                                // Drawn at 0,0 without scaling onto a page of the same size.
                                writer.DirectContent.AddTemplate(page, 0, 0);
                            }
                            writer.FreeReader(reader);
                            // Closed only after FreeReader has let the writer flush what it copied
                            // from this reader.
                            reader.Close();
                            // Back to A4 for later JPG entries; JPG, a two-page PDF, then JPG
                            // yields page 1 at A4, pages 2 and 3 at the PDF sizes and page 4 at
                            // A4.
                            document.SetPageSize(iTextSharp.text.PageSize.A4);
                        }
                    }
                    document.Close();
                    // Read after Close writes the trailer; a closed MemoryStream still supports
                    // ToArray.
                    pdf = memoryStream.ToArray();
                    memoryStream.Close();
                }
            }
            catch (Exception ex)
            {
                string Error = ex.Message;
                // Bad base64, an unreadable image or PDF, a null list, or no pages at all lands
                // here and returns null.
                return pdf;
            }

            return pdf;
        }
    }
}
