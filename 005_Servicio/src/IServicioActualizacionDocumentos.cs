/*
 * Every member is abstract, so the behaviour lives in whichever class implements this interface.
 * Most lookups take plain string filters and return lists of entities. The create and update
 * members return a string, while the bulk create returns nothing. The document filter and the
 * report filter take the same six string parameters in the same order, so one set of filter values
 * can be passed to both.
 */
using System.Collections.Generic;
using System.Data;
using Entidades;

namespace IServicio
{
    /// <summary>
    /// Suppliers' document update requests, document reports and notifications, article and barcode lookup.
    /// </summary>
    public interface IServicioActualizacionDocumentos
    {
        #region DOCUMENTOS
        List<tbl_ActualizacionDocumentos> GetTbl_ActualizacionDocumentosByFiltro(string numero_idproveedor, string codigo_ean, string tipo_doc, string clase, string nombre_prod, string estado_documento);
        tbl_ActualizacionDocumentos GetTbl_ActualizacionDocumentosByID(string id);
        string UpdateTbl_ActualizacionDocumentos(tbl_ActualizacionDocumentos documento);
        string CreateTbl_ActualizacionDocumentos(tbl_ActualizacionDocumentos documento);
        /// <summary>
        /// Unlike CreateTbl_ActualizacionDocumentos, this returns no string, so a caller gets no
        /// result back for the items in the list.
        /// </summary>
        void CreateTbl_ActualizacionDocumentosList(List<tbl_ActualizacionDocumentos> documentos);
        List<Proveedor> getProveedoresModificacionDocumentos();
        #endregion

        #region REPORTES Y NOTIFICACIONES
        /// <summary>
        /// Same filters as GetTbl_ActualizacionDocumentosByFiltro, but the result is
        /// vta_ReporteDocumentos rows instead of tbl_ActualizacionDocumentos entities.
        /// </summary>
        List<vta_ReporteDocumentos> getvta_ReporteDocumentosByFiltro(string numero_idproveedor, string codigo_ean, string tipo_doc, string clase, string nombre_prod, string estado_documento);
        List<vta_DocumentosTecnicosPorVencer> getvta_DocumentosTecnicosPorVencerAll();
        string createTbl_EstadoNotificacionDocumento(tbl_EstadoNotificacionDocumento estado);
        string updateTbl_EstadoNotificacionDocumento(tbl_EstadoNotificacionDocumento estado);
        List<tbl_UsuarioProveedorComprador> getUsuariosProveedorCompradorPorIdProveedorALL(string id_proveedor, string clase);
        #endregion

        #region PRODUCTOS Y CODIGOS DE BARRAS
        /// <summary>
        /// Codigos is a single string, not a list; the three barcode lookups differ only in name,
        /// and each returns a list rather than a single row.
        /// </summary>
        List<tbl_articulos_codigosbarra> getTbl_articulos_codigosbarrasByCodigos(string codigos);
        List<tbl_articulos_codigosbarra> getTbl_articulos_codigosbarrasByCodigo(string codigo);
        List<tbl_articulos_codigosbarra> getTbl_articulos_codigosbarrasByCodigoExiste(string codigo);
        List<tbl_articulos> getTbl_articulosByCodigoOrNombre(string codigo, string nombre);
        List<vta_DocumentosArticulos> getvta_DocumentosArticulosCodigoOrNombre(string codigo, string nombre, string id_proveedor, string clase);
        // No entity exists for the view vta_CodigosBarraDescripcion: its rows are returned as they are.
        DataTable GetVta_CodigosBarraDescripcionByCodigoNombre(string codigo, string nombre);
        #endregion
    }
}
