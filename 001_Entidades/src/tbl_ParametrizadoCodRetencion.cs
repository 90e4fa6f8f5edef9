/*
 * Maps each supplier attribute code to one row of ppr.tbl_ParametrizadoCodRetencion, with its
 * income tax and VAT withholding reasons and who changed them last.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Entidades
{
    /// <summary>
    /// Withholding reasons (income tax and VAT) set for one supplier attribute.
    /// </summary>
    [Table("ppr.tbl_ParametrizadoCodRetencion")]
    public partial class tbl_ParametrizadoCodRetencion
    {
        /// <summary>
        /// The primary key is a string code, so an attribute has at most one setting row.
        /// </summary>
        [Key]
        public string pcr_codigo_atributo_proveedor { get; set; }
        public string pcr_atributo_proveedor { get; set; }
        public string pcr_motivo_retencion_fuente { get; set; }
        public string pcr_motivo_retencion_iva { get; set; }
        public string pcr_usuario_actualizacion { get; set; }
        /// <summary>
        /// This DateTime is not nullable, so every row carries a date.
        /// </summary>
        public DateTime pcr_fecha_actualizacion { get; set; }
    }
}
