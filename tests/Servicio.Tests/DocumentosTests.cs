/*
 * Exercises document updates, document reports, expiry notices and article look-ups of
 * wcfProveedor against the database. Each instance gets a fresh service and a code from the
 * current ticks. That code is the new update's document code and also the notice's registration
 * field, so Dispose can delete both by it. The update test creates a request, finds it by filter,
 * reads it by id, and sends the whole object back with a new state, in that order. The other tests
 * only read seeded data, apart from the notice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Entidades;
using WCF_PortalAdmin;
using Xunit;

using static Servicio.Tests.BaseDatos;

namespace Servicio.Tests
{
    /// <summary>
    /// IServicioActualizacionDocumentos through wcfProveedor, against the database, read back as RevisionDocumentos does:
    /// a supplier's document update (a request of its own, removed at the end), the document report and the expiry
    /// notices, and the article and barcode look-ups on the seeded articles.
    /// </summary>
    public class DocumentosTests : IDisposable
    {
        private readonly wcfProveedor servicio = Fabrica.Crear();
        /// <summary>
        /// Unique per instance; Dispose deletes by it in both tables.
        /// </summary>
        private readonly string codigoDocumento = "T-" + DateTime.Now.Ticks;

        public void Dispose()
        {
            Sql("DELETE FROM ppr.tbl_ActualizacionDocumentos WHERE ad_codigo_documento = @codigoDocumento", new { codigoDocumento });
            // The notice created in ReporteYAvisosDeDocumentosPorVencer stores the code in this
            // column, so it is removed here.
            Sql("DELETE FROM ppr.tbl_EstadoNotificacionDocumento WHERE end_ars_registro_sanitario = @codigoDocumento", new { codigoDocumento });
        }

        /// <summary>
        /// Runs SQL on the service's database; the first column of the first row, as a number (0 when none).
        /// </summary>
        [Fact]
        public void ActualizacionDeDocumentoSeCreaSeBuscaYSeAprueba()
        {
            // Sent as the file and compared byte for byte after reading by id.
            byte[] archivo = { 37, 80, 68, 70 };
            // These operations answer with a JSON-quoted "OK", unlike the plain "OK" of others.
            Assert.Equal("\"OK\"", servicio.CreateTbl_ActualizacionDocumentos(new tbl_ActualizacionDocumentos
            {
                ad_codigo_producto = "100002", ad_codigo_ean = "7861000000028", ad_codigo_documento = codigoDocumento, ad_tipo_documento = "BPM",
                ad_nombre_producto = "IBUPROFENO ALFA 400MG TABLETAS X 10", ad_fecha_inicio = DateTime.Today, ad_fecha_fin = DateTime.Today.AddYears(2),
                ad_tipo_archivo = ".pdf", ad_nombre_archivo = "bpm.pdf", ad_data_archivo = archivo, ad_modulo = "DOCUMENTOS", ad_usuario_carga = "alfa.lab"
            }));

            // The search as btnBuscar_Click sends it: supplier chosen, type and laboratory left at their placeholders.
            tbl_ActualizacionDocumentos encontrado = Json<List<tbl_ActualizacionDocumentos>>(servicio.GetTbl_ActualizacionDocumentosByFiltro("1790000001001", "7861000000028", "-1", "", "", ""))
                .Single(d => d.ad_codigo_documento == codigoDocumento);
            // A new update starts PENDIENTE.
            Assert.Equal("PENDIENTE", encontrado.ad_estado);
            Assert.Contains(Json<List<Proveedor>>(servicio.getProveedoresModificacionDocumentos()), p => p.numero_idproveedor == "1790000001001");

            // Reading by id returns the stored file bytes, which the check below compares.
            tbl_ActualizacionDocumentos actual = Json<tbl_ActualizacionDocumentos>(servicio.GetTbl_ActualizacionDocumentosByID(encontrado.ad_id.ToString()));
            Assert.Equal(archivo, actual.ad_data_archivo);
            // The full object read back is sent with only its state changed, so the other fields
            // are written back as they were.
            actual.ad_estado = "APROBADO";
            Assert.Equal("\"OK\"", servicio.UpdateTbl_ActualizacionDocumentos(actual));

            Assert.Equal("APROBADO", Json<tbl_ActualizacionDocumentos>(servicio.GetTbl_ActualizacionDocumentosByID(encontrado.ad_id.ToString())).ad_estado);
            // The approved request shows up when filtered by supplier, type BPM, laboratory 101,
            // name part and state.
            Assert.Contains(Json<List<vta_ReporteDocumentos>>(servicio.getvta_ReporteDocumentosByFiltro("1790000001001", "", "BPM", "101", "IBUPROFENO", "APROBADO")),
                r => r.ad_codigo_documento == codigoDocumento && r.ad_codigo == "100002");
        }

        [Fact]
        public void RevisionDeUnDocumentoQueNoExisteNoRespondeOK()
        {
            // Id -1 matches no row, so the answer is not "OK".
            Assert.NotEqual("\"OK\"", servicio.UpdateTbl_ActualizacionDocumentos(new tbl_ActualizacionDocumentos { ad_id = -1, ad_estado = "APROBADO" }));
        }

        [Fact]
        public void ReporteYAvisosDeDocumentosPorVencer()
        {
            // Supplier Beta's report holds a single row, of this one type.
            List<vta_ReporteDocumentos> reporte = Json<List<vta_ReporteDocumentos>>(servicio.getvta_ReporteDocumentosByFiltro("1790000002001", "", "", "", "", ""));
            Assert.Equal(new[] { "Notificación Sanitaria" }, reporte.Select(r => r.ad_tipo_documento));

            // Single requires exactly one entry for article 200001; a negative number of days
            // means it is already past.
            vta_DocumentosTecnicosPorVencer vencido = Json<List<vta_DocumentosTecnicosPorVencer>>(servicio.getvta_DocumentosTecnicosPorVencerAll()).Single(d => d.ars_codigo == "200001");
            Assert.True(vencido.dias < 0);

            tbl_EstadoNotificacionDocumento aviso = new tbl_EstadoNotificacionDocumento
            {
                end_ars_codigo = vencido.ars_codigo, end_ars_id = -vencido.ars_id, end_ars_registro_sanitario = codigoDocumento, end_estado_vencido = "N", end_estado_caducado = "N", end_destinatario = "beta@proveedores.example"
            };
            // The object is created and then updated with end_estado_vencido changed to "S".
            Assert.Equal("OK", servicio.createTbl_EstadoNotificacionDocumento(aviso));
            aviso.end_estado_vencido = "S";
            Assert.Equal("OK", servicio.updateTbl_EstadoNotificacionDocumento(aviso));

            // The mail goes to the supplier's active users only.
            List<string> usuarios = Json<List<tbl_UsuarioProveedorComprador>>(servicio.getUsuariosProveedorCompradorPorIdProveedorALL("1790000002001", null)).Select(u => u.usrpc_usuario).ToList();
            Assert.Contains("beta.lab", usuarios);
            Assert.DoesNotContain("beta.inactivo", usuarios);
        }

        [Fact]
        public void ArticulosYCodigosDeBarras()
        {
            // By a barcode of the article (the box's), or by a part of its name.
            tbl_articulos articulo = Json<List<tbl_articulos>>(servicio.getTbl_articulosByCodigoOrNombre("17861000000018", "")).Single();
            // A secondary barcode, the box's, finds exactly one article.
            Assert.Equal("100001", articulo.codigo);
            Assert.Equal("1790000001001", Json<List<tbl_articulos>>(servicio.getTbl_articulosByCodigoOrNombre("", "paracetamol")).Single().numero_idproveedor);

            // The codes as the report joins them (A','B); each code's main barcode first.
            List<tbl_articulos_codigosbarra> codigos = Json<List<tbl_articulos_codigosbarra>>(servicio.getTbl_articulos_codigosbarrasByCodigos("100001','300001"));
            // Find takes the first entry for the code, which must be its main barcode.
            Assert.Equal("7861000000011", codigos.Find(c => c.codigo == "100001").codigo_barra);
            Assert.Contains(codigos, c => c.codigo == "300001");

            Assert.Equal("100001", Json<List<tbl_articulos_codigosbarra>>(servicio.getTbl_articulos_codigosbarrasByCodigo("7861000000011")).Single().codigo);
            // An unknown barcode answers with the literal empty JSON array.
            Assert.Equal("[]", servicio.getTbl_articulos_codigosbarrasByCodigoExiste("7869999999999"));
            Assert.NotEqual("[]", servicio.getTbl_articulos_codigosbarrasByCodigoExiste("7861000000035"));

            // Class "-99" is passed together with Beta's RUC and the barcode.
            Assert.Contains(Json<List<vta_DocumentosArticulos>>(servicio.getvta_DocumentosArticulosCodigoOrNombre("7862000000017", "", "1790000002001", "-99")), d => d.codigo == "200001" && d.tipo_documento == "Notificación Sanitaria");
            // The view's rows are read as string dictionaries keyed by column name.
            Assert.Equal("7863000000020", Json<List<Dictionary<string, string>>>(servicio.GetVta_CodigosBarraDescripcionByCodigoNombre("300002", "")).Single()["codigo_barra"]);
        }
    }
}
