namespace Entidades
{
    /// <summary>
    /// Carried by the purchase desk service (WS_MesaCompras: GetObtenerUltimasOC); no code of this project reads its members.
    /// </summary>
    public partial class PA_ObtenerUltimasOC_Result
    {
    }
}
