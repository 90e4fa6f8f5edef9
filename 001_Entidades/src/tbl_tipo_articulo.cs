/*
 * Holds an article type as an integer id paired with its description text.
 */
namespace Entidades
{
    /// <summary>
    /// Article type.
    /// </summary>
    public partial class tbl_tipo_articulo
    {
        public int id_tipo { get; set; }
        public string descripcion { get; set; }
    }
}
