/*
 * The xmf_ fields hold header text, a non-nullable date and decimal amounts, and lstDetalleCuadre
 * holds the DetalleCuadre lines, each of which carries its own Lotes.
 */
using System;
using System.Collections.Generic;

namespace Entidades
{
    public partial class Factura
    {
        public string xmf_ruc { get; set; }
        public string xmf_razon_social { get; set; }
        public string xmf_nombre_comercial { get; set; }
        public string xmf_numero_documento { get; set; }
        public string xmf_numero_autorizacion { get; set; }
        public decimal xmf_sub_total { get; set; }
        public decimal xmf_base0 { get; set; }
        public decimal xmf_base12 { get; set; }
        public decimal xmf_descuento { get; set; }
        public DateTime xmf_fecha_factura { get; set; }
        public decimal xmf_impuesto_verde { get; set; }
        /// <summary>
        /// xmf_codigo_ice is the only integer among the xmf_ numeric fields; the rest are decimal.
        /// </summary>
        public int xmf_codigo_ice { get; set; }
        public decimal xmf_ice { get; set; }
        public decimal xmf_iva { get; set; }
        public decimal xmf_total { get; set; }
        public decimal xmf_valor_iva { get; set; }
        public string tienenotacredito { get; set; }
        public string respuesta { get; set; }
        public string tipo_proceso { get; set; }


        /// <summary>
        /// Stays null until assigned, so code that reads the lines needs the list created first.
        /// </summary>
        public List<DetalleCuadre> lstDetalleCuadre { get; set; }
    }
}
