/*
 * Wraps one text field, respuesta, as a result value.
 */
namespace Entidades
{
    public partial class Resultado
    {
        public string respuesta { get; set; }        

    }
}
