using System.ComponentModel.DataAnnotations.Schema;

namespace Entidades
{
    /// <summary>
    /// Logo of a supplier in the portal; no code reads its members.
    /// </summary>
    [Table("ppr.tbl_PortalProveedoresLogo")]
    public partial class tbl_PortalProveedoresLogo
    {
    }
}
