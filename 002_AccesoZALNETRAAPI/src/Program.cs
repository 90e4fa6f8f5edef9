/*
 * Holds the console entry point and a generic submitter that posts D_156-shaped data to whichever
 * template number it is given. EnviarDocuento runs the same four steps as the per-template
 * classes: token, template GET, fill from doc, POST. It checks the HTTP status of each request.
 * Main only fetches one stored document through DigitalizarDocumento and discards it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RestSharp;
using RestSharp.Deserializers;
using RestSharp.Serializers;
using System.Configuration;

using Entidades.Digitalizar;
using Newtonsoft.Json;

using iTextSharp.text;
using iTextSharp.text.pdf;

namespace AccesoZALNETRA_API
{
    class Program
    {
        /// <summary>
        /// Posts a D_156 document to any template number. A failed token request, fetch or post raises an
        /// InvalidOperationException.
        /// </summary>
        public static void EnviarDocuento(int numero_documento, Entidades.Digitalizar.D_156 doc)
        {
            string strToken = "";

            JsonDeserializer deserial = new JsonDeserializer();

            API api = new API();
            //Parametros de conexion basica tomados del App.config modificables por cada aplicacion
            api.urlOAuth = System.Configuration.ConfigurationManager.AppSettings["urlOAuth"];
            api.urlBase = System.Configuration.ConfigurationManager.AppSettings["urlBase"];
            api.client_id = System.Configuration.ConfigurationManager.AppSettings["client_id"];
            api.client_secret = System.Configuration.ConfigurationManager.AppSettings["client_secret"];

            Mensaje m = api.ObtenerToken();

            if (m.status_code == 200)
            {
                strToken = m.mensaje;
            }
            else
            {
                throw new InvalidOperationException(m.mensaje);
            }

            // The template number goes straight into the URL, and the reply is read as D_156
            // whatever that template holds.
            var client = new RestSharp.RestClient(ConfigurationManager.AppSettings["urlBase"] + "/api/Documento/"+ numero_documento);
            var request = new RestRequest("", Method.GET);
            request.AddParameter("Authorization", string.Format("Bearer " + api.token.access_token), ParameterType.HttpHeader);

            request.RequestFormat = DataFormat.Json;
            IRestResponse response = client.Execute(request);
            // A non-OK template fetch stops here with the server's status description.
            if (response.StatusCode != System.Net.HttpStatusCode.OK)
            {
                throw new InvalidOperationException(response.StatusDescription);
            }

            D_156 _resultado = deserial.Deserialize<D_156>(response);

            D_156 _resultado1 = deserial.Deserialize<D_156>(response);

            //dato ajustado completar con los datos parametrizados
            _resultado1.devolverPropietario = doc.devolverPropietario;
            _resultado1.propietario.ciPasRuc = doc.propietario.ciPasRuc;
            _resultado1.ipRegistra = doc.ipRegistra;
            _resultado1.usuarioRegistra = doc.usuarioRegistra;
            _resultado1.propietario.tipoPropietario = doc.propietario.tipoPropietario;  // 1 o 2  Natural o Juridico
            _resultado1.imagenes = doc.imagenes;
            _resultado1.centroCosto = doc.centroCosto;

            // There is no empty-template check here. A property with no match is skipped.
            foreach (Propiedades _p in doc.propiedades)
            {
                // Both names are upper-cased, so matching ignores case, and only containment is
                // tested. Example: caller lote fills the first template name containing LOTE, so
                // NUMERO DE LOTE wins over a later LOTE.
                Propiedades _match = _resultado1.propiedades.Find(x => x.prd_nombre.ToUpper().Contains(_p.prd_nombre.ToUpper()));
                if (_match != null)
                {
                    _match.datos = _p.datos;
                }
            }

            //Enviar el documento a la nueva plataforma
            var client1 = new RestSharp.RestClient(ConfigurationManager.AppSettings["urlBase"] + "/api/Documento/"+numero_documento);
            var request1 = new RestRequest("", Method.POST);

            request1.RequestFormat = DataFormat.Json;

            string jsonToSend = JsonConvert.SerializeObject(_resultado1);

            request1.AddParameter("Authorization", string.Format("Bearer " + api.token.access_token), ParameterType.HttpHeader);
            request1.AddParameter("text/json", jsonToSend, ParameterType.RequestBody);
            IRestResponse response1 = client1.Execute(request1);

            //Captural la respuesta
            m = deserial.Deserialize<Mensaje>(response1);
            // A non-OK POST raises with the HTTP status description rather than the server's
            // Mensaje text.
            if (response1.StatusCode != System.Net.HttpStatusCode.OK)
            {
                throw new InvalidOperationException(response1.StatusDescription);
            }

        }

        public void getPDF(List<Imagen> imagenes)
        {            
        }

        static void Main(string[] args)
        {
            DigitalizarDocumento _digitalizar = new DigitalizarDocumento();
            D_156 _doc = _digitalizar.getDocumento156("441516");
        }
    }
}
