/*
 * Groups six text fields and one integer, unidad_fact; agrupa is text here but bool in
 * DetalleCuadre.
 */
namespace Entidades
{
    public partial class ArticuloUnidadProveedor
    {
        public string codigo { get; set; }
        public string codigo_barra { get; set; }
        public string descripcion { get; set; }
        public string estado { get; set; }
        public string unidad_oc { get; set; }
        public int unidad_fact { get; set; }
        public string agrupa { get; set; }
    }
}
