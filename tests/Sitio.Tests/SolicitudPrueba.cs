using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Dapper;
using Npgsql;
using Xunit;

namespace Sitio.Tests
{
    /// <summary>
    /// Product requests for the review queues' tests: a seeded request copied under a new number in the state a
    /// test needs (dated now, with its barcodes), removed afterwards with what the jobs added to it; its state as
    /// "sa_estado|sa_estado_administrador"; and the mails the stand-in received about it.
    /// </summary>
    public static class SolicitudPrueba
    {
        private static readonly Random azar = new Random();
        private static readonly string carpetaCorreo = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../.run/correo"));

        public static string Copiar(string origen, string estado, string estadoAdministrador)
        {
            string id;
            lock (azar) id = "9" + azar.Next(1000000, 9999999);
            using (NpgsqlConnection conexion = Navegador.Conexion())
                conexion.Execute(@"CREATE TEMP TABLE copia AS SELECT * FROM ppr.tbl_SolicitudArticulos WHERE sa_idsolicitud = @origen;
                    UPDATE copia SET sa_idsolicitud = @id, sa_estado = @estado, sa_estado_administrador = @estadoAdministrador, sa_fecha_solicitud = localtimestamp,
                        sa_mensajeDevuelto = '', sa_mensajeRechazado = '';
                    INSERT INTO ppr.tbl_SolicitudArticulos SELECT * FROM copia;
                    DROP TABLE copia;
                    INSERT INTO ppr.tbl_SolicitudCodigoBarras SELECT @id, sca_ean13 FROM ppr.tbl_SolicitudCodigoBarras WHERE sa_idsolicitud = @origen;",
                    new { origen, id, estado, estadoAdministrador });
            return id;
        }

        public static void Borrar(string id)
        {
            using (NpgsqlConnection conexion = Navegador.Conexion())
                conexion.Execute(@"DELETE FROM ppr.tbl_SolicitudCodigoBarras WHERE sa_idsolicitud = @id;
                    DELETE FROM ppr.tbl_SolicitudArticulosRestricciones WHERE sar_idsolicitud = @id;
                    DELETE FROM ppr.tbl_DocumentosSolicitudArticulos WHERE dsa_idsolicitud = @id;
                    DELETE FROM ppr.tbl_log_Estado_SolicitudArticulo WHERE esa_idsolicitud = @id;
                    DELETE FROM ppr.tbl_SolicitudArticulos WHERE sa_idsolicitud = @id;", new { id });
        }

        /// <summary>A review queue in two sessions: the other one searches the supplier dialog by business name, punctuation
        /// and all, and picks that supplier; a copy of origen (another supplier's) then leaves the other's queue, filtered by
        /// today, and stays in this one's.</summary>
        public static void ProveedorElegidoPorOtroUsuario(string pagina, string origen, string razonSocial, string ruc)
        {
            string id = Copiar(origen, "EN REVISION", "APROBADO COMITE");
            try
            {
                Dictionary<string, string> fechas = new Dictionary<string, string> { { "txtFechaDesde", DateTime.Today.ToString("yyyy-MM-dd") }, { "txtFechaHasta", DateTime.Today.ToString("yyyy-MM-dd") } };
                Navegador navegador = Navegador.ConSesion(), otro = Navegador.ConSesion();
                navegador.Abrir(pagina);
                otro.Abrir(pagina);
                otro.Enviar("btnBuscarProv", new Dictionary<string, string> { { "rbOpcionesBusqueda", "1" }, { "txtProveedorBus", razonSocial } });
                Assert.DoesNotContain("no puede contener números", otro.Html);
                otro.Enviar(Grilla.Campo(Grilla.Fila(otro.Html, "gvProveedores", ruc), "$linkId"));
                otro.Enviar("btnBuscar", fechas);
                Assert.Null(Grilla.Fila(otro.Html, id));

                navegador.Enviar("btnBuscar", fechas);
                Assert.NotNull(Grilla.Fila(navegador.Html, id));
            }
            finally
            {
                Borrar(id);
            }
        }

        public static string Estado(string id)
        {
            using (NpgsqlConnection conexion = Navegador.Conexion())
                return conexion.QuerySingle<string>("SELECT sa_estado || '|' || sa_estado_administrador FROM ppr.tbl_SolicitudArticulos WHERE sa_idsolicitud = @id", new { id });
        }

        /// <summary>The state log of the request, one "proveedor|administrador|usuario|motivo" a change.</summary>
        public static List<string> Log(string id)
        {
            using (NpgsqlConnection conexion = Navegador.Conexion())
                return conexion.Query<string>(@"SELECT concat_ws('|', esa_estado_proveedor, esa_estado_administrador, esa_usuario_cambio, esa_motivo)
                    FROM ppr.tbl_log_Estado_SolicitudArticulo WHERE esa_idsolicitud = @id ORDER BY esa_id", new { id }).ToList();
        }

        public static void AgregarAnalisis(string id, string nombre, byte[] datos)
        {
            using (NpgsqlConnection conexion = Navegador.Conexion())
                conexion.Execute(@"INSERT INTO ppr.tbl_DocumentosSolicitudArticulos (dsa_idsolicitud, dsa_idtipoproducto, dsa_codigodocumento, dsa_nombrearchivo, dsa_tipoarchivo, dsa_dataarchivo, dsa_modulo, dsa_idtipodocumento)
                    VALUES (@id, 1, '', @nombre, '.pdf', @datos, 'INVENTARIO', -1)", new { id, nombre, datos });
        }

        /// <summary>The mails (headers and decoded body) whose body names the text, among those received since the
        /// given list of files.</summary>
        public static List<string> Correos(string[] anteriores, string texto)
        {
            return Directory.GetFiles(carpetaCorreo, "*.eml").Except(anteriores).Select(File.ReadAllText)
                .Select(eml => eml.Substring(0, eml.IndexOf("\r\n\r\n")) + "\r\n\r\n" + Cuerpo(eml)).Where(correo => correo.Contains(texto)).ToList();
        }

        public static string[] CorreosActuales()
        {
            return Directory.Exists(carpetaCorreo) ? Directory.GetFiles(carpetaCorreo, "*.eml") : new string[0];
        }

        private static string Cuerpo(string eml)
        {
            int fin = eml.IndexOf("\r\n\r\n");
            string cuerpo = eml.Substring(fin + 4);
            return eml.Substring(0, fin).Contains("Content-Transfer-Encoding: base64") ? Encoding.UTF8.GetString(Convert.FromBase64String(cuerpo.Replace("\r\n", ""))) : cuerpo;
        }
    }
}
