using Dapper;
using Npgsql;
using Xunit;

namespace Sitio.Tests
{
    // The parallel copy of the supplier's request form over HTTP (?user=&id=): a new request (numbered after the highest one)
    // filled and sent (stored as CREADO, notified to the portal). Its other jobs run in IngresoInformacionSolicitudTests' theories.
    public class frmCreacionSolicitudNuevaTests
    {
        private const string Pagina = "frmCreacionSolicitudNueva";

        [Fact]
        public void ElProveedorCreaLaSolicitudConSusArchivosYLaEnvia()
        {
            string[] correos = SolicitudPrueba.CorreosActuales();
            Navegador navegador = Navegador.ConSesion("alfa.lab", "Alfa.2024", "loguin1.aspx");
            string id = FormularioSolicitud.Nueva(navegador, Pagina);
            try
            {
                FormularioSolicitud.Llenar(navegador, id);
                FormularioSolicitud.EnviarSinDocumentos(navegador);
                FormularioSolicitud.Documentos(navegador, id);
                FormularioSolicitud.Enviar(navegador);

                Assert.EndsWith("EstadoSolicitudes.aspx?user=alfa.lab", navegador.Url);
                Assert.NotNull(Grilla.Fila(navegador.Html, id));
                Assert.Equal("CREADO|CREADO", SolicitudPrueba.Estado(id));
                FormularioSolicitud.Reabrir(navegador, Pagina, id);
                Assert.Equal(new[] { "CREADO|CREADO|Pedro Prueba|" }, SolicitudPrueba.Log(id));
                using (NpgsqlConnection conexion = Navegador.Conexion())
                    Assert.Equal(new[] { ".pdf", ".png" }, conexion.Query<string>("SELECT dsa_tipoarchivo FROM ppr.tbl_DocumentosSolicitudArticulos WHERE dsa_idsolicitud = @id ORDER BY 1", new { id }));
                Assert.Contains("To: usuario.notificacion@portal.example", Assert.Single(SolicitudPrueba.Correos(correos, "No. " + id)));
            }
            finally
            {
                FormularioSolicitud.Borrar(id);
            }
        }
    }
}
