namespace Entidades
{
    /// <summary>
    /// Carried by the purchase desk service (WS_MesaCompras: Bonificaciones, Graba_Bonificaciones); no code of this project reads its members.
    /// </summary>
    public partial class Bonificaciones
    {
    }
}
