namespace Entidades
{
    /// <summary>
    /// Carried by the purchase desk service (WS_MesaCompras: GetObtenerComprasVentas); no code of this project reads its members.
    /// </summary>
    public partial class PA_ObtenerComprasVentasEst_Result
    {
    }
}
