/*
 * Exercises the Excel-facing operations of wcfProveedor against the database. The bulk-request
 * test writes a workbook to a temporary file with ClosedXML and reads back the service's answer:
 * accepted requests and per-row errors, each serialised separately. The batch test loads the
 * batches of an invoice line and reads them back from the workbook the service generates. Dispose
 * runs after every test in the class: it deletes the temporary file, reloads the seeded batch, and
 * removes the ATC row created with this instance's abbreviation.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ClosedXML.Excel;
using Entidades;
using Entidades.BaseProveedores;
using Newtonsoft.Json;
using WCF_PortalAdmin;
using Xunit;

using static Servicio.Tests.BaseDatos;

namespace Servicio.Tests
{
    /// <summary>
    /// IServicioExcel through wcfProveedor, against the database: the bulk-request sheet validated against the catalogues,
    /// the batches of an invoice line loaded and given back as an Excel file (the seeded line's batch put back at the end),
    /// and a new ATC classification.
    /// </summary>
    public class ExcelTests : IDisposable
    {
        private readonly wcfProveedor servicio = Fabrica.Crear();
        /// <summary>
        /// A unique name in the temp folder, so parallel runs do not share a workbook.
        /// </summary>
        private readonly string archivo = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xlsx");
        /// <summary>
        /// "T" plus at most nine digits from the ticks gives a unique abbreviation of at most ten
        /// characters.
        /// </summary>
        private readonly string abreviatura = "T" + DateTime.Now.Ticks % 1000000000;
        private static readonly tbl_FacturaDetalleLotes loteSembrado = new tbl_FacturaDetalleLotes
        {
            fac_numero_factura = "001-001-000012345", fdc_numero_ordencompra = "4500001", fdc_codigo_articulo_local = "100001",
            fdl_registro_sanitario = "1234-MEE-0821", fdl_fecha_elaboracion = "2024-01-15", fdl_fecha_caducidad = "2027-01-15", fdl_lote = "L2401", fdl_cantidad = 110
        };

        public void Dispose()
        {
            // File.Delete does not throw when the file is missing, as it is after the tests that
            // never write it.
            File.Delete(archivo);
            // Its answer is not checked.
            servicio.setCargaMasivaLotes(JsonConvert.SerializeObject(new[] { loteSembrado }), "1790000001001", "alfa.lab");
            Sql("DELETE FROM ppr.tbl_ClasificacionAtc WHERE ca_abreviatura = @abreviatura", new { abreviatura });
        }

        // A request row of the site's template (columns A..AJ), with the given cells changed.
        private static object[] Fila(Dictionary<int, object> cambios)
        {
            // Thirty-six values, one per column A..AJ; the dictionary keys are zero-based, so key
            // 10 is column K and key 19 is column T.
            object[] fila = { "LABORATORIO ALFA", "", "NACIONAL", "PRODUCTO CARGA MASIVA", "CAJA X 10", "MARCA T", "UND", 12, "LUGAR SECO Y FRESCO", "17861000009999",
                7861000009992, 24, "Mantener fuera del alcance", "Vía oral", "CAJA", "BLÍSTER", 10, "CAJA DE CARTÓN", 1, 25.5, "10,5", 4, 2, "NO", "NO", "N/A", "N/A", "N/A",
                "SI", "NO", "NO", 1.25, 1.5, 2, 6, "Ninguno" };
            foreach (KeyValuePair<int, object> cambio in cambios)
                fila[cambio.Key] = cambio.Value;
            return fila;
        }

        [Fact]
        public void CargaMasivaAceptaLaFilaBuenaYExplicaLaMala()
        {
            using (XLWorkbook libro = new XLWorkbook())
            {
                IXLWorksheet hoja = libro.Worksheets.Add("Hoja1");
                // Row 1 holds a title and row 2 headers, so data starts at sheet row 3.
                hoja.Cell(1, 1).Value = "SOLICITUD DE CREACIÓN MASIVA DE PRODUCTOS";
                for (int col = 1; col <= 36; col++)
                    hoja.Cell(2, col).Value = "COLUMNA " + col;
                // Sheet rows 3 to 6: a good row, a bad one, an empty one, and a good one that
                // comes after the empty row.
                object[][] filas =
                {
                    Fila(new Dictionary<int, object>()),
                    Fila(new Dictionary<int, object> { { 0, "LABORATORIO INEXISTENTE" }, { 10, "78610ABC" }, { 19, 12345.5 }, { 23, "TALVEZ" } }),
                    new object[0],
                    Fila(new Dictionary<int, object>()),
                };
                for (int f = 0; f < filas.Length; f++)
                    for (int col = 0; col < filas[f].Length; col++)
                        hoja.Cell(3 + f, 1 + col).Value = XLCellValue.FromObject(filas[f][col]);
                libro.SaveAs(archivo);
            }

            // 5000 is the request id given to the rows, and the user supplies supplier and class
            // 101. The answer is a JSON array of two strings, requests then errors.
            string[] respuesta = JsonConvert.DeserializeObject<string[]>(servicio.validacionCargaMasivaSolicitud(archivo, 5000,
                new tbl_UsuarioProveedorComprador { usrpc_numero_idproveedor = "1790000001001", usrpc_clase = "101" }));

            // The rows after the first empty one are not read.
            tbl_SolicitudArticulos solicitud = JsonConvert.DeserializeObject<List<tbl_SolicitudArticulos>>(respuesta[0]).Single();
            // The laboratory name is prefixed with the class ("101-LABORATORIO ALFA"), "10,5" with
            // a comma becomes 10.5, and the SI/NO cells become booleans.
            Assert.Equal(new object[] { "5000", "101", "101-LABORATORIO ALFA", 1, "7861000009992", 12, 4, 25.5m, 10.5m, true, false, 1.25 },
                new object[] { solicitud.sa_idsolicitud, solicitud.sa_laboratorio, solicitud.sa_nombre_laboratorio, solicitud.sa_masterPack, solicitud.sa_codigoBarra, solicitud.sa_cantidadMasterPack,
                    solicitud.sa_condicionAlmacenamiento, solicitud.sa_peso, solicitud.sa_alto, solicitud.sa_grabaIva, solicitud.sa_fotosensible, solicitud.sa_costo });
            // Only the bad row errs; it sits on sheet row 4, hence the (4:A), (4:K), (4:T) and
            // (4:X) references.
            ErroresCargaMasiva error = JsonConvert.DeserializeObject<List<ErroresCargaMasiva>>(respuesta[1]).Single();
            Assert.Equal("PRODUCTO CARGA MASIVA", error.nombre_producto);
            // 12345.5 has seven characters, over the limit of six. Each error message ends in ",
            // ", including the last.
            Assert.Equal("LABORATORIO FABRICANTE no existe en la base de datos (4:A), CÓDIGO EAN13 no es un número correcto (4:K), "
                + "PESO ENVASE es demasiado largo max 6 caracteres (4:T), ES FOTOSENSIBLE está en blanco o no es una opción correcta entre SI o NO (4:X), ", error.error);
        }

        [Fact]
        public void LotesDeUnaLineaDeFacturaSeCarganYSalenEnSuArchivo()
        {
            // Two batches for the seeded invoice line: 60 units with a bonus of 10, and 40 with no
            // bonus.
            tbl_FacturaDetalleLotes[] lotes =
            {
                new tbl_FacturaDetalleLotes { fac_numero_factura = "001-001-000012345", fdc_numero_ordencompra = "4500001", fdc_codigo_articulo_local = "100001", fdl_registro_sanitario = "1234-MEE-0821", fdl_fecha_elaboracion = "2024-02-01", fdl_fecha_caducidad = "2027-02-01", fdl_lote = "LT-A", fdl_cantidad = 60, fdl_bonificacion = 10 },
                new tbl_FacturaDetalleLotes { fac_numero_factura = "001-001-000012345", fdc_numero_ordencompra = "4500001", fdc_codigo_articulo_local = "100001", fdl_registro_sanitario = "1234-MEE-0821", fdl_fecha_elaboracion = "2024-03-01", fdl_fecha_caducidad = "2027-03-01", fdl_lote = "LT-B", fdl_cantidad = 40 }
            };
            // Another supplier's load is refused and changes nothing.
            Assert.NotEqual("OK", servicio.setCargaMasivaLotes(JsonConvert.SerializeObject(lotes), "1790000002001", "beta.lab"));
            Assert.Equal("OK", servicio.setCargaMasivaLotes(JsonConvert.SerializeObject(lotes), "1790000001001", "alfa.lab"));

            // The service returns the workbook as bytes, opened here from memory.
            using (XLWorkbook libro = new XLWorkbook(new MemoryStream(servicio.getArchivoLote("1790000001001", "4500001", "001-001-000012345"))))
            {
                IXLWorksheet hoja = libro.Worksheet(1);
                // Row 1 holds the column names; column 6 is the batch.
                Assert.Equal("rfl_lote", hoja.Cell(1, 6).GetString());
                // Each data row is read as article, batch, quantity, bonus and registration
                // (columns 1, 6, 7, 8, 3); the unset bonus of LT-B comes out as 0.
                Assert.Equal(new[] { "100001 LT-A 60 10 1234-MEE-0821", "100001 LT-B 40 0 1234-MEE-0821" },
                    hoja.RowsUsed().Skip(1).Select(r => r.Cell(1).GetString() + " " + r.Cell(6).GetString() + " " + r.Cell(7).GetString() + " " + r.Cell(8).GetString() + " " + r.Cell(3).GetString()));
            }
        }

        [Fact]
        public void ClasificacionAtcNueva()
        {
            // The operation's answer is not checked; the table is read directly instead.
            servicio.crearClasificacion(new tbl_ClasificacionAtc { ca_abreviatura = abreviatura, ca_descripcion = abreviatura + " PRUEBA", ca_clasificacion = 5 });

            // Sql gives the first column of the first row as a number.
            Assert.Equal(5, Sql("SELECT ca_clasificacion FROM ppr.tbl_ClasificacionAtc WHERE ca_abreviatura = @abreviatura", new { abreviatura }));
        }
    }
}
