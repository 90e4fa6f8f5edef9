/*
 * Exercises the supplier-side service calls against the live database: buyer–supplier links,
 * supplier search and attributes, barcode lookup, withholding-code parameters and three
 * catalogues. xUnit builds a new instance for each test, so each test gets a fresh marker. The
 * constructor inserts two buyers carrying that marker, the tests build their other rows from it,
 * and Dispose deletes everything that matches it. Service writes answer "OK" or an error text, and
 * reads answer JSON that Json turns into entity objects before the asserts. Some checks read rows
 * the tests never create, so they depend on data the database already holds.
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
    /// IServicioParametrizado through wcfProveedor, against the database. Each test works on its own
    /// buyers, supplier, withholding category and catalogue rows (unique ids) and removes them when it ends.
    /// </summary>
    public class ParametrizadoTests : IDisposable
    {
        /// <summary>
        /// Direct method calls on the service class built by Fabrica.Crear, one instance per test
        /// object.
        /// </summary>
        private readonly wcfProveedor servicio = Fabrica.Crear();
        /// <summary>
        /// A current tick count has 18 digits, so dropping the first 6 leaves a 12-digit marker
        /// that changes between instances created at different ticks.
        /// </summary>
        private readonly string marca = DateTime.Now.Ticks.ToString().Substring(6);
        /// <summary>
        /// Fixed supplier ids that the link tests attach buyers to; they are neither inserted nor
        /// deleted here, so Dispose removes only the links that point at them.
        /// </summary>
        private const string Alfa = "1790000001001", Beta = "1790000002001", Gamma = "0990000003001";

        private string CompradorA { get { return "A" + marca; } }
        private string CompradorB { get { return "B" + marca; } }
        /// <summary>
        /// Description prefix for catalogue rows; Dispose matches it with LIKE 'PRUEBA
        /// &lt;marker&gt;%', which also catches the renamed "... EDITADA" row.
        /// </summary>
        private string Prueba { get { return "PRUEBA " + marca; } }

        public ParametrizadoTests()
        {
            // Both buyers belong to company '002', have id type 'C' and estado 'I', matching the
            // values Asignar and ProveedoresDe send for the buyer side.
            Sql("INSERT INTO dbo.tbl_compradores (compania, tipo_idcomprador, numero_idcomprador, rol, estado) VALUES ('002', 'C', @a, 'COMPRADOR', 'I'), ('002', 'C', @b, 'COMPRADOR', 'I')", new { a = CompradorA, b = CompradorB });
        }

        public void Dispose()
        {
            // Runs after every test, including failed ones, and deletes links before the buyers
            // they name; statements for rows a test never made simply match nothing.
            Sql("DELETE FROM dbo.proveedores_compradores WHERE numero_idcomprador IN (@a, @b); DELETE FROM dbo.tbl_compradores WHERE numero_idcomprador IN (@a, @b); " +
                "DELETE FROM dbo.Proveedor WHERE numero_idproveedor = @a; DELETE FROM ppr.tbl_ParametrizadoCodRetencion WHERE pcr_codigo_atributo_proveedor = @a; " +
                "DELETE FROM ppr.tbl_log_ParametrizadoCodRetencion WHERE pcr_codigo_atributo_proveedor = @a; DELETE FROM ppr.tbl_TipoUnidadMedida WHERE tu_descripcion LIKE @p; " +
                "DELETE FROM ppr.tbl_TipoEmbalajePrimario WHERE tep_descripcion LIKE @p; DELETE FROM ppr.tbl_TipoEmbalajeSecundario WHERE tes_descripcion LIKE @p",
                new { a = CompradorA, b = CompradorB, p = Prueba + "%" });
        }

        // Runs SQL of the test's own setup, cleanup or check; answers the first value it selects.
        private string Asignar(string comprador, string proveedor, string tipo)
        {
            // Links a buyer to a supplier for company 002 with id types C and R and returns the
            // service's answer text: "OK" on success, and another answer when the same pair
            // already exists.
            return servicio.createProveedores_compradores(new proveedores_compradores { compania = "002", tipo_idproveedor = "R", numero_idproveedor = proveedor, tipo_idcomprador = "C", numero_idcomprador = comprador, empleadoid = "", tipo_comprador = tipo });
        }

        private Dictionary<string, string> ProveedoresDe(string comprador)
        {
            // Maps each supplier listed for the buyer to that link's tipo_comprador, with one
            // extra service call per supplier; ToDictionary would throw if the list held a
            // supplier twice.
            return Json<List<Proveedor>>(servicio.getProveedoresByComprador(comprador))
                .ToDictionary(p => p.numero_idproveedor, p => Json<proveedores_compradores>(servicio.getProveedores_compradores("002", "C", comprador, "R", p.numero_idproveedor)).tipo_comprador);
        }

        [Fact]
        public void AsignarActualizarYQuitarCompradoresDeUnProveedor_QuitarUnoDejaLosDemas()
        {
            // Sets up two links for the same buyer so that removing one can be checked against the
            // other.
            Assert.Equal("OK", Asignar(CompradorA, Alfa, "Alterno"));
            Assert.Equal("OK", Asignar(CompradorA, Beta, "Alterno"));
            // Assigning an existing buyer–supplier pair again must not answer "OK".
            Assert.NotEqual("OK", Asignar(CompradorA, Beta, "Alterno"));

            // Read-modify-write: the link is fetched, its buyer type is changed in memory and then
            // sent back whole.
            proveedores_compradores pc = Json<proveedores_compradores>(servicio.getProveedores_compradores("002", "C", CompradorA, "R", Alfa));
            pc.tipo_comprador = "Principal";
            Assert.Equal("OK", servicio.updateProveedores_compradores(pc));
            Assert.Equal("OK", servicio.deleteProveedores_compradores("002", "C", CompradorA, "R", Beta));

            // After the update and the delete, only Alfa remains, now as Principal; Beta's link is
            // gone.
            Assert.Equal(new Dictionary<string, string> { { Alfa, "Principal" } }, ProveedoresDe(CompradorA));
            // A missing link serialises as the JSON literal "null", not as an empty string.
            Assert.Equal("null", servicio.getProveedores_compradores("002", "C", CompradorA, "R", Beta));
            // Deleting a link that is already gone must fail rather than answer "OK" again.
            Assert.NotEqual("OK", servicio.deleteProveedores_compradores("002", "C", CompradorA, "R", Beta));
        }

        [Fact]
        public void CopiarProveedoresLosAgregaYConservaLosPropiosDelDestino()
        {
            // Source A has Alfa and Beta as Principal; target B has Alfa as Principal and Gamma as
            // Alterno.
            Asignar(CompradorA, Alfa, "Principal");
            Asignar(CompradorA, Beta, "Principal");
            Asignar(CompradorB, Alfa, "Principal");
            Asignar(CompradorB, Gamma, "Alterno");

            Assert.Equal("OK", servicio.copiarProveedores(CompradorA, CompradorB));

            // Trace: Alfa was already in B and keeps Principal, Beta is added as Alterno although
            // A had it as Principal, and Gamma, found only in B, stays.
            Assert.Equal(new Dictionary<string, string> { { Alfa, "Principal" }, { Beta, "Alterno" }, { Gamma, "Alterno" } }, ProveedoresDe(CompradorB));
            // Copying leaves the source buyer's two links unchanged.
            Assert.Equal(2, ProveedoresDe(CompradorA).Count);
        }

        [Fact]
        public void ReplicarProveedoresReemplazaLosDelDestino()
        {
            // A holds only Alfa and B holds only Gamma, so a replacement and a merge give
            // different results.
            Asignar(CompradorA, Alfa, "Principal");
            Asignar(CompradorB, Gamma, "Principal");

            Assert.Equal("OK", servicio.replicarProveedores(CompradorA, CompradorB));

            // B's Gamma is dropped and B ends with exactly A's supplier set, while A keeps its
            // own.
            Assert.Equal(new[] { Alfa }, ProveedoresDe(CompradorB).Keys);
            Assert.Equal(new[] { Alfa }, ProveedoresDe(CompradorA).Keys);
        }

        [Fact]
        public void CompradoresDeUnProveedorSalenDelProcedimientoConSiEsComprador()
        {
            // Reads the stored procedure's rows for Alfa, which come from links the database
            // already holds rather than from this test.
            List<pa_CompradoresProveedor> compradores = Json<List<pa_CompradoresProveedor>>(servicio.getpa_CompradoresProveedorAll(Alfa));

            // es_comprador separates assigned buyers from others in the same result; the buyer
            // checked here must appear once with the flag set.
            Assert.Equal("Principal", compradores.Single(c => c.numero_idcomprador == "0910000001" && c.es_comprador).tipo_comprador);
            Assert.False(compradores.Single(c => c.numero_idcomprador == "0910000004").es_comprador);
            Assert.Equal("Elena Asistente", compradores.Single(c => c.numero_idcomprador == "0910000003").nombre_completo_comasignado);
        }

        [Fact]
        public void BuscarProveedorPorLaOpcionElegidaYActualizarSusAtributos()
        {
            // The new supplier's id is CompradorA and its business name is Prueba, so the marker
            // appears in both fields.
            Sql("INSERT INTO dbo.Proveedor (tipo_idproveedor, numero_idproveedor, nombre_razon, nombre_comercial, contribuyente_especial) VALUES ('R', @a, @razon, 'COMERCIAL', '0')", new { a = CompradorA, razon = Prueba });

            // Search options 1 and 2 both reach the row through the marker; option 3 must find
            // nothing for the same text.
            Assert.Equal(new[] { CompradorA }, Json<List<Proveedor>>(servicio.GetProveedoresByFiltro(marca, 1)).Select(p => p.numero_idproveedor));
            Assert.Equal(new[] { CompradorA }, Json<List<Proveedor>>(servicio.GetProveedoresByFiltro(marca, 2)).Select(p => p.numero_idproveedor));
            Assert.Empty(Json<List<Proveedor>>(servicio.GetProveedoresByFiltro(marca, 3)));

            // Read-modify-write of the supplier: the changed flags and the contribuyente_especial
            // value are then read back through the attribute call.
            Proveedor p1 = Json<Proveedor>(servicio.getProveedorById(CompradorA));
            p1.prov_pago_tarjeta = true;
            p1.prov_rimpe_emprendedores = false;
            p1.contribuyente_especial = "1";
            servicio.actualizarProveedor(p1);

            AtributosProveedor atributos = Json<AtributosProveedor>(servicio.GetAtributosProveedor(CompradorA));
            Assert.True(atributos.prov_pago_tarjeta);
            Assert.False(atributos.prov_rimpe_emprendedores);
            // A nullable attribute that was never set comes back as null, not false.
            Assert.Null(atributos.prov_sin_fines_lucro);
            Assert.Equal("1", atributos.contribuyente_especial);
            // For an unknown supplier the two reads answer differently: the attribute call gives
            // an empty string, while getProveedorById gives "null".
            Assert.Equal("", servicio.GetAtributosProveedor("0000000000000"));
            Assert.Equal("null", servicio.getProveedorById("0000000000000"));
        }

        [Fact]
        public void CodigoDeBarrasExisteSoloSiLoLlevaUnArticuloVigente()
        {
            // Both barcodes are looked up in existing data: the first must give exactly one row
            // and the second none.
            Assert.Equal("7861000000011", Json<List<pa_VerificarExistenciaCodigoBarra>>(servicio.getpa_VerificarExistenciaCodigoBarra("7861000000011")).Single().codigoBarra);
            Assert.Empty(Json<List<pa_VerificarExistenciaCodigoBarra>>(servicio.getpa_VerificarExistenciaCodigoBarra("7861000000035")));
        }

        [Fact]
        public void ParametrizarRetencionesActualizaLaCategoriaDelCodigoYDejaSuLog()
        {
            // The source-withholding list of type "F" holds 303 but not 721, the code this test
            // uses for the IVA side.
            List<tbl_motivoretencion> fuente = Json<List<tbl_motivoretencion>>(servicio.getMotivosRetencionesByTipo("F"));
            Assert.Contains(fuente, m => m.motivo_retencion == "303");
            Assert.DoesNotContain(fuente, m => m.motivo_retencion == "721");

            DateTime ahora = new DateTime(2024, 5, 6, 7, 8, 9);
            // Creates the parameter row for category CompradorA; the fixed timestamp lets the
            // later read-back compare it exactly.
            servicio.guardarParamaetrizacionRetencion(new tbl_ParametrizadoCodRetencion { pcr_codigo_atributo_proveedor = CompradorA, pcr_atributo_proveedor = Prueba, pcr_motivo_retencion_fuente = "303", pcr_motivo_retencion_iva = "721", pcr_usuario_actualizacion = "usuario.demo", pcr_fecha_actualizacion = ahora });
            Assert.Contains(Json<List<tbl_ParametrizadoCodRetencion>>(servicio.getParametrizadoCodRetencion()), p => p.pcr_codigo_atributo_proveedor == CompradorA);

            // As the page does: p still carries the previous category's code; the row changed is the one named.
            tbl_ParametrizadoCodRetencion cambio = new tbl_ParametrizadoCodRetencion { pcr_codigo_atributo_proveedor = "contr_especial", pcr_motivo_retencion_fuente = "312", pcr_motivo_retencion_iva = "723", pcr_usuario_actualizacion = "usuario.prueba", pcr_fecha_actualizacion = ahora.AddDays(1) };
            // The second argument picks the row to change; the object's own code,
            // "contr_especial", does not redirect the update.
            servicio.actualizarParamaetrizacionRetencion(cambio, CompradorA);
            // The log row is written by a separate call; the count check below finds exactly one
            // 723 row, so the update itself logs none with that code.
            servicio.guardarLogParamaetrizacionRetencion(new tbl_log_ParametrizadoCodRetencion { pcr_codigo_atributo_proveedor = CompradorA, pcr_atributo_proveedor = Prueba, pcr_motivo_retencion_fuente = "312", pcr_motivo_retencion_iva = "723", pcr_usuario_actualizacion = "usuario.prueba", pcr_fecha_actualizacion = ahora.AddDays(1) });

            tbl_ParametrizadoCodRetencion leido = Json<tbl_ParametrizadoCodRetencion>(servicio.getParametrizadoCodRetencionByID(CompradorA));
            // The three changed fields took the new values, while pcr_atributo_proveedor, which
            // cambio leaves unset, keeps Prueba.
            Assert.Equal(new[] { "312", "723", "usuario.prueba", Prueba }, new[] { leido.pcr_motivo_retencion_fuente, leido.pcr_motivo_retencion_iva, leido.pcr_usuario_actualizacion, leido.pcr_atributo_proveedor });
            Assert.Equal(ahora.AddDays(1), leido.pcr_fecha_actualizacion);
            // The row named in the object keeps its stored values: its source code reads 312 and
            // its user is not the one this test wrote.
            Assert.Equal("312", Json<tbl_ParametrizadoCodRetencion>(servicio.getParametrizadoCodRetencionByID("contr_especial")).pcr_motivo_retencion_fuente);
            Assert.NotEqual("usuario.prueba", Json<tbl_ParametrizadoCodRetencion>(servicio.getParametrizadoCodRetencionByID("contr_especial")).pcr_usuario_actualizacion);
            Assert.Equal(1L, Sql("SELECT count(*) FROM ppr.tbl_log_ParametrizadoCodRetencion WHERE pcr_codigo_atributo_proveedor = @a AND pcr_motivo_retencion_iva = '723'", new { a = CompradorA }));

            // Rows come back as loose key/value maps; the one for CompradorA must show 1.75 for
            // source code 312 and 20 for IVA code 723.
            var porcentajes = Json<List<Dictionary<string, object>>>(servicio.getParametrizadoCodRetencionPorcentaje()).Single(f => (string)f["pcr_codigo_atributo_proveedor"] == CompradorA);
            Assert.Equal(new[] { 1.75, 20.0 }, new[] { Convert.ToDouble(porcentajes["porcentaje_fuente"]), Convert.ToDouble(porcentajes["porcentaje_iva"]) });
        }

        [Fact]
        public void CrearLeerYEditarUnaUnidadDeMedida()
        {
            // Creation answers only "OK", so the new row's id is found afterwards by its unique
            // description.
            Assert.Equal("OK", servicio.CreateTbl_TipoUnidadMedida(new tbl_TipoUnidadMedida { tu_descripcion = Prueba, tu_estado = "Activo", tu_usuario_creacion = "usuario.demo", tu_usuario_modificacion = "usuario.demo", tu_fecha_creacion = DateTime.Now, tu_fecha_modificacion = DateTime.Now }));
            tbl_TipoUnidadMedida creada = Json<List<tbl_TipoUnidadMedida>>(servicio.GetAllTbl_TipoUnidadMedida()).Single(t => t.tu_descripcion == Prueba);

            tbl_TipoUnidadMedida edicion = Json<tbl_TipoUnidadMedida>(servicio.GetTbl_TipoUnidadMedida(creada.tu_id));
            edicion.tu_descripcion = Prueba + " EDITADA";
            edicion.tu_estado = "Inactivo";
            edicion.tu_usuario_modificacion = "usuario.prueba";
            // The edit sends the row as it was read, so its creation user and dates travel with
            // it.
            Assert.Equal("OK", servicio.UpdateTbl_TipoUnidadMedida(edicion));

            tbl_TipoUnidadMedida leida = Json<tbl_TipoUnidadMedida>(servicio.GetTbl_TipoUnidadMedida(creada.tu_id));
            // Description, state and modifying user change, while the creation user keeps its
            // original value.
            Assert.Equal(new[] { Prueba + " EDITADA", "Inactivo", "usuario.demo", "usuario.prueba" }, new[] { leida.tu_descripcion, leida.tu_estado, leida.tu_usuario_creacion, leida.tu_usuario_modificacion });
            // Updating an id that does not exist must not answer "OK".
            Assert.NotEqual("OK", servicio.UpdateTbl_TipoUnidadMedida(new tbl_TipoUnidadMedida { tu_id = -1, tu_descripcion = "X", tu_estado = "Activo" }));
        }

        [Fact]
        public void CrearLeerYEditarUnEmbalajePrimario()
        {
            // Creates a primary packaging row, looks it up by its unique description, then fetches
            // it by id to get an editable copy.
            Assert.Equal("OK", servicio.CreateTbl_TipoEmbalajePrimario(new tbl_TipoEmbalajePrimario { tep_descripcion = Prueba, tep_estado = "Activo", tep_usuario_creacion = "usuario.demo", tep_fecha_creacion = DateTime.Now }));
            tbl_TipoEmbalajePrimario edicion = Json<tbl_TipoEmbalajePrimario>(servicio.GetTbl_TipoEmbalajePrimario(Json<List<tbl_TipoEmbalajePrimario>>(servicio.GetAllTbl_TipoEmbalajePrimario()).Single(t => t.tep_descripcion == Prueba).tep_id));
            edicion.tep_estado = "Inactivo";
            // Only the state changes; reading it back by id shows "Inactivo".
            Assert.Equal("OK", servicio.UpdateTbl_TipoEmbalajePrimario(edicion));
            Assert.Equal("Inactivo", Json<tbl_TipoEmbalajePrimario>(servicio.GetTbl_TipoEmbalajePrimario(edicion.tep_id)).tep_estado);
        }

        [Fact]
        public void CrearLeerYEditarUnEmbalajeSecundario()
        {
            // Same create, find, fetch, edit and read-back sequence as the primary packaging test,
            // on the secondary packaging table.
            Assert.Equal("OK", servicio.CreateTbl_TipoEmbalajeSecundario(new tbl_TipoEmbalajeSecundario { tes_descripcion = Prueba, tes_estado = "Activo", tes_usuario_creacion = "usuario.demo", tes_fecha_creacion = DateTime.Now }));
            tbl_TipoEmbalajeSecundario edicion = Json<tbl_TipoEmbalajeSecundario>(servicio.GetTbl_TipoEmbalajeSecundario(Json<List<tbl_TipoEmbalajeSecundario>>(servicio.GetAllTbl_TipoEmbalajeSecundario()).Single(t => t.tes_descripcion == Prueba).tes_id));
            edicion.tes_estado = "Inactivo";
            Assert.Equal("OK", servicio.UpdateTbl_TipoEmbalajeSecundario(edicion));
            Assert.Equal("Inactivo", Json<tbl_TipoEmbalajeSecundario>(servicio.GetTbl_TipoEmbalajeSecundario(edicion.tes_id)).tes_estado);
        }
    }
}
