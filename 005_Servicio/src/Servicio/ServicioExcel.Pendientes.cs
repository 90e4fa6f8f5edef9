using Entidades;
using System.Collections.Generic;
using System;

namespace Servicio
{
    // Methods of IServicioExcel not written yet: each moves to ServicioExcel.cs when it is written, and this file goes.
    public partial class ServicioExcel
    {
        public string[] validacionCargaMasivaSolicitud(string path, int maxIdSolicitud, List<vta_ConveniosUsuariosNoAdministrativos> convenios, List<tbl_origen_articulo> origen, List<tbl_TipoProducto> productosSolicitud, List<SI_Condicion_Almacenamiento> condiciones_almacenamiento, List<tbl_marca> marcas, List<tbl_unidadmedida> unidadesmedida)
        {
            throw new NotImplementedException();
        }

        public string setCargaMasivaLotes(string json, string ruc_proveedor, string usuario_proveedor)
        {
            throw new NotImplementedException();
        }

        public byte[] getArchivoLote(string ruc, string num_orden_compra, string num_factura)
        {
            throw new NotImplementedException();
        }

        public void crearClasificacion(tbl_ClasificacionAtc cla)
        {
            throw new NotImplementedException();
        }
    }
}
