/*
 * Maps each medicine type to a row of ppr.tbl_TipoMedicina, with an int key, its description, a
 * string state, and the users who created and changed it.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Entidades
{
    /// <summary>
    /// Medicine type of a request.
    /// </summary>
    [Table("ppr.tbl_TipoMedicina")]
    public partial class tbl_TipoMedicina
    {
        [Key]
        public int tm_id { get; set; }
        public string tm_descripcion { get; set; }
        public string tm_estado { get; set; }
        public string tm_usuario_creacion { get; set; }
        public string tm_usuario_modificacion { get; set; }
    }
}
