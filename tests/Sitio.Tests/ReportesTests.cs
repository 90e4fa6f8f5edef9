/*
 * Tests the all-requests report page. Buscar opens a fresh signed-in session and filters by
 * request number and administrator state. Each test then checks the grid row, a file download or
 * the Excel export for one copied request, and deletes that copy in finally.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Xunit;

namespace Sitio.Tests
{
    // The report of all requests over HTTP, on copies of request 1003 (ALFA) made today.
    public class ReportesTests
    {
        /// <summary>
        /// The default estado of -1 is what the tests send for no state filter. With it, the
        /// DEVUELTO copy is still found by its number alone.
        /// </summary>
        private static Navegador Buscar(string id, string estado = "-1")
        {
            Navegador navegador = Navegador.ConSesion();
            navegador.Abrir("Reportes.aspx");
            navegador.Enviar("btnBuscar", new Dictionary<string, string> { { "txtNumeroSolicitud", id }, { "ddlEstadoAdministrador", estado } });
            return navegador;
        }

        [Fact]
        public void ElReporteFiltraPorNumeroYEstado()
        {
            string id = SolicitudPrueba.Copiar("1003", "DEVUELTO", "DEVUELTO COMITE");
            try
            {
                Navegador navegador = Buscar(id);
                Assert.Contains("success('Filtro aplicado.')", navegador.Html);
                string fila = Grilla.Fila(navegador.Html, id);
                Assert.Contains(">DEVUELTO<", fila);
                Assert.Contains(">DEVUELTO COMITE<", fila);

                // The number is the same but the state is one the copy doesn't have. The row must
                // disappear and the page must report no data, which shows the state filter narrows
                // the number match.
                navegador = Buscar(id, "APROBADO COMITE");
                Assert.Null(Grilla.Fila(navegador.Html, id));
                Assert.Contains("error('No hay datos.')", navegador.Html);
            }
            finally
            {
                SolicitudPrueba.Borrar(id);
            }
        }

        [Fact]
        public void ElAnalisisDeInventarioSeDescarga()
        {
            string id = SolicitudPrueba.Copiar("1003", "EN REVISION", "APROBADO COMITE");
            try
            {
                // The analysis is attached directly through SolicitudPrueba instead of through the
                // upload modal, so this test exercises only the download path.
                SolicitudPrueba.AgregarAnalisis(id, "analisis" + id + ".pdf", Encoding.ASCII.GetBytes("%PDF-1.4 reporte " + id));
                Navegador navegador = Buscar(id);
                navegador.Enviar(Grilla.Campo(Grilla.Fila(navegador.Html, id), "$btnDescargar"));
                // The download response body is the raw file, so Html holds those bytes read as
                // text and must equal exactly the text that was stored.
                Assert.Equal("%PDF-1.4 reporte " + id, navegador.Html);
            }
            finally
            {
                SolicitudPrueba.Borrar(id);
            }
        }

        [Fact]
        public void LaGrillaSeExportaSinLaColumnaDeAcciones()
        {
            string id = SolicitudPrueba.Copiar("1003", "EN REVISION", "APROBADO COMITE");
            try
            {
                Navegador navegador = Buscar(id);
                // The export replaces the page with an HTML table that begins with a style block.
                // The row must still show its state, while the actions column's buttons must be
                // absent.
                navegador.Enviar("btnExportarExcel");
                Assert.StartsWith("<style>", navegador.Html);
                Assert.Contains(">Solicitud</th>", navegador.Html);
                Assert.Contains(">APROBADO COMITE</td>", Grilla.Fila(navegador.Html, id));
                Assert.DoesNotContain("btnVisualizar", navegador.Html);
            }
            finally
            {
                SolicitudPrueba.Borrar(id);
            }
        }
    }
}
