/*
 * The buyer-supplier getter and delete both address a link by a five-part key: compania, buyer id
 * type and number, and supplier id type and number. The create and update members take the whole
 * proveedores_compradores entity instead. The retention members are reads, a save, an update keyed
 * by a separate codigo, and a log save. Each of the three packaging and unit tables has the same
 * four members: list all, get by int id, update and create, with the last two returning a string.
 */
using System.Collections.Generic;
using System.Data;
using Entidades;

namespace IServicio
{
    /// <summary>
    /// Buyer-supplier assignment, supplier data, withholding parameters and the packaging and unit catalogues.
    /// </summary>
    public interface IServicioParametrizado
    {
        #region PROVEEDORES-COMPRADORES
        List<Proveedor> getProveedoresByComprador(string id_comprador);
        proveedores_compradores getProveedores_compradores(string compania, string tipo_idcomprador, string numero_idcomprador, string tipo_idproveedor, string numero_idproveedor);
        string createProveedores_compradores(proveedores_compradores p);
        string updateProveedores_compradores(proveedores_compradores p);
        string deleteProveedores_compradores(string compania, string tipo_idcomprador, string numero_idcomprador, string tipo_idproveedor, string numero_idproveedor);
        /// <summary>
        /// copiarProveedores and replicarProveedores take the same source and target buyer ids and
        /// both return a string, so the signatures alone do not tell them apart.
        /// </summary>
        string copiarProveedores(string idCompradorDesde, string idCompradorhasta);
        string replicarProveedores(string idCompradorDesde, string idCompradorhasta);
        List<pa_CompradoresProveedor> getpa_CompradoresProveedorAll(string numero_idProveedor);
        #endregion

        #region PROVEEDORES
        /// <summary>
        /// Pairs a search string, cadena, with an int opcion, the same shape as BuscarProveedor and
        /// BuscarProveedorComprador in the users contract.
        /// </summary>
        List<Proveedor> GetProveedoresByFiltro(string cadena, int opcion);
        Proveedor getProveedorById(string numero_idproveedor);
        void actualizarProveedor(Proveedor p);
        AtributosProveedor GetAtributosProveedor(string ruc);
        List<pa_VerificarExistenciaCodigoBarra> getpa_VerificarExistenciaCodigoBarra(string codigoBarra);
        #endregion

        #region RETENCIONES
        List<tbl_ParametrizadoCodRetencion> getParametrizadoCodRetencion();
        tbl_ParametrizadoCodRetencion getParametrizadoCodRetencionByID(string codigo);
        void guardarParamaetrizacionRetencion(tbl_ParametrizadoCodRetencion p);
        /// <summary>
        /// Receives the codigo apart from the entity; it is the same kind of string key that
        /// getParametrizadoCodRetencionByID takes.
        /// </summary>
        void actualizarParamaetrizacionRetencion(tbl_ParametrizadoCodRetencion p, string codigo);
        /// <summary>
        /// Log entries use their own tbl_log_ParametrizadoCodRetencion type and return nothing,
        /// like the save and update above.
        /// </summary>
        void guardarLogParamaetrizacionRetencion(tbl_log_ParametrizadoCodRetencion p);
        List<tbl_motivoretencion> getMotivosRetencionesByTipo(string tipo);
        // No caller reads this result and no entity names its shape: the rows are returned as they are.
        DataTable getParametrizadoCodRetencionPorcentaje();
        #endregion

        #region TABLAS PARAMETRIZADO
        /// <summary>
        /// Each getter in this group takes an int id, while each update and create takes the whole
        /// entity and returns a string.
        /// </summary>
        List<tbl_TipoUnidadMedida> GetAllTbl_TipoUnidadMedida();
        List<tbl_TipoEmbalajePrimario> GetAllTbl_TipoEmbalajePrimario();
        List<tbl_TipoEmbalajeSecundario> GetAllTbl_TipoEmbalajeSecundario();
        tbl_TipoUnidadMedida GetTbl_TipoUnidadMedida(int id);
        tbl_TipoEmbalajePrimario GetTbl_TipoEmbalajePrimario(int id);
        tbl_TipoEmbalajeSecundario GetTbl_TipoEmbalajeSecundario(int id);
        string UpdateTbl_TipoUnidadMedida(tbl_TipoUnidadMedida obj);
        string UpdateTbl_TipoEmbalajePrimario(tbl_TipoEmbalajePrimario obj);
        string UpdateTbl_TipoEmbalajeSecundario(tbl_TipoEmbalajeSecundario obj);
        string CreateTbl_TipoUnidadMedida(tbl_TipoUnidadMedida obj);
        string CreateTbl_TipoEmbalajePrimario(tbl_TipoEmbalajePrimario obj);
        string CreateTbl_TipoEmbalajeSecundario(tbl_TipoEmbalajeSecundario obj);
        #endregion
    }
}
