using Entidades;
using System.Collections.Generic;
using System.Data;
using System;

namespace Servicio
{
    // Methods of IServicioParametrizado not written yet: each moves to ServicioParametrizado.cs when it is written, and this file goes.
    public partial class ServicioParametrizado
    {
        public List<Proveedor> getProveedoresByComprador(string id_comprador)
        {
            throw new NotImplementedException();
        }

        public proveedores_compradores getProveedores_compradores(string compania, string tipo_idcomprador, string numero_idcomprador, string tipo_idproveedor, string numero_idproveedor)
        {
            throw new NotImplementedException();
        }

        public string createProveedores_compradores(proveedores_compradores p)
        {
            throw new NotImplementedException();
        }

        public string updateProveedores_compradores(proveedores_compradores p)
        {
            throw new NotImplementedException();
        }

        public string deleteProveedores_compradores(string compania, string tipo_idcomprador, string numero_idcomprador, string tipo_idproveedor, string numero_idproveedor)
        {
            throw new NotImplementedException();
        }

        public string copiarProveedores(string idCompradorDesde, string idCompradorhasta)
        {
            throw new NotImplementedException();
        }

        public string replicarProveedores(string idCompradorDesde, string idCompradorhasta)
        {
            throw new NotImplementedException();
        }

        public List<pa_CompradoresProveedor> getpa_CompradoresProveedorAll(string numero_idProveedor)
        {
            throw new NotImplementedException();
        }

        public List<Proveedor> GetProveedoresByFiltro(string cadena, int opcion)
        {
            throw new NotImplementedException();
        }

        public Proveedor getProveedorById(string numero_idproveedor)
        {
            throw new NotImplementedException();
        }

        public void actualizarProveedor(Proveedor p)
        {
            throw new NotImplementedException();
        }

        public AtributosProveedor GetAtributosProveedor(string ruc)
        {
            throw new NotImplementedException();
        }

        public List<pa_VerificarExistenciaCodigoBarra> getpa_VerificarExistenciaCodigoBarra(string codigoBarra)
        {
            throw new NotImplementedException();
        }

        public List<tbl_ParametrizadoCodRetencion> getParametrizadoCodRetencion()
        {
            throw new NotImplementedException();
        }

        public tbl_ParametrizadoCodRetencion getParametrizadoCodRetencionByID(string codigo)
        {
            throw new NotImplementedException();
        }

        public void guardarParamaetrizacionRetencion(tbl_ParametrizadoCodRetencion p)
        {
            throw new NotImplementedException();
        }

        public void actualizarParamaetrizacionRetencion(tbl_ParametrizadoCodRetencion p, string codigo)
        {
            throw new NotImplementedException();
        }

        public void guardarLogParamaetrizacionRetencion(tbl_log_ParametrizadoCodRetencion p)
        {
            throw new NotImplementedException();
        }

        public List<tbl_motivoretencion> getMotivosRetencionesByTipo(string tipo)
        {
            throw new NotImplementedException();
        }

        public DataTable getParametrizadoCodRetencionPorcentaje()
        {
            throw new NotImplementedException();
        }

        public List<tbl_TipoUnidadMedida> GetAllTbl_TipoUnidadMedida()
        {
            throw new NotImplementedException();
        }

        public List<tbl_TipoEmbalajePrimario> GetAllTbl_TipoEmbalajePrimario()
        {
            throw new NotImplementedException();
        }

        public List<tbl_TipoEmbalajeSecundario> GetAllTbl_TipoEmbalajeSecundario()
        {
            throw new NotImplementedException();
        }

        public tbl_TipoUnidadMedida GetTbl_TipoUnidadMedida(int id)
        {
            throw new NotImplementedException();
        }

        public tbl_TipoEmbalajePrimario GetTbl_TipoEmbalajePrimario(int id)
        {
            throw new NotImplementedException();
        }

        public tbl_TipoEmbalajeSecundario GetTbl_TipoEmbalajeSecundario(int id)
        {
            throw new NotImplementedException();
        }

        public string UpdateTbl_TipoUnidadMedida(tbl_TipoUnidadMedida obj)
        {
            throw new NotImplementedException();
        }

        public string UpdateTbl_TipoEmbalajePrimario(tbl_TipoEmbalajePrimario obj)
        {
            throw new NotImplementedException();
        }

        public string UpdateTbl_TipoEmbalajeSecundario(tbl_TipoEmbalajeSecundario obj)
        {
            throw new NotImplementedException();
        }

        public string CreateTbl_TipoUnidadMedida(tbl_TipoUnidadMedida obj)
        {
            throw new NotImplementedException();
        }

        public string CreateTbl_TipoEmbalajePrimario(tbl_TipoEmbalajePrimario obj)
        {
            throw new NotImplementedException();
        }

        public string CreateTbl_TipoEmbalajeSecundario(tbl_TipoEmbalajeSecundario obj)
        {
            throw new NotImplementedException();
        }
    }
}
