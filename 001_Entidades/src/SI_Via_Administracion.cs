/*
 * One row of an int id and four text fields, with via_abreviatura and ENVIO_POS among them.
 */
namespace Entidades
{
    public partial class SI_Via_Administracion
    {
        public int via_id_administracion { get; set; }
        public string via_descripcion { get; set; }
        public string via_abreviatura { get; set; }
        public string via_estado { get; set; }
        public string ENVIO_POS { get; set; }
    }
}
