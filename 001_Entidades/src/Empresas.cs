namespace Entidades
{
    /// <summary>
    /// Carried by the purchase desk service (WS_MesaCompras: CargarEmpresas); no code of this project reads its members.
    /// </summary>
    public partial class Empresas
    {
    }
}
