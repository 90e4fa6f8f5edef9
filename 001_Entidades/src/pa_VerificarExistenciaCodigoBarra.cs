/*
 * Wraps one text field, codigoBarra; unlike most types here, this class is not partial.
 */
namespace Entidades
{
    public class pa_VerificarExistenciaCodigoBarra
    {
        public string codigoBarra { get; set; }
    }
}
