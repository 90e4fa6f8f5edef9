/*
 * Holds a supplier invoice header, with its identification, totals, tax and withholding values,
 * and its detail lines in tbl_FacturaDetalleCuadre. The three [NotMapped] members are left out of
 * the entity mapping. So fac_email_proveedor, fac_id_convenio and the MC_PosiblesDeudasProveedor
 * list must be filled in memory, and they do not survive a save and reload.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace Entidades.BaseProveedores
{
   public class tbl_Facturas
   {
        /// <summary>
        /// Starts the detail collection as an empty list so lines can be added to a new invoice
        /// without a null check; MC_PosiblesDeudasProveedor gets no such default and stays null
        /// until assigned.
        /// </summary>
        public tbl_Facturas()
        {
            this.tbl_FacturaDetalleCuadre = new List<tbl_FacturaDetalleCuadre>();
        }
        public string fac_tipo_idproveedor { get; set; }
        public string fac_numero_idproveedor { get; set; }
        public string fac_nombre_razon { get; set; }
        public string fac_nombre_comercial { get; set; }
        public string fac_numero_factura { get; set; }
        public string fac_numero_autorizacion { get; set; }
        public Nullable<decimal> fac_subtotal { get; set; }
        public Nullable<decimal> fac_base_impuestos { get; set; }
        public Nullable<decimal> fac_base_sin_impuestos { get; set; }
        public Nullable<decimal> fac_descuento { get; set; }
        public Nullable<System.DateTime> fac_fecha_factura { get; set; }
        public Nullable<decimal> fac_impuesto_verde { get; set; }
        public Nullable<decimal> fac_iva { get; set; }
        public Nullable<decimal> fac_total { get; set; }
        public Nullable<decimal> fac_valor_iva { get; set; }
        public string fac_nota_credito { get; set; }
        public Nullable<decimal> fac_valor_ice { get; set; }
        /// <summary>
        /// Nullable bool, so null is distinct from false and each reader must decide how an unknown
        /// flag is treated.
        /// </summary>
        public Nullable<bool> fac_contribuyente_especial { get; set; }
        public string fac_codigo_atributo_proveedor { get; set; }
        public string fac_motivo_retencion_fuente { get; set; }
        public string fac_motivo_retencion_iva { get; set; }
        public string fac_motivo_retencion_ice { get; set; }
        /// <summary>
        /// The withholding percentages are float while the matching amounts below are decimal, so
        /// deriving an amount from a percentage needs a conversion and may carry float rounding.
        /// </summary>
        public Nullable<float> fac_retencion_fuente_porcentaje { get; set; }
        public Nullable<float> fac_retencion_iva_porcentaje { get; set; }
        public Nullable<float> fac_retencion_ice_porcentaje { get; set; }
        public Nullable<decimal> fac_retencion_fuente_valor { get; set; }
        public Nullable<decimal> fac_retencion_iva_valor { get; set; }
        public Nullable<decimal> fac_retencion_ice_valor { get; set; }
        public Nullable<System.DateTime> fac_fecha_registro { get; set; }
        public string fac_tipo_proceso { get; set; }

        [NotMapped]
        public virtual string fac_email_proveedor { get; set; }

        [NotMapped]
        public virtual string fac_id_convenio { get; set; }
        public virtual ICollection<tbl_FacturaDetalleCuadre> tbl_FacturaDetalleCuadre { get; set; }

        [NotMapped]
        public virtual List<MC_PosiblesDeudasProveedor> MC_PosiblesDeudasProveedor { get; set; }
    }
}
