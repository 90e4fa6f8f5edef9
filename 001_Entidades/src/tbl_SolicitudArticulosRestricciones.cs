namespace Entidades
{
    /// <summary>
    /// Branch restriction of a product request: the request may not be sold in the branch
    /// (company and branch) that the row names.
    /// </summary>
    public partial class tbl_SolicitudArticulosRestricciones
    {
        public string sar_idsolicitud { get; set; }
        public string sar_compania { get; set; }
        public string sar_sucursal { get; set; }

        public virtual VSucursal VSucursal { get; set; }
    }
}
