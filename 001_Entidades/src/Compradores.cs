namespace Entidades
{
    /// <summary>
    /// Carried by the purchase desk service (WS_MesaCompras: SacaCompradoresProveedores); no code of this project reads its members.
    /// </summary>
    public partial class Compradores
    {
    }
}
