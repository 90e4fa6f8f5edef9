/*
 * Records one lot of an invoice detail line, keeping the registry, production and expiry values as
 * plain strings and the quantity and bonus as non-nullable counts that default to 0.
 */
namespace Entidades.BaseProveedores
{
    public class tbl_FacturaDetalleLotes
    {
   
    public string fdc_numero_ordencompra { get; set; }
        public string fdc_codigo_articulo_local { get; set; }
        public string fac_numero_factura { get; set; }
        public string fdl_registro_sanitario { get; set; }
        public string fdl_fecha_elaboracion { get; set; }
        public string fdl_fecha_caducidad { get; set; }
        public string fdl_lote { get; set; }
        public int fdl_cantidad { get; set; }
        public int fdl_bonificacion { get; set; }

        public virtual tbl_FacturaDetalleCuadre tbl_FacturaDetalleCuadre { get; set; }
    }
}
