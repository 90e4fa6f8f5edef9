using System;
using System.Configuration;
using System.Data;
using Dapper;
using Npgsql;

namespace Servicio
{
    /// <summary>
    /// Opens a connection to the PostgreSQL database named by the connection string
    /// "EasyGestionEmpresarial" of the program's configuration (the WCF service's Web.config).
    /// Enlist is off: under Mono's WCF hosting, request threads were seen to carry an ambient System.Transactions
    /// transaction that nothing completes, and a connection enlisted in it leaves its writes uncommitted
    /// (the session stays "idle in transaction", holding its locks). No service uses ambient transactions.
    /// </summary>
    internal static class Conexion
    {
        public static NpgsqlConnection Abrir()
        {
            NpgsqlConnection conexion = new NpgsqlConnection(new NpgsqlConnectionStringBuilder(ConfigurationManager.ConnectionStrings["EasyGestionEmpresarial"].ConnectionString) { Enlist = false }.ConnectionString);
            conexion.Open();
            return conexion;
        }

        /// <summary>
        /// The rows of a query as a DataTable of that name (WCF serialises a DataTable only when it has a name).
        /// </summary>
        public static DataTable Tabla(string nombre, string sql, object parametros = null)
        {
            using (NpgsqlConnection conexion = Abrir())
            using (IDataReader lector = conexion.ExecuteReader(sql, parametros))
            {
                DataTable tabla = new DataTable(nombre);
                tabla.Load(lector);
                return tabla;
            }
        }

        /// <summary>
        /// Runs one write: "OK" when it touched a row (or sinFilas is null), sinFilas when it touched none,
        /// the error text when it failed.
        /// </summary>
        public static string Ejecutar(string sql, object parametros, string sinFilas = null)
        {
            try
            {
                using (NpgsqlConnection conexion = Abrir())
                {
                    return conexion.Execute(sql, parametros) > 0 || sinFilas == null ? "OK" : sinFilas;
                }
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
    }
}
