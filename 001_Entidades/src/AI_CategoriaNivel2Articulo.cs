/*
 * Holds one row of level data as four integer fields and three text fields, with no behavior of
 * its own.
 */
namespace Entidades
{
	public partial class AI_CategoriaNivel2Articulo
    {
        public int cna_codNivel { get; set; }
        public int cna_codPadre { get; set; }
        public int cna_numeroNivel { get; set; }
        public int cna_profundidad { get; set; }
        public string cna_descripcion { get; set; }
        public string cna_criterio { get; set; }
        public string ENVIO_POS { get; set; }
    }
}
