using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Entidades
{
    /// <summary>
    /// Logo of a supplier in the portal: one per supplier, the image file's name and bytes.
    /// </summary>
    [Table("ppr.tbl_PortalProveedoresLogo")]
    public partial class tbl_PortalProveedoresLogo
    {
        public string ppl_id_proveedor { get; set; }
        public string ppl_nombre_archivo { get; set; }
        public byte[] ppl_logo { get; set; }
        public Nullable<DateTime> ppl_fecha_carga { get; set; }
    }
}
