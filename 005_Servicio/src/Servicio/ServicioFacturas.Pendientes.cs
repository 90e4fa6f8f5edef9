using Entidades.BaseProveedores;
using Entidades;
using System.Collections.Generic;
using System.Data;
using System;

namespace Servicio
{
    // Methods of IServicioFacturas not written yet: each moves to ServicioFacturas.cs when it is written, and this file goes.
    public partial class ServicioFacturas
    {
        public List<vta_CreacionProductos> GetVta_CreacionProductos(bool cargainicial)
        {
            throw new NotImplementedException();
        }

        public List<vta_CreacionProductos> GetVta_CreacionProductosFiltro(string fechaDesde, string fechaHasta, string tipoProducto, string estado, string idProveedor)
        {
            throw new NotImplementedException();
        }

        public List<vta_CreacionProductos> GetVta_CreacionProductosFiltroAdministracion(string idComprador, string estado, bool administrador, string fechaDesde, string fechaHasta, string nombreProd, string tipoProducto, string idProveedor, string num_solicitud)
        {
            throw new NotImplementedException();
        }

        public List<vta_CreacionProductos> GetVta_CreacionProductosByIdSolicitud(string idSolicitud)
        {
            throw new NotImplementedException();
        }

        public List<vta_CreacionProductos> GetVta_CreacionProductosByCompradorAndEstado(string numero_idcomprador, string estado, bool reporte, string id_solicitud, string nombre_razon)
        {
            throw new NotImplementedException();
        }

        public List<vta_CreacionProductos> GetVta_CreacionProductosByCompradorAndEstado2(string numero_idcomprador, string estado1, string estado2, bool reporte, string id_solicitud, string nombre_razon)
        {
            throw new NotImplementedException();
        }

        public List<vta_CreacionProductos> getVta_CreacionProductosByRucAndClase(string ruc, bool cargaInicial)
        {
            throw new NotImplementedException();
        }

        public List<tbl_SolicitudArticulos> getCargarSolicitud(string solicitud)
        {
            throw new NotImplementedException();
        }

        public List<tbl_SolicitudArticulos> getMaxSolicitud()
        {
            throw new NotImplementedException();
        }

        public List<tbl_SolicitudArticulos> getVerificarSolicitud(string producto, bool x)
        {
            throw new NotImplementedException();
        }

        public string getGuardarPoducto(tbl_SolicitudArticulos soli)
        {
            throw new NotImplementedException();
        }

        public string getGuardarPoductoMasivo(List<tbl_SolicitudArticulos> soli)
        {
            throw new NotImplementedException();
        }

        public string getUpdatePoducto(tbl_SolicitudArticulos soli, List<tbl_SolicitudCodigoBarras> barras)
        {
            throw new NotImplementedException();
        }

        public string getUpdatePoducto2(tbl_SolicitudArticulos soli, List<tbl_SolicitudCodigoBarras> barras, List<tbl_OtraConcentracion> concentracion)
        {
            throw new NotImplementedException();
        }

        public List<tbl_SolicitudCodigoBarras> getCodioBarras(string id_solicitud)
        {
            throw new NotImplementedException();
        }

        public List<tbl_SolicitudCodigoBarras> getCodSolBarras(string sca_ean13)
        {
            throw new NotImplementedException();
        }

        public List<tbl_OtraConcentracion> getOtraConcentracion(string id_solicitud)
        {
            throw new NotImplementedException();
        }

        public string SaveLog_Estado_SolicitudArticulo(tbl_log_Estado_SolicitudArticulo log)
        {
            throw new NotImplementedException();
        }

        public List<Combo> getEstadosAdministradorSolicitudArticulo()
        {
            throw new NotImplementedException();
        }

        public List<Combo> getNombreCompradorSolicitudArticulo()
        {
            throw new NotImplementedException();
        }

        public List<tbl_proveedores_compradores> getCompradoresProveedor(string idproveedor)
        {
            throw new NotImplementedException();
        }

        public List<Combo> getLaboratorioPorProveedor(string ruc)
        {
            throw new NotImplementedException();
        }

        public List<string> getArticuloPorCodigo(string codigo)
        {
            throw new NotImplementedException();
        }

        public tbl_DocumentosSolicitudArticulos getDocumentoBySolicitudTipoProdAndModulo(string idSolicitud, string tipoProd, string tipoDoc, bool obtenerData, string modulo)
        {
            throw new NotImplementedException();
        }

        public tbl_DocumentosSolicitudArticulos getDocumentoBySolicitudAndModulo(string idSolicitud, string modulo)
        {
            throw new NotImplementedException();
        }

        public tbl_DocumentosSolicitudArticulos getDocumentoBySolicitudModuloTipoDoc(string idSolicitud, long tipoDocumento, string modulo)
        {
            throw new NotImplementedException();
        }

        public tbl_DocumentosSolicitudArticulos getDocumentoByID(int idDocumento, bool obtenerData)
        {
            throw new NotImplementedException();
        }

        public tbl_DocumentosSolicitudArticulos getDocumentosSolicitudByID(string iddocumento, string condicion)
        {
            throw new NotImplementedException();
        }

        public List<tbl_DocumentosSolicitudArticulos> obtenerDocumentodSolicitudes(string idsolicitud, string tipoArchivo, string modulo)
        {
            throw new NotImplementedException();
        }

        public List<tbl_DocumentosSolicitudArticulos> obtenerDocumentodSolicitudesAndTipo(string idsolicitud, string tipoArchivo)
        {
            throw new NotImplementedException();
        }

        public List<tbl_DocumentosSolicitudArticulos> getDocumentosSolicitudesByCompradorAndModulo(string idComprador, string modulo, string solicitudes)
        {
            throw new NotImplementedException();
        }

        public string GuardarDocumentosSolicitudArticulos(tbl_DocumentosSolicitudArticulos documento)
        {
            throw new NotImplementedException();
        }

        public string updatetbl_DocumentosSolicitudArticulos(tbl_DocumentosSolicitudArticulos documento)
        {
            throw new NotImplementedException();
        }

        public void UpdateDocumentosSolicitudArticulos(tbl_DocumentosSolicitudArticulos documento)
        {
            throw new NotImplementedException();
        }

        public string eliminarDocumentoSolicitud(tbl_DocumentosSolicitudArticulos doc)
        {
            throw new NotImplementedException();
        }

        public string EliminarDocumentosSolicitudArticulos(string idsolicitud)
        {
            throw new NotImplementedException();
        }

        public DataTable Getvta_ActualizacionDocumentosFiltro(string codigoEAN, string nombreProducto, string tipoProducto, string idProveedor, string clase, bool porVencer)
        {
            throw new NotImplementedException();
        }

        public DataTable GetVta_ActualizacionDocumentos(string clase, string idProveedor, bool porVencer)
        {
            throw new NotImplementedException();
        }

        public List<vta_DocumentosPorVencer> gevta_DocumentosPorVencerFiltro(string fechaVencimiento, string tipoDocumento, string codigoEAN, string nombreProducto)
        {
            throw new NotImplementedException();
        }

        public List<vta_DocumentosPorVencer> gevta_DocumentosPorVencerByProveedor(string idProveedor, bool porVencer)
        {
            throw new NotImplementedException();
        }

        public string CreateAI_RegistroSanitarioArticulo(AI_RegistroSanitarioArticulo doc)
        {
            throw new NotImplementedException();
        }

        public AI_RegistroSanitarioArticulo GetAI_RegistroSanitarioArticulo(string codigoProducto, string codigoDocumento)
        {
            throw new NotImplementedException();
        }

        public List<tbl_TipoProducto> cargarProductos(bool activos)
        {
            throw new NotImplementedException();
        }

        public List<tbl_TipoProducto> BuscarProductos(string producto, bool x)
        {
            throw new NotImplementedException();
        }

        public string GuardarProductos(tbl_TipoProducto producto)
        {
            throw new NotImplementedException();
        }

        public string UpdateProductos(tbl_TipoProducto producto)
        {
            throw new NotImplementedException();
        }

        public List<tbl_TipoMedicina> cargarMedicinas(bool activos)
        {
            throw new NotImplementedException();
        }

        public List<tbl_TipoMedicina> BuscarMedicinas(string Medicina, bool x)
        {
            throw new NotImplementedException();
        }

        public string GuardarMedicinas(tbl_TipoMedicina Medicina)
        {
            throw new NotImplementedException();
        }

        public string UpdateMedicinas(tbl_TipoMedicina Medicina)
        {
            throw new NotImplementedException();
        }

        public List<tbl_TipoDocumento> cargarDocumentos(bool activos, string tipo)
        {
            throw new NotImplementedException();
        }

        public List<tbl_TipoDocumento> BuscarDocumentos(string Documento, bool x)
        {
            throw new NotImplementedException();
        }

        public string GuardarDocumentos(tbl_TipoDocumento Documento)
        {
            throw new NotImplementedException();
        }

        public string UpdateDocumentos(tbl_TipoDocumento Documento)
        {
            throw new NotImplementedException();
        }

        public void saveParametrizado(tbl_ParametrizadoTipoProducto ptp)
        {
            throw new NotImplementedException();
        }

        public void updateParametrizado(tbl_ParametrizadoTipoProducto ptp)
        {
            throw new NotImplementedException();
        }

        public tbl_ParametrizadoTipoProducto getParametrizadoById(int tipoProducto, int idDocumento)
        {
            throw new NotImplementedException();
        }

        public List<tbl_ParametrizadoTipoProducto> getParametrizado(int tipoProducto)
        {
            throw new NotImplementedException();
        }

        public List<tbl_ClasificacionAtc> ObtenerClasificacion(string producto)
        {
            throw new NotImplementedException();
        }

        public List<tbl_ClasificacionAtc> getClasificacionAtcByTipoYAbreviatura(string clasificacion, string abreviatura)
        {
            throw new NotImplementedException();
        }

        public List<tbl_marca> getMarcas()
        {
            throw new NotImplementedException();
        }

        public List<tbl_marca> getMarcasByDescripcion(string descripcion)
        {
            throw new NotImplementedException();
        }

        public List<tbl_unidadmedida> CargarUnidades()
        {
            throw new NotImplementedException();
        }

        public List<tbl_origen_articulo> getCargarPaises()
        {
            throw new NotImplementedException();
        }

        public DataTable getPaises()
        {
            throw new NotImplementedException();
        }

        public List<SI_Condicion_Almacenamiento> getCondicionesAlmacenamiento()
        {
            throw new NotImplementedException();
        }

        public List<tbl_presentacion> getCargarPresentacion()
        {
            throw new NotImplementedException();
        }

        public List<tbl_concentracion> getCargarConcentraciones()
        {
            throw new NotImplementedException();
        }

        public Companias getCompania(string codigo_compania)
        {
            throw new NotImplementedException();
        }

        public List<tbl_compradores> getTbl_compradores()
        {
            throw new NotImplementedException();
        }

        public List<vta_ProveedorLaboratorio> getClasesBYProveedor(string proveedor)
        {
            throw new NotImplementedException();
        }

        public Factura ProcesarFacturas(string numero_idproveedor, string xmlfactura, string numeros_ordencompra, bool esfacturaxml)
        {
            throw new NotImplementedException();
        }

        public Factura ProcesarFacturaManual(string jsonFactura, string numeros_ordencompra)
        {
            throw new NotImplementedException();
        }

        public string GrabarFactura(string jsonFactura, string listoc)
        {
            throw new NotImplementedException();
        }

        public List<Factura> BuscarFacturas(string numero_idproveedor, string tipo_documento, string fecha_inicio, string fecha_fin, string numerodocumento)
        {
            throw new NotImplementedException();
        }

        public string FacturasPendientesNotasCredito(string numero_idproveedor)
        {
            throw new NotImplementedException();
        }

        public string IngresarAutorizacion(string rangoinicial, string rangofinal, string nrofactura, string serie_factura, string fechacaducidad, string nroautorizacion, string tipo_iddocumetno, string rucproveedor)
        {
            throw new NotImplementedException();
        }

        public string Retornar_controlR(DetalleCuadre item, string codigo_local)
        {
            throw new NotImplementedException();
        }

        public List<DetalleCuadre> ObtenerDetalle(string numero_orden)
        {
            throw new NotImplementedException();
        }

        public List<tbl_FacturaDetalleLotes> GetFacturaDetallesLotes(string ruc, string nroFactura)
        {
            throw new NotImplementedException();
        }

        public string ActualizarRetencionFactura(string factura)
        {
            throw new NotImplementedException();
        }

        public string EliminarFacturaPortal(string numero_orden_compra, string numfactura, string ruc, string tipo)
        {
            throw new NotImplementedException();
        }

        public List<OrdenCompra> BuscarOrdenesCompraPendientes(string numero_idproveedor)
        {
            throw new NotImplementedException();
        }

        public List<ConsultaOrdenCompra> BuscarOrdenesCompra(string fecha_desde, string fecha_hasta, string estado, string numeroorden, string ruc, List<string> clase)
        {
            throw new NotImplementedException();
        }

        public string setCambioEstadoOrdenesCompra(string[] num_orden_compra)
        {
            throw new NotImplementedException();
        }

        public byte[] getOrdenCompraXLSX(string numero_orden_compra)
        {
            throw new NotImplementedException();
        }

        public byte[] getOrdenCompraTXT(string numero_orden_compra)
        {
            throw new NotImplementedException();
        }

        public byte[] getOrdenCompraPDF(string numero_orden_compra)
        {
            throw new NotImplementedException();
        }

        public byte[] getPaqueteOrdenCompra(string ordenes_compra, bool ext_pdf, bool ext_txt, bool ext_excel)
        {
            throw new NotImplementedException();
        }

        public List<ArticuloUnidadProveedor> obtenerArticuloUnidadesP(string tipo, string ruc, string clase, string codigo_barra, string descripcion)
        {
            throw new NotImplementedException();
        }

        public string ingresarArtUnidadProveedor(string tipo, string ruc, string codigo, string agrupa, int cantidad)
        {
            throw new NotImplementedException();
        }

        public string setCargaMasivaGrupoArticulo(string json, string tipo_idproveedor, string numero_idproveedor)
        {
            throw new NotImplementedException();
        }

        public DataTable getArticulosProveedorLaboratorio(string id_proveedor, string clase)
        {
            throw new NotImplementedException();
        }

        public List<vta_DetalleDeudaCDP> getvta_DetalleDeudaCDPByOC(string oc)
        {
            throw new NotImplementedException();
        }

        public List<MC_PosiblesDeudasProveedor> getDeudasPendientesCorreo()
        {
            throw new NotImplementedException();
        }

        public string updateCorreoEnviadoMC_PosiblesDeudasProveedor(string oc)
        {
            throw new NotImplementedException();
        }
    }
}
