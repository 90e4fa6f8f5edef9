namespace Entidades
{
    /// <summary>
    /// Carried by the purchase desk service (WS_MesaCompras: ObtenerContactos, Graba_Contactos); no code of this project reads its members.
    /// </summary>
    public partial class Contactos
    {
    }
}
