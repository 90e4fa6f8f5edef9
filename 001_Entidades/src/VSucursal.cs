namespace Entidades
{
    /// <summary>
    /// Row of the branch view. vs_primaryKey is not a column: the site fills it with
    /// "Compania-Sucursal" to use as the value of its lists.
    /// </summary>
    public partial class VSucursal
    {
        public string Compania { get; set; }
        public string Sucursal { get; set; }
        public string Nombre { get; set; }
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public string vs_primaryKey { get; set; }
    }
}
