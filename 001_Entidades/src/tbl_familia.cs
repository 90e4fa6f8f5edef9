/*
 * One row with an int idfamilia and four text fields, fla_abreviatura included.
 */
namespace Entidades
{
    public partial class tbl_familia
    {
        public int idfamilia { get; set; }
        public string descripcion { get; set; }
        public string estado { get; set; }
        public string ENVIO_POS { get; set; }
        public string fla_abreviatura { get; set; }
    }
}
