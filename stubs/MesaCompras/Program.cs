// Stand-in for the MesaCompras SOAP service (ASMX "WSDatos", binding WSDatosSoap, namespace
// http://tempuri.org/) that the site calls through WS_MesaCompras.WSDatosSoapClient. It answers the one
// operation the site calls, getConveniosProveedor(ruc): the supplier's agreements read from PostgreSQL,
// written as the Convenios elements the client's XmlSerializer reads (document/literal, wrapped).
// Settings (App.config): url (where it listens) and the connection string EasyGestion.
using System;
using System.Configuration;
using System.Globalization;
using System.Xml.Linq;
using Npgsql;
using Stubs;

namespace MesaCompras
{
    class Program
    {
        // The supplier's agreements in force (estado 'A', as the agreement views of db/ read them); the columns
        // are named and ordered as the elements of WS_MesaCompras.Convenios.
        const string sqlConveniosProveedor = @"SELECT id_convenio, nombre_corto, descripcion, estado, compania, tipo_idproveedor,
            numero_idproveedor, fecha_inicio_convenio, fecha_fin_convenio, periocidad_convenio AS periodicidad_convenio,
            id_linea, clase, laboratorio
            FROM dbo.Convenios WHERE numero_idproveedor = @ruc AND estado = 'A' ORDER BY nombre_corto";

        static void Main()
        {
            ServidorSoap.Atender(ConfigurationManager.AppSettings["url"], Responder);
        }

        static XElement Responder(XElement operacion)
        {
            XNamespace t = ServidorSoap.Tempuri;
            if (operacion.Name != t + "getConveniosProveedor")
                throw new NotSupportedException("Operación no atendida por el stand-in de MesaCompras: " + operacion.Name.LocalName);
            var resultado = new XElement(t + "getConveniosProveedorResult");
            using (var conexion = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["EasyGestion"].ConnectionString))
            using (var comando = new NpgsqlCommand(sqlConveniosProveedor, conexion))
            {
                comando.Parameters.AddWithValue("ruc", (string)operacion.Element(t + "ruc") ?? "");
                conexion.Open();
                using (var lector = comando.ExecuteReader())
                    while (lector.Read())
                    {
                        var convenio = new XElement(t + "Convenios");
                        for (int i = 0; i < lector.FieldCount; i++)
                            if (!lector.IsDBNull(i))
                                convenio.Add(new XElement(t + lector.GetName(i), Convert.ToString(lector.GetValue(i), CultureInfo.InvariantCulture)));
                        resultado.Add(convenio);
                    }
            }
            return new XElement(t + "getConveniosProveedorResponse", resultado);
        }
    }
}
