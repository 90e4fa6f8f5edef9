/*
 * Holds seven text fields, with rol, comprador_asignado, estado and tipo among them, and enforces
 * no allowed values.
 */
namespace Entidades
{
    public partial class tbl_compradores
    {
        public string compania { get; set; }
        public string tipo_idcomprador { get; set; }
        public string numero_idcomprador { get; set; }
        public string rol { get; set; }
        public string comprador_asignado { get; set; }
        public string estado { get; set; }
        public string tipo { get; set; }
    }
}
