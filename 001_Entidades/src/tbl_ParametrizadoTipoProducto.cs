using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Entidades
{
    /// <summary>
    /// Rule for one document of one product type: whether it applies (ptp_estado), is required, and asks for its code and dates.
    /// </summary>
    [Table("ppr.tbl_ParametrizadoTipoProducto")]
    public partial class tbl_ParametrizadoTipoProducto
    {
        [Key]
        [Column(Order = 0)]
        public int ptp_id_tipo_producto { get; set; }
        [Key]
        [Column(Order = 1)]
        public int ptp_id_documento { get; set; }
        public bool ptp_estado { get; set; }
        public bool ptp_codigo_documento { get; set; }
        public bool ptp_fechas_documento { get; set; }
        public bool ptp_obligatoriedad { get; set; }
    }
}
