/*
 * Three text fields: nombre_producto, tipo_producto and error.
 */
namespace Entidades
{
    public partial class ErroresCargaMasiva
    {
        public string nombre_producto { get; set; }
        public string tipo_producto { get; set; }
        public string error { get; set; }
    }
}
