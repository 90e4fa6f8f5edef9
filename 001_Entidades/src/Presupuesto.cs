namespace Entidades
{
    /// <summary>
    /// Carried by the purchase desk service (WS_MesaCompras: SacaPresupuestoIdConvenio, GrabarConvenioArticulos); no code of this project reads its members.
    /// </summary>
    public partial class Presupuesto
    {
    }
}
