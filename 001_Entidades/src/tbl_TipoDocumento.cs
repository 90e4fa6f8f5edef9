using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Entidades
{
    /// <summary>
    /// Document type a request may carry; td_tipo tells the kind of document.
    /// </summary>
    [Table("ppr.tbl_TipoDocumento")]
    public partial class tbl_TipoDocumento
    {
        [Key]
        public int td_id { get; set; }
        public string td_descripcion { get; set; }
        public string td_estado { get; set; }
        public string td_tipo { get; set; }
        public string td_usuario_creacion { get; set; }
        public string td_usuario_modificacion { get; set; }
    }
}
