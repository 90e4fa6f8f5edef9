/*
 * Exercises the committee queue. It lists requests at APROBADO ADQUISICION, shows each row's
 * branches minus those in the restrictions table, and serves the inventory analysis file or a
 * notice when there is none. Approve, return and reject each move the request. Each action is
 * checked three ways: the new state pair, a single log row (state, admin state, user's display
 * name, reason) and a single new mail. Abrir filters the grid by request number first, so row
 * lookups see only the copy under test.
 */
using System.Collections.Generic;
using System.Text;
using Dapper;
using Npgsql;
using Xunit;

namespace Sitio.Tests
{
    // The committee's queue over HTTP, on copies of request 1003 (ALFA, user alfa.genericos) in the state each job needs.
    public class ComiteProductosPendientesTests
    {
        /// <summary>
        /// Searching by number before any row action keeps other requests in the same state out of
        /// the grid.
        /// </summary>
        private static Navegador Abrir(string id)
        {
            Navegador navegador = Navegador.ConSesion();
            navegador.Abrir("ComiteProductosPendientes.aspx");
            navegador.Enviar("btnBuscar", new Dictionary<string, string> { { "txtNumSolicitud", id } });
            return navegador;
        }

        [Fact]
        public void LaColaFiltraLasAprobadasPorAdquisicionesYMuestraLasSucursalesSinRestriccion()
        {
            string id = SolicitudPrueba.Copiar("1003", "EN REVISION", "APROBADO ADQUISICION");
            string aprobada = SolicitudPrueba.Copiar("1003", "EN REVISION", "APROBADO COMITE");
            try
            {
                // Adds a restriction row for this copy only. The later asserts expect it to remove
                // one branch name from the row while another branch stays.
                using (NpgsqlConnection conexion = Navegador.Conexion())
                    conexion.Execute("INSERT INTO ppr.tbl_SolicitudArticulosRestricciones (sar_idsolicitud, sar_compania, sar_sucursal) VALUES (@id, '002', '003')", new { id });
                Navegador navegador = Navegador.ConSesion();
                navegador.Abrir("ComiteProductosPendientes.aspx");
                Assert.NotNull(Grilla.Fila(navegador.Html, id));
                Assert.Null(Grilla.Fila(navegador.Html, aprobada));

                navegador.Enviar("btnBuscar", new Dictionary<string, string> { { "txtNumSolicitud", id } });
                string fila = Grilla.Fila(navegador.Html, id);
                // Counting the approve-button name across the whole page proves the number filter
                // left exactly one actionable row.
                Assert.Single(System.Text.RegularExpressions.Regex.Matches(navegador.Html, "\\$btnAprobar\""));
                Assert.Contains(">QUITO NORTE<", fila);
                Assert.DoesNotContain("CUENCA CENTRO", fila);
            }
            finally
            {
                SolicitudPrueba.Borrar(id);
                SolicitudPrueba.Borrar(aprobada);
            }
        }

        [Fact]
        public void ElAnalisisDeInventarioSeDescargaYSinElSeAvisa()
        {
            string id = SolicitudPrueba.Copiar("1003", "EN REVISION", "APROBADO ADQUISICION");
            try
            {
                Navegador navegador = Abrir(id);
                // With no analysis stored, the download button answers with a notice instead of a
                // file.
                navegador.Enviar(Grilla.Campo(Grilla.Fila(navegador.Html, id), "$btnDescargar"));
                Assert.Contains("Pendiente por cargar análisis.", navegador.Html);

                // Once an analysis is stored for this copy, the same button returns the raw file
                // as the response body, so Html equals the PDF text exactly.
                SolicitudPrueba.AgregarAnalisis(id, "analisis" + id + ".pdf", Encoding.ASCII.GetBytes("%PDF-1.4 analisis " + id));
                navegador.Enviar(Grilla.Campo(Grilla.Fila(navegador.Html, id), "$btnDescargar"));
                Assert.Equal("%PDF-1.4 analisis " + id, navegador.Html);
            }
            finally
            {
                SolicitudPrueba.Borrar(id);
            }
        }

        [Fact]
        public void AprobarLaPasaACodificacionConSuLogYElCorreo()
        {
            string id = SolicitudPrueba.Copiar("1003", "EN REVISION", "APROBADO ADQUISICION");
            string[] correos = SolicitudPrueba.CorreosActuales();
            try
            {
                Navegador navegador = Abrir(id);
                navegador.Enviar(Grilla.Campo(Grilla.Fila(navegador.Html, id), "$btnAprobar"));
                Assert.Contains("$('#modalAprobar').modal('show')", navegador.Html);
                // The confirm posts a line choice and lblCorreos, a JSON list of tag objects; that
                // list's address is expected as the mail's Cc.
                navegador.Enviar("btnConfirmarAprobar", new Dictionary<string, string> { { "ddlLinea", "1" }, { "lblCorreos", "[{\"tag\":\"gerencia@distribuidora.example\"}]" } }, evento: true);

                Assert.Contains("La Solicitud #" + id + " ha sido aprobada con éxito", navegador.Html);
                Assert.Null(Grilla.Fila(navegador.Html, id));
                Assert.Equal("EN REVISION|APROBADO COMITE", SolicitudPrueba.Estado(id));
                // Approval has no reason, so the last field of the log row is empty.
                Assert.Equal(new[] { "EN REVISION|APROBADO COMITE|Ana Demo|" }, SolicitudPrueba.Log(id));
                string correo = Assert.Single(SolicitudPrueba.Correos(correos, "solicitud No. " + id));
                Assert.Contains("To: comiteportal@", correo);
                Assert.Contains("Cc: gerencia@distribuidora.example", correo);
            }
            finally
            {
                SolicitudPrueba.Borrar(id);
            }
        }

        /// <summary>
        /// Option 1 returns the request to the supplier (DEVUELTO / DEVUELTO COMITE). Option 2 puts
        /// it back at EN REVISION / PENDIENTE, the acquisitions queue's state. In both cases the
        /// supplier gets the mail with the reason.
        /// </summary>
        [Theory]
        [InlineData("1", "DEVUELTO|DEVUELTO COMITE")]
        [InlineData("2", "EN REVISION|PENDIENTE")]
        public void DevolverAlProveedorOARevisionCambiaElEstadoYAvisaAlProveedor(string opcion, string estado)
        {
            string id = SolicitudPrueba.Copiar("1003", "EN REVISION", "APROBADO ADQUISICION");
            string[] correos = SolicitudPrueba.CorreosActuales();
            try
            {
                Navegador navegador = Abrir(id);
                navegador.Enviar(Grilla.Campo(Grilla.Fila(navegador.Html, id), "$btnDevolver"));
                navegador.Enviar("btnConfirmarDevolver", new Dictionary<string, string> { { "rbCorreo", opcion }, { "txtMensajeDevolver", "Falta el registro sanitario." } }, evento: true);

                // This queue's message spells Devuelta with a capital, unlike the coding queue's,
                // and Contains is case-exact.
                Assert.Contains("La Solicitud #" + id + " ha sido Devuelta con éxito", navegador.Html);
                Assert.Equal(estado, SolicitudPrueba.Estado(id));
                Assert.Equal(new[] { estado + "|Ana Demo|Falta el registro sanitario." }, SolicitudPrueba.Log(id));
                string correo = Assert.Single(SolicitudPrueba.Correos(correos, "solicitud No. " + id));
                Assert.Contains("To: lucia.torres@proveedores.example", correo);
                Assert.Contains("Motivo: Falta el registro sanitario.", correo);
            }
            finally
            {
                SolicitudPrueba.Borrar(id);
            }
        }

        [Fact]
        public void RechazarPideElMotivoYLaDejaRechazadaConElCorreo()
        {
            string id = SolicitudPrueba.Copiar("1003", "EN REVISION", "APROBADO ADQUISICION");
            string[] correos = SolicitudPrueba.CorreosActuales();
            try
            {
                Navegador navegador = Abrir(id);
                navegador.Enviar(Grilla.Campo(Grilla.Fila(navegador.Html, id), "$btnRechazar"));
                // As with returning, an empty reason is refused and the state is left at APROBADO
                // ADQUISICION.
                navegador.Enviar("btnConfirmarRechazar", new Dictionary<string, string> { { "txtMensajeRechazar", "" } }, evento: true);
                Assert.Contains("Debe ingresar un motivo por el cual se rechaza la solicitud.", navegador.Html);
                Assert.Equal("EN REVISION|APROBADO ADQUISICION", SolicitudPrueba.Estado(id));

                navegador.Enviar("btnConfirmarRechazar", new Dictionary<string, string> { { "txtMensajeRechazar", "Producto duplicado." } }, evento: true);
                Assert.Contains("La Solicitud #" + id + " ha sido rechazada con éxito", navegador.Html);
                Assert.Equal("RECHAZADO|RECHAZADO COMITE", SolicitudPrueba.Estado(id));
                Assert.Equal(new[] { "RECHAZADO|RECHAZADO COMITE|Ana Demo|Producto duplicado." }, SolicitudPrueba.Log(id));
                Assert.Contains("Motivo: Producto duplicado.", Assert.Single(SolicitudPrueba.Correos(correos, "solicitud No. " + id)));
            }
            finally
            {
                SolicitudPrueba.Borrar(id);
            }
        }
    }
}
