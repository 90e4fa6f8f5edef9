/*
 * Holds one lot with the rfl_ fields of ArchivoLoteExcel plus rfl_tipo_doc and two decimal *_real
 * amounts; DetalleCuadre keeps a list of these.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Entidades
{
    public partial class Lotes
    {
        public string rfl_codigo { get; set; }
        public string rfl_descripcion { get; set; }
        public string rfl_registro_sanitario { get; set; }
        public string rfl_fecha_elaboracion { get; set; }
        public string rfl_fecha_cad { get; set; }
        public string rfl_lote { get; set; }
        public int rfl_cantidad { get; set; }
        public int rfl_bonificacion { get; set; }
        public string rfl_tipo_doc { get; set; }
        public decimal rfl_cantidad_real { get; set; }
        public decimal rfl_bonificacion_real { get; set; }

        /// <summary>
        /// Excluded from Entity Framework mapping, so the value lives only in memory.
        /// </summary>
        [NotMapped]
        public virtual string rfl_nombre_certificado { get; set; }
    }
}
