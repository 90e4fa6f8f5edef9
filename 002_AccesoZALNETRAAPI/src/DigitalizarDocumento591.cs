/*
 * Handles template 591 of the digitalization REST API: it submits a filled document, reads one
 * back by documental code, searches stored documents by product filters, and merges base64 JPG
 * images and PDF files into one PDF. Each network method builds its own API object from the
 * urlOAuth, urlBase, client_id and client_secret app settings and obtains a token before any other
 * request. The token's access_token is sent as a Bearer header. Submission and search share one
 * pattern: GET a blank template, write caller values into its propiedades by name, then POST the
 * whole object back as JSON.
 */
using RestSharp;
using RestSharp.Deserializers;
using RestSharp.Serializers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Newtonsoft.Json;
using Entidades.Digitalizar;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Configuration;
using System.Net.Mail;

namespace AccesoZALNETRA_API
{
    public class DigitalizarDocumento591
    {
        /// <summary>
        /// A token reply whose status_code is not 200 becomes the return value rather than an
        /// exception. Otherwise the result is the Mensaje parsed from the POST reply.
        /// </summary>
        public Mensaje DigitalizarDocumento_591(D_591 doc)
        {
            int intDocumento = 591;
            //Obtener TOKEN de autenticación
            JsonDeserializer deserial = new JsonDeserializer();

            API api = new API();
            //Parametros de conexion basica tomados del App.config modificables por cada aplicacion
            api.urlOAuth = System.Configuration.ConfigurationManager.AppSettings["urlOAuth"];
            api.urlBase = System.Configuration.ConfigurationManager.AppSettings["urlBase"];
            api.client_id = System.Configuration.ConfigurationManager.AppSettings["client_id"];
            api.client_secret = System.Configuration.ConfigurationManager.AppSettings["client_secret"];

            Mensaje m = api.ObtenerToken();
            if (m.status_code != 200)
            {
                //mensaje de error al conectarse a la API
                return m;
            }
            else
            {
                //Obtener los campos del documento
                var client = new RestSharp.RestClient(ConfigurationManager.AppSettings["urlBase"] + "/api/Documento/" + intDocumento);
                var request = new RestRequest("", Method.GET);
                request.AddParameter("Authorization", string.Format("Bearer " + api.token.access_token), ParameterType.HttpHeader);

                request.RequestFormat = DataFormat.Json;
                IRestResponse response = client.Execute(request);

                D_591 _resultado = deserial.Deserialize<D_591>(response);

                //dato ajustado completar con los datos parametrizados
                _resultado.devolverPropietario = doc.devolverPropietario;
                // Owner id and type, IP, user, origen, images and cost centre are copied from doc
                // over the template. Both objects need a non-null propietario.
                _resultado.propietario.ciPasRuc = doc.propietario.ciPasRuc;
                _resultado.ipRegistra = doc.ipRegistra;
                _resultado.usuarioRegistra = doc.usuarioRegistra;
                _resultado.propietario.tipoPropietario = doc.propietario.tipoPropietario;  // 1 o 2  Natural o Juridico
                _resultado.origen = doc.origen;
                _resultado.imagenes = doc.imagenes;
                _resultado.centroCosto = doc.centroCosto;

                // An empty template list would make every lookup below return null, so it is
                // rejected first, with the template number in the message.
                if (_resultado.propiedades.Count == 0)
                {
                    throw new Exception("Error en digitalización, no existen las propiedades para el Documento Interno, plantilla " + intDocumento);
                }

                foreach (Propiedades _p in doc.propiedades)
                {
                    // Matching is on the upper-cased template name, so each caller name must
                    // already be upper case. An exact name wins, else the first template property
                    // containing it. If no property contains it, Find returns null and the
                    // assignment throws NullReferenceException.
                    (_resultado.propiedades.Find(x => x.prd_nombre.ToUpper() == _p.prd_nombre)
                        ?? _resultado.propiedades.Find(x => x.prd_nombre.ToUpper().Contains(_p.prd_nombre))).datos = _p.datos;
                }


                //Enviar el documento a la nueva plataforma
                var client1 = new RestSharp.RestClient(ConfigurationManager.AppSettings["urlBase"] + "/api/Documento/" + intDocumento);
                var request1 = new RestRequest("", Method.POST);

                request1.RequestFormat = DataFormat.Json;

                string jsonToSend = JsonConvert.SerializeObject(_resultado);

                request1.AddParameter("Authorization", string.Format("Bearer " + api.token.access_token), ParameterType.HttpHeader);
                request1.AddParameter("text/json", jsonToSend, ParameterType.RequestBody);
                // The timeout is in milliseconds, so 1,200,000 ms lets the POST run up to 20
                // minutes.
                request1.Timeout = 1200000;

                IRestResponse response1 = client1.Execute(request1);

                //Captural la respuesta
                m = deserial.Deserialize<Mensaje>(response1);
            }
            return m;
        }

        /// <summary>
        /// Throws on a token failure. The body is parsed with Json.NET straight from
        /// response.Content into D_591_ConsultarDigitalizado, so an empty body yields null and a
        /// non-JSON body raises JsonReaderException.
        /// </summary>
        public D_591_ConsultarDigitalizado getDocumento591(string codigo_documental)
        {
            //Obtener TOKEN de autenticación
            JsonDeserializer deserial = new JsonDeserializer();

            API api = new API();

            api.urlOAuth = System.Configuration.ConfigurationManager.AppSettings["urlOAuth"];
            api.urlBase = System.Configuration.ConfigurationManager.AppSettings["urlBase"];
            api.client_id = System.Configuration.ConfigurationManager.AppSettings["client_id"];
            api.client_secret = System.Configuration.ConfigurationManager.AppSettings["client_secret"];

            Mensaje m = api.ObtenerToken();

            if (m.status_code != 200)
            {
                throw new Exception("Error al obtener Token. " + m.mensaje);
            }


            RestSharp.RestClient client1 = new RestSharp.RestClient(ConfigurationManager.AppSettings["urlBase"] + "/api/Consultacodigodocumental/" + codigo_documental);
            var request = new RestRequest("", Method.GET);

            request.AddParameter("Authorization", string.Format("Bearer " + api.token.access_token), ParameterType.HttpHeader);

            request.RequestFormat = DataFormat.Json;
            IRestResponse response = client1.Execute(request);

            D_591_ConsultarDigitalizado _resultado = JsonConvert.DeserializeObject<D_591_ConsultarDigitalizado>(response.Content); 

            return _resultado;
        }

        /// <summary>
        /// Fetches the report template from /API/DocumentoReporte/591 and writes each supplied
        /// filter into the property whose upper-cased name contains a fixed label. It then posts
        /// the result to /api/ConsultaDigitalizados and turns the reply into the returned list.
        /// Null or empty filters leave their property as the template sent it. Example: codBarras
        /// "" and lote "L7" set only the NUMERO DE LOTE property.
        /// </summary>
        public List<D_591_Consulta> getDocumento591ByFiltro(string laboratorio, string codBarras, string lote, string fechaElaboracion,string codigoPrincipal)
        {
            int intDocumento = 591;
            //Obtener TOKEN de autenticación
            JsonDeserializer deserial = new JsonDeserializer();

            API api = new API();

            api.urlOAuth = System.Configuration.ConfigurationManager.AppSettings["urlOAuth"];
            api.urlBase = System.Configuration.ConfigurationManager.AppSettings["urlBase"];
            api.client_id = System.Configuration.ConfigurationManager.AppSettings["client_id"];
            api.client_secret = System.Configuration.ConfigurationManager.AppSettings["client_secret"];

            Mensaje m = api.ObtenerToken();

            if (m.status_code != 200)
            {
                throw new Exception("Error al obtener Token. " + m.mensaje);
            }


            RestSharp.RestClient client1 = new RestSharp.RestClient(ConfigurationManager.AppSettings["urlBase"] + "/API/DocumentoReporte/" + intDocumento);
            var request = new RestRequest("", Method.GET);

            request.AddParameter("Authorization", string.Format("Bearer " + api.token.access_token), ParameterType.HttpHeader);

            request.RequestFormat = DataFormat.Json;
            IRestResponse response = client1.Execute(request);

            D_591_Reporte _resultado = JsonConvert.DeserializeObject<D_591_Reporte>(response.Content);


            // Both dates are blanked, so any range the template carried is not sent with the
            // search.
            _resultado.fechaFinal = "";
            _resultado.fechaInicio = "";

            // The value --Seleccione-- means no lab filter. A null laboratorio throws here,
            // because Equals is called on it.
            if(laboratorio.Equals("--Seleccione--")==false)
            {
                // Each label must occur in some template name, or Find returns null and the
                // assignment throws NullReferenceException. The accented label FECHA DE
                // ELABORACIÓN has to match the template name including its accent.
                _resultado.propiedades.Find(x => x.prd_nombre.ToUpper().Contains("NOMBRE LABORATORIO")).datos = laboratorio;
            }
            if (String.IsNullOrEmpty(codBarras) == false)
            {
                _resultado.propiedades.Find(x => x.prd_nombre.ToUpper().Contains("CODIGO BARRAS PRODUCTO")).datos = codBarras;
            }

            if (String.IsNullOrEmpty(lote) == false)
            {
                _resultado.propiedades.Find(x => x.prd_nombre.ToUpper().Contains("NUMERO DE LOTE")).datos = lote;
            }

            if (String.IsNullOrEmpty(fechaElaboracion) == false)
            {
                _resultado.propiedades.Find(x => x.prd_nombre.ToUpper().Contains("FECHA DE ELABORACIÓN")).datos = fechaElaboracion;
            }

            if (String.IsNullOrEmpty(codigoPrincipal) == false)
            {
                _resultado.propiedades.Find(x => x.prd_nombre.ToUpper().Contains("CODIGO INTERNO PRODUCTO")).datos = codigoPrincipal;
            }


            RestSharp.RestClient client2 = new RestSharp.RestClient(ConfigurationManager.AppSettings["urlBase"] + "/api/ConsultaDigitalizados" + "");
            var request2 = new RestRequest("", Method.POST);

            request2.RequestFormat = DataFormat.Json;

            string jsonToSend = JsonConvert.SerializeObject(_resultado);

            request2.AddParameter("Authorization", string.Format("Bearer " + api.token.access_token), ParameterType.HttpHeader);
            request2.AddParameter("text/json", jsonToSend, ParameterType.RequestBody);
            // Same 20-minute limit, in milliseconds, as the submission POST.
            request2.Timeout = 1200000;

            IRestResponse response2 = client2.Execute(request2);

            //Consumimos un metodo que nos devuelve la lista de documentos
            List<D_591_Consulta> _listaDocumentos;
            
            // A reply that is not a JSON array of D_591_Consulta, such as an error object, becomes
            // an empty list. An empty body or a literal null parses to null, and that null is
            // returned.
            try
            {
                _listaDocumentos = JsonConvert.DeserializeObject<List<D_591_Consulta>>(response2.Content);
            }
            catch (Exception)
            {
                _listaDocumentos = new List<D_591_Consulta>();  //lista vacia
            }
            return _listaDocumentos;
        }

        //Convertimos las imagenes que tenemos en un arreglo de bytes (PDF)
        public byte[] getImagenes(List<Imagen> imagenes)
        {
            // Stays null until the document has closed, so any exception below makes the method
            // return null.
            byte[] bytesRetorno = null;

            try
            {
                // Output pages start at A4 with zero margins. JPG entries are scaled into A4,
                // while imported PDF pages keep each source page's own size.
                Document document = new Document(PageSize.A4, 0, 0, 0, 0);
                
                using (MemoryStream ms1 = new MemoryStream())
                {
                    PdfWriter writer = PdfWriter.GetInstance(document,ms1);
                    document.Open();

                    foreach (Imagen img in imagenes)
                    {
                        // The type test ignores case but is otherwise exact: JPG and PDF are
                        // handled, and anything else, JPEG included, is skipped.
                        if (img.tipo.ToUpper().Equals("JPG"))
                        {
                            Byte[] bytes = Convert.FromBase64String(img.base64);
                            iTextSharp.text.Image img1 = iTextSharp.text.Image.GetInstance(bytes);

                            img1.ScaleToFit(PageSize.A4);
                            document.NewPage();
                            document.Add(img1);
                        }
                        else if (img.tipo.ToUpper().Equals("PDF"))
                        {
                            // iText numbers pages from 1, hence the loop bounds; a three-page PDF
                            // adds three output pages.
                            PdfReader reader = new PdfReader(Convert.FromBase64String(img.base64));
                            for (int i = 1; i <= reader.NumberOfPages; i++)
                            {
                                // SetPageSize affects only the next page, so it must come before
                                // NewPage. The imported page is then drawn full size at origin
                                // 0,0.
                                document.SetPageSize(reader.GetPageSize(i));
                                document.NewPage();
                                PdfImportedPage page = writer.GetImportedPage(reader, i);
                                writer.DirectContent.AddTemplate(page, 0, 0);
                            }
                            // The writer releases its data for this reader before the reader
                            // closes. The size goes back to A4 so a following JPG gets an A4 page
                            // again.
                            writer.FreeReader(reader);
                            reader.Close();
                            document.SetPageSize(PageSize.A4);
                        }
                    }
                   
                    // Close flushes the PDF into ms1 and, by iText's default, closes the stream.
                    // ToArray still returns the bytes from a closed MemoryStream.
                    document.Close();

                    bytesRetorno = ms1.ToArray();
                    ms1.Close();
                }
                
            }
            catch(Exception e)
            {
                string strEj = e.Message;
                // A null list, invalid base64, a damaged PDF or no pages added all end here. iText
                // will not close an empty document.
                return bytesRetorno;
            }

            return bytesRetorno;
        }
    }
}
