namespace Entidades
{
    /// <summary>
    /// Presentation of an article.
    /// </summary>
    public partial class tbl_presentacion
    {
        public int idpresentacion { get; set; }
        public string descripcion { get; set; }
        public string abreviatura { get; set; }
    }
}
