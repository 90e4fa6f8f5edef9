/*
 * Mirrors ArchivoLote field for field, except that rfl_cantidad and rfl_bonificacion are int, so
 * text values must be parsed before they are assigned.
 */
namespace Entidades
{
    public partial class ArchivoLoteExcel
    {
        public string rfl_codigo { get; set; }
        public string rfl_descripcion { get; set; }
        public string rfl_registro_sanitario { get; set; }
        public string rfl_fecha_elaboracion { get; set; }
        public string rfl_fecha_cad { get; set; }
        public string rfl_lote { get; set; }
        public int rfl_cantidad { get; set; }
        public int rfl_bonificacion { get; set; }
    }
}
