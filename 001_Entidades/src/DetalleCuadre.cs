/*
 * Holds one detail line that sets three groups of values side by side: fields suffixed _factura,
 * fields suffixed _orden_compra or _oc, and fields suffixed _local, along with diftot and estado.
 * Each line owns its lstLotes list of Lotes, and Factura in turn holds a list of these lines,
 * which gives the nesting Factura, then DetalleCuadre, then Lotes. The type has no behavior, so
 * any comparison between the groups happens in the code that fills it.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace Entidades
{
    public partial class DetalleCuadre
    {
        /// <summary>
        /// A decimal like the other amounts; nothing in this type computes it from the fields
        /// below.
        /// </summary>
        public decimal diftot { get; set; }
        public string codigo_barra_proveedor { get; set; }
        public bool seleccionar { get; set; }
        public string numero_ordencompra { get; set; }
        public string impuesto_verde_proveedor { get; set; }
        public string NUM_FACT { get; set; }
        public string codigo_articulo_local { get; set; }
        /// <summary>
        /// cantidad_factura and bonificacion_factura are int, while cantidad_pedido,
        /// bonificacion_pedido and the *_factura_real fields are decimal, so only the latter can
        /// hold a fractional value.
        /// </summary>
        public int cantidad_factura { get; set; }
        public int bonificacion_factura { get; set; }
        public decimal precio_factura { get; set; }
        public decimal costo_factura { get; set; }
        public decimal dsc1_factura { get; set; }
        public decimal dsc2_factura { get; set; }
        public decimal valorivafactura { get; set; }
        public decimal total_factura { get; set; }
        public int num_item_factura { get; set; }
        public string estado { get; set; }
        public string descripcion_articulo_factura { get; set; }
        public string descripcion_articulo_orden_compra { get; set; }
        public string configuracion_iva_factura { get; set; }
        public decimal precio_orden_compra { get; set; }
        public decimal costo_orden_compra { get; set; }
        public decimal dsc1_orden_compra { get; set; }
        public decimal dsc2_orden_compra { get; set; }
        public decimal dsc3_orden_compra { get; set; }
        public decimal dsc_bonificacion_oc { get; set; }
        public decimal precio_total_orden_compra { get; set; }
        public string cod_barras_local { get; set; }
        public decimal cantidad_pedido { get; set; }
        public decimal bonificacion_pedido { get; set; }
        public string configuracion_iva_local { get; set; }
        public string impuesto_verde_local { get; set; }
        public string observacion { get; set; }
        public int cantidad_meses_control { get; set; }
        public string control_registro { get; set; }
        public string es_medicina { get; set; }
        public string registro_sanitario_local { get; set; }
        public string jsonvalor { get; set; }
        /// <summary>
        /// This is bool here, whereas ArticuloUnidadProveedor stores agrupa as text.
        /// </summary>
        public bool agrupa { get; set; }
        public int agrupa_cantidad { get; set; }

        /// <summary>
        /// NotMapped tells Entity Framework not to map this property to a column, so the value
        /// exists only in memory.
        /// </summary>
        [NotMapped]
        public virtual string certificado_analisis { get; set; }

        /// <summary>
        /// Stays null until assigned, so callers must create the list before adding lots.
        /// </summary>
        public List<Lotes> lstLotes { get; set; }

        public decimal cantidad_factura_real { get; set; }
        public decimal bonificacion_factura_real { get; set; }
        public string fdc_configuracion_ice_local { get; set; }
        public string fdc_configuracion_ice_factura { get; set; }
        public string fdc_impuesto_verde_factura { get; set; }


    }
}
