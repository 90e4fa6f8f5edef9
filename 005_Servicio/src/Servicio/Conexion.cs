using System.Configuration;
using Npgsql;

namespace Servicio
{
    /// <summary>
    /// Opens a connection to the PostgreSQL database named by the connection string
    /// "EasyGestionEmpresarial" of the program's configuration (the WCF service's Web.config).
    /// </summary>
    internal static class Conexion
    {
        public static NpgsqlConnection Abrir()
        {
            NpgsqlConnection conexion = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["EasyGestionEmpresarial"].ConnectionString);
            conexion.Open();
            return conexion;
        }
    }
}
