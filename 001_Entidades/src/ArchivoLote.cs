/*
 * Holds one lot row with every field as text, rfl_cantidad and rfl_bonificacion included, whereas
 * ArchivoLoteExcel and Lotes declare those two as int.
 */
namespace Entidades
{
    public partial class ArchivoLote
    {
        public string rfl_codigo { get; set; }
        public string rfl_descripcion { get; set; }
        public string rfl_registro_sanitario { get; set; }
        public string rfl_fecha_elaboracion { get; set; }
        public string rfl_fecha_cad { get; set; }
        public string rfl_lote { get; set; }
        public string rfl_cantidad { get; set; }
        public string rfl_bonificacion { get; set; }
    }
}
