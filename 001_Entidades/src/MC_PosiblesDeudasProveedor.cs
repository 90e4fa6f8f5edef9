/*
 * Holds one row that places pdp_conv_ fields beside pdp_oc_ fields, with pdp_diferencia_conv_oc
 * and pdp_deuda_estimada alongside them; nothing in this type computes any of these values.
 */
namespace Entidades
{
    public partial class MC_PosiblesDeudasProveedor
    {

        public int pdp_id { get; set; }
        public string pdp_orden_compra { get; set; }
        public int pdp_convenio { get; set; }
        public string pdp_cod_articulo { get; set; }
        public string pdp_nombre_articulo { get; set; }
        /// <summary>
        /// Every numeric field from here on is double, while Factura and DetalleCuadre use decimal,
        /// so moving values between them needs an explicit cast, and double cannot store fractions
        /// such as 0.1 exactly.
        /// </summary>
        public double pdp_conv_precio_compra { get; set; }
        public double pdp_conv_costo { get; set; }
        public double pdp_descuento1 { get; set; }
        public double pdp_descuento2 { get; set; }
        public double pdp_descuento3 { get; set; }
        public double pdp_porcentaje_bonificacion { get; set; }
        public double pdp_oc_descuento1 { get; set; }
        public double pdp_oc_descuento2 { get; set; }
        public double pdp_oc_descuento3 { get; set; }
        public double pdp_oc_cantidad_bonificacion { get; set; }
        public double pdp_oc_cantidad_solicitada { get; set; }
        public double pdp_oc_precio_compra { get; set; }
        public double pdp_oc_costo { get; set; }
        public double pdp_oc_total_linea { get; set; }
        public double pdp_diferencia_conv_oc { get; set; }
        /// <summary>
        /// pdp_enviado, pdp_id_motivo and pdp_correo_enviado are free text, and this type enforces
        /// no allowed values for them.
        /// </summary>
        public string pdp_enviado { get; set; }
        public double pdp_cantidad_bonificacion { get; set; }
        public double pdp_oc_porcentaje_bonificacion { get; set; }
        public double pdp_deuda_estimada { get; set; }
        public string pdp_id_motivo { get; set; }
        public string pdp_correo_enviado { get; set; }

    }
}
