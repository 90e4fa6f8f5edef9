/*
 * Checks how API.ObtenerToken turns an OAuth token response into a status code: one test calls the
 * service named in the test configuration, the others point urlOAuth at a ServidorFijo that
 * returns a chosen status and body. Each ServidorFijo is disposed at the end of its test, which
 * closes its listener.
 */
using System;
using System.Configuration;
using System.Net;
using System.Net.Sockets;
using System.Text;
using AccesoZALNETRA_API;
using Xunit;

namespace AccesoZALNETRAAPI.Tests
{
    // The token rules of API.ObtenerToken: 200 only for a 200 that carries an access_token, 503 as
    // is, anything else 400.
    public class ObtenerTokenPruebas
    {
        [Fact]
        public void TokenDelServicio_AccesoCorrecto()
        {
            // Needs urlOAuth, client_id and client_secret in the test project's appSettings and a
            // reachable token service; on success the token is also kept on the API object, where
            // the last assert reads it.
            API api = new API
            {
                urlOAuth = ConfigurationManager.AppSettings["urlOAuth"],
                client_id = ConfigurationManager.AppSettings["client_id"],
                client_secret = ConfigurationManager.AppSettings["client_secret"]
            };

            Mensaje mensaje = api.ObtenerToken();

            Assert.Equal(200, mensaje.status_code);
            Assert.False(string.IsNullOrEmpty(api.token.access_token));
        }

        [Fact]
        public void Respuesta503_ServicioNoDisponible()
        {
            using (ServidorFijo servidor = new ServidorFijo(503, ""))
            {
                Mensaje mensaje = new API { urlOAuth = servidor.Url, client_id = "a", client_secret = "b" }.ObtenerToken();

                Assert.Equal(503, mensaje.status_code);
            }
        }

        /// <summary>
        /// Both cases end in 400: a 401 with an error body, and a 200 whose JSON has no
        /// access_token.
        /// </summary>
        [Theory]
        [InlineData(401, "{\"error\":\"invalid_client\"}")]
        [InlineData(200, "{\"token_type\":\"bearer\"}")]
        public void OtraRespuesta_ErrorDeAcceso400(int estado, string cuerpo)
        {
            using (ServidorFijo servidor = new ServidorFijo(estado, cuerpo))
            {
                Mensaje mensaje = new API { urlOAuth = servidor.Url, client_id = "a", client_secret = "b" }.ObtenerToken();

                Assert.Equal(400, mensaje.status_code);
            }
        }

        // A loopback HTTP server on a free port that answers every request with one status and body.
        class ServidorFijo : IDisposable
        {
            readonly HttpListener listener = new HttpListener();
            public string Url;

            public ServidorFijo(int estado, string cuerpo)
            {
                // Binding to port 0 lets the system pick a free port, which is read and then
                // released so the HttpListener can take it.
                TcpListener libre = new TcpListener(IPAddress.Loopback, 0);
                libre.Start();
                Url = "http://127.0.0.1:" + ((IPEndPoint)libre.LocalEndpoint).Port + "/";
                libre.Stop();
                listener.Prefixes.Add(Url);
                listener.Start();
                // Declared before it is assigned so the lambda can refer to itself and re-arm the
                // listener with BeginGetContext.
                AsyncCallback atender = null;
                atender = resultado =>
                {
                    HttpListenerContext contexto;
                    // After Close, EndGetContext throws; returning there ends the accept loop.
                    try { contexto = listener.EndGetContext(resultado); } catch (Exception) { return; }
                    // The next request is awaited before this one is answered, so the server keeps
                    // answering for as long as it is open.
                    listener.BeginGetContext(atender, null);
                    byte[] bytes = Encoding.UTF8.GetBytes(cuerpo);
                    contexto.Response.StatusCode = estado;
                    contexto.Response.ContentType = "application/json";
                    contexto.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    contexto.Response.Close();
                };
                listener.BeginGetContext(atender, null);
            }

            public void Dispose()
            {
                listener.Close();
            }
        }
    }
}
