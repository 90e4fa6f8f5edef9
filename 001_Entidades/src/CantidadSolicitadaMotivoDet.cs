namespace Entidades
{
    /// <summary>
    /// Carried by the purchase desk service (WS_MesaCompras: getCantidadSolicitadaMotivoDet); no code of this project reads its members.
    /// </summary>
    public partial class CantidadSolicitadaMotivoDet
    {
    }
}
