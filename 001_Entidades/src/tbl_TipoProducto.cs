/*
 * Maps each product type to a row of ppr.tbl_TipoProducto, with its description, string state, and
 * creating and changing users.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Entidades
{
    /// <summary>
    /// Product type of a request.
    /// </summary>
    [Table("ppr.tbl_TipoProducto")]
    public partial class tbl_TipoProducto
    {
        /// <summary>
        /// The key is an int, while a request's sa_tipoProducto is a long.
        /// </summary>
        [Key]
        public int tp_id { get; set; }
        public string tp_descripcion { get; set; }
        public string tp_estado { get; set; }
        public string tp_usuario_creacion { get; set; }
        public string tp_usuario_modificacion { get; set; }
    }
}
