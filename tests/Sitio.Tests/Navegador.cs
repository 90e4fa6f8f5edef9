using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Web;
using Npgsql;

namespace Sitio.Tests
{
    /// <summary>
    /// Drives the running site (http://127.0.0.1:8080/) as a browser does with WebForms: it keeps the
    /// session cookie and posts the form back with its hidden fields, the values of its inputs and the
    /// button or control that caused the postback. Controls are named by their ID.
    /// </summary>
    public class Navegador
    {
        public const string Sitio = "http://127.0.0.1:8080/";
        public const string BaseDatos = "Host=127.0.0.1;Port=5432;Database=easygestionempresarial;Username=portal;Password=portal";

        private readonly HttpClient cliente = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() }) { Timeout = TimeSpan.FromMinutes(5) };
        public string Html { get; private set; }
        public string Url { get; private set; }
        /// <summary>The last response's bytes (a file the page sent).</summary>
        public byte[] Contenido { get; private set; }

        /// <summary>A signed-in session: an employee at Login.aspx, or a supplier user at loguin1.aspx.</summary>
        public static Navegador ConSesion(string usuario = "usuario.demo", string clave = "Demo.2024", string pagina = "Login.aspx")
        {
            Navegador navegador = new Navegador();
            navegador.Abrir(pagina);
            navegador.Enviar("btnIngresar", new Dictionary<string, string> { { "txtUsuario", usuario }, { "txtClave", clave } });
            return navegador;
        }

        public static NpgsqlConnection Conexion()
        {
            NpgsqlConnection conexion = new NpgsqlConnection(BaseDatos);
            conexion.Open();
            return conexion;
        }

        public string Abrir(string pagina)
        {
            return Leer(cliente.GetAsync(Sitio + pagina).Result);
        }

        /// <summary>Posts the form back: a button (by ID; an image button sends its click point), or with evento a control whose
        /// __doPostBack sends the event (link buttons, auto-postback lists, grid commands). With archivo (the file
        /// input's ID, a file name and its bytes) the form goes as multipart/form-data.</summary>
        public string Enviar(string control, Dictionary<string, string> campos = null, string argumento = "", bool evento = false, Tuple<string, string, byte[]> archivo = null)
        {
            Dictionary<string, string> datos = Campos();
            foreach (KeyValuePair<string, string> campo in campos ?? new Dictionary<string, string>())
                if (campo.Value == null) datos.Remove(Nombre(campo.Key)); // a check box left unticked
                else datos[Nombre(campo.Key)] = campo.Value;
            if (evento)
            {
                datos["__EVENTTARGET"] = Nombre(control);
                datos["__EVENTARGUMENT"] = argumento;
            }
            else if (Atributo(Regex.Match(Html, "<input[^>]*name=\"" + Regex.Escape(Nombre(control)) + "\"[^>]*>").Value, "type") == "image")
            {
                datos[Nombre(control) + ".x"] = "1";
                datos[Nombre(control) + ".y"] = "1";
            }
            else
                datos[Nombre(control)] = Valor(control);
            if (archivo == null)
                return Leer(cliente.PostAsync(Url, new FormUrlEncodedContent(datos)).Result);
            MultipartFormDataContent partes = new MultipartFormDataContent();
            foreach (KeyValuePair<string, string> dato in datos)
                partes.Add(new StringContent(dato.Value), "\"" + dato.Key + "\"");
            partes.Add(new ByteArrayContent(archivo.Item3), "\"" + Nombre(archivo.Item1) + "\"", "\"" + archivo.Item2 + "\"");
            return Leer(cliente.PostAsync(Url, partes).Result);
        }

        /// <summary>The form's name for a control ID (ctl00$ContentPlaceHolder1$id under a master page); for a control
        /// with no input of its own (a grid, a link) the name its __doPostBack calls send.</summary>
        public string Nombre(string id)
        {
            Match m = Regex.Match(Html, "name=\"([^\"]*\\$" + Regex.Escape(id) + "|" + Regex.Escape(id) + ")\"");
            if (!m.Success) m = Regex.Match(Html, "__doPostBack\\(&#39;([^&]*\\$" + Regex.Escape(id) + ")&#39;");
            return m.Success ? HttpUtility.HtmlDecode(m.Groups[1].Value) : id;
        }

        private string Valor(string id)
        {
            Match m = Regex.Match(Html, "<input[^>]*name=\"" + Regex.Escape(Nombre(id)) + "\"[^>]*>");
            Match v = Regex.Match(m.Value, "value=\"([^\"]*)\"");
            return v.Success ? HttpUtility.HtmlDecode(v.Groups[1].Value) : "";
        }

        private Dictionary<string, string> Campos()
        {
            Dictionary<string, string> datos = new Dictionary<string, string>();
            foreach (Match m in Regex.Matches(Html, "<input[^>]*>"))
            {
                string nombre = Atributo(m.Value, "name"), tipo = (Atributo(m.Value, "type") ?? "text").ToLower();
                if (nombre == null || tipo == "submit" || tipo == "image" || tipo == "button" || tipo == "file") continue;
                if ((tipo == "checkbox" || tipo == "radio") && !m.Value.Contains("checked")) continue;
                datos[nombre] = Atributo(m.Value, "value") ?? (tipo == "checkbox" ? "on" : "");
            }
            foreach (Match m in Regex.Matches(Html, "<select[^>]*name=\"([^\"]*)\"[^>]*>(.*?)</select>", RegexOptions.Singleline))
            {
                Match opcion = Regex.Match(m.Groups[2].Value, "<option[^>]*selected[^>]*value=\"([^\"]*)\"|<option[^>]*value=\"([^\"]*)\"[^>]*selected");
                if (!opcion.Success) opcion = Regex.Match(m.Groups[2].Value, "<option[^>]*value=\"([^\"]*)\"");
                if (opcion.Success) datos[HttpUtility.HtmlDecode(m.Groups[1].Value)] = HttpUtility.HtmlDecode(opcion.Groups[1].Success ? opcion.Groups[1].Value : opcion.Groups[2].Value);
            }
            foreach (Match m in Regex.Matches(Html, "<textarea[^>]*name=\"([^\"]*)\"[^>]*>(.*?)</textarea>", RegexOptions.Singleline))
                datos[HttpUtility.HtmlDecode(m.Groups[1].Value)] = Regex.Replace(HttpUtility.HtmlDecode(m.Groups[2].Value), "^\r?\n", ""); // as a browser, without the first line break
            return datos;
        }

        private static string Atributo(string etiqueta, string nombre)
        {
            Match m = Regex.Match(etiqueta, "\\s" + nombre + "=\"([^\"]*)\"");
            return m.Success ? HttpUtility.HtmlDecode(m.Groups[1].Value) : null;
        }

        private string Leer(HttpResponseMessage respuesta)
        {
            Url = respuesta.RequestMessage.RequestUri.ToString();
            Html = respuesta.Content.ReadAsStringAsync().Result;
            Contenido = respuesta.Content.ReadAsByteArrayAsync().Result;
            return Html;
        }
    }
}
