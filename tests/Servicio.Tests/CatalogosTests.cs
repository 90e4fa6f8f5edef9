/*
 * Exercises the catalogue methods of wcfProveedor, whose answers are JSON strings read back with
 * BaseDatos.Json, except getCompania, which returns an object. Names created here all start with
 * the per-instance nombre and parametrised rules use the per-instance tipoProducto, so Dispose can
 * delete them by prefix and by id after each test; tests that only read rely on the rows the
 * database already holds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Entidades;
using WCF_PortalAdmin;
using Xunit;

using static Servicio.Tests.BaseDatos;

namespace Servicio.Tests
{
    /// <summary>
    /// The catalogues of the request form through wcfProveedor, against the database. What a test
    /// creates carries a unique name and is removed when the test ends.
    /// </summary>
    public class CatalogosTests : IDisposable
    {
        private readonly wcfProveedor servicio = Fabrica.Crear();
        /// <summary>
        /// PRUEBA followed by the first 12 hex digits of a new Guid in upper case, for example
        /// PRUEBA 3F2A9C01B7D4, 19 characters in all.
        /// </summary>
        private readonly string nombre = "PRUEBA " + Guid.NewGuid().ToString("N").Substring(0, 12).ToUpper();
        /// <summary>
        /// Random.Next excludes its upper bound, so the id lies between 100000 and 899999.
        /// </summary>
        private readonly int tipoProducto = new Random().Next(100000, 900000);

        public void Dispose()
        {
            // The LIKE prefix also catches the renamed medicine, nombre plus " B"; || is
            // PostgreSQL's string concatenation.
            Sql("DELETE FROM ppr.tbl_TipoProducto WHERE tp_descripcion LIKE @n || '%'", new { n = nombre });
            Sql("DELETE FROM ppr.tbl_TipoMedicina WHERE tm_descripcion LIKE @n || '%'", new { n = nombre });
            Sql("DELETE FROM ppr.tbl_TipoDocumento WHERE td_descripcion LIKE @n || '%'", new { n = nombre });
            Sql("DELETE FROM ppr.tbl_ParametrizadoTipoProducto WHERE ptp_id_tipo_producto = @tipoProducto", new { tipoProducto });
        }

        [Fact]
        public void LosTiposDeProductoActivosDejanFueraLosInactivos()
        {
            Assert.All(Json<List<tbl_TipoProducto>>(servicio.cargarProductos(true)), t => Assert.Equal("ACTIVO", t.tp_estado));
            Assert.Contains(Json<List<tbl_TipoProducto>>(servicio.cargarProductos(false)), t => t.tp_estado == "INACTIVO");
        }

        [Fact]
        public void UnTipoDeProductoSeCreaUnaVezSeBuscaYSeDesactiva()
        {
            // The second save differs only in case and is refused with a message naming the
            // lower-case text, so the duplicate check ignores case.
            Assert.Equal("OK", servicio.GuardarProductos(new tbl_TipoProducto { tp_descripcion = nombre, tp_estado = "ACTIVO", tp_usuario_creacion = "usuario.demo" }));
            Assert.Equal("Ya existe el tipo de producto " + nombre.ToLower(), servicio.GuardarProductos(new tbl_TipoProducto { tp_descripcion = nombre.ToLower(), tp_estado = "ACTIVO" }));
            // Substring(7) drops "PRUEBA " and searches by the 12-digit part alone; the same row
            // is then found by its id as text with the flag false.
            tbl_TipoProducto tipo = Json<List<tbl_TipoProducto>>(servicio.BuscarProductos(nombre.Substring(7), true)).Single();
            Assert.Single(Json<List<tbl_TipoProducto>>(servicio.BuscarProductos(tipo.tp_id.ToString(), false)));

            tipo.tp_estado = "INACTIVO";
            Assert.Equal("OK", servicio.UpdateProductos(tipo));

            Assert.DoesNotContain(Json<List<tbl_TipoProducto>>(servicio.cargarProductos(true)), t => t.tp_id == tipo.tp_id);
            // An unknown id gives a message naming it instead of an exception.
            Assert.Equal("No existe el tipo de producto -5", servicio.UpdateProductos(new tbl_TipoProducto { tp_id = -5, tp_descripcion = "X", tp_estado = "ACTIVO" }));
        }

        [Fact]
        public void UnTipoDeMedicinaSeCreaSeBuscaYSeRenombra()
        {
            Assert.Equal("OK", servicio.GuardarMedicinas(new tbl_TipoMedicina { tm_descripcion = nombre, tm_estado = "ACTIVO", tm_usuario_creacion = "usuario.demo" }));
            tbl_TipoMedicina medicina = Json<List<tbl_TipoMedicina>>(servicio.BuscarMedicinas(nombre, false)).Single();
            medicina.tm_descripcion = nombre + " B";

            Assert.Equal("OK", servicio.UpdateMedicinas(medicina));

            // The rename shows in the active list under the same id.
            Assert.Contains(Json<List<tbl_TipoMedicina>>(servicio.cargarMedicinas(true)), m => m.tm_id == medicina.tm_id && m.tm_descripcion == nombre + " B");
        }

        [Fact]
        public void UnTipoDeDocumentoNuevoEsUnDocumentoYSeBuscaPorSuId()
        {
            Assert.Equal("OK", servicio.GuardarDocumentos(new tbl_TipoDocumento { td_descripcion = nombre, td_estado = "ACTIVO", td_usuario_creacion = "usuario.demo" }));
            // New document types are listed under "D" and not under "P" in cargarDocumentos'
            // second argument.
            tbl_TipoDocumento documento = Json<List<tbl_TipoDocumento>>(servicio.cargarDocumentos(true, "D")).Single(d => d.td_descripcion == nombre);
            Assert.DoesNotContain(Json<List<tbl_TipoDocumento>>(servicio.cargarDocumentos(true, "P")), d => d.td_id == documento.td_id);
            documento.td_estado = "INACTIVO";

            Assert.Equal("OK", servicio.UpdateDocumentos(documento));

            Assert.Equal("INACTIVO", Json<List<tbl_TipoDocumento>>(servicio.BuscarDocumentos(documento.td_id.ToString(), false)).Single().td_estado);
        }

        [Fact]
        public void LaReglaDeUnDocumentoPorTipoDeProductoSeGuardaSeLeeYSeActualiza()
        {
            // With no rule yet the answer is the text null, which Json would read as no rule.
            Assert.Equal("null", servicio.getParametrizadoById(tipoProducto, 1));
            servicio.saveParametrizado(new tbl_ParametrizadoTipoProducto { ptp_id_tipo_producto = tipoProducto, ptp_id_documento = 1, ptp_estado = true });
            // Document 5 is saved with ptp_estado unset, so it holds bool's default false.
            servicio.saveParametrizado(new tbl_ParametrizadoTipoProducto { ptp_id_tipo_producto = tipoProducto, ptp_id_documento = 5 });

            // The update leaves ptp_fechas_documento unset, and the read below expects it false
            // while obligatoriedad and estado are true.
            servicio.updateParametrizado(new tbl_ParametrizadoTipoProducto { ptp_id_tipo_producto = tipoProducto, ptp_id_documento = 1, ptp_estado = true, ptp_obligatoriedad = true });

            tbl_ParametrizadoTipoProducto regla = Json<tbl_ParametrizadoTipoProducto>(servicio.getParametrizadoById(tipoProducto, 1));
            Assert.True(regla.ptp_obligatoriedad && regla.ptp_estado && !regla.ptp_fechas_documento);
            // The list must hold both rules, document 1 before 5.
            Assert.Equal(new[] { 1, 5 }, Json<List<tbl_ParametrizadoTipoProducto>>(servicio.getParametrizado(tipoProducto)).Select(r => r.ptp_id_documento));
        }

        [Fact]
        public void LaClasificacionAtcSeBajaDeNivelPorElCodigoDelPadre()
        {
            // The caller passes the LIKE pattern itself; A% keeps the level-2 codes that start
            // with A.
            List<tbl_ClasificacionAtc> nivel2 = Json<List<tbl_ClasificacionAtc>>(servicio.getClasificacionAtcByTipoYAbreviatura("2", "A%"));

            Assert.NotEmpty(nivel2);
            Assert.All(nivel2, c => Assert.True(c.ca_clasificacion == 2 && c.ca_abreviatura.StartsWith("A")));
            // Part of a name, with its accent, finds the N02 entry.
            Assert.Contains(Json<List<tbl_ClasificacionAtc>>(servicio.ObtenerClasificacion("analgés")), c => c.ca_abreviatura == "N02");
        }

        [Fact]
        public void LosCatalogosDelFormularioEmpiezanPorSuFilaCero()
        {
            // Each of these lists must start with a row whose id is 0.
            Assert.Equal(0, Json<List<tbl_unidadmedida>>(servicio.CargarUnidades()).First().idunidadmedida);
            Assert.Equal(0, Json<List<tbl_origen_articulo>>(servicio.getCargarPaises()).First().id_origen);
            Assert.Equal(0, Json<List<SI_Condicion_Almacenamiento>>(servicio.getCondicionesAlmacenamiento()).First().coa_id_Condicion);
            Assert.Equal(0, Json<List<tbl_presentacion>>(servicio.getCargarPresentacion()).First().idpresentacion);
            List<int> concentraciones = Json<List<tbl_concentracion>>(servicio.getCargarConcentraciones()).Select(c => c.idconcentracion).ToList();
            // Concentrations must come sorted by id, 0 first.
            Assert.Equal(concentraciones.OrderBy(c => c), concentraciones);
            Assert.Equal(0, concentraciones.First());
        }

        [Fact]
        public void LasMarcasSeBuscanPorParteDeSuNombre()
        {
            Assert.True(Json<List<tbl_marca>>(servicio.getMarcas()).Count > 2);
            // gen in lower case finds both brands, in this order, so the search matches part of
            // the name regardless of case.
            Assert.Equal(new[] { "ALFA GEN", "GENÉRICO" }, Json<List<tbl_marca>>(servicio.getMarcasByDescripcion("gen")).Select(m => m.descripcion));
        }

        [Fact]
        public void PaisesCompaniaCompradoresYClasesDelProveedor()
        {
            DataTable paises = Json<DataTable>(servicio.getPaises());
            // Json.NET reads whole numbers in a DataTable as Int64, so id_origen is converted
            // rather than cast.
            Assert.Contains(paises.Rows.Cast<DataRow>(), r => (string)r["pais"] == "ECUADOR" && Convert.ToInt32(r["id_origen"]) == 1);
            Assert.Equal("0990000000001", servicio.getCompania("002").RucEmpresa);
            // An unknown company code gives null, not an empty object.
            Assert.Null(servicio.getCompania("999"));
            Assert.Contains(Json<List<tbl_compradores>>(servicio.getTbl_compradores()), c => c.numero_idcomprador == "0910000003" && c.comprador_asignado == "0910000005");
            Assert.Equal(new[] { "101", "102" }, Json<List<vta_ProveedorLaboratorio>>(servicio.getClasesBYProveedor("1790000001001")).Select(c => c.clase));
        }
    }
}
