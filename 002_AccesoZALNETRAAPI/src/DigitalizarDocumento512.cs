/*
 * Fills template 512 of the digitalization REST API with a caller's data and posts it, reads a
 * stored document back by its documental code, and merges base64 JPG images into one PDF. Each
 * network method builds its own API object from the urlOAuth, urlBase, client_id and client_secret
 * app settings and asks for a token before any other call. The token's access_token then goes out
 * as a Bearer header. Submission is two calls in a fixed order: GET the blank template from
 * /api/Documento/512, then POST the completed template to the same URL.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Newtonsoft.Json;

using Entidades.Digitalizar;

using RestSharp;
using RestSharp.Deserializers;
using RestSharp.Serializers;

using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Configuration;

namespace AccesoZALNETRA_API
{
    public class DigitalizarDocumento512
    {
        /// <summary>
        /// A token reply whose status_code is not 200 is handed back as the result instead of being
        /// thrown. Otherwise the result is the Mensaje parsed from the POST reply. It throws when
        /// the template arrives with no properties.
        /// </summary>
        public Mensaje DigitalizarDocumento_512(D_512 doc)
        {
            int intDocumento = 512;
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

                D_512 _resultado = deserial.Deserialize<D_512>(response);
                D_512 _resultado1 = deserial.Deserialize<D_512>(response);

                //dato ajustado completar con los datos parametrizados
                _resultado1.devolverPropietario = doc.devolverPropietario;
                // Both the fetched template and doc need a non-null propietario, or these lines
                // throw NullReferenceException. Only owner id and type, IP, user, images and cost
                // centre come from doc; every other field keeps the template's value.
                _resultado1.propietario.ciPasRuc = doc.propietario.ciPasRuc;
                _resultado1.ipRegistra = doc.ipRegistra;
                _resultado1.usuarioRegistra = doc.usuarioRegistra;
                _resultado1.propietario.tipoPropietario = doc.propietario.tipoPropietario;  // 1 o 2  Natural o Juridico
                _resultado1.imagenes = doc.imagenes;
                _resultado1.centroCosto = doc.centroCosto;

                // The check runs before matching, so an empty template fails with a readable
                // message instead of a null lookup below.
                if (_resultado1.propiedades.Count == 0)
                {
                    throw new Exception("Error en digitalización, no existen las propiedades para el Documento Interno, plantilla 512.");
                }

                // Each caller property fills one template property: first one whose upper-cased
                // name equals the caller name, else the first whose name contains it. Caller names
                // are not upper-cased, so they must already be upper case. Example: caller LOTE
                // against NUMERO LOTE and Lote picks Lote in the exact pass. A name found by
                // neither pass makes the assignment throw NullReferenceException.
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
                // RestSharp timeouts are in milliseconds, so this POST, which carries the images,
                // may wait up to 1,200,000 ms, that is 20 minutes.
                request1.Timeout = 1200000;

                IRestResponse response1 = client1.Execute(request1);

                //Captural la respuesta
                m = deserial.Deserialize<Mensaje>(response1);
            }

            return m;
        }

        /// <summary>
        /// Throws on a token failure instead of returning it, then GETs
        /// /api/Consultacodigodocumental/ with the code appended as given and deserializes the body
        /// as D_512.
        /// </summary>
        public D_512 getDocumento512(string codigo_documental)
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

            D_512 _resultado = deserial.Deserialize<D_512>(response);

            return _resultado;
        }

        //Convertimos las imagenes que tenemos en un arreglo de bytes (PDF)
        public byte[] getImagenes(List<Imagen> imagenes)
        {
            byte[] bytesRetorno = null;

            try
            {
                // The page is A4 with zero margins. Each accepted image is scaled to fit A4 and
                // gets a page of its own. Only tipo JPG, in any case, is accepted; other types are
                // skipped.
                Document document = new Document(PageSize.A4, 0, 0, 0, 0);
                
                using (MemoryStream ms1 = new MemoryStream())
                {
                    PdfWriter writer = PdfWriter.GetInstance(document,ms1);
                    document.Open();

                    foreach (Imagen img in imagenes)
                    {
                        if (img.tipo.ToUpper().Equals("JPG"))
                        {
                            Byte[] bytes = Convert.FromBase64String(img.base64);
                            iTextSharp.text.Image img1 = iTextSharp.text.Image.GetInstance(bytes);

                            img1.ScaleToFit(PageSize.A4);
                            // iText adds no blank page for NewPage on an empty page, so the first
                            // image lands on page one.
                            document.NewPage();
                            document.Add(img1);
                        }
                    }
                    
                    document.Close();

                    bytesRetorno = ms1.ToArray();
                    ms1.Close();
                }
                
            }
            catch(Exception e)
            {
                string strEj = e.Message;
                // Invalid base64, a null list or a list with no JPG end here. iText will not close
                // a document without pages. The result is null because bytesRetorno is set only
                // after a successful Close.
                return bytesRetorno;
            }

            return bytesRetorno;
        }
    }
}
