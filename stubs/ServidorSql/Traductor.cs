// Part of the SQL Server stand-in: the mechanical changes T-SQL needs to run on PostgreSQL, the same for
// every statement. String literals are left as they are; outside them the brackets around names are
// dropped, WITH (NOLOCK) is dropped and a leading SELECT TOP (n) / TOP n becomes LIMIT n. Three-part
// names (EasygestionEmpresarial.ppr.x) stay: PostgreSQL takes them since the database has that name.
// @name placeholders stay too: Npgsql binds them to the parameters of the same name.
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace ServidorSql
{
    static class Traductor
    {
        const RegexOptions opciones = RegexOptions.IgnoreCase;

        // The statements of a T-SQL batch (split at ';'), each in PostgreSQL's form.
        public static List<string> Traducir(string lote)
        {
            List<string> literales = new List<string>();
            string texto = Regex.Replace(lote, "'(?:[^']|'')*'", m => { literales.Add(m.Value); return "\u0001" + (literales.Count - 1) + "\u0001"; });

            texto = Regex.Replace(texto, @"\bWITH\s*\(\s*NOLOCK\s*\)", " ", opciones);
            texto = Regex.Replace(texto, @"(?<=\w)\[", " [");
            texto = Regex.Replace(texto, @"\](?=\w)", "] ");
            texto = texto.Replace("[", "").Replace("]", "");

            List<string> sentencias = new List<string>();
            foreach (string parte in texto.Split(';'))
            {
                string limite = null;
                string sentencia = Regex.Replace(parte.Trim(), @"^(SELECT\s+(?:DISTINCT\s+)?)TOP\s*(?:\(\s*(\d+)\s*\)|(\d+))", m =>
                {
                    limite = m.Groups[2].Success ? m.Groups[2].Value : m.Groups[3].Value;
                    return m.Groups[1].Value;
                }, opciones);
                if (sentencia.Length == 0)
                    continue;
                if (limite != null)
                    sentencia += " LIMIT " + limite;
                sentencias.Add(Regex.Replace(sentencia, "\u0001(\\d+)\u0001", m => literales[int.Parse(m.Groups[1].Value)]));
            }
            return sentencias;
        }
    }
}
