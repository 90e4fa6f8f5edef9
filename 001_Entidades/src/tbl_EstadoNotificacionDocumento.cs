/*
 * Holds one row whose end_ars_ fields match AI_RegistroSanitarioArticulo's ars_codigo, ars_id and
 * ars_registro_sanitario in type, plus two estado texts, end_fecha_envio and end_destinatario.
 */
using System;

namespace Entidades
{
    public partial class tbl_EstadoNotificacionDocumento
    {
        public long end_id { get; set; }
        public string end_ars_codigo { get; set; }
        public int end_ars_id { get; set; }
        public string end_ars_registro_sanitario { get; set; }
        public string end_estado_vencido { get; set; }
        public string end_estado_caducado { get; set; }
        public DateTime end_fecha_envio { get; set; }
        public string end_destinatario { get; set; }

    }
}
