namespace Entidades
{
    /// <summary>
    /// Carried by the purchase desk service (WS_MesaCompras: SacarMedicacionFrecuente, MedicacionFrecuenteConvenio); no code of this project reads its members.
    /// </summary>
    public partial class MedicacionFrecuente
    {
    }
}
