// Stand-in: the SQL Server (database EasyGestionEmpresarial) that the site's pages reach through
// System.Data.SqlClient. A small TDS server on 127.0.0.1 (port from App.config) for what SqlClient sends:
// PRELOGIN (answered with encryption not supported), LOGIN7, SQL batches and sp_executesql RPCs with their
// typed parameters. Each statement runs on the PostgreSQL database App.config names, after the mechanical
// T-SQL changes of Traductor; the answer carries typed result sets and row counts, and PostgreSQL's errors
// go back as TDS errors, so SqlClient throws SqlException.
using System;
using System.Configuration;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace ServidorSql
{
    class Program
    {
        static void Main(string[] args)
        {
            int puerto = int.Parse(ConfigurationManager.AppSettings["puerto"]);
            string cadenaPostgreSql = ConfigurationManager.ConnectionStrings["PostgreSql"].ConnectionString;

            TcpListener servidor = new TcpListener(IPAddress.Loopback, puerto);
            servidor.Start();
            Console.WriteLine("ServidorSql: 127.0.0.1:" + puerto + " -> PostgreSQL " + cadenaPostgreSql.Split(new[] { ";Username" }, StringSplitOptions.None)[0]);
            while (true)
            {
                TcpClient cliente = servidor.AcceptTcpClient();
                new Thread(() => new Sesion(cliente, cadenaPostgreSql).Atender()) { IsBackground = true }.Start();
            }
        }
    }
}
