/*
 * Each test gets a fresh class instance from xUnit, so a new service from Fabrica.Crear and a new
 * request id; the service answers JSON strings, which BaseDatos.Json turns back into entity lists
 * before they are compared with the database's rows. Dispose runs after every test, passing or
 * not, and deletes the restriction rows of that instance's request id, which only the restrictions
 * test creates.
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
    /// IServicioAdquisiciones through wcfProveedor, against the database: the request form's purchasing
    /// catalogues and the branch restrictions of a request (on a request id of its own, removed at the end).
    /// </summary>
    public class AdquisicionesTests : IDisposable
    {
        private readonly wcfProveedor servicio = Fabrica.Crear();
        /// <summary>
        /// Dropping the first six digits of the tick count keeps its fast-changing part: an
        /// 18-digit count leaves 12 digits, giving a 13-character id that starts with T.
        /// </summary>
        private readonly string solicitud = "T" + DateTime.Now.Ticks.ToString().Substring(6);

        public void Dispose()
        {
            Sql("DELETE FROM ppr.tbl_SolicitudArticulosRestricciones WHERE sar_idsolicitud = @solicitud", new { solicitud });
        }

        [Fact]
        public void CatalogosDeCodificacionDelFormulario()
        {
            // The ids must come in this exact order, not just be present.
            Assert.Equal(new[] { 1, 2, 3, 4 }, Json<List<tbl_tipo_articulo>>(servicio.GetTbl_Tipo_Articulos()).Select(t => t.id_tipo));
            Assert.Equal("PEDIÁTRICO", Json<List<tbl_articulo_consumidor>>(servicio.GetTbl_Articulo_Consumidores()).Single(c => c.id_consumidor == 2).descripcion);
            Assert.Equal("VO", Json<List<SI_Via_Administracion>>(servicio.GetI_Via_Administraciones()).Single(v => v.via_descripcion == "ORAL").via_abreviatura);
            Assert.Equal("ANL", Json<List<tbl_familia>>(servicio.GetTbl_Familias()).Single(f => f.idfamilia == 1).fla_abreviatura);
            Assert.Contains(Json<List<SI_Responsable_Articulo>>(servicio.GetSI_Responsable_Articulo()), r => r.rea_descripcion == "CALIDAD");
        }

        [Fact]
        public void ArbolDeCategoriasTieneUnaSolaRaizYCadaNivelSuPadre()
        {
            List<AI_CategoriaNivel2Articulo> niveles = Json<List<AI_CategoriaNivel2Articulo>>(servicio.getAI_CategoriaNivel2Articulo());

            // A parent code of 0 marks the root; exactly one row may have it, and every other
            // row's parent must be another row of the same list.
            Assert.Single(niveles, n => n.cna_codPadre == 0);
            Assert.All(niveles.Where(n => n.cna_codPadre != 0), n => Assert.Contains(niveles, p => p.cna_codNivel == n.cna_codPadre));
        }

        [Fact]
        public void DivisionesSonLasDeLaClaseDelLaboratorio()
        {
            List<tbl_lineas> lineas = Json<List<tbl_lineas>>(servicio.gettbl_lineasByClase("101"));

            Assert.Equal(new[] { "ALFA - LÍNEA ÉTICA", "ALFA - LÍNEA OTC" }, lineas.Select(l => l.descripcion));
            Assert.All(lineas, l => Assert.Equal("002", l.Compania));
        }

        [Fact]
        public void SucursalesSonSoloLasActivas()
        {
            List<VSucursal> sucursales = Json<List<VSucursal>>(servicio.getVSucursal());

            Assert.Contains(sucursales, s => s.Sucursal == "001" && s.Nombre == "MATRIZ GUAYAQUIL");
            Assert.DoesNotContain(sucursales, s => s.Sucursal == "099");
        }

        [Fact]
        public void RestriccionesDeUnaSolicitudSeGuardanConSuSucursalYSeLimpian()
        {
            // Branch 003 is saved before 001, yet they are read back as 001 then 003, so the order
            // comes from the service's query, not from insertion.
            servicio.guardarRestricciones(new tbl_SolicitudArticulosRestricciones { sar_idsolicitud = solicitud, sar_compania = "002", sar_sucursal = "003" });
            servicio.guardarRestricciones(new tbl_SolicitudArticulosRestricciones { sar_idsolicitud = solicitud, sar_compania = "002", sar_sucursal = "001" });

            List<tbl_SolicitudArticulosRestricciones> restricciones = Json<List<tbl_SolicitudArticulosRestricciones>>(servicio.Get_SolicitudRestriccionesBySolicitud(solicitud));
            Assert.Equal(new[] { "002-001 MATRIZ GUAYAQUIL", "002-003 CUENCA CENTRO" }, restricciones.Select(r => r.sar_compania + "-" + r.sar_sucursal + " " + r.VSucursal.Nombre));
            // Each restriction comes back with its VSucursal filled, and that branch must be the
            // one the row names.
            Assert.All(restricciones, r => Assert.Equal(r.sar_sucursal, r.VSucursal.Sucursal));
            Assert.Equal(new[] { "MATRIZ GUAYAQUIL", "CUENCA CENTRO" }, Json<List<VSucursal>>(servicio.getVSucursalBySolicitud(solicitud)).Select(s => s.Nombre));

            // After clearing, the delete in Dispose finds no rows for this request.
            servicio.limpiarRestriccionesBySolicitud(solicitud);
            Assert.Empty(Json<List<tbl_SolicitudArticulosRestricciones>>(servicio.Get_SolicitudRestriccionesBySolicitud(solicitud)));
        }
    }
}
