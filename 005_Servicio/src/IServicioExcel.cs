/*
 * Each member takes raw input, such as a file path, a JSON string or supplier and document
 * numbers. The request validation also receives the highest request id as an int and seven
 * catalogue lists, which the caller must load first.
 */
using System.Collections.Generic;
using Entidades;

namespace IServicio
{
    /// <summary>
    /// Bulk loads from Excel and batch files.
    /// </summary>
    public interface IServicioExcel
    {
        string[] validacionCargaMasivaSolicitud(string path, int maxIdSolicitud, List<vta_ConveniosUsuariosNoAdministrativos> convenios, List<tbl_origen_articulo> origen, List<tbl_TipoProducto> productosSolicitud, List<SI_Condicion_Almacenamiento> condiciones_almacenamiento, List<tbl_marca> marcas, List<tbl_unidadmedida> unidadesmedida);
        string setCargaMasivaLotes(string json, string ruc_proveedor, string usuario_proveedor);
        byte[] getArchivoLote(string ruc, string num_orden_compra, string num_factura);
        void crearClasificacion(tbl_ClasificacionAtc cla);
    }
}
