/*
 * Checks the inventory queue page through a signed-in Navegador session. It works on requests
 * copied from seeded ones and reads the database directly to confirm that an upload was stored.
 * Each test creates its copies before the try block and deletes them in finally, so a failing
 * assertion still leaves only the seeded requests behind.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Dapper;
using Npgsql;
using Xunit;

namespace Sitio.Tests
{
    // The inventory queue over HTTP, on copies of requests 1003 (ALFA) and 1004 (BETA).
    public class InventarioProductosPendientesTests
    {
        [Fact]
        public void LaColaTraeLasAprobadasPorAdquisicionesYComiteYSeFiltraPorFechas()
        {
            // Two copies are in states the queue should list. The third, PENDIENTE, is a control
            // that must stay out of the grid. The returned ids are what the grid rows are matched
            // on.
            string adquisicion = SolicitudPrueba.Copiar("1003", "EN REVISION", "APROBADO ADQUISICION");
            string comite = SolicitudPrueba.Copiar("1004", "EN REVISION", "APROBADO COMITE");
            string pendiente = SolicitudPrueba.Copiar("1003", "EN REVISION", "PENDIENTE");
            try
            {
                Navegador navegador = Navegador.ConSesion();
                navegador.Abrir("InventarioProductosPendientes.aspx");
                Assert.NotNull(Grilla.Fila(navegador.Html, adquisicion));
                Assert.NotNull(Grilla.Fila(navegador.Html, comite));
                Assert.Null(Grilla.Fila(navegador.Html, pendiente));

                // The copies are dated today, so a range from 2020-01-01 to yesterday must hide
                // them. Moving only the end date to today then brings both back.
                string ayer = DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd");
                navegador.Enviar("btnBuscar", new Dictionary<string, string> { { "txtFechaDesde", "2020-01-01" }, { "txtFechaHasta", ayer } });
                Assert.Null(Grilla.Fila(navegador.Html, adquisicion));
                // Only txtFechaHasta is sent here. txtFechaDesde keeps 2020-01-01 because Enviar
                // reposts every input as the last response rendered it.
                navegador.Enviar("btnBuscar", new Dictionary<string, string> { { "txtFechaHasta", DateTime.Today.ToString("yyyy-MM-dd") } });
                Assert.Contains("success('Filtro aplicado.')", navegador.Html);
                Assert.NotNull(Grilla.Fila(navegador.Html, adquisicion));
                Assert.NotNull(Grilla.Fila(navegador.Html, comite));
            }
            finally
            {
                SolicitudPrueba.Borrar(adquisicion);
                SolicitudPrueba.Borrar(comite);
                SolicitudPrueba.Borrar(pendiente);
            }
        }

        [Fact]
        public void ElAnalisisSeCargaEnPdfYOtroFormatoSeRechaza()
        {
            string id = SolicitudPrueba.Copiar("1003", "EN REVISION", "APROBADO ADQUISICION");
            try
            {
                Navegador navegador = Navegador.ConSesion();
                navegador.Abrir("InventarioProductosPendientes.aspx");
                // The row's own upload button opens the modal. The label check confirms that the
                // modal is bound to this copy's id and not to another row.
                navegador.Enviar(Grilla.Campo(Grilla.Fila(navegador.Html, id), "$btnArchivo"));
                Assert.Contains("$('#modalCargaArchivos').modal('show')", navegador.Html);
                Assert.Matches("lblIdSolicitud\"[^>]*>" + id + "<", navegador.Html);

                // The upload button is fired as a postback event (evento: true). A .txt name must
                // be refused with the format message before anything is stored.
                navegador.Enviar("btUpload", null, evento: true, archivo: Tuple.Create("archivoUpload", "analisis.txt", Encoding.ASCII.GetBytes("texto")));
                Assert.Contains("Formato no Válido se Requiere (.pdf, .doc o .docx)", navegador.Html);

                // The id goes into both the file name and the bytes, so the database check below
                // can tell this upload apart from any other request's file.
                navegador.Enviar("btUpload", null, evento: true, archivo: Tuple.Create("archivoUpload", "analisis" + id + ".pdf", Encoding.ASCII.GetBytes("%PDF-1.4 " + id)));
                Assert.Contains("$('#modalCargado').modal('show')", navegador.Html);
                Assert.Contains("adjuntoDisable.png", Grilla.Fila(navegador.Html, id));
                // The stored name, extension and content (decoded as UTF-8) are joined with '|'.
                // The query is limited to the INVENTARIO module rows of this request.
                using (NpgsqlConnection conexion = Navegador.Conexion())
                    Assert.Equal("analisis" + id + ".pdf|.pdf|%PDF-1.4 " + id, conexion.QuerySingle<string>(
                        "SELECT concat_ws('|', dsa_nombrearchivo, dsa_tipoarchivo, convert_from(dsa_dataarchivo, 'UTF8')) FROM ppr.tbl_DocumentosSolicitudArticulos WHERE dsa_idsolicitud = @id AND dsa_modulo = 'INVENTARIO'", new { id }));
            }
            finally
            {
                SolicitudPrueba.Borrar(id);
            }
        }
    }
}
