/*
 * Holds one row with a seleccionar flag that defaults to false, decimal amounts from subtotal to
 * total, and text fields that include url_txt and url_pdf.
 */
namespace Entidades
{
    public partial class OrdenCompra
    {
        public bool seleccionar { get; set; }
        public string numero_orden_compra { get; set; }
        /// <summary>
        /// Held as text, so no date parsing or format check happens here.
        /// </summary>
        public string fecha_modificacion { get; set; }
        public decimal subtotal { get; set; }
        public decimal descuento { get; set; }
        public decimal base_iva { get; set; }
        public decimal base_noiva { get; set; }
        public decimal iva { get; set; }
        public decimal total { get; set; }
        public string comprador { get; set; }
        /// <summary>
        /// jsonvalor is plain text that this type does not parse; DetalleCuadre has a field with
        /// the same name.
        /// </summary>
        public string jsonvalor { get; set; }

        public string numero_iproveedor { get; set; }
        public string proveedor { get; set; }
        public string clase { get; set; }
        public string url_txt { get; set; }
        public string url_pdf { get; set; }
        public string nro_facturas { get; set; }
        public string tipo { get; set; }

        public string numero_documento_bonificacion { get; set; }
        public string estado_bonificacion { get; set; }

    }
}
