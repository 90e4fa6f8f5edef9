namespace Entidades
{
    /// <summary>
    /// Buyer of a supplier, as the buyer lists show it.
    /// </summary>
    public partial class tbl_proveedores_compradores
    {
        public string numero_idcomprador { get; set; }
        public string nombre_comercial { get; set; }
    }
}
