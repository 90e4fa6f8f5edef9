/*
 * One row with an int id_consumidor and three text fields, ENVIO_POS included.
 */
namespace Entidades
{
    public partial class tbl_articulo_consumidor
    {
        public int id_consumidor { get; set; }
        public string descripcion { get; set; }
        public string estado { get; set; }
        public string ENVIO_POS { get; set; }
    }
}
