/*
 * Maps each primary packaging type to a row of ppr.tbl_TipoEmbalajePrimario, with its description,
 * state, and the users and dates of creation and change.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Entidades
{
    /// <summary>
    /// Primary packaging of a product.
    /// </summary>
    [Table("ppr.tbl_TipoEmbalajePrimario")]
    public partial class tbl_TipoEmbalajePrimario
    {
        /// <summary>
        /// The key is an int, as is sa_id_tipo_embalaje_primario of a request.
        /// </summary>
        [Key]
        public int tep_id { get; set; }
        public string tep_descripcion { get; set; }
        public string tep_estado { get; set; }
        public string tep_usuario_creacion { get; set; }
        public string tep_usuario_modificacion { get; set; }
        public DateTime tep_fecha_creacion { get; set; }
        /// <summary>
        /// Both dates are non-nullable, so even an unchanged row needs a value here.
        /// </summary>
        public DateTime tep_fecha_modificacion { get; set; }
    }
}
