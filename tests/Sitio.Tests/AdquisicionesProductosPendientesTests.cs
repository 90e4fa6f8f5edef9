/*
 * Checks the acquisitions queue page through a scripted browser session. Access is refused without
 * a login or without the module. The grid lists only copies at EN REVISION / PENDIENTE, and can be
 * narrowed by request number and supplier. Each test copies a seeded request and deletes its
 * copies in finally, so a failed assertion still leaves the data as it was.
 */
using System.Collections.Generic;
using Xunit;

namespace Sitio.Tests
{
    // The acquisitions queue over HTTP, on copies of request 1002 (ALFA, sent: EN REVISION / PENDIENTE).
    public class AdquisicionesProductosPendientesTests
    {
        [Fact]
        public void SinSesionOSinElModuloLlevaAlIngreso()
        {
            // A new Navegador has no session, so the page redirects to the login. The second case
            // logs in as a user without this module and expects the same redirect.
            Navegador navegador = new Navegador();
            navegador.Abrir("AdquisicionesProductosPendientes.aspx");
            Assert.EndsWith("Login.aspx", navegador.Url);

            navegador = Navegador.ConSesion("usuario.prueba", "Prueba.2024");
            navegador.Abrir("AdquisicionesProductosPendientes.aspx");
            Assert.EndsWith("Login.aspx", navegador.Url);
        }

        [Fact]
        public void LaColaTraeLasEnviadasPendientesYSeFiltraPorNumeroYProveedor()
        {
            string enviada = SolicitudPrueba.Copiar("1002", "EN REVISION", "PENDIENTE");
            string borrador = SolicitudPrueba.Copiar("1002", "CREADO", "PENDIENTE");
            string aprobada = SolicitudPrueba.Copiar("1002", "EN REVISION", "APROBADO ADQUISICION");
            try
            {
                Navegador navegador = Navegador.ConSesion();
                navegador.Abrir("AdquisicionesProductosPendientes.aspx");
                Assert.NotNull(Grilla.Fila(navegador.Html, enviada));
                Assert.Null(Grilla.Fila(navegador.Html, borrador));
                Assert.Null(Grilla.Fila(navegador.Html, aprobada));

                // The number and supplier filters combine: the right number with a different
                // supplier's text matches nothing, so the grid shows its empty-data message.
                navegador.Enviar("btnBuscar", new Dictionary<string, string> { { "txtNumSolicitud", enviada }, { "txtRuc", "BETA" } });
                Assert.Null(Grilla.Fila(navegador.Html, enviada));
                Assert.Contains("No hay datos.", navegador.Html);
                navegador.Enviar("btnBuscar", new Dictionary<string, string> { { "txtRuc", "1790000001001" } });
                Assert.NotNull(Grilla.Fila(navegador.Html, enviada));
            }
            finally
            {
                SolicitudPrueba.Borrar(enviada);
                SolicitudPrueba.Borrar(borrador);
                SolicitudPrueba.Borrar(aprobada);
            }
        }
    }
}
