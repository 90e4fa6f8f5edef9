using System;
using System.Configuration;
using Newtonsoft.Json;
using Npgsql;

namespace Servicio.Tests
{
    /// <summary>
    /// What the service tests share: a statement run on the database of the WCF Web.config (to set up,
    /// check and clean up), and the JSON the service answers read back as the site reads it.
    /// </summary>
    internal static class BaseDatos
    {
        public static long Sql(string sql, object parametros = null)
        {
            object valor = Valor(sql, parametros);
            return valor == null ? 0 : Convert.ToInt64(valor);
        }

        public static T Sql<T>(string sql, object parametros = null)
        {
            object valor = Valor(sql, parametros);
            return valor == null ? default(T) : (T)Convert.ChangeType(valor, typeof(T));
        }

        public static T Json<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }

        private static object Valor(string sql, object parametros)
        {
            using (NpgsqlConnection conexion = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["EasyGestionEmpresarial"].ConnectionString))
            {
                conexion.Open();
                using (NpgsqlCommand comando = new NpgsqlCommand(sql, conexion))
                {
                    foreach (var p in parametros?.GetType().GetProperties() ?? new System.Reflection.PropertyInfo[0])
                        comando.Parameters.AddWithValue(p.Name, p.GetValue(parametros) ?? DBNull.Value);
                    object valor = comando.ExecuteScalar();
                    return valor is DBNull ? null : valor;
                }
            }
        }
    }
}
