/*
 * Serves acquisition catalogues and the branch restrictions of an article request. Catalogue lists
 * return only rows in state 'A', except the category tree, and lines are read by class.
 * Restrictions live in ppr.tbl_SolicitudArticulosRestricciones keyed by request. They are read
 * either as bare branches or as restriction rows carrying their branch. They are added one row per
 * call and cleared all at once per request. Each call uses its own connection.
 */
using Entidades;
using System.Collections.Generic;
using System.Linq;
using Dapper;
using IServicio;
using Npgsql;

namespace Servicio
{
    public partial class ServicioAdquisiciones : IServicioAdquisiciones
    {
        /// <summary>
        /// Only state 'A' rows, ordered by id; the consumer, type, family and responsible lists
        /// below follow the same pattern.
        /// </summary>
        public List<SI_Via_Administracion> GetI_Via_Administraciones()
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                return conexion.Query<SI_Via_Administracion>("SELECT * FROM dbo.SI_Via_Administracion WHERE via_estado = 'A' ORDER BY via_id_administracion").ToList();
            }
        }

        public List<tbl_articulo_consumidor> GetTbl_Articulo_Consumidores()
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                return conexion.Query<tbl_articulo_consumidor>("SELECT * FROM dbo.tbl_articulo_consumidor WHERE estado = 'A' ORDER BY id_consumidor").ToList();
            }
        }

        public List<tbl_tipo_articulo> GetTbl_Tipo_Articulos()
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                return conexion.Query<tbl_tipo_articulo>("SELECT * FROM dbo.tbl_tipo_articulo WHERE estado = 'A' ORDER BY id_tipo").ToList();
            }
        }

        public List<tbl_familia> GetTbl_Familias()
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                return conexion.Query<tbl_familia>("SELECT * FROM dbo.tbl_familia WHERE estado = 'A' ORDER BY idfamilia").ToList();
            }
        }

        // The whole category tree: the form builds it from the root (cna_codPadre 0) down.
        public List<AI_CategoriaNivel2Articulo> getAI_CategoriaNivel2Articulo()
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // No state filter: every category is returned. Rows with lower cna_profundidad
                // come first, then by cna_numeroNivel within a depth.
                return conexion.Query<AI_CategoriaNivel2Articulo>("SELECT * FROM dbo.AI_CategoriaNivel2Articulo ORDER BY cna_profundidad, cna_numeroNivel").ToList();
            }
        }

        public List<SI_Responsable_Articulo> GetSI_Responsable_Articulo()
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                return conexion.Query<SI_Responsable_Articulo>("SELECT * FROM dbo.SI_Responsable_Articulo WHERE rea_estado = 'A' ORDER BY rea_id_responsable").ToList();
            }
        }

        public List<tbl_lineas> gettbl_lineasByClase(string clase)
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // Only four columns are read, so the other properties of tbl_lineas keep their
                // defaults. A null clase matches no line.
                return conexion.Query<tbl_lineas>("SELECT Compania, linea, clase, descripcion FROM dbo.tbl_lineas WHERE clase = @clase AND estado = 'A' ORDER BY Compania, linea", new { clase }).ToList();
            }
        }

        #region RESTRICCIONES POR SUCURSAL
        public List<VSucursal> getVSucursal()
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                return conexion.Query<VSucursal>("SELECT * FROM dbo.VSucursal ORDER BY Compania, Sucursal").ToList();
            }
        }

        // The branches a request may not be sold in.
        public List<VSucursal> getVsucursalBySolicitud(string idSolicitud)
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // Inner join: a restriction whose branch is missing from VSucursal is left out
                // here, whereas Get_SolicitudRestriccionesBySolicitud keeps it.
                return conexion.Query<VSucursal>("SELECT v.* FROM dbo.VSucursal v JOIN ppr.tbl_SolicitudArticulosRestricciones r ON r.sar_compania = v.Compania AND r.sar_sucursal = v.Sucursal WHERE r.sar_idsolicitud = @idSolicitud ORDER BY v.Compania, v.Sucursal", new { idSolicitud }).ToList();
            }
        }

        // Each restriction with its branch (null when the branch is no longer active).
        public List<tbl_SolicitudArticulosRestricciones> Get_SolicitudRestriccionesBySolicitud(string idSolicitud)
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // Dapper starts the VSucursal object at the first column named compania, ignoring
                // case. The restriction's own columns are prefixed sar_, so that column is
                // v.Compania.
                return conexion.Query<tbl_SolicitudArticulosRestricciones, VSucursal, tbl_SolicitudArticulosRestricciones>(
                    "SELECT r.*, v.* FROM ppr.tbl_SolicitudArticulosRestricciones r LEFT JOIN dbo.VSucursal v ON v.Compania = r.sar_compania AND v.Sucursal = r.sar_sucursal WHERE r.sar_idsolicitud = @idSolicitud ORDER BY r.sar_compania, r.sar_sucursal",
                    (r, v) => { r.VSucursal = v; return r; }, new { idSolicitud }, splitOn: "compania").ToList();
            }
        }

        public void guardarRestricciones(tbl_SolicitudArticulosRestricciones sar)
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // One row per call, with no check for an existing row for the same branch.
                conexion.Execute("INSERT INTO ppr.tbl_SolicitudArticulosRestricciones (sar_idsolicitud, sar_compania, sar_sucursal) VALUES (@sar_idsolicitud, @sar_compania, @sar_sucursal)", sar);
            }
        }

        public void limpiarRestriccionesBySolicitud(string idSolicitud)
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // Removes every restriction of the request; with none stored it changes nothing.
                conexion.Execute("DELETE FROM ppr.tbl_SolicitudArticulosRestricciones WHERE sar_idsolicitud = @idSolicitud", new { idSolicitud });
            }
        }
        #endregion
    }
}
