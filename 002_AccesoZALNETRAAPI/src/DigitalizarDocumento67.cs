/*
 * Fills template 67 of the digitalization REST API with caller data and submits it, fetches a
 * stored document by documental code, and builds one PDF from base64 JPG images. Connection values
 * come from the urlOAuth, urlBase, client_id and client_secret app settings, read into a fresh API
 * object per call. A token must be obtained before anything else, because every later request
 * carries its access_token as a Bearer header. Submitting means GET the blank template at
 * /api/Documento/67, overwrite its fields and matching properties with the caller's, and POST it
 * back to the same URL.
 */
using RestSharp;
using RestSharp.Deserializers;
using RestSharp.Serializers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Configuration;

using Newtonsoft.Json;
using Entidades.Digitalizar;

namespace AccesoZALNETRA_API
{
    public class DigitalizarDocumento67
    {
        /// <summary>
        /// Returns the token Mensaje as-is when its status_code is not 200, and otherwise the
        /// Mensaje parsed from the submission reply. An empty template property list throws.
        /// </summary>
        public Mensaje DigitalizarDocumento_67(Entidades.Digitalizar.D_67 doc)
        {
            int intDocumento = 67;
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

                D_67 _resultado = deserial.Deserialize<D_67>(response);
                D_67 _resultado1 = deserial.Deserialize<D_67>(response);

                //dato ajustado completar con los datos parametrizados
                _resultado1.devolverPropietario = doc.devolverPropietario;
                // A null propietario on either the template or doc throws NullReferenceException
                // here. Fields not copied from doc are sent exactly as the template delivered
                // them.
                _resultado1.propietario.ciPasRuc = doc.propietario.ciPasRuc;
                _resultado1.ipRegistra = doc.ipRegistra;
                _resultado1.usuarioRegistra = doc.usuarioRegistra;
                _resultado1.propietario.tipoPropietario = doc.propietario.tipoPropietario;  // 1 o 2  Natural o Juridico
                _resultado1.imagenes = doc.imagenes;
                _resultado1.centroCosto = doc.centroCosto;

                // Rejected before matching, because every lookup below would return null on an
                // empty list.
                if (_resultado1.propiedades.Count == 0)
                {
                    throw new Exception("Error en digitalización, no existen las propiedades para el Documento Interno, plantilla " + intDocumento + ".");
                }

                // Match order per caller property: exact equality with the upper-cased template
                // name first, then the first template name that contains it. Caller names are
                // compared as given, so lower-case ones match nothing. Example: caller FECHA with
                // no exact hit fills the first name containing FECHA. A caller name matching
                // neither way throws NullReferenceException.
                foreach (Propiedades _p in doc.propiedades)
                {
                    (_resultado1.propiedades.Find(x => x.prd_nombre.ToUpper() == _p.prd_nombre)
                        ?? _resultado1.propiedades.Find(x => x.prd_nombre.ToUpper().Contains(_p.prd_nombre))).datos = _p.datos;
                }


                //Enviar el documento a la nueva plataforma
                var client1 = new RestSharp.RestClient(ConfigurationManager.AppSettings["urlBase"] + "/api/Documento/" + intDocumento);
                var request1 = new RestRequest("", Method.POST);

                request1.RequestFormat = DataFormat.Json;

                string jsonToSend = JsonConvert.SerializeObject(_resultado1);

                request1.AddParameter("Authorization", string.Format("Bearer " + api.token.access_token), ParameterType.HttpHeader);
                request1.AddParameter("text/json", jsonToSend, ParameterType.RequestBody);
                // The value is milliseconds: 1,200,000 ms, so the POST may take up to 20 minutes.
                request1.Timeout = 1200000;

                IRestResponse response1 = client1.Execute(request1);

                //Captural la respuesta
                m = deserial.Deserialize<Mensaje>(response1);
            }

            return m;
        }

        /// <summary>
        /// A token failure throws with the server's message. Otherwise it GETs
        /// /api/Consultacodigodocumental/ plus the code and deserializes the reply as D_67.
        /// </summary>
        public D_67 getDocumento67(string codigo_documental)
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

            D_67 _resultado = deserial.Deserialize<D_67>(response);

            return _resultado;
        }

        //Convertimos las imagenes que tenemos en un arreglo de bytes (PDF)
        public byte[] getImagenes(List<Imagen> imagenes)
        {
            byte[] bytesRetorno = null;

            try
            {
                // A4, zero margins; every accepted image is scaled to fit A4 on its own page.
                Document document = new Document(PageSize.A4, 0, 0, 0, 0);
                
                using (MemoryStream ms1 = new MemoryStream())
                {
                    PdfWriter writer = PdfWriter.GetInstance(document,ms1);
                    document.Open();

                    foreach (Imagen img in imagenes)
                    {
                        // Only tipo JPG, in any letter case, is added; all other types are passed
                        // over.
                        if (img.tipo.ToUpper().Equals("JPG"))
                        {
                            Byte[] bytes = Convert.FromBase64String(img.base64);
                            iTextSharp.text.Image img1 = iTextSharp.text.Image.GetInstance(bytes);

                            img1.ScaleToFit(PageSize.A4);
                            // iText ignores NewPage on an empty page, so no leading blank page
                            // appears.
                            document.NewPage();
                            document.Add(img1);
                        }
                    }
                   
                    // Close writes the finished PDF into ms1, which must happen before ToArray
                    // reads the bytes.
                    document.Close();

                    bytesRetorno = ms1.ToArray();
                    ms1.Close();
                }
                
            }
            catch(Exception e)
            {
                string strEj = e.Message;
                // A null list, bad base64 or no JPG at all (iText refuses to close a page-less
                // document) all land here and yield null.
                return bytesRetorno;
            }

            return bytesRetorno;
        }
    }
}
