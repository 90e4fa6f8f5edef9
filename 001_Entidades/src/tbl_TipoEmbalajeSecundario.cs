/*
 * Maps each secondary packaging type to a row of ppr.tbl_TipoEmbalajeSecundario, with its
 * description, state, and the users and dates of creation and change.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Entidades
{
    /// <summary>
    /// Secondary packaging of a product.
    /// </summary>
    [Table("ppr.tbl_TipoEmbalajeSecundario")]
    public partial class tbl_TipoEmbalajeSecundario
    {
        /// <summary>
        /// The key is an int, as is sa_id_tipo_embalaje_secundario of a request.
        /// </summary>
        [Key]
        public int tes_id { get; set; }
        public string tes_descripcion { get; set; }
        public string tes_estado { get; set; }
        public string tes_usuario_creacion { get; set; }
        public string tes_usuario_modificacion { get; set; }
        public DateTime tes_fecha_creacion { get; set; }
        /// <summary>
        /// Both dates are non-nullable, so even an unchanged row needs a value here.
        /// </summary>
        public DateTime tes_fecha_modificacion { get; set; }
    }
}
