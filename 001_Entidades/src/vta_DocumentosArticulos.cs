/*
 * Describes one article with company, code, description, brand, line, class, supplier identifiers,
 * barcode, a review state, a document type and the integer id_documento_revision.
 */
namespace Entidades
{
    public class vta_DocumentosArticulos
    {
        public string Compania { get; set; }
        public string codigo { get; set; }
        public string descripcion { get; set; }
        public string marca { get; set; }
        public string linea { get; set; }
        public string clase { get; set; }
        public string tipo_idproveedor { get; set; }
        public string numero_idproveedor { get; set; }
        public string codigo_barra { get; set; }
        public string estado_revision { get; set; }
        public string tipo_documento { get; set; }
        public int id_documento_revision { get; set; }
    }
}
