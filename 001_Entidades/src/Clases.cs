namespace Entidades
{
    /// <summary>
    /// Carried by the purchase desk service (WS_MesaCompras: Sacar_Clases); no code of this project reads its members.
    /// </summary>
    public partial class Clases
    {
    }
}
