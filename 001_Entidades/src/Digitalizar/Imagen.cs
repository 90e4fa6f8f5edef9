/*
 * Carries one image as base64 text together with its name and type.
 */
namespace Entidades.Digitalizar
{
   public class Imagen
    {
        public string base64 { get; set; }
        public string nombre { get; set; }
        public string tipo { get; set; }

    }
}
