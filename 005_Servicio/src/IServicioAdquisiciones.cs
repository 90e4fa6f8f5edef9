/*
 * The catalogue getters take no arguments and return whole lists, except the line lookup, which is
 * filtered by clase. The branch-restriction members are keyed by a request id passed as a string.
 */
using System.Collections.Generic;
using Entidades;

namespace IServicio
{
    /// <summary>
    /// Purchasing catalogues of the request form and the branch restrictions of a request.
    /// </summary>
    public interface IServicioAdquisiciones
    {
        List<SI_Via_Administracion> GetI_Via_Administraciones();
        List<tbl_articulo_consumidor> GetTbl_Articulo_Consumidores();
        List<tbl_tipo_articulo> GetTbl_Tipo_Articulos();
        List<tbl_familia> GetTbl_Familias();
        List<AI_CategoriaNivel2Articulo> getAI_CategoriaNivel2Articulo();
        List<SI_Responsable_Articulo> GetSI_Responsable_Articulo();
        List<tbl_lineas> gettbl_lineasByClase(string clase);

        #region RESTRICCIONES POR SUCURSAL
        List<VSucursal> getVSucursal();
        /// <summary>
        /// Takes the same string request id as the restriction members below it, while getVSucursal
        /// takes none.
        /// </summary>
        List<VSucursal> getVsucursalBySolicitud(string idSolicitud);
        List<tbl_SolicitudArticulosRestricciones> Get_SolicitudRestriccionesBySolicitud(string idSolicitud);
        void guardarRestricciones(tbl_SolicitudArticulosRestricciones sar);
        void limpiarRestriccionesBySolicitud(string idSolicitud);
        #endregion
    }
}
