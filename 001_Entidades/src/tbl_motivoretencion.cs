namespace Entidades
{
    /// <summary>
    /// Withholding reason (motivo_retencion is its code).
    /// </summary>
    public partial class tbl_motivoretencion
    {
        public string motivo_retencion { get; set; }
        public string descripcion { get; set; }
    }
}
