/*
 * One row with a long id, two text fields and an int ca_clasificacion.
 */
namespace Entidades
{
    public partial class tbl_ClasificacionAtc
    {
        public long ca_id { get; set; }
        public string ca_abreviatura { get; set; }
        public string ca_descripcion { get; set; }
        public int ca_clasificacion { get; set; }
    }
}
