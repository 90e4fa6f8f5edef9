/*
 * Pairs an integer status code with a message text, and either constructor can fill it.
 */
namespace AccesoZALNETRA_API
{
    public class Mensaje
    {
        /// <summary>
        /// Leaves status_code at 0 and mensaje at null until they are set.
        /// </summary>
        public Mensaje() { }

        public Mensaje(int status_code, string mensaje)
        {
            this.status_code = status_code;
            this.mensaje = mensaje;
        }

        public string mensaje { get; set; }

        public int status_code { get; set; }

    }
}
