using System.ComponentModel.DataAnnotations.Schema;

namespace Entidades
{
    /// <summary>
    /// Line (division) of a class in a company. primaryKey is not a column: the site fills it with "Compania-linea-clase" as the value of its lists.
    /// </summary>
    public partial class tbl_lineas
    {
        public string Compania { get; set; }
        public string linea { get; set; }
        public string clase { get; set; }
        public string descripcion { get; set; }
        [NotMapped]
        public string primaryKey { get; set; }
    }
}
