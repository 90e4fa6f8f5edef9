namespace Entidades
{
    /// <summary>
    /// Carried by the purchase desk service (WS_MesaCompras: Sacar_Articulos, Graba_Articulos_Proveedores); no code of this project reads its members.
    /// </summary>
    public partial class ArticulosPrincipal
    {
    }
}
