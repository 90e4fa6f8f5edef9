/*
 * Submits template-156 documents to the document service and reads them back.
 * DigitalizarDocuento156 fetches the service's blank template, overwrites it with the caller's
 * registration fields, images and property values, and posts it back; getDocumento156 fetches a
 * stored document by its code. Both build a fresh API from the appSettings keys urlOAuth, urlBase,
 * client_id and client_secret and obtain a new token first, so calls share no token. getImagenes
 * separately renders JPG images into a single A4 PDF.
 */
using Entidades.Digitalizar;
using iTextSharp.text;
using iTextSharp.text.pdf;
using RestSharp;
using RestSharp.Deserializers;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using Newtonsoft.Json;

namespace AccesoZALNETRA_API
{
    public class DigitalizarDocumento
    {
        /// <summary>
        /// A token failure returns the token Mensaje as is, before any document request; later
        /// failures throw instead.
        /// </summary>
        public Mensaje DigitalizarDocuento156(D_156 doc)
        {
            int plantilla = 156;
            RestSharp.Deserializers.JsonDeserializer jsonDeserializer = new RestSharp.Deserializers.JsonDeserializer();
            API api = new API();
            api.urlOAuth = ConfigurationManager.AppSettings["urlOAuth"];
            api.urlBase = ConfigurationManager.AppSettings["urlBase"];
            api.client_id = ConfigurationManager.AppSettings["client_id"];
            api.client_secret = ConfigurationManager.AppSettings["client_secret"];
            Mensaje mensaje = api.ObtenerToken();
            if (mensaje.status_code != 200)
                return mensaje;
            RestClient client = new RestClient(api.urlBase + "/api/Documento/" + plantilla.ToString());
            RestRequest restRequest = new RestRequest("", Method.GET);
            restRequest.AddParameter("Authorization", string.Format("Bearer " + api.token.access_token), ParameterType.HttpHeader);
            restRequest.RequestFormat = DataFormat.Json;
            // This 1,200,000 ms, twenty-minute timeout is set on the template GET only; the POST
            // below keeps the client default.
            restRequest.Timeout = 1200000;
            IRestResponse response1 = client.Execute(restRequest);
            D_156 d156 = jsonDeserializer.Deserialize<D_156>(response1);
            d156.devolverPropietario = doc.devolverPropietario;
            // Both doc.propietario and the template's propietario must be non-null, or these
            // copies throw.
            d156.propietario.ciPasRuc = doc.propietario.ciPasRuc;
            d156.ipRegistra = doc.ipRegistra;
            d156.usuarioRegistra = doc.usuarioRegistra;
            d156.propietario.tipoPropietario = doc.propietario.tipoPropietario;
            d156.imagenes = doc.imagenes;
            d156.centroCosto = doc.centroCosto;
            // Checked after the copying but before posting, so an empty template property list
            // never reaches the service.
            if (d156.propiedades.Count == 0)
            {
                throw new Exception("Error en digitalización, no existen las propiedades para el Ingreso de Deudas, plantilla 156.");
            }

            // Template properties the caller does not name keep the datos the template GET
            // returned.
            foreach (Propiedades _p in doc.propiedades)
            {
                // Matches when the uppercased template name equals, else contains, the caller's
                // name. The caller's name must therefore be in upper case to match. An exact hit
                // wins over the first partial one, and no hit ends in a NullReferenceException.
                (d156.propiedades.Find(new Predicate<Propiedades>(x => x.prd_nombre.ToUpper() == _p.prd_nombre))
                    ?? d156.propiedades.Find(new Predicate<Propiedades>(x => x.prd_nombre.ToUpper().Contains(_p.prd_nombre)))).datos = _p.datos;
            }

            RestClient client1 = new RestClient(api.urlBase + "/api/Documento/" + plantilla.ToString());
            RestRequest restRequest1 = new RestRequest("", Method.POST);
            restRequest1.RequestFormat = DataFormat.Json;
            string str = JsonConvert.SerializeObject(d156);
            restRequest1.AddParameter("Authorization", string.Format("Bearer " + api.token.access_token), ParameterType.HttpHeader);
            // With ParameterType.RequestBody RestSharp uses the parameter name as the content
            // type, so the JSON goes out as text/json.
            restRequest1.AddParameter("text/json", str, ParameterType.RequestBody);
            IRestResponse response2 = client1.Execute(restRequest1);
            // The result code and text come from the service's response body, not from the HTTP
            // status.
            mensaje = jsonDeserializer.Deserialize<Mensaje>(response2);
            return mensaje;
        }

        public D_156 getDocumento156(string codigo_documental)
        {
            RestSharp.Deserializers.JsonDeserializer jsonDeserializer = new RestSharp.Deserializers.JsonDeserializer();
            API api = new API();
            api.urlOAuth = ConfigurationManager.AppSettings["urlOAuth"];
            api.urlBase = ConfigurationManager.AppSettings["urlBase"];
            api.client_id = ConfigurationManager.AppSettings["client_id"];
            api.client_secret = ConfigurationManager.AppSettings["client_secret"];
            Mensaje mensaje = api.ObtenerToken();
            // Unlike the submit method, a token failure here throws, carrying the token message.
            if (mensaje.status_code != 200)
                throw new Exception("Error al obtener Token. "+mensaje.mensaje);
         
            RestClient restClient = new RestClient(api.urlBase + "/api/Consultacodigodocumental/" + codigo_documental);
            RestRequest restRequest = new RestRequest("", Method.GET);
            restRequest.AddParameter("Authorization", string.Format("Bearer " + api.token.access_token), ParameterType.HttpHeader);
            restRequest.RequestFormat = DataFormat.Json;
            IRestResponse response = restClient.Execute(restRequest);
            // The HTTP status is not checked; whatever body comes back is deserialized as a D_156.
            D_156 d156 = jsonDeserializer.Deserialize<D_156>(response);
            return d156;
        }

        public byte[] getImagenes (List<Imagen> imagenes)
        {
            byte [] pdf = null;
            try
            {
                // A4 with zero margins, so each scaled image sits against the page edge.
                iTextSharp.text.Document document = new iTextSharp.text.Document(iTextSharp.text.PageSize.A4, 0, 0, 0, 0);
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    PdfWriter writer = PdfWriter.GetInstance(document, memoryStream);
                    document.Open();
                    foreach (Imagen img in imagenes)
                    {
                        // ToUpper makes the match case-insensitive; entries of any other type,
                        // including PDF, are skipped.
                        if (img.tipo.ToUpper().Equals("JPG"))
                        {
                            byte[] bytes = Convert.FromBase64String(img.base64);
                            iTextSharp.text.Image image = iTextSharp.text.Image.GetInstance(bytes);
                            // Scales to fit 595 by 842 points keeping the aspect ratio: a 1190 by
                            // 842 image becomes 595 by 421.
                            image.ScaleToFit(iTextSharp.text.PageSize.A4);
                            // iText ignores NewPage on a still-empty page, so the first image does
                            // not leave a blank page before it.
                            document.NewPage();
                            document.Add(image);
                        }
                    }
                    // Close writes the PDF trailer and closes the stream; MemoryStream.ToArray
                    // still works on a closed stream, so the bytes are read afterwards.
                    document.Close();
                    pdf = memoryStream.ToArray();
                    memoryStream.Close();
                }
            }
            catch(Exception ex)
            {
                // Any failure, such as a bad base64 string or a list with no JPG entries that
                // leaves the document without pages, returns null.
                string Error = ex.Message;
                return pdf;
            }
          
            return pdf;
        }
    }
}
