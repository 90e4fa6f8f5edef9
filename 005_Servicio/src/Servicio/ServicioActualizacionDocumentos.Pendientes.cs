using Entidades;
using System.Collections.Generic;
using System.Data;
using System;

namespace Servicio
{
    // Methods of IServicioActualizacionDocumentos not written yet: each moves to ServicioActualizacionDocumentos.cs when it is written, and this file goes.
    public partial class ServicioActualizacionDocumentos
    {
        public List<tbl_ActualizacionDocumentos> GetTbl_ActualizacionDocumentosByFiltro(string numero_idproveedor, string codigo_ean, string tipo_doc, string clase, string nombre_prod, string estado_documento)
        {
            throw new NotImplementedException();
        }

        public tbl_ActualizacionDocumentos GetTbl_ActualizacionDocumentosByID(string id)
        {
            throw new NotImplementedException();
        }

        public string UpdateTbl_ActualizacionDocumentos(tbl_ActualizacionDocumentos documento)
        {
            throw new NotImplementedException();
        }

        public string CreateTbl_ActualizacionDocumentos(tbl_ActualizacionDocumentos documento)
        {
            throw new NotImplementedException();
        }

        public void CreateTbl_ActualizacionDocumentosList(List<tbl_ActualizacionDocumentos> documentos)
        {
            throw new NotImplementedException();
        }

        public List<Proveedor> getProveedoresModificacionDocumentos()
        {
            throw new NotImplementedException();
        }

        public List<vta_ReporteDocumentos> getvta_ReporteDocumentosByFiltro(string numero_idproveedor, string codigo_ean, string tipo_doc, string clase, string nombre_prod, string estado_documento)
        {
            throw new NotImplementedException();
        }

        public List<vta_DocumentosTecnicosPorVencer> getvta_DocumentosTecnicosPorVencerAll()
        {
            throw new NotImplementedException();
        }

        public string createTbl_EstadoNotificacionDocumento(tbl_EstadoNotificacionDocumento estado)
        {
            throw new NotImplementedException();
        }

        public string updateTbl_EstadoNotificacionDocumento(tbl_EstadoNotificacionDocumento estado)
        {
            throw new NotImplementedException();
        }

        public List<tbl_UsuarioProveedorComprador> getUsuariosProveedorCompradorPorIdProveedorALL(string id_proveedor, string clase)
        {
            throw new NotImplementedException();
        }

        public List<tbl_articulos_codigosbarra> getTbl_articulos_codigosbarrasByCodigos(string codigos)
        {
            throw new NotImplementedException();
        }

        public List<tbl_articulos_codigosbarra> getTbl_articulos_codigosbarrasByCodigo(string codigo)
        {
            throw new NotImplementedException();
        }

        public List<tbl_articulos_codigosbarra> getTbl_articulos_codigosbarrasByCodigoExiste(string codigo)
        {
            throw new NotImplementedException();
        }

        public List<tbl_articulos> getTbl_articulosByCodigoOrNombre(string codigo, string nombre)
        {
            throw new NotImplementedException();
        }

        public List<vta_DocumentosArticulos> getvta_DocumentosArticulosCodigoOrNombre(string codigo, string nombre, string id_proveedor, string clase)
        {
            throw new NotImplementedException();
        }

        public DataTable GetVta_CodigosBarraDescripcionByCodigoNombre(string codigo, string nombre)
        {
            throw new NotImplementedException();
        }
    }
}
