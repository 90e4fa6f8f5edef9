/*
 * Exercises the quality queue for controlled products. It lists the controlled copy at APROBADO
 * COMITE but not the food copy in the same state. The date filter refuses a start after the end,
 * and can narrow by buyer. Approving sets APROBADO CALIDAD and mails the committee; what returning
 * does depends on the chosen option. Each action expects one log row and one new mail that names
 * the request number.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace Sitio.Tests
{
    // The quality review of controlled products over HTTP, on copies of request 1015 (ALFA, MEDICAMENTOS CONTROLADOS,
    // user alfa.lab, buyer usuario.demo) and 1004 (ALIMENTOS).
    public class ControladosProductosPendientesTests
    {
        [Fact]
        public void LaColaTraeSoloLosControladosAprobadosPorComiteYSeFiltraPorFechas()
        {
            string controlado = SolicitudPrueba.Copiar("1015", "EN REVISION", "APROBADO COMITE");
            string alimento = SolicitudPrueba.Copiar("1004", "EN REVISION", "APROBADO COMITE");
            try
            {
                Navegador navegador = Navegador.ConSesion();
                navegador.Abrir("ControladosProductosPendientes.aspx");
                Assert.NotNull(Grilla.Fila(navegador.Html, controlado));
                Assert.Null(Grilla.Fila(navegador.Html, alimento));

                string hoy = DateTime.Today.ToString("yyyy-MM-dd");
                // The end date is a day before the start, so the page shows its error next to the
                // start date.
                navegador.Enviar("btnBuscar", new Dictionary<string, string> { { "txtFechaDesde", hoy }, { "txtFechaHasta", DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd") } });
                Assert.Matches("id=\"[^\"]*mensajeFechaDesde\"[^>]*>No puede ser mayor que fecha Hasta.<", navegador.Html);
                // Using the same day for both bounds is accepted, and the fresh copy falls inside
                // it.
                navegador.Enviar("btnBuscar", new Dictionary<string, string> { { "txtFechaDesde", hoy }, { "txtFechaHasta", hoy } });
                Assert.Contains("success('Filtro aplicado.')", navegador.Html);
                Assert.NotNull(Grilla.Fila(navegador.Html, controlado));
                // 1015's buyer is Ana Demo: Carla Compras has none of these.
                navegador.Enviar("btnBuscar", new Dictionary<string, string> { { "txtFechaDesde", hoy }, { "txtFechaHasta", hoy }, { "dlComprador", "0910000003" } });
                Assert.Null(Grilla.Fila(navegador.Html, controlado));
            }
            finally
            {
                SolicitudPrueba.Borrar(controlado);
                SolicitudPrueba.Borrar(alimento);
            }
        }

        // The dialog finds a supplier by its business name, punctuation and all; the supplier another user picks there
        // does not filter this user's queue.
        [Fact]
        public void ElProveedorElegidoPorOtroUsuarioNoFiltraLaCola()
        {
            // The same shared check as the coding queue, here with seed 1015 and another
            // supplier's name and RUC.
            SolicitudPrueba.ProveedorElegidoPorOtroUsuario("ControladosProductosPendientes.aspx", "1015", "DISTRIBUIDORA BETA CIA. LTDA.", "1790000002001");
        }

        [Fact]
        public void AprobarLaPasaACodificacionConSuLogYElCorreo()
        {
            string id = SolicitudPrueba.Copiar("1015", "EN REVISION", "APROBADO COMITE");
            string[] correos = SolicitudPrueba.CorreosActuales();
            try
            {
                Navegador navegador = Navegador.ConSesion();
                navegador.Abrir("ControladosProductosPendientes.aspx");
                navegador.Enviar(Grilla.Campo(Grilla.Fila(navegador.Html, id), "$btnAprobar"));
                // Approval needs no extra field here, so the confirm posts only the button, with
                // null data.
                navegador.Enviar("btnConfirmarAprobar", null, evento: true);

                // The success call also names this queue page as its target, so the assert matches
                // the message together with that tail.
                Assert.Contains("La Solicitud #" + id + " ha sido aprobada con éxito y se ha enviado el correo.', 'ControladosProductosPendientes.aspx')", navegador.Html);
                Assert.Null(Grilla.Fila(navegador.Html, id));
                Assert.Equal("EN REVISION|APROBADO CALIDAD", SolicitudPrueba.Estado(id));
                Assert.Equal(new[] { "EN REVISION|APROBADO CALIDAD|Ana Demo|" }, SolicitudPrueba.Log(id));
                Assert.Contains("To: comite@", Assert.Single(SolicitudPrueba.Correos(correos, "solicitud No. " + id)));
            }
            finally
            {
                SolicitudPrueba.Borrar(id);
            }
        }

        /// <summary>
        /// Option 1 returns the request and mails the supplier. Option 2 leaves it at EN REVISION /
        /// APROBADO COMITE and only mails the buyer. Either way the log row records the state the
        /// request ends in, plus the reason.
        /// </summary>
        [Theory]
        [InlineData("1", "DEVUELTO|DEVUELTO CALIDAD", "To: mario.lopez@proveedores.example")]
        [InlineData("2", "EN REVISION|APROBADO COMITE", "To: usuario.demo@distribuidora.example")]
        public void DevolverAlProveedorLaDevuelveYAlCompradorSoloLeAvisa(string opcion, string estado, string destinatario)
        {
            string id = SolicitudPrueba.Copiar("1015", "EN REVISION", "APROBADO COMITE");
            string[] correos = SolicitudPrueba.CorreosActuales();
            try
            {
                Navegador navegador = Navegador.ConSesion();
                navegador.Abrir("ControladosProductosPendientes.aspx");
                navegador.Enviar(Grilla.Campo(Grilla.Fila(navegador.Html, id), "$btnDevolver"));
                navegador.Enviar("btnConfirmarDevolver", new Dictionary<string, string> { { "rbCorreo", opcion }, { "txtMensajeDevolver", "Falta la autorizacion de distribucion." } }, evento: true);

                Assert.Contains("La Solicitud #" + id + " ha sido Devuelta con éxito", navegador.Html);
                Assert.Equal(estado, SolicitudPrueba.Estado(id));
                Assert.Equal(new[] { estado + "|Ana Demo|Falta la autorizacion de distribucion." }, SolicitudPrueba.Log(id));
                // Whichever recipient is chosen, exactly one new mail names the request and
                // carries the reason.
                string correo = Assert.Single(SolicitudPrueba.Correos(correos, "solicitud No. " + id));
                Assert.Contains(destinatario, correo);
                Assert.Contains("Motivo: Falta la autorizacion de distribucion.", correo);
            }
            finally
            {
                SolicitudPrueba.Borrar(id);
            }
        }
    }
}
