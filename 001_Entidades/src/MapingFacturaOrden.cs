/*
 * Holds one row of eight text fields, among them mpro_campo_factura, mpro_campo_orden,
 * mpro_caracter_inicial and mpro_caracter_limite; none of them is parsed or checked here.
 */
namespace Entidades
{
    public partial class MapingFacturaOrden
    {
        public string mpro_tipo_idproveedor { get; set; }
        public string mpro_numero_idproveedor { get; set; }
        public string mpro_campo { get; set; }
        public string mpro_campo_factura { get; set; }
        public string mpro_campo_orden { get; set; }
        public string mpro_caracter_inicial { get; set; }
        public string mpro_caracter_limite { get; set; }
        public string mpro_observacion { get; set; }
    }
}
