/*
 * Holds one invoice detail line for reconciliation. It pairs purchase-order-side values (the
 * _local and _orden_compra fields) with invoice-side values (the _factura and _proveedor fields)
 * for the same article. It also links to its parent invoice and to its lot rows. The two
 * [NotMapped] members are left out of the entity mapping, so they only carry values computed in
 * memory and are not kept on save and reload.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace Entidades.BaseProveedores
{
    public class tbl_FacturaDetalleCuadre
    {
        public string fac_tipo_idproveedor { get; set; }
        public string fac_numero_idproveedor { get; set; }
        public string fdc_numero_ordencompra { get; set; }
        public string fdc_codigo_articulo_local { get; set; }
        public string fdc_cod_barras_local { get; set; }
        public string fdc_configuracion_iva_local { get; set; }
        public string fdc_descripcion_articulo_orden_compra { get; set; }
        public string fdc_impuesto_verde_local { get; set; }
        public Nullable<decimal> fdc_precio_orden_compra { get; set; }
        public Nullable<int> fdc_cantidad_orden_compra { get; set; }
        public Nullable<int> fdc_bonificacion_orden_compra { get; set; }
        public Nullable<decimal> fdc_dsc1_orden_compra { get; set; }
        public Nullable<decimal> fdc_dsc2_orden_compra { get; set; }
        public Nullable<decimal> fdc_precio_total_orden_compra { get; set; }
        public string fac_numero_factura { get; set; }
        public Nullable<int> fdc_num_item_factura { get; set; }
        public string fdc_codigo_barra_proveedor { get; set; }
        public string fdc_descripcion_articulo_factura { get; set; }
        public string fdc_configuracion_iva_factura { get; set; }
        /// <summary>
        /// Unlike its neighbours this is a non-nullable decimal, so it reads 0 when never assigned
        /// and cannot hold a null.
        /// </summary>
        public decimal fdc_impuesto_verde_proveedor { get; set; }
        public Nullable<decimal> fdc_precio_factura { get; set; }
        public Nullable<int> fdc_cantidad_factura { get; set; }
        public Nullable<int> fdc_bonificacion_factura { get; set; }
        public Nullable<decimal> fdc_dsc1_factura { get; set; }
        public Nullable<decimal> fdc_dsc2_factura { get; set; }
        public Nullable<decimal> fdc_valor_iva_fact { get; set; }
        public Nullable<decimal> fdc_total_factura { get; set; }
        public string fdc_observacion { get; set; }
        public string fdc_configuracion_ice_local { get; set; }
        public string fdc_configuracion_ice_factura { get; set; }
        public string fdc_impuesto_verde_factura { get; set; }
    
        /// <summary>
        /// Lots recorded against this detail line; each tbl_FacturaDetalleLotes points back to it
        /// through its own tbl_FacturaDetalleCuadre property.
        /// </summary>
        public virtual ICollection<tbl_FacturaDetalleLotes> tbl_FacturaDetalleLotes { get; set; }
        public virtual tbl_Facturas tbl_Facturas { get; set; }

        /// <summary>
        /// Typed double, not decimal like the price fields, so mixing it with them needs an
        /// explicit conversion.
        /// </summary>
        [NotMapped]
        public virtual double fdc_diferenciaCosto { get; set; }

        [NotMapped]
        public virtual Nullable<decimal> fdc_costo_factura { get; set; }


    }
}
