namespace Entidades
{
    /// <summary>
    /// Brand of an article; the code only passes lists of it on.
    /// </summary>
    public partial class tbl_marca
    {
        public int idmarca { get; set; }
        public string descripcion { get; set; }
    }
}
