/*
 * Holds one row of text fields plus a single tbl_articulos_codigosbarra reference; both types
 * carry Compania and codigo.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Entidades
{
    public partial class tbl_articulos
    {
        public string Compania { get; set; }
        public string codigo { get; set; }
        public string descripcion { get; set; }
        public string marca { get; set; }
        public string linea { get; set; }
        public string clase { get; set; }
        public string nombre_corto { get; set; }
        public string tipo_idproveedor { get; set; }
        public string numero_idproveedor { get; set; }

        /// <summary>
        /// Excluded from Entity Framework mapping, so the value is set only in memory.
        /// </summary>
        [NotMapped]
        public virtual string codigo_ean { get; set; }

        public tbl_articulos_codigosbarra tbl_articulos_codigosbarra { get; set; }
    }
}
