namespace Entidades
{
    /// <summary>
    /// Unit of measure of an article.
    /// </summary>
    public partial class tbl_unidadmedida
    {
        public int idunidadmedida { get; set; }
        public string descripcion { get; set; }
        public string abreviatura { get; set; }
    }
}
