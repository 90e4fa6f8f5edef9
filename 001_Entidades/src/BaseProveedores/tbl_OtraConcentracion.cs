/*
 * Maps the ppr.tbl_OtraConcentracion table, whose key is the ordered triple of request id, active
 * principle and concentration, so one request may list several concentrations per principle.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Entidades.BaseProveedores
{
    [Table("ppr.tbl_OtraConcentracion")]
    public class tbl_OtraConcentracion
    {
        [Key]
        [Column(Order = 0)]
        [StringLength(20)]
        public string sa_idsolicitud { get; set; }

        [Key]
        [Column(Order = 1)]
        [StringLength(200)]
        public string sa_principioActivo { get; set; }

        [Key]
        [Column(Order = 2)]
        [StringLength(30)]
        public string sa_concentracion { get; set; }
    }
}
