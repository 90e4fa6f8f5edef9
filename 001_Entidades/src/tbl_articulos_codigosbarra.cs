/*
 * Holds seven text fields; es_principal and es_caja are text rather than bool, so this type
 * enforces no fixed values for them.
 */
namespace Entidades
{
    public partial class tbl_articulos_codigosbarra
    {
        public string Compania { get; set; }
        public string codigo { get; set; }
        public string codigo_barra { get; set; }
        public string estado { get; set; }
        public string es_principal { get; set; }
        public string es_caja { get; set; }
        public string ENVIO_POS { get; set; }

    }
}
