namespace Entidades.constantes
{
    /// <summary>
    /// Values the product request pages pass to the service. MODULO_ADMINISTRADOR is the module
    /// of the administrator's document look-ups: empty, as the administrator's other look-ups pass it.
    /// </summary>
    public static class ProductosConst
    {
        public const string MODULO_ADMINISTRADOR = "";
    }
}
