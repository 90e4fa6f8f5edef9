/*
 * Maps ppr.tbl_SolicitudCodigoBarras with a two-column key, so a request can hold many EAN-13
 * codes but each code only once.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Entidades.BaseProveedores
{
    [Table("ppr.tbl_SolicitudCodigoBarras")]
    public class tbl_SolicitudCodigoBarras
    {
        [Key]
        [Column(Order = 0)]
        [StringLength(20)]
        public string sa_idsolicitud { get; set; }

        [Key]
        [Column(Order = 1)]
        [StringLength(60)]
        public string sca_ean13 { get; set; }
    }
}
