using System.Text.RegularExpressions;
using System.Web;

namespace Sitio.Tests
{
    /// <summary>Reads a rendered GridView: the row that shows a text, and in it the command arguments, the
    /// postback target of a link and the form names of the row's inputs.</summary>
    public static class Grilla
    {
        public static string Fila(string html, string texto)
        {
            foreach (Match m in Regex.Matches(html, "<tr[^>]*>((?:(?!<tr).)*?)</tr>", RegexOptions.Singleline))
                if (HttpUtility.HtmlDecode(m.Groups[1].Value).Contains(texto)) return m.Groups[1].Value;
            return null;
        }

        /// <summary>The row of the grid with that ID that shows texto, read with the grid's own nesting (a row may hold
        /// tables of its own, as a radio button list renders).</summary>
        public static string Fila(string html, string grilla, string texto)
        {
            int inicio = Regex.Match(html, "<table[^>]*id=\"[^\"]*" + grilla + "\"").Index, nivel = 0, fila = -1;
            foreach (Match m in new Regex("</?(table|tr)[\\s>]").Matches(html, inicio))
            {
                bool cierre = m.Value[1] == '/';
                if (m.Groups[1].Value == "table") nivel += cierre ? -1 : 1;
                else if (nivel == 1 && !cierre) fila = m.Index;
                else if (nivel == 1 && fila >= 0 && HttpUtility.HtmlDecode(html.Substring(fila, m.Index - fila)).Contains(texto))
                    return html.Substring(fila, m.Index - fila);
                if (nivel == 0) break;
            }
            return null;
        }

        /// <summary>The argument of a grid command in the row, e.g. "Edit$3".</summary>
        public static string Comando(string fila, string comando)
        {
            return Regex.Match(fila, comando + "\\$\\d+").Value;
        }

        /// <summary>The control a link of the row posts back (__doPostBack('x','')), by the link's text.</summary>
        public static string Enlace(string fila, string texto)
        {
            return Regex.Match(fila, "__doPostBack\\(&#39;([^&]*)&#39;,&#39;&#39;\\)\"[^>]*>" + texto + "<").Groups[1].Value;
        }

        /// <summary>The form name of the row's input whose name ends with final (a select, a text box, a check box).</summary>
        public static string Campo(string fila, string final)
        {
            return Regex.Match(fila, "name=\"([^\"]*" + Regex.Escape(final) + ")\"").Groups[1].Value;
        }

        /// <summary>The form name of the row's image button with that alternate text (an image command field).</summary>
        public static string Imagen(string fila, string alternativo)
        {
            foreach (Match m in Regex.Matches(fila, "<input[^>]*>"))
                if (m.Value.Contains("type=\"image\"") && m.Value.Contains("alt=\"" + alternativo + "\""))
                    return Regex.Match(m.Value, "name=\"([^\"]*)\"").Groups[1].Value;
            return null;
        }

        /// <summary>The form name of the row's first text box (a bound column in edit mode).</summary>
        public static string Texto(string fila)
        {
            return Regex.Match(fila, "<input type=\"text\"[^>]*name=\"([^\"]*)\"").Groups[1].Value;
        }
    }
}
