using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Entidades
{
    /// <summary>
    /// One change of state of a product request, with who made it and why.
    /// </summary>
    [Table("ppr.tbl_log_Estado_SolicitudArticulo")]
    public partial class tbl_log_Estado_SolicitudArticulo
    {
        public string esa_idsolicitud { get; set; }
        public string esa_estado_proveedor { get; set; }
        public string esa_estado_administrador { get; set; }
        public string esa_usuario_cambio { get; set; }
        public string esa_motivo { get; set; }
        public DateTime esa_fecha_cambio { get; set; }
    }
}
