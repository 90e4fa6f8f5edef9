/*
 * Maps one history row of ppr.tbl_log_ParametrizadoCodRetencion. Its six properties repeat those
 * of tbl_ParametrizadoCodRetencion by name and type, so a setting copies into a log row one to
 * one.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Entidades
{
    /// <summary>
    /// One change of a withholding setting, kept as history.
    /// </summary>
    [Table("ppr.tbl_log_ParametrizadoCodRetencion")]
    public partial class tbl_log_ParametrizadoCodRetencion
    {
        public string pcr_codigo_atributo_proveedor { get; set; }
        public string pcr_atributo_proveedor { get; set; }
        public string pcr_motivo_retencion_fuente { get; set; }
        public string pcr_motivo_retencion_iva { get; set; }
        public string pcr_usuario_actualizacion { get; set; }
        public DateTime pcr_fecha_actualizacion { get; set; }
    }
}
