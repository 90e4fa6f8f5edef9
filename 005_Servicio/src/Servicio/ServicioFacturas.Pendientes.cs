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
