using System.ComponentModel.DataAnnotations.Schema;

namespace Entidades
{
    /// <summary>
    /// Access (menu option) of the supplier portal; no code reads its members.
    /// </summary>
    [Table("ppr.tbl_PortalProveedoresAccesos")]
    public partial class tbl_PortalProveedoresAccesos
    {
    }
}
