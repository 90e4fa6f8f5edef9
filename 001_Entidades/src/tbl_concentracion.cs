/*
 * One row with an int idconcentracion and three text fields, ENVIO_POS included.
 */
namespace Entidades
{
    public partial class tbl_concentracion
    {
        public int idconcentracion { get; set; }
        public string descripcion { get; set; }
        public string estado { get; set; }
        public string ENVIO_POS { get; set; }

    }
}
