/*
 * One article line under an order number: article code and name, unit price, quantity, bonus,
 * discount, total, unit difference, invoice number and supplier.
 */
namespace Entidades
{
    public class vta_DetalleDeudaCDP
    {
        public string ordc_num_orden_compra { get; set; }
        public string detc_codigo_articulo { get; set; }
        public string detc_nombre_articulo { get; set; }
        /// <summary>
        /// Money fields use decimal, so amounts keep exact base-ten digits.
        /// </summary>
        public decimal detc_precio_unitario { get; set; }
        public int detc_cantidad { get; set; }
        public int detc_bonificacion { get; set; }
        public decimal detc_descuento { get; set; }
        public decimal detc_valor_total { get; set; }
        public decimal detc_diff_unitaria { get; set; }
        public string detc_num_factura { get; set; }
        public string dpr_id_proveedor { get; set; }
    }
}
