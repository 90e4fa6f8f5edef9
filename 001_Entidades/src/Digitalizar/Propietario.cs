/*
 * Every owner member is typed object, so any value fits and each stays null until assigned.
 */
namespace Entidades.Digitalizar
{
    public class Propietario
    {
        public object ciPasRuc { get; set; }
        public object direccion { get; set; }
        public object nombresRazonSocial { get; set; }
        public object telefono { get; set; }
        public object telefono2 { get; set; }
        public object tipoPropietario { get; set; }
    }
}
