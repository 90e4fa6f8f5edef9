/*
 * Pairs a boolean outcome with a message string.
 */
namespace Entidades.Json
{
    public class Respuesta
    {
        public bool respuesta { get; set; }
        public string mensaje { get; set; }
    }
}
