/*
 * Maps each sale unit of measure to a row of ppr.tbl_TipoUnidadMedida, with its description,
 * state, and creation and change audit.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Entidades
{
    /// <summary>
    /// Unit of measure a product is sold in.
    /// </summary>
    [Table("ppr.tbl_TipoUnidadMedida")]
    public partial class tbl_TipoUnidadMedida
    {
        /// <summary>
        /// The key is an int, as is sa_id_tipo_unidad_medida of a request.
        /// </summary>
        [Key]
        public int tu_id { get; set; }
        public string tu_descripcion { get; set; }
        public string tu_estado { get; set; }
        public string tu_usuario_creacion { get; set; }
        public string tu_usuario_modificacion { get; set; }
        public DateTime tu_fecha_creacion { get; set; }
        /// <summary>
        /// Non-nullable like the creation date, so a row never changed still holds a value.
        /// </summary>
        public DateTime tu_fecha_modificacion { get; set; }
    }
}
