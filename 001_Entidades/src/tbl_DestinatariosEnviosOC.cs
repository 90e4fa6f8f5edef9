namespace Entidades
{
    /// <summary>
    /// Carried by the purchase desk service (WS_MesaCompras: getTbl_DestinatariosEnviosOC); no code of this project reads its members.
    /// </summary>
    public partial class tbl_DestinatariosEnviosOC
    {
    }
}
