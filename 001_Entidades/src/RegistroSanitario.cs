namespace Entidades
{
    /// <summary>
    /// Carried by the purchase desk service (WS_MesaCompras: ObtenerArticulosProveedorRegistroSanitario, EnviarOC); no code of this project reads its members.
    /// </summary>
    public partial class RegistroSanitario
    {
    }
}
