/*
 * Drives the bulk upload end to end as a browser would: it logs in, picks the product type, the
 * buyer and bulk mode, downloads the generated workbook, fills it with Llenar and posts it twice.
 * The first post carries a bad third row and must be refused as a whole. The second carries only
 * the two good rows, which are saved and then looked up in the database by the run's suffix. A
 * finally block removes whatever that query found, and a second test checks that a visitor without
 * a session is sent to the login page.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using ClosedXML.Excel;
using Dapper;
using Npgsql;
using Xunit;

namespace Sitio.Tests
{
    // The bulk upload over HTTP, as alfa.lab from the wizard's bulk choice (COSMÉTICOS admits it): the template the
    // page generates, filled here with ClosedXML from its own lists (sheet Hoja2).
    public class CargaMasivaSolicitudesTests
    {
        [Fact]
        public void LaPlantillaLlenaSeValidaYGuardaUnaSolicitudPorFila()
        {
            // Time of day to the millisecond (14:03:07.123 gives 140307123), appended to every
            // description so that the grids and the database query match only this run's rows.
            string sufijo = DateTime.Now.ToString("HHmmssfff");
            Navegador navegador = new Navegador();
            navegador.Abrir("loguin1.aspx");
            navegador.Enviar("btnIngresar", new Dictionary<string, string> { { "txtUsuario", "alfa.lab" }, { "txtClave", "Alfa.2024" } });
            navegador.Enviar("ddlProducto", new Dictionary<string, string> { { "ddlProducto", "2" } }, evento: true);
            // Value 1 of rbCargaIndividualOMasiva picks the bulk path, which the next assertion
            // confirms through the redirect.
            navegador.Enviar("btnSiguienteTipo", new Dictionary<string, string> { { "ddlComprador", "0910000003" }, { "rbCargaIndividualOMasiva", "1" } });
            Assert.EndsWith("CargaMasivaSolicitudes.aspx", navegador.Url);
            navegador.Enviar("btnDescargarPlantilla", evento: true);
            // Contenido holds the bytes of the download response, which is the workbook Llenar
            // opens.
            byte[] plantilla = navegador.Contenido;
            // Created before the try so that the finally block has a list to walk even when an
            // assertion fails before the query fills it.
            List<string> ids = new List<string>();
            try
            {
                navegador.Abrir("CargaMasivaSolicitudes.aspx");
                navegador.Enviar("btnCargarLote", archivo: Tuple.Create("fuCargaMasiva", "carga.xlsx", Llenar(plantilla, sufijo, true)));
                Assert.Contains("no cumple con las validaciones", navegador.Html);
                // Row 5, column E is the cell where Llenar blanks the third row's presentation, so
                // the message names it as (5:E); the grid row is found by that product's
                // description.
                Assert.Contains("PRESENTACIÓN está en blanco (5:E)", HttpUtility.HtmlDecode(Grilla.Fila(navegador.Html, "gdError", "SHAMPOO PRUEBA " + sufijo)));
                // While any row is in error the save button is not offered, so nothing from this
                // batch can be stored.
                Assert.DoesNotContain("btnGuardarDialog", navegador.Html);

                navegador.Enviar("btnCargarLote", archivo: Tuple.Create("fuCargaMasiva", "carga.xlsx", Llenar(plantilla, sufijo, false)));
                Assert.NotNull(Grilla.Fila(navegador.Html, "gvSolicitudes", "CREMA PRUEBA " + sufijo));
                Assert.NotNull(Grilla.Fila(navegador.Html, "gvSolicitudes", "LOCION PRUEBA " + sufijo));
                navegador.Enviar("btnGuardarDialog");
                // Two posts are needed: the dialog's button first, then the final save.
                navegador.Enviar("btnGuardar");
                Assert.Contains("alerta('Solicitudes guardadas', 'EstadoSolicitudes.aspx?user=alfa.lab')", navegador.Html);
                navegador.Abrir("EstadoSolicitudes.aspx?user=alfa.lab");
                Assert.Contains("Se han cargado las solicitudes", navegador.Html);

                using (NpgsqlConnection conexion = Navegador.Conexion())
                    ids = conexion.Query<string>(@"SELECT sa_idsolicitud FROM ppr.tbl_SolicitudArticulos WHERE sa_descripcion LIKE '%PRUEBA ' || @sufijo
                        AND sa_estado = 'CREADO' AND sa_numero_idproveedor = '1790000001001' AND sa_numero_idcomprador = '0910000003' AND sa_tipoProducto = 2", new { sufijo }).ToList();
                // One request per good row; SHAMPOO only went in the refused batch, so it has no
                // row.
                Assert.Equal(2, ids.Count);
            }
            finally
            {
                ids.ForEach(FormularioSolicitud.Borrar); // with the numbers the service recorded, so that the form's next one stays free
            }
        }

        /// <summary>Two good products in rows 3 and 4, with the first value of each of the template's lists; with
        /// conFilaMala a third whose presentation is blank and whose EAN13 is not a number.</summary>
        [Fact]
        public void SinSesionLlevaAlIngreso()
        {
            Navegador navegador = new Navegador();
            navegador.Abrir("CargaMasivaSolicitudes.aspx");
            Assert.EndsWith("Login.aspx", navegador.Url);
        }

        /// <summary>
        /// Returns a copy of the template with products written from row 3 of Hoja1; list values
        /// come from row 1 of Hoja2, which is the first entry of each list.
        /// </summary>
        private static byte[] Llenar(byte[] plantilla, string sufijo, bool conFilaMala)
        {
            using (XLWorkbook libro = new XLWorkbook(new MemoryStream(plantilla)))
            {
                IXLWorksheet hoja = libro.Worksheet("Hoja1"), listas = libro.Worksheet("Hoja2");
                Func<string, string> lista = columna => listas.Cell(1, columna).GetString();
                string[] nombres = conFilaMala ? new[] { "CREMA", "LOCION", "SHAMPOO" } : new[] { "CREMA", "LOCION" };
                for (int i = 0; i < nombres.Length; i++)
                {
                    // i=0 gives 7861999000001 and i=1 gives 7861999000011; column J gets the code
                    // with a leading 1 (14 digits) and column K the 13 digits.
                    string ean = "78619990000" + i + "1";
                    object[] valores = { lista("A"), "", lista("C"), nombres[i] + " PRUEBA " + sufijo, "FRASCO 120ML", "ALFA", lista("G"), 12, lista("I"), "1" + ean, ean, 24,
                        "Agitar antes de usar", "Aplicar sobre la piel", lista("O"), lista("P"), 1, lista("R"), 12, 130.5, 15, 5, 5, "NO", "NO", "NEUTRO", "LAVANDA",
                        "UNICA", "SI", "NO", "NO", 3.25, 4.1, 5.5, 6, "Otras cremas" };
                    for (int columna = 0; columna < valores.Length; columna++)
                        hoja.Cell(3 + i, columna + 1).Value = valores[columna];
                }
                if (conFilaMala)
                {
                    // Row 5 is the third row written (3 + 2); column 5 is E and column 11 is K,
                    // the two faults the validation has to report.
                    hoja.Cell(5, 5).Value = "";
                    hoja.Cell(5, 11).Value = "ABC";
                }
                MemoryStream salida = new MemoryStream();
                libro.SaveAs(salida);
                // ToArray copies the whole stream, whatever its position is after SaveAs.
                return salida.ToArray();
            }
        }
    }
}
