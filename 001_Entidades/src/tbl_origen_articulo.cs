namespace Entidades
{
    /// <summary>
    /// Country of origin of an article.
    /// </summary>
    public partial class tbl_origen_articulo
    {
        public int id_origen { get; set; }
        public string descripcion { get; set; }
    }
}
