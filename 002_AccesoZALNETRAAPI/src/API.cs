/*
 * Requests an OAuth access token with the password grant type and keeps it on the instance so
 * later requests can send it as a Bearer header. Callers set urlOAuth, urlBase, client_id and
 * client_secret, then call ObtenerToken, which runs the private POST and maps its HTTP status to a
 * Mensaje; token holds a usable access_token when that result is 200. TokenValido later checks the
 * stored token against the base URL's test endpoint.
 */
using RestSharp;
using System;
using Newtonsoft.Json;
using RestSharp.Deserializers;

namespace AccesoZALNETRA_API
{
    public class API
    {
        public string client_id
        {
            get;
            set;
        }

        public string client_secret
        {
            get;
            set;
        }

        /// <summary>
        /// Set by ObtenerToken from a 200 response body, even when that body lacks an access_token;
        /// read by TokenValido and by callers building headers.
        /// </summary>
        public Token token
        {
            get;
            set;
        }

        public string urlBase
        {
            get;
            set;
        }

        public string urlOAuth
        {
            get;
            set;
        }

        public Mensaje ObtenerToken()
        {
            try
            {
                RestSharp.Deserializers.JsonDeserializer jsonDeserializer = new RestSharp.Deserializers.JsonDeserializer();
                IRestResponse tokenPost = this.GetToken();
                int statusCode = (int)tokenPost.StatusCode;
                // Only 503 and 200 get their own handling; any other status, for example 401,
                // falls through to the generic 400 result.
                if (statusCode == 503)
                {
                    return new Mensaje()
                    {
                        status_code = 503,
                        mensaje = "Servicio no disponible."
                    };
                }
                if (statusCode == 200)
                {
                    this.token = jsonDeserializer.Deserialize<Token>(tokenPost);
                    // A 200 whose body yields no access_token is still reported as a 400 failure.
                    if (this.token != null && this.token.access_token != null)
                        return new Mensaje()
                        {
                            status_code = 200,
                            mensaje = "Acceso Correcto"
                        };
                }
                return new Mensaje()
                {
                    status_code = 400,
                    mensaje = "Error de acceso. "
                };
            }
            catch (Exception ex)
            {
                // Network and deserialization exceptions become a 400 result with the exception
                // text appended.
                return new Mensaje()
                {
                    status_code = 400,
                    mensaje = "Error de acceso. " + ex.Message
                };
            }
        }

        public bool TokenValido()
        {
            try
            {

                RestClient client = new RestClient(this.urlBase + "/API/TestAuth");
                RestRequest restRequest = new RestRequest("", Method.GET);
                restRequest.AddParameter("Authorization", string.Format("Bearer " + this.token.access_token), ParameterType.HttpHeader);
                restRequest.RequestFormat = DataFormat.Json;
                IRestResponse response = client.Execute(restRequest);
                // HttpStatusCode.OK prints as "OK", so only a 200 counts as valid.
                if (response.StatusCode.ToString().Equals("OK"))
                    return true;
                return false;
            }
            catch
            {
                // A null token makes the header line throw, which ends here as false.
                return false;
            }
        }

        private IRestResponse GetToken()
        {
            RestClient restClient = new RestClient(this.urlOAuth);
            RestRequest restRequest = new RestRequest("", Method.POST);
            // The grant type and client credentials are attached to the client as default
            // parameters, so they travel with the POST below.
            restClient.AddDefaultParameter("grant_type", "password");
            restClient.AddDefaultParameter("client_id", this.client_id);
            restClient.AddDefaultParameter("client_secret", this.client_secret);
            restRequest.RequestFormat = DataFormat.Json;
            IRestResponse response = restClient.Execute(restRequest);
            return response;
               
        }
    }
}
