using System.ComponentModel.DataAnnotations.Schema;

namespace Entidades
{
    /// <summary>
    /// Access (menu option) of the supplier portal: its code, name and whether it is offered.
    /// </summary>
    [Table("ppr.tbl_PortalProveedoresAccesos")]
    public partial class tbl_PortalProveedoresAccesos
    {
        public string ppa_codigo_acceso { get; set; }
        public string ppa_descripcion { get; set; }
        public bool ppa_estado { get; set; }
    }
}
