/*
 * Drives the certificate-of-analysis operations of wcfProveedor against the live database: a
 * certificate is created, read back, digitalised or left failing, and searched. xUnit builds a new
 * instance for each Fact, so each test gets its own service from Fabrica and its own batch code
 * from the current ticks. Crear must run before any digitalisation step, because it is the only
 * path that yields the stored row with its server-assigned id. Dispose then removes every row
 * whose batch starts with that code, and the file the first test put on the server. Json and Sql
 * come from the statically imported BaseDatos.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using AccesoZALNETRA_API;
using Entidades;
using Entidades.Digitalizar;
using Newtonsoft.Json;
using WCF_PortalAdmin;
using Xunit;

using static Servicio.Tests.BaseDatos;

namespace Servicio.Tests
{
    /// <summary>
    /// IServicioCertificadosAnalisisLotes and IServicioDigitalizacion through wcfProveedor, against the database and the
    /// digitalisation API stand-in (through 002): a certificate of analysis of a batch of its own (removed at the end) is
    /// created with its file on the server, found, and digitalised; the searches run on the seeded certificate (L2401).
    /// </summary>
    public class CertificadosTests : IDisposable
    {
        /// <summary>
        /// The supplier RUC used for every certificate created here and for most searches.
        /// </summary>
        private const string Alfa = "1790000001001";
        private readonly wcfProveedor servicio = Fabrica.Crear();
        /// <summary>
        /// The leading "T" is what Dispose's prefix match and the filter in
        /// BusquedasDeCertificadosYSuEntorno rely on, so certificates made by tests never count as
        /// seeded ones.
        /// </summary>
        private readonly string lote = "T" + DateTime.Now.Ticks;

        public void Dispose()
        {
            // The prefix match, built by SQL string concatenation, also catches the renamed batch
            // lote + "B" written by the second test.
            Sql("DELETE FROM ppr.tbl_CertificadoAnalisisLote WHERE cal_lote LIKE @lote || '%'", new { lote });
            // Only the first test stores this file; the second uses a name that is never saved.
            servicio.EliminarArchivoServer("cal_" + lote + ".pdf");
        }

        private tbl_CertificadoAnalisisLote Crear(string archivo)
        {
            // Creation answers "OK" but no id, so the row is found afterwards by RUC, barcode and
            // batch.
            Assert.Equal("OK", servicio.CreateCertificadoAnalisisLote(new tbl_CertificadoAnalisisLote
            {
                cal_lote = lote, cal_id_laboratorio = "101", cal_nombre_laboratorio = "LABORATORIO ALFA", cal_orden_compra = "4500002", cal_fecha_elaboracion = new DateTime(2024, 5, 2),
                cal_fecha_caducidad = new DateTime(2027, 5, 2), cal_cod_interno_documento = "100001", cal_cod_barras_articulo = "7861000000011", cal_descripcion_prod = "PARACETAMOL ALFA 500MG TABLETAS X 20",
                cal_registro_sanitario = "1234-MEE-0821", cal_ruc_proveeedor = Alfa, cal_usuario_proveedor = "alfa.lab", cal_nombre_proveedor = "LABORATORIOS ALFA S.A.", cal_nombre_documento = archivo, cal_tipo_documento = "CAL"
            }));
            // The batch is unique to this instance, so exactly this certificate matches.
            int id = servicio.FindCALByLoteAndProducto(Alfa, "7861000000011", lote);
            // The row is read back so that fields the server fills, such as cal_id, cal_estado and
            // cal_codigo_documental, are present.
            return Json<tbl_CertificadoAnalisisLote>(servicio.Findtbl_CertificadoAnalisisLoteByID(id.ToString()));
        }

        [Fact]
        public void CertificadoSeCreaSeEncuentraYSeDigitalizaEnElSistemaDocumental()
        {
            // Same name that Dispose deletes from the server.
            string archivo = "cal_" + lote + ".pdf";
            // These bytes come back at the end as the digitalised document's single image.
            byte[] pdf = { 37, 80, 68, 70, 45, 49 };
            // The file has to be on the server before digitalising; the second test shows that a
            // missing file leaves the certificate undigitalised.
            Assert.Equal("OK", servicio.GuardarArchivoServer(archivo, pdf));
            tbl_CertificadoAnalisisLote cal = Crear(archivo);
            // A new certificate starts PENDIENTE with an empty document code.
            Assert.Equal(new[] { "PENDIENTE", "" }, new[] { cal.cal_estado, cal.cal_codigo_documental });
            Assert.Contains(Json<List<tbl_CertificadoAnalisisLote>>(servicio.FindCertificadoAnalisisLotesNODigitalizados()), c => c.cal_id == cal.cal_id);

            // The operation takes a JSON array of certificates, here of one.
            Assert.Equal("OK", servicio.DigitalizarDocumento(JsonConvert.SerializeObject(new[] { cal })));

            // Re-read, because digitalising writes the code and message to the row, not to the
            // local object.
            cal = Json<tbl_CertificadoAnalisisLote>(servicio.Findtbl_CertificadoAnalisisLoteByID(cal.cal_id.ToString()));
            // The message embeds the code the document system assigned.
            Assert.Equal("Digitalizado con código documental " + cal.cal_codigo_documental, cal.cal_mensaje);
            Assert.DoesNotContain(Json<List<tbl_CertificadoAnalisisLote>>(servicio.FindCertificadoAnalisisLotesNODigitalizados()), c => c.cal_id == cal.cal_id);
            // The document system holds it under that code, with the batch, the product and the file.
            D_591_ConsultarDigitalizado digitalizado = new DigitalizarDocumento591().getDocumento591(cal.cal_codigo_documental);
            // Keyed by property name; ToDictionary would throw if a name appeared twice.
            Dictionary<string, string> propiedades = digitalizado.propiedades.ToDictionary(p => p.propiedadNombre, p => p.documentoDatos);
            // The manufacture date 2024-05-02 comes out as "2024/05/02".
            Assert.Equal(new[] { lote, "7861000000011", "2024/05/02" }, new[] { propiedades["NUMERO DE LOTE"], propiedades["CODIGO BARRAS PRODUCTO"], propiedades["FECHA DE ELABORACIÓN"] });
            Assert.Equal(Alfa, digitalizado.propietario.ciPasRuc.ToString());
            // Single also requires exactly one image; its base64 must equal the bytes saved above.
            Assert.Equal(Convert.ToBase64String(pdf), digitalizado.imagenes.Single().base64);
        }

        [Fact]
        public void CertificadoSinArchivoEnElServidorQuedaSinDigitalizarConSuError()
        {
            // This file name is never saved on the server.
            tbl_CertificadoAnalisisLote cal = Crear("no_existe_" + lote + ".pdf");

            // The return value is not checked; the outcome is read from the stored row.
            servicio.IniciarDigitalizacionCAL(JsonConvert.SerializeObject(new[] { cal }));

            cal = Json<tbl_CertificadoAnalisisLote>(servicio.Findtbl_CertificadoAnalisisLoteByID(cal.cal_id.ToString()));
            // No document code was assigned, and the message names the missing file.
            Assert.Equal("", cal.cal_codigo_documental);
            Assert.Contains("no_existe_" + lote, cal.cal_mensaje);
            Assert.Contains(Json<List<tbl_CertificadoAnalisisLote>>(servicio.FindCertificadoAnalisisLotesNODigitalizados()), c => c.cal_id == cal.cal_id);

            // Its batch number can be mended: by the certificate's id and its product's barcode.
            Assert.Equal("OK", servicio.UpdateLoteOFTbl_CertificadoAnalisisLotes(cal.cal_id.ToString(), "7861000000011", lote + "B"));
            // A barcode that is not this certificate's product is refused, so the batch stays lote
            // + "B".
            Assert.NotEqual("OK", servicio.UpdateLoteOFTbl_CertificadoAnalisisLotes(cal.cal_id.ToString(), "7861000000028", lote + "C"));
            Assert.Equal(lote + "B", Json<tbl_CertificadoAnalisisLote>(servicio.Findtbl_CertificadoAnalisisLoteByID(cal.cal_id.ToString())).cal_lote);
        }

        [Fact]
        public void BusquedasDeCertificadosYSuEntorno()
        {
            // Deserialises a certificate list, drops batches starting with "T" (those made by
            // tests), and joins the rest with commas. "L2401" therefore means exactly the seeded
            // certificate, and "" means none.
            Func<string, string> lotes = json => string.Join(",", Json<List<tbl_CertificadoAnalisisLote>>(json).Where(c => !c.cal_lote.StartsWith("T")).Select(c => c.cal_lote));
            Assert.Equal("L2401", lotes(servicio.FindCertificadoAnalisisLotesByOC("4500001")));
            Assert.Equal("L2401", lotes(servicio.FindCertificadoAnalisisLotesByArticulosRuc(new List<string> { "100001" }, Alfa)));
            // Another supplier's RUC finds nothing for the same article.
            Assert.Equal("", lotes(servicio.FindCertificadoAnalisisLotesByArticulosRuc(new List<string> { "100001" }, "1790000002001")));
            Assert.Equal("L2401", lotes(servicio.FindCertificadoAnalisisLotesPendientesRechazados(Alfa, "101")));
            // Class "-99" returns the seeded certificate, while class "102" returns nothing.
            Assert.Equal("L2401", lotes(servicio.FindCertificadoAnalisisLotesByRucAndClase(Alfa, "-99")));
            Assert.Equal("", lotes(servicio.FindCertificadoAnalisisLotesByRucAndClase(Alfa, "102")));
            Assert.Equal("L2401", lotes(servicio.FindCALByProveedorAndEstado(Alfa, "PENDIENTE")));

            // Dates left unset are no bound; a load date range from tomorrow leaves it out.
            Assert.Equal("L2401", lotes(servicio.FindCertificadoAnalisisLotesByFiltro("7861000000011", "", DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, Alfa, "")));
            // The first two dates are the load-date range. Starting tomorrow, it excludes L2401
            // even though the batch is named.
            Assert.Equal("", lotes(servicio.FindCertificadoAnalisisLotesByFiltro("", "L2401", DateTime.Today.AddDays(1), DateTime.Today.AddDays(2), DateTime.MinValue, DateTime.MinValue, Alfa, "")));

            // The laboratories come back as a serialised DataTable, read by column name.
            Assert.Contains(Json<DataTable>(servicio.SelectDistinctLaboratorios()).Rows.Cast<DataRow>(), r => (string)r["cal_id_laboratorio"] == "101" && (string)r["cal_nombre_laboratorio"] == "LABORATORIO ALFA");
            // The order's class is returned as a JSON string, hence the deserialisation to string.
            Assert.Equal("101", Json<string>(servicio.getClaseByOC("4500001")));
            // The client is looked up by RUC alone.
            Assert.Equal("ALFA FARMA", Json<tbl_clientes>(servicio.getClienteByRucAndTipo(Alfa)).nombre_comercial);
        }
    }
}
