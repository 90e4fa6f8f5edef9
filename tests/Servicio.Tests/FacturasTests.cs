/*
 * Covers invoices, purchase orders, supplier articles, debts and document expiry in wcfProveedor
 * against seeded data. FacturaXml builds an electronic invoice for Alfa whose totals are computed
 * from its lines, so a test only gives the lines and gets consistent header sums. ProcesarFacturas
 * matches such an invoice against an order's lines, and its result object is what GrabarFactura
 * stores. That is why the storing test processes, attaches batches and saves in that order, then
 * removes the invoice in a finally. Other writes are undone in finally blocks as well, by SQL or
 * service calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using ClosedXML.Excel;
using Entidades;
using Entidades.BaseProveedores;
using iTextSharp.text.pdf;
using Newtonsoft.Json;
using WCF_PortalAdmin;
using Xunit;

using static Servicio.Tests.BaseDatos;

namespace Servicio.Tests
{
    /// <summary>
    /// Invoices, purchase orders, supplier articles, debts and document expiry through wcfProveedor, against the seed of
    /// db/03_datos.sql and db/60_facturas.sql (orders 4500001 invoiced, 4500002 and 4500003 pending). What a test writes it removes.
    /// </summary>
    public class FacturasTests
    {
        private readonly wcfProveedor servicio = Fabrica.Crear();
        private const string Alfa = "1790000001001", Beta = "1790000002001";
        /// <summary>
        /// Today as yyyy-MM-dd, the form used for date filters and batch dates.
        /// </summary>
        private static readonly string Hoy = DateTime.Today.ToString("yyyy-MM-dd");

        // An SRI electronic invoice of ALFA; each line: barcode, description, quantity, unit price, discount, IVA code (0 or 4 = 15%).
        private static string FacturaXml(string numero, params object[][] lineas)
        {
            // Each line's total is quantity × price − discount, with 15% IVA only for code "4".
            // For IbuprofenoCaro: 50 × 3.20 − 16.00 = 144.00, and IVA 144.00 × 0.15 = 21.60.
            var detalles = lineas.Select(l => new { barra = (string)l[0], nombre = (string)l[1], cantidad = Convert.ToDecimal(l[2]), precio = Convert.ToDecimal(l[3]), descuento = Convert.ToDecimal(l[4]), iva = (string)l[5] })
                .Select(l => new { l.barra, l.nombre, l.cantidad, l.precio, l.descuento, l.iva, total = l.cantidad * l.precio - l.descuento, valor = l.iva == "4" ? Math.Round((l.cantidad * l.precio - l.descuento) * 0.15m, 2) : 0 }).ToList();
            // Two decimals with the invariant culture, so the decimal point does not depend on the
            // machine's culture.
            Func<decimal, string> n = v => v.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
            // The number's three parts are establishment, emission point and sequence, all reused
            // in the access key and header.
            string[] serie = numero.Split('-');
            // The header sums come from the lines, and totalConImpuestos has one entry per IVA
            // code present. The access key concatenates today's date, document code 01, the RUC
            // and the number's parts with fixed digits.
            return "<factura id=\"comprobante\" version=\"1.1.0\"><infoTributaria><razonSocial>LABORATORIOS ALFA S.A.</razonSocial><ruc>" + Alfa + "</ruc>" +
                "<claveAcceso>" + DateTime.Today.ToString("ddMMyyyy") + "01" + Alfa + "1" + serie[0] + serie[1] + serie[2] + "123456781</claveAcceso><codDoc>01</codDoc><estab>" + serie[0] + "</estab><ptoEmi>" + serie[1] + "</ptoEmi>" +
                "<secuencial>" + serie[2] + "</secuencial></infoTributaria><infoFactura><fechaEmision>" + DateTime.Today.ToString("dd/MM/yyyy") + "</fechaEmision>" +
                "<totalSinImpuestos>" + n(detalles.Sum(d => d.total)) + "</totalSinImpuestos><totalDescuento>" + n(detalles.Sum(d => d.descuento)) + "</totalDescuento><totalConImpuestos>" +
                string.Concat(detalles.GroupBy(d => d.iva).Select(g => "<totalImpuesto><codigo>2</codigo><codigoPorcentaje>" + g.Key + "</codigoPorcentaje><baseImponible>" + n(g.Sum(d => d.total)) +
                    "</baseImponible><tarifa>" + (g.Key == "4" ? "15" : "0") + "</tarifa><valor>" + n(g.Sum(d => d.valor)) + "</valor></totalImpuesto>")) +
                "</totalConImpuestos><importeTotal>" + n(detalles.Sum(d => d.total + d.valor)) + "</importeTotal><moneda>DOLAR</moneda></infoFactura><detalles>" +
                string.Concat(detalles.Select(d => "<detalle><codigoPrincipal>P-" + d.barra + "</codigoPrincipal><codigoAuxiliar>" + d.barra + "</codigoAuxiliar><descripcion>" + d.nombre + "</descripcion>" +
                    "<cantidad>" + d.cantidad + "</cantidad><precioUnitario>" + n(d.precio) + "</precioUnitario><descuento>" + n(d.descuento) + "</descuento><precioTotalSinImpuesto>" + n(d.total) +
                    "</precioTotalSinImpuesto><impuestos><impuesto><codigo>2</codigo><codigoPorcentaje>" + d.iva + "</codigoPorcentaje><tarifa>" + (d.iva == "4" ? "15" : "0") + "</tarifa><baseImponible>" +
                    n(d.total) + "</baseImponible><valor>" + n(d.valor) + "</valor></impuesto></impuestos></detalle>")) + "</detalles></factura>";
        }

        /// <summary>
        /// 200 units at 2.00 with no discount and IVA code "0": 400.00.
        /// </summary>
        private static readonly object[] Paracetamol = { "7861000000011", "PARACETAMOL 500MG X 20", 200, 2.00, 0, "0" };
        /// <summary>
        /// 50 units at 3.20 with a 16.00 discount and IVA code "4": 144.00 plus 21.60.
        /// </summary>
        private static readonly object[] IbuprofenoCaro = { "7861000000028", "IBUPROFENO 400MG X 10", 50, 3.20, 16.00, "4" };

        private static string NumeroNuevo()
        {
            // A fixed series plus nine digits from the ticks, so each run saves a number not used
            // before.
            return "002-009-" + (DateTime.Now.Ticks % 1000000000).ToString("000000000");
        }

        [Fact]
        public void ProcesarFacturasCuadraLaFacturaXmlConLasLineasDeLaOrden()
        {
            // Two lines on order 4500002, LORATADINA invoiced in boxes, and a barcode with no
            // order line.
            string xml = FacturaXml(NumeroNuevo(), Paracetamol, IbuprofenoCaro, new object[] { "7861000010078", "LORATADINA 10MG CAJA X 10", 3, 15.00, 0, "0" },
                new object[] { "7869999999999", "ARTICULO SIN ORDEN", 5, 1.00, 0, "0" });

            Factura f = Json<Factura>(servicio.ProcesarFacturas(Alfa, xml, "4500002", true));

            Assert.Equal("OK", f.respuesta);
            // Subtotal 400 + 144 + 45 + 5 = 594.00; base 0 is 400 + 45 + 5 = 450.00; base 15% is
            // 144.00 with IVA 21.60. The total is 594.00 + 21.60 = 615.60, and xmf_iva carries the
            // rate, 15.
            Assert.Equal(new[] { 594.00m, 16.00m, 450.00m, 144.00m, 15m, 21.60m, 615.60m }, new[] { f.xmf_sub_total, f.xmf_descuento, f.xmf_base0, f.xmf_base12, f.xmf_iva, f.xmf_valor_iva, f.xmf_total });
            // Lines matched to the order are keyed by local article code, the unmatched one by its
            // barcode.
            Dictionary<string, DetalleCuadre> porArticulo = f.lstDetalleCuadre.ToDictionary(l => l.codigo_articulo_local ?? l.codigo_barra_proveedor);
            Assert.Equal("CUADRA", porArticulo["100001"].estado);
            Assert.Equal("DIFERENCIA", porArticulo["100002"].estado);
            Assert.Equal("Precio mayor al de la orden", porArticulo["100002"].observacion);
            // The order has 50 at 3.00 less 10%, i.e. 135.00, against 144.00 invoiced: 9.00.
            Assert.Equal(9.00m, porArticulo["100002"].diftot);
            // 100003 is on the order but not on the invoice.
            Assert.Equal("NO FACTURADO", porArticulo["100003"].estado);
            // ALFA invoices LORATADINA in boxes of 10: 3 boxes at 15.00 are the 30 units at 1.50 of the order.
            Assert.Equal("CUADRA", porArticulo["100004"].estado);
            Assert.Equal(30, porArticulo["100004"].cantidad_factura);
            Assert.Equal("NO EXISTE EN OC", porArticulo["7869999999999"].estado);
            // The processed invoice comes back flagged "S" for credit note.
            Assert.Equal("S", f.tienenotacredito);
        }

        [Fact]
        public void ProcesarFacturasRechazaLaFacturaDeOtroProveedorYLaQueNoSuma()
        {
            string xml = FacturaXml(NumeroNuevo(), Paracetamol);
            // Beta's RUC does not match the invoice's, so it is refused, naming the RUC the
            // invoice carries.
            Assert.StartsWith("La factura es del RUC " + Alfa, Json<Factura>(servicio.ProcesarFacturas(Beta, xml, "4500003", true)).respuesta);
            // Only the line is changed, to 199 units and 398.00, while the header still says
            // 400.00, so the sums disagree.
            Assert.StartsWith("El total sin impuestos de la factura (400.00) no cuadra", Json<Factura>(servicio.ProcesarFacturas(Alfa, xml.Replace("<cantidad>200<", "<cantidad>199<").Replace(">400.00</precioTotal", ">398.00</precioTotal"), "4500002", true)).respuesta);
        }

        [Fact]
        public void GrabarFacturaGuardaLineasLotesYRetencionYEliminarFacturaPortalLaQuita()
        {
            string numero = NumeroNuevo();
            // The same two lines as the first test, without the unmatched ones.
            Factura f = Json<Factura>(servicio.ProcesarFacturas(Alfa, FacturaXml(numero, Paracetamol, IbuprofenoCaro), "4500002", true));
            // The Paracetamol line gets one batch covering its 200 units.
            f.lstDetalleCuadre.Single(l => l.codigo_articulo_local == "100001").lstLotes = new List<Lotes> {
                new Lotes { rfl_lote = "T1", rfl_cantidad = 200, rfl_registro_sanitario = "1234-MEE-0821", rfl_fecha_elaboracion = Hoy, rfl_fecha_cad = DateTime.Today.AddYears(2).ToString("yyyy-MM-dd") } };
            // The finally removes the invoice even when an assertion fails, so the order is left
            // as seeded.
            try
            {
                Assert.Equal("OK", servicio.GrabarFactura(JsonConvert.SerializeObject(f), "4500002"));

                // 400.00 + 144.00 + 21.60 = 565.60.
                Assert.Equal(565.60m, Json<List<Factura>>(servicio.BuscarFacturas(Alfa, "XML", Hoy, Hoy, numero)).Single().xmf_total);
                Assert.Contains(numero, servicio.FacturasPendientesNotasCredito(Alfa));
                // The order's saved lines for this invoice, in line order.
                Assert.Equal(new[] { "CUADRA", "DIFERENCIA" }, servicio.ObtenerDetalle("4500002").Where(l => l.NUM_FACT == numero).Select(l => l.estado));
                Assert.Equal(200, Json<List<tbl_FacturaDetalleLotes>>(servicio.GetFacturaDetallesLotes(Alfa, numero)).Single().fdl_cantidad);
                // ALFA is a special taxpayer: 1.75% of 544.00 on income, 30% of the 21.60 of IVA.
                Assert.Equal(9.52m + 6.48m, Sql<decimal>("SELECT fac_retencion_fuente_valor + fac_retencion_iva_valor FROM ppr.tbl_Facturas WHERE fac_numero_factura = @numero", new { numero }));
                Assert.Equal("OK", servicio.ActualizarRetencionFactura(numero));
                // Once invoiced, 4500002 is no longer pending for Alfa.
                Assert.DoesNotContain(Json<List<OrdenCompra>>(servicio.BuscarOrdenesCompraPendientes(Alfa)), o => o.numero_orden_compra == "4500002");
            }
            finally
            {
                Assert.Equal("OK", servicio.EliminarFacturaPortal("", numero, Alfa, "R"));
            }
            // After removal, the invoice is not found even without type or date filters, and the
            // order has no saved lines.
            Assert.Empty(Json<List<Factura>>(servicio.BuscarFacturas(Alfa, "", "", "", numero)));
            Assert.Empty(servicio.ObtenerDetalle("4500002"));
        }

        [Fact]
        public void ProcesarFacturaManualPideUnaAutorizacionVigenteYCalculaLosTotales()
        {
            // Sequences 1 to 500 of series 001-003; 120 is inside and 900 is outside.
            Assert.Equal("OK", servicio.IngresarAutorizacion("1", "500", "001-003-000000120", "001-003", DateTime.Today.AddYears(1).ToString("yyyy-MM-dd"), "1122334455", "R", Alfa));
            Assert.StartsWith("La factura 001-003-000000900 está fuera del rango autorizado", servicio.IngresarAutorizacion("1", "500", "001-003-000000900", "001-003", DateTime.Today.AddYears(1).ToString("yyyy-MM-dd"), "1122334455", "R", Alfa));
            // dsc1_factura 10 acts as a percentage: 50 × 3.00 = 150.00, less 15.00, gives base
            // 135.00.
            Factura manual = new Factura { xmf_ruc = Alfa, xmf_numero_documento = "001-003-000000120", xmf_fecha_factura = DateTime.Today, lstDetalleCuadre = new List<DetalleCuadre> {
                new DetalleCuadre { codigo_barra_proveedor = "7861000000028", cantidad_factura = 50, precio_factura = 3.00m, dsc1_factura = 10, configuracion_iva_factura = "4" },
                new DetalleCuadre { codigo_barra_proveedor = "7861000000011", cantidad_factura = 200, precio_factura = 2.00m, configuracion_iva_factura = "0" } } };

            Factura f = Json<Factura>(servicio.ProcesarFacturaManual(JsonConvert.SerializeObject(manual), "4500002"));

            Assert.Equal("OK", f.respuesta);
            Assert.Equal("1122334455", f.xmf_numero_autorizacion);
            // IVA is 135 × 0.15 = 20.25, and the total is 400 + 135 + 20.25 = 555.25.
            Assert.Equal(new[] { 400m, 135m, 15m, 20.25m, 555.25m }, new[] { f.xmf_base0, f.xmf_base12, f.xmf_descuento, f.xmf_valor_iva, f.xmf_total });
            Assert.Equal(2, f.lstDetalleCuadre.Count(l => l.estado == "CUADRA"));
            // No authorisation covers series 001-004.
            manual.xmf_numero_documento = "001-004-000000120";
            Assert.StartsWith("La factura 001-004-000000120 no está dentro de una autorización vigente", Json<Factura>(servicio.ProcesarFacturaManual(JsonConvert.SerializeObject(manual), "4500002")).respuesta);
        }

        [Fact]
        public void Retornar_controlRExigeCantidadesRegistroYMesesDeVidaDeLosLotes()
        {
            // The line has 100 units plus 10 bonus, and batches A (60) and B (40 + 10) add up to
            // it. Only B's expiry and registration vary between calls.
            Func<string, string, string> control = (caducidad, registro) => servicio.Retornar_controlR(new DetalleCuadre { cantidad_factura = 100, bonificacion_factura = 10, lstLotes = new List<Lotes> {
                new Lotes { rfl_lote = "A", rfl_cantidad = 60, rfl_registro_sanitario = "1234-MEE-0821", rfl_fecha_cad = DateTime.Today.AddYears(1).ToString("yyyy-MM-dd") },
                new Lotes { rfl_lote = "B", rfl_cantidad = 40, rfl_bonificacion = 10, rfl_registro_sanitario = registro, rfl_fecha_cad = caducidad } } }, "100001");
            // In dd/MM/yyyy while batch A uses yyyy-MM-dd, so the check reads both forms.
            string dentroDeUnAnio = DateTime.Today.AddYears(1).ToString("dd/MM/yyyy");

            Assert.Equal("OK", control(dentroDeUnAnio, "1234-MEE-0821"));
            // Two months is under the laboratory's six-month minimum.
            Assert.Equal("El lote B caduca antes de los 6 meses que exige el laboratorio", control(DateTime.Today.AddMonths(2).ToString("yyyy-MM-dd"), "1234-MEE-0821"));
            Assert.Equal("El registro sanitario del lote B no es el del artículo (1234-MEE-0821)", control(dentroDeUnAnio, "0000-XXX-0000"));
        }

        [Fact]
        public void BuscarOrdenesCompraDaTotalesYFiltraPorEstadoFechaYClase()
        {
            OrdenCompra pendiente = Json<List<OrdenCompra>>(servicio.BuscarOrdenesCompraPendientes(Alfa)).Single();
            Assert.Equal(new[] { "4500002", "Ana Demo" }, new[] { pendiente.numero_orden_compra, pendiente.comprador });
            // Subtotal 655.00 less 15.00 discount is 640.00 = 135.00 taxed + 505.00 untaxed; with
            // 20.25 of IVA, 660.25.
            Assert.Equal(new[] { 655.00m, 15.00m, 135.00m, 505.00m, 20.25m, 660.25m }, new[] { pendiente.subtotal, pendiente.descuento, pendiente.base_iva, pendiente.base_noiva, pendiente.iva, pendiente.total });

            // Only 4500001 is in the invoiced state for Alfa.
            ConsultaOrdenCompra facturada = Json<List<ConsultaOrdenCompra>>(servicio.BuscarOrdenesCompra("", "", "FACTURADA", "", Alfa, null)).Single();
            Assert.Equal(new[] { "4500001", "001-001-000012345", "LABORATORIO ALFA" }, new[] { facturada.numero_orden_compra, facturada.nro_facturas, facturada.laboratorio });
            Assert.Equal(new object[] { 100, 10, 200.00m }, new object[] { facturada.cantidad_recibido, facturada.total_cant_bonif_pedida, facturada.total_recibido });
            // Filtered by dates from five days ago to today, only 4500002 remains.
            Assert.Equal(new[] { "4500002" }, Json<List<ConsultaOrdenCompra>>(servicio.BuscarOrdenesCompra(DateTime.Today.AddDays(-5).ToString("yyyy-MM-dd"), Hoy, "", "", Alfa, null)).Select(o => o.numero_orden_compra));
            // Filtering by class 201 alone, with no supplier, gives 4500003.
            Assert.Equal(new[] { "4500003" }, Json<List<ConsultaOrdenCompra>>(servicio.BuscarOrdenesCompra("", "", "", "", "", new List<string> { "201" })).Select(o => o.numero_orden_compra));
        }

        [Fact]
        public void SetCambioEstadoOrdenesCompraMarcaDescargadas()
        {
            try
            {
                Assert.Equal("OK", servicio.setCambioEstadoOrdenesCompra(new[] { "4500003" }));
                Assert.Equal("DESCARGADA", Json<List<ConsultaOrdenCompra>>(servicio.BuscarOrdenesCompra("", "", "", "4500003", "", null)).Single().estado);
                // With an unknown order in the list, the answer names it.
                Assert.Equal("No existe la orden de compra 4599999", servicio.setCambioEstadoOrdenesCompra(new[] { "4500003", "4599999" }));
            }
            finally
            {
                // Puts the order back to NUEVA even when an assertion failed.
                Sql<int>("UPDATE dbo.tbl_OrdenCompra SET estado = 'NUEVA' WHERE numero_orden_compra = '4500003'");
            }
        }

        [Fact]
        public void LaOrdenDeCompraSaleEnPdfTxtXlsxYEnUnPaquete()
        {
            PdfReader pdf = new PdfReader(servicio.getOrdenCompraPDF("4500002"));
            // The page's raw content stream is decoded as ASCII and searched for the text.
            string pagina = Encoding.ASCII.GetString(pdf.GetPageContent(1));
            Assert.Contains("ORDEN DE COMPRA 4500002", pagina);
            Assert.Contains("IBUPROFENO", pagina);

            // Lines are split on CRLF, with empty ones dropped.
            string[] txt = Encoding.UTF8.GetString(servicio.getOrdenCompraTXT("4500002")).Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal("ORDEN DE COMPRA\t4500002", txt[0]);
            // The order line carries quantity 50, price 3.00, discount 10.00 and net 2.70, giving
            // 135.00.
            Assert.Contains("100002\t7861000000028\tIBUPROFENO ALFA 400MG TABLETAS X 10\t50.00\t0.00\t3.00\t10.00\t0.00\t2.70\t135.00\tSÍ", txt);
            Assert.Equal("TOTAL\t660.25", txt.Last());

            using (XLWorkbook libro = new XLWorkbook(new MemoryStream(servicio.getOrdenCompraXLSX("4500002"))))
            {
                // The last used row holds the total, the same 660.25 as the pending-order totals.
                IXLRow total = libro.Worksheet(1).LastRowUsed();
                Assert.Equal("TOTAL", total.Cell(1).GetString());
                Assert.Equal(660.25m, total.Cell(2).GetValue<decimal>());
            }

            // With these flags each existing order gives a .pdf and a .txt entry; 4599999 gives
            // none.
            using (ZipArchive zip = new ZipArchive(new MemoryStream(servicio.getPaqueteOrdenCompra("4500002,4500003,4599999", true, true, false))))
                Assert.Equal(new[] { "OC_4500002.pdf", "OC_4500002.txt", "OC_4500003.pdf", "OC_4500003.txt" }, zip.Entries.Select(e => e.FullName));
        }

        [Fact]
        public void ElProveedorAgrupaSusArticulosUnoAUnoYEnCargaMasiva()
        {
            // Beta's article 200001 grouped in units of 6.
            Assert.Equal("OK", servicio.ingresarArtUnidadProveedor("R", Beta, "200001", "S", 6));
            // Filtered by class, barcode prefix and a name part.
            ArticuloUnidadProveedor leche = Json<List<ArticuloUnidadProveedor>>(servicio.obtenerArticuloUnidadesP("R", Beta, "201", "78620", "leche")).Single();
            Assert.Equal(new object[] { "200001", "S", 6 }, new object[] { leche.codigo, leche.agrupa, leche.unidad_fact });

            string carga = JsonConvert.SerializeObject(new[] { new ArticuloUnidadProveedor { codigo = "200001", agrupa = "N" }, new ArticuloUnidadProveedor { codigo = "100001", agrupa = "S", unidad_fact = 4 } });
            // 100001 belongs to Alfa, so the load is refused naming it.
            Assert.Equal("El artículo 100001 no es del proveedor " + Beta, servicio.setCargaMasivaGrupoArticulo(carga, "R", Beta));
            Assert.Equal("N", Json<List<ArticuloUnidadProveedor>>(servicio.obtenerArticuloUnidadesP("R", Beta, "", "", "")).Single().agrupa);

            DataTable articulos = servicio.getArticulosProveedorLaboratorio(Alfa, "101");
            Assert.Equal("tbl_articulos", articulos.TableName);
            // Alfa's four articles of laboratory 101, sorted by code.
            Assert.Equal(new[] { "100001", "100002", "100003", "100004" }, articulos.Rows.Cast<DataRow>().Select(r => (string)r["codigo"]).OrderBy(c => c));
        }

        [Fact]
        public void LasDeudasDeUnaOrdenSeListanYSuCorreoSeMarcaEnviado()
        {
            vta_DetalleDeudaCDP deuda = Json<List<vta_DetalleDeudaCDP>>(servicio.getvta_DetalleDeudaCDPByOC("4500001")).Single();
            // The seeded debt of order 4500001, on its invoice, with a unit difference of 0.10.
            Assert.Equal(new object[] { "001-001-000012345", 0.10m }, new object[] { deuda.detc_num_factura, deuda.detc_diff_unitaria });

            // "T" plus eight digits from the ticks, an order code no seeded row uses.
            string oc = "T" + DateTime.Now.Ticks % 100000000;
            Sql<int>("INSERT INTO dbo.MC_PosiblesDeudasProveedor (pdp_orden_compra, pdp_deuda_estimada, pdp_correo_enviado) VALUES (@oc, 5, 'N')", new { oc });
            try
            {
                Assert.Contains(Json<List<MC_PosiblesDeudasProveedor>>(servicio.getDeudasPendientesCorreo()), d => d.pdp_orden_compra == oc);
                Assert.Equal("OK", servicio.updateCorreoEnviadoMC_PosiblesDeudasProveedor(oc));
                Assert.DoesNotContain(Json<List<MC_PosiblesDeudasProveedor>>(servicio.getDeudasPendientesCorreo()), d => d.pdp_orden_compra == oc);
                // An order with no possible debts answers with this message.
                Assert.Equal("No hay posibles deudas de la orden de compra X0", servicio.updateCorreoEnviadoMC_PosiblesDeudasProveedor("X0"));
            }
            finally
            {
                // Removes the inserted row even when an assertion fails.
                Sql<int>("DELETE FROM dbo.MC_PosiblesDeudasProveedor WHERE pdp_orden_compra = @oc", new { oc });
            }
        }

        [Fact]
        public void LosDocumentosPorVencerSeFiltranYUnRegistroNuevoReemplazaAlVigente()
        {
            // Reads codigo_producto from a serialised DataTable, sorted so the order of the rows
            // does not matter.
            Func<string, string[]> codigos = json => Json<DataTable>(json).Rows.Cast<DataRow>().Select(r => (string)r["codigo_producto"]).OrderBy(c => c).ToArray();
            Assert.Equal(new[] { "100001" }, codigos(servicio.Getvta_ActualizacionDocumentosFiltro("", "", "", Alfa, "101", true)));
            Assert.Equal(new[] { "100004" }, codigos(servicio.Getvta_ActualizacionDocumentosFiltro("786", "loratadina", "1", "", "", false)));
            Assert.Equal(new[] { "100001", "200001", "300001" }, codigos(servicio.GetVta_ActualizacionDocumentos("-99", "", true)));

            Assert.Equal(new[] { "1004" }, Json<List<vta_DocumentosPorVencer>>(servicio.gevta_DocumentosPorVencerByProveedor(Beta, true)).Select(d => d.sa_idsolicitud));
            // Thirty days ahead with these filters gives requests 1004 and 1002, in that order.
            Assert.Equal(new[] { "1004", "1002" }, Json<List<vta_DocumentosPorVencer>>(servicio.gevta_DocumentosPorVencerFiltro(DateTime.Today.AddDays(30).ToString("yyyy-MM-dd"), "1", "", "")).Select(d => d.sa_idsolicitud));

            try
            {
                // Two registrations for article 100003, created one after the other.
                foreach (string registro in new[] { "9999-TST-0001", "9999-TST-0002" })
                    Assert.Equal("OK", servicio.CreateAI_RegistroSanitarioArticulo(new AI_RegistroSanitarioArticulo { ars_codigo = "100003", ars_registro_sanitario = registro, ars_tipo_documento = "Registro Sanitario",
                        ars_fecha_inicio = DateTime.Today, ars_fecha_fin = DateTime.Today.AddYears(5) }));
                // Creating the second marks the first "I".
                Assert.Equal("I", Json<AI_RegistroSanitarioArticulo>(servicio.GetAI_RegistroSanitarioArticulo("100003", "9999-TST-0001")).ars_estado);
                // With an empty registration, the lookup returns 9999-TST-0002, the one created
                // last.
                Assert.Equal("9999-TST-0002", Json<AI_RegistroSanitarioArticulo>(servicio.GetAI_RegistroSanitarioArticulo("100003", "")).ars_registro_sanitario);
                Assert.Equal("No existe el artículo 999999", servicio.CreateAI_RegistroSanitarioArticulo(new AI_RegistroSanitarioArticulo { ars_codigo = "999999", ars_tipo_documento = "Registro Sanitario" }));
            }
            finally
            {
                // Runs even on failure and removes every registration of article 100003.
                Sql<int>("DELETE FROM dbo.AI_RegistroSanitarioArticulo WHERE ars_codigo = '100003'");
            }
        }
    }
}
