namespace Entidades
{
    /// <summary>
    /// Carried by the purchase desk service (WS_MesaCompras: SacarBodegas, Bodegas); no code of this project reads its members.
    /// </summary>
    public partial class Bodega
    {
    }
}
