/*
 * One row with an int id and three text fields, ENVIO_POS among them.
 */
namespace Entidades
{
    public partial class SI_Condicion_Almacenamiento
    {
        public int coa_id_Condicion { get; set; }
        public string coa_descripcion { get; set; }
        public string coa_estado { get; set; }
        public string ENVIO_POS { get; set; }
    }
}
