// Stand-in for the document-digitalisation REST API (DigitalizacionAPI) that 002_AccesoZALNETRAAPI
// calls, on 127.0.0.1 (port in App.config): the OAuth token (POST /oauth/token, form fields in,
// access_token out, one client accepted), the templates (GET /api/Documento/{n} and
// /API/DocumentoReporte/{n}, from Plantillas.cs), the upload (POST /api/Documento/{n}, answered with
// a Mensaje carrying the new codigo documental), the look-up by code (GET
// /api/Consultacodigodocumental/{code}) and the filtered search (POST /api/ConsultaDigitalizados).
// Every call but the token one needs a bearer token it issued. Posted documents are kept in memory
// and as JSON files in carpetaDatos, which are read back at start.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ApiDigitalizacion
{
    class Program
    {
        static readonly Dictionary<string, DateTime> tokens = new Dictionary<string, DateTime>();
        static readonly SortedDictionary<long, JObject> documentos = new SortedDictionary<long, JObject>();
        static string carpetaDatos;
        const int segundosToken = 3600;

        static void Main()
        {
            carpetaDatos = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["carpetaDatos"]);
            Directory.CreateDirectory(carpetaDatos);
            foreach (string archivo in Directory.GetFiles(carpetaDatos, "*.json"))
            {
                JObject registro = JObject.Parse(File.ReadAllText(archivo));
                documentos[long.Parse((string)registro["codigo_documental"])] = registro;
            }
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + ConfigurationManager.AppSettings["puerto"] + "/");
            listener.Start();
            Console.WriteLine("ApiDigitalizacion: {0} documentos en {1}; escuchando en {2}", documentos.Count, carpetaDatos, listener.Prefixes.First());
            while (true)
            {
                HttpListenerContext contexto = listener.GetContext();
                HttpListenerRequest peticion = contexto.Request;
                object respuesta;
                string detalle = "";
                int estado;
                try
                {
                    string cuerpo = new StreamReader(peticion.InputStream, Encoding.UTF8).ReadToEnd();
                    estado = Atender(peticion.HttpMethod, peticion.Url.AbsolutePath, peticion.Headers["Authorization"], cuerpo, out respuesta, ref detalle);
                }
                catch (Exception ex)
                {
                    estado = 400;
                    respuesta = Mensaje(400, ex.Message);
                }
                Console.WriteLine("{0:yyyy-MM-dd HH:mm:ss} {1} {2} -> {3}{4}", DateTime.Now, peticion.HttpMethod, peticion.Url.AbsolutePath, estado, detalle);
                byte[] bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(respuesta));
                contexto.Response.StatusCode = estado;
                contexto.Response.ContentType = "application/json; charset=utf-8";
                contexto.Response.ContentLength64 = bytes.Length;
                contexto.Response.OutputStream.Write(bytes, 0, bytes.Length);
                contexto.Response.Close();
            }
        }

        static int Atender(string metodo, string ruta, string autorizacion, string cuerpo, out object respuesta, ref string detalle)
        {
            if (metodo == "POST" && ruta.Equals("/oauth/token", StringComparison.OrdinalIgnoreCase))
                return Token(cuerpo, out respuesta, ref detalle);
            DateTime vence;
            // Only the exact prefix "Bearer " is taken, although HTTP treats the scheme name as
            // case-insensitive, so a header such as "bearer abc" gets 401 here.
            string token = (autorizacion ?? "").StartsWith("Bearer ") ? autorizacion.Substring(7) : "";
            if (!tokens.TryGetValue(token, out vence) || vence < DateTime.Now)
            {
                respuesta = Mensaje(401, "Token no válido.");
                return 401;
            }
            string[] partes = ruta.Trim('/').ToLowerInvariant().Split('/');
            string recurso = metodo + " " + string.Join("/", partes.Take(2));
            string argumento = partes.Length > 2 ? partes[2] : "";
            switch (recurso)
            {
                case "GET api/documento": return DarPlantilla(argumento, false, out respuesta);
                case "GET api/documentoreporte": return DarPlantilla(argumento, true, out respuesta);
                case "POST api/documento": return Guardar(argumento, cuerpo, out respuesta, ref detalle);
                case "GET api/consultacodigodocumental": return Consultar(argumento, out respuesta);
                case "POST api/consultadigitalizados": return Buscar(cuerpo, out respuesta, ref detalle);
            }
            respuesta = Mensaje(404, "Recurso no encontrado.");
            return 404;
        }

        /// <summary>
        /// The OAuth 2.0 password grant carries username and password fields, but this stub reads
        /// only grant_type, client_id and client_secret and issues a token without checking a user.
        /// </summary>
        static int Token(string cuerpo, out object respuesta, ref string detalle)
        {
            Dictionary<string, string> campos = new Dictionary<string, string>();
            foreach (string par in cuerpo.Split('&'))
            {
                string[] nv = par.Split(new[] { '=' }, 2);
                if (nv.Length == 2)
                    campos[Uri.UnescapeDataString(nv[0].Replace('+', ' '))] = Uri.UnescapeDataString(nv[1].Replace('+', ' '));
            }
            string grant, id, secreto;
            campos.TryGetValue("grant_type", out grant);
            campos.TryGetValue("client_id", out id);
            campos.TryGetValue("client_secret", out secreto);
            detalle = " client_id=" + id;
            if (grant != "password" || id != ConfigurationManager.AppSettings["client_id"] || secreto != ConfigurationManager.AppSettings["client_secret"])
            {
                respuesta = new { error = "invalid_client" };
                return 400;
            }
            string token = Guid.NewGuid().ToString("N");
            tokens[token] = DateTime.Now.AddSeconds(segundosToken);
            respuesta = new { access_token = token, token_type = "bearer", expires_in = segundosToken };
            return 200;
        }

        static int DarPlantilla(string numero, bool reporte, out object respuesta)
        {
            int n;
            Plantilla plantilla;
            if (!int.TryParse(numero, out n) || !Plantillas.Todas.TryGetValue(n, out plantilla))
            {
                respuesta = Mensaje(404, "No existe la plantilla " + numero + ".");
                return 404;
            }
            JObject documento = new JObject { ["nombre"] = plantilla.Nombre, ["codigo"] = n };
            if (reporte)
            {
                documento["fechaInicio"] = "";
                documento["fechaFinal"] = "";
                documento["ciPropietario"] = "";
            }
            else
            {
                documento["propietario"] = new JObject();
                documento["imagenes"] = new JArray();
            }
            documento["propiedades"] = new JArray(plantilla.Propiedades.Select((nombre, i) =>
                new JObject { ["cat_codigo"] = n, ["prd_codigo"] = n * 100 + i + 1, ["prd_nombre"] = nombre, ["datos"] = null }));
            respuesta = documento;
            return 200;
        }

        static int Guardar(string numero, string cuerpo, out object respuesta, ref string detalle)
        {
            int n;
            if (!int.TryParse(numero, out n) || !Plantillas.Todas.ContainsKey(n))
            {
                respuesta = Mensaje(404, "No existe la plantilla " + numero + ".");
                return 404;
            }
            JObject documento = JObject.Parse(cuerpo);
            long codigo = documentos.Count == 0 ? 1 : documentos.Keys.Last() + 1;
            JObject registro = new JObject
            {
                ["codigo_documental"] = codigo.ToString(),
                ["plantilla"] = n,
                ["fecha_digitalizacion"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                ["documento"] = documento
            };
            File.WriteAllText(Path.Combine(carpetaDatos, codigo + ".json"), registro.ToString());
            documentos[codigo] = registro;
            detalle = " codigo_documental=" + codigo;
            respuesta = Mensaje(200, codigo.ToString());
            return 200;
        }

        // The stored document as posted; each property also carries the names the query classes
        // (D_*_ConsultarDigitalizado) read: propiedadNombre, documentoDatos, pro_codigo.
        static int Consultar(string codigo, out object respuesta)
        {
            long c;
            JObject registro;
            if (!long.TryParse(codigo, out c) || !documentos.TryGetValue(c, out registro))
            {
                respuesta = Mensaje(404, "No existe el documento " + codigo + ".");
                return 404;
            }
            JObject documento = (JObject)registro["documento"].DeepClone();
            foreach (JObject propiedad in documento["propiedades"] ?? new JArray())
            {
                propiedad["propiedadNombre"] = propiedad["prd_nombre"];
                propiedad["documentoDatos"] = propiedad["datos"];
                propiedad["pro_codigo"] = propiedad["prd_codigo"];
            }
            respuesta = documento;
            return 200;
        }

        // The stored documents of the report's template whose owner is ciPropietario (when given)
        // and whose properties contain each filter value given in the report's propiedades.
        static int Buscar(string cuerpo, out object respuesta, ref string detalle)
        {
            JObject reporte = JObject.Parse(cuerpo);
            int plantilla = (int)reporte["codigo"];
            string propietario = Texto(reporte["ciPropietario"]);
            List<JToken> filtros = (reporte["propiedades"] ?? new JArray()).Where(p => !string.IsNullOrEmpty(Texto(p["datos"]))).ToList();
            JArray filas = new JArray();
            foreach (KeyValuePair<long, JObject> registro in documentos)
            {
                JObject documento = (JObject)registro.Value["documento"];
                if ((int)registro.Value["plantilla"] != plantilla)
                    continue;
                if (!string.IsNullOrEmpty(propietario) && Texto(documento["propietario"]?["ciPasRuc"]) != propietario)
                    continue;
                Dictionary<string, string> valores = new Dictionary<string, string>();
                foreach (JToken propiedad in documento["propiedades"] ?? new JArray())
                    valores[Texto(propiedad["prd_nombre"]) ?? ""] = Texto(propiedad["datos"]);
                if (filtros.Any(f => { string v; return !valores.TryGetValue(Texto(f["prd_nombre"]), out v) || v == null || v.ToUpper().IndexOf(Texto(f["datos"]).ToUpper()) < 0; }))
                    continue;
                JObject fila = new JObject
                {
                    ["CODIGO_DOCUMENTAL"] = registro.Key.ToString(),
                    ["PROPIETARIO"] = Texto(documento["propietario"]?["ciPasRuc"]),
                    ["NOMBRE_PROPIETARIO"] = Texto(documento["propietario"]?["nombresRazonSocial"]),
                    ["CENTRO_COSTO"] = Texto(documento["centroCosto"]),
                    ["FECHA_DIGITALIZACION"] = registro.Value["fecha_digitalizacion"],
                    ["USUARIO_DIGITALIZA"] = Texto(documento["usuarioRegistra"])
                };
                foreach (KeyValuePair<string, string> valor in valores)
                    fila[valor.Key.Replace(' ', '_')] = valor.Value;
                filas.Add(fila);
            }
            detalle = " plantilla=" + plantilla + " filas=" + filas.Count;
            respuesta = filas;
            return 200;
        }

        static string Texto(JToken valor)
        {
            if (valor == null || valor.Type == JTokenType.Null)
                return null;
            return valor.Type == JTokenType.String ? (string)valor : valor.ToString(Formatting.None);
        }

        static object Mensaje(int status_code, string mensaje)
        {
            return new { status_code, mensaje };
        }
    }
}
