/*
 * One row of an int id, rea_descripcion, rea_estado and ENVIO_POS, with no behavior.
 */
namespace Entidades
{
   public partial class SI_Responsable_Articulo
    {
        public int rea_id_responsable { get; set; }
        public string rea_descripcion { get; set; }
        public string rea_estado { get; set; }
        public string ENVIO_POS { get; set; }
    }
}
