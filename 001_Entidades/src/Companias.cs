/*
 * Holds five text fields and an iva value stored as decimal, which keeps base-ten fractions such
 * as 0.1 exact.
 */
namespace Entidades
{
    public partial class Companias
    {
        public string Compania { get; set; }
        public string nombre_compania { get; set; }
        public string direccion { get; set; }
        public string RucEmpresa { get; set; }
        public string TelefonoEmpresa { get; set; }
        public decimal iva { get; set; }
    }
}
