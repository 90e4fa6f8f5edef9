/*
 * Requests, request documents, expiry dates, catalogues, invoices, purchase orders, supplier
 * articles and debts each sit in their own region. Filters are mostly strings, including dates
 * such as fechaDesde and fechaHasta. Ids are strings in some members and int or long in others, so
 * every call must match its own signature. Create, update and delete members mostly return a
 * string, and the exports return byte arrays.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Entidades;
using Entidades.BaseProveedores;

namespace IServicio
{
    /// <summary>
    /// Product requests and their documents, the request form's catalogues, invoices and purchase orders.
    /// </summary>
    public interface IServicioFacturas
    {
        #region SOLICITUDES DE ARTICULOS
        /// <summary>
        /// A bool, cargainicial, is the only parameter here, while the variants below add string
        /// filters over the same vta_CreacionProductos rows.
        /// </summary>
        List<vta_CreacionProductos> GetVta_CreacionProductos(bool cargainicial);
        List<vta_CreacionProductos> GetVta_CreacionProductosFiltro(string fechaDesde, string fechaHasta, string tipoProducto, string estado, string idProveedor);
        /// <summary>
        /// Mixes string filters with a bool administrador; the dates are strings, so their format
        /// is not enforced by the type.
        /// </summary>
        List<vta_CreacionProductos> GetVta_CreacionProductosFiltroAdministracion(string idComprador, string estado, bool administrador, string fechaDesde, string fechaHasta, string nombreProd, string tipoProducto, string idProveedor, string num_solicitud);
        List<vta_CreacionProductos> GetVta_CreacionProductosByIdSolicitud(string idSolicitud);
        List<vta_CreacionProductos> GetVta_CreacionProductosByCompradorAndEstado(string numero_idcomprador, string estado, bool reporte, string id_solicitud, string nombre_razon);
        /// <summary>
        /// Same as the previous member, but with two estado parameters instead of one.
        /// </summary>
        List<vta_CreacionProductos> GetVta_CreacionProductosByCompradorAndEstado2(string numero_idcomprador, string estado1, string estado2, bool reporte, string id_solicitud, string nombre_razon);
        List<vta_CreacionProductos> getVta_CreacionProductosByRucAndClase(string ruc, bool cargaInicial);
        List<tbl_SolicitudArticulos> getCargarSolicitud(string solicitud);
        List<tbl_SolicitudArticulos> getMaxSolicitud();
        /// <summary>
        /// Follows the same pattern as BuscarProductos, BuscarMedicinas and BuscarDocumentos: a
        /// search string followed by a bool named x.
        /// </summary>
        List<tbl_SolicitudArticulos> getVerificarSolicitud(string producto, bool x);
        string getGuardarPoducto(tbl_SolicitudArticulos soli);
        /// <summary>
        /// Takes a whole list of requests but returns a single string, so one result covers the
        /// batch.
        /// </summary>
        string getGuardarPoductoMasivo(List<tbl_SolicitudArticulos> soli);
        string getUpdatePoducto(tbl_SolicitudArticulos soli, List<tbl_SolicitudCodigoBarras> barras);
        /// <summary>
        /// Extends getUpdatePoducto with a list of tbl_OtraConcentracion, the entity that
        /// getOtraConcentracion reads by request id.
        /// </summary>
        string getUpdatePoducto2(tbl_SolicitudArticulos soli, List<tbl_SolicitudCodigoBarras> barras, List<tbl_OtraConcentracion> concentracion);
        List<tbl_SolicitudCodigoBarras> getCodioBarras(string id_solicitud);
        List<tbl_SolicitudCodigoBarras> getCodSolBarras(string sca_ean13);
        List<tbl_OtraConcentracion> getOtraConcentracion(string id_solicitud);
        string SaveLog_Estado_SolicitudArticulo(tbl_log_Estado_SolicitudArticulo log);
        List<Combo> getEstadosAdministradorSolicitudArticulo();
        List<Combo> getNombreCompradorSolicitudArticulo();
        List<tbl_proveedores_compradores> getCompradoresProveedor(string idproveedor);
        List<Combo> getLaboratorioPorProveedor(string ruc);
        List<string> getArticuloPorCodigo(string codigo);
        #endregion

        #region DOCUMENTOS DE SOLICITUDES
        /// <summary>
        /// The document getters overlap. This one combines request, product type, document type and
        /// module, and its bool obtenerData also appears on getDocumentoByID.
        /// </summary>
        tbl_DocumentosSolicitudArticulos getDocumentoBySolicitudTipoProdAndModulo(string idSolicitud, string tipoProd, string tipoDoc, bool obtenerData, string modulo);
        tbl_DocumentosSolicitudArticulos getDocumentoBySolicitudAndModulo(string idSolicitud, string modulo);
        /// <summary>
        /// Here the document type is a long, while getDocumentoBySolicitudTipoProdAndModulo takes
        /// it as a string.
        /// </summary>
        tbl_DocumentosSolicitudArticulos getDocumentoBySolicitudModuloTipoDoc(string idSolicitud, long tipoDocumento, string modulo);
        /// <summary>
        /// The document id is an int here, but getDocumentosSolicitudByID takes it as a string
        /// together with a condicion string.
        /// </summary>
        tbl_DocumentosSolicitudArticulos getDocumentoByID(int idDocumento, bool obtenerData);
        tbl_DocumentosSolicitudArticulos getDocumentosSolicitudByID(string iddocumento, string condicion);
        List<tbl_DocumentosSolicitudArticulos> obtenerDocumentodSolicitudes(string idsolicitud, string tipoArchivo, string modulo);
        List<tbl_DocumentosSolicitudArticulos> obtenerDocumentodSolicitudesAndTipo(string idsolicitud, string tipoArchivo);
        List<tbl_DocumentosSolicitudArticulos> getDocumentosSolicitudesByCompradorAndModulo(string idComprador, string modulo, string solicitudes);
        string GuardarDocumentosSolicitudArticulos(tbl_DocumentosSolicitudArticulos documento);
        /// <summary>
        /// There are two update members for the same entity: this one returns a string, and
        /// UpdateDocumentosSolicitudArticulos returns nothing.
        /// </summary>
        string updatetbl_DocumentosSolicitudArticulos(tbl_DocumentosSolicitudArticulos documento);
        void UpdateDocumentosSolicitudArticulos(tbl_DocumentosSolicitudArticulos documento);
        string eliminarDocumentoSolicitud(tbl_DocumentosSolicitudArticulos doc);
        /// <summary>
        /// Takes only the request id, unlike eliminarDocumentoSolicitud, which takes a single
        /// document entity.
        /// </summary>
        string EliminarDocumentosSolicitudArticulos(string idsolicitud);
        #endregion

        #region VENCIMIENTO DE DOCUMENTOS Y REGISTRO SANITARIO
        // No entity exists for the view vta_ActualizacionDocumentos: its rows are returned as they are.
        DataTable Getvta_ActualizacionDocumentosFiltro(string codigoEAN, string nombreProducto, string tipoProducto, string idProveedor, string clase, bool porVencer);
        /// <summary>
        /// Same view as the filtered variant above, without the code, name and product-type
        /// filters; porVencer is a bool on both.
        /// </summary>
        DataTable GetVta_ActualizacionDocumentos(string clase, string idProveedor, bool porVencer);
        List<vta_DocumentosPorVencer> gevta_DocumentosPorVencerFiltro(string fechaVencimiento, string tipoDocumento, string codigoEAN, string nombreProducto);
        List<vta_DocumentosPorVencer> gevta_DocumentosPorVencerByProveedor(string idProveedor, bool porVencer);
        string CreateAI_RegistroSanitarioArticulo(AI_RegistroSanitarioArticulo doc);
        AI_RegistroSanitarioArticulo GetAI_RegistroSanitarioArticulo(string codigoProducto, string codigoDocumento);
        #endregion

        #region CATALOGOS
        List<tbl_TipoProducto> cargarProductos(bool activos);
        List<tbl_TipoProducto> BuscarProductos(string producto, bool x);
        string GuardarProductos(tbl_TipoProducto producto);
        string UpdateProductos(tbl_TipoProducto producto);
        List<tbl_TipoMedicina> cargarMedicinas(bool activos);
        List<tbl_TipoMedicina> BuscarMedicinas(string Medicina, bool x);
        string GuardarMedicinas(tbl_TipoMedicina Medicina);
        string UpdateMedicinas(tbl_TipoMedicina Medicina);
        /// <summary>
        /// Unlike cargarProductos and cargarMedicinas, this list also takes a tipo string alongside
        /// the activos flag.
        /// </summary>
        List<tbl_TipoDocumento> cargarDocumentos(bool activos, string tipo);
        List<tbl_TipoDocumento> BuscarDocumentos(string Documento, bool x);
        string GuardarDocumentos(tbl_TipoDocumento Documento);
        string UpdateDocumentos(tbl_TipoDocumento Documento);
        void saveParametrizado(tbl_ParametrizadoTipoProducto ptp);
        void updateParametrizado(tbl_ParametrizadoTipoProducto ptp);
        /// <summary>
        /// Takes the pair of int keys tipoProducto and idDocumento and returns one entity;
        /// getParametrizado takes only the first key and returns a list.
        /// </summary>
        tbl_ParametrizadoTipoProducto getParametrizadoById(int tipoProducto, int idDocumento);
        List<tbl_ParametrizadoTipoProducto> getParametrizado(int tipoProducto);
        List<tbl_ClasificacionAtc> ObtenerClasificacion(string producto);
        List<tbl_ClasificacionAtc> getClasificacionAtcByTipoYAbreviatura(string clasificacion, string abreviatura);
        List<tbl_marca> getMarcas();
        List<tbl_marca> getMarcasByDescripcion(string descripcion);
        List<tbl_unidadmedida> CargarUnidades();
        /// <summary>
        /// Returns entities, while getPaises below returns rows as a DataTable.
        /// </summary>
        List<tbl_origen_articulo> getCargarPaises();
        // No entity exists for ppr.tbl_pais_articulo: its rows are returned as they are.
        DataTable getPaises();
        List<SI_Condicion_Almacenamiento> getCondicionesAlmacenamiento();
        List<tbl_presentacion> getCargarPresentacion();
        List<tbl_concentracion> getCargarConcentraciones();
        Companias getCompania(string codigo_compania);
        List<tbl_compradores> getTbl_compradores();
        List<vta_ProveedorLaboratorio> getClasesBYProveedor(string proveedor);
        #endregion

        #region FACTURAS
        /// <summary>
        /// The invoice arrives as a string together with the bool esfacturaxml, and the purchase
        /// orders arrive as one string, numeros_ordencompra, rather than a list.
        /// </summary>
        Factura ProcesarFacturas(string numero_idproveedor, string xmlfactura, string numeros_ordencompra, bool esfacturaxml);
        Factura ProcesarFacturaManual(string jsonFactura, string numeros_ordencompra);
        /// <summary>
        /// Both the invoice and the purchase-order list arrive as strings; the invoice parameter
        /// has the same name, jsonFactura, as in ProcesarFacturaManual.
        /// </summary>
        string GrabarFactura(string jsonFactura, string listoc);
        List<Factura> BuscarFacturas(string numero_idproveedor, string tipo_documento, string fecha_inicio, string fecha_fin, string numerodocumento);
        string FacturasPendientesNotasCredito(string numero_idproveedor);
        /// <summary>
        /// All eight values, including the range bounds and fechacaducidad, are strings, so the
        /// compiler checks no date or number here.
        /// </summary>
        string IngresarAutorizacion(string rangoinicial, string rangofinal, string nrofactura, string serie_factura, string fechacaducidad, string nroautorizacion, string tipo_iddocumetno, string rucproveedor);
        /// <summary>
        /// Takes one DetalleCuadre, the type that ObtenerDetalle returns for a purchase order,
        /// together with a local code.
        /// </summary>
        string Retornar_controlR(DetalleCuadre item, string codigo_local);
        List<DetalleCuadre> ObtenerDetalle(string numero_orden);
        List<tbl_FacturaDetalleLotes> GetFacturaDetallesLotes(string ruc, string nroFactura);
        string ActualizarRetencionFactura(string factura);
        string EliminarFacturaPortal(string numero_orden_compra, string numfactura, string ruc, string tipo);
        #endregion

        #region ORDENES DE COMPRA
        List<OrdenCompra> BuscarOrdenesCompraPendientes(string numero_idproveedor);
        /// <summary>
        /// Clase is a List&lt;string&gt; here, while most other members take a single clase string.
        /// </summary>
        List<ConsultaOrdenCompra> BuscarOrdenesCompra(string fecha_desde, string fecha_hasta, string estado, string numeroorden, string ruc, List<string> clase);
        /// <summary>
        /// Receives an array of purchase order numbers and returns one string for all of them.
        /// </summary>
        string setCambioEstadoOrdenesCompra(string[] num_orden_compra);
        byte[] getOrdenCompraXLSX(string numero_orden_compra);
        byte[] getOrdenCompraTXT(string numero_orden_compra);
        byte[] getOrdenCompraPDF(string numero_orden_compra);
        /// <summary>
        /// The three bools are named after the PDF, TXT and Excel formats that are also exported
        /// one order at a time above, while the orders arrive as one string.
        /// </summary>
        byte[] getPaqueteOrdenCompra(string ordenes_compra, bool ext_pdf, bool ext_txt, bool ext_excel);
        #endregion

        #region ARTICULOS PROVEEDOR
        List<ArticuloUnidadProveedor> obtenerArticuloUnidadesP(string tipo, string ruc, string clase, string codigo_barra, string descripcion);
        /// <summary>
        /// Cantidad is the only int; every other value, including agrupa, is a string.
        /// </summary>
        string ingresarArtUnidadProveedor(string tipo, string ruc, string codigo, string agrupa, int cantidad);
        string setCargaMasivaGrupoArticulo(string json, string tipo_idproveedor, string numero_idproveedor);
        DataTable getArticulosProveedorLaboratorio(string id_proveedor, string clase);
        #endregion

        #region DEUDAS PROVEEDOR
        List<vta_DetalleDeudaCDP> getvta_DetalleDeudaCDPByOC(string oc);
        /// <summary>
        /// Takes no filter; updateCorreoEnviadoMC_PosiblesDeudasProveedor below takes one oc string
        /// and returns a string.
        /// </summary>
        List<MC_PosiblesDeudasProveedor> getDeudasPendientesCorreo();
        string updateCorreoEnviadoMC_PosiblesDeudasProveedor(string oc);
        #endregion
    }
}
