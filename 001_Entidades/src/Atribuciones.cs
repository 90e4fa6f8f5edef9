/*
 * Holds a row of text fields, a non-nullable Habilitado flag that defaults to false, and a rol_id
 * that may be null.
 */
namespace Entidades
{
    public partial class Atribuciones
    {
        public string NombreCorto { get; set; }
        public string Aplicacion { get; set; }
        public string Modulo { get; set; }
        public string Transaccion { get; set; }
        public bool Habilitado { get; set; }
        public string ENVIO_POS { get; set; }
        public int? rol_id { get; set; }
    }
}
