/*
 * Holds one row keyed by a long cal_id, with cal_lote, many text fields, three non-nullable dates
 * and a nullable cal_fecha_aprobacion.
 */
using System;

namespace Entidades
{
    public partial class tbl_CertificadoAnalisisLote
    {
        public long cal_id { get; set; }
        public string cal_lote { get; set; }
        public string cal_id_laboratorio { get; set; }
        public string cal_nombre_laboratorio { get; set; }
        public string cal_orden_compra { get; set; }
        /// <summary>
        /// These three dates are non-nullable, so they read DateTime.MinValue when never set.
        /// </summary>
        public DateTime cal_fecha_elaboracion { get; set; }
        public DateTime cal_fecha_caducidad { get; set; }
        public DateTime cal_fecha_carga_archivo { get; set; }
        public string cal_cod_interno_documento { get; set; }
        public string cal_cod_barras_articulo { get; set; }
        public string cal_descripcion_prod { get; set; }
        public string cal_registro_sanitario { get; set; }
        public string cal_ruc_proveeedor { get; set; }
        public string cal_usuario_proveedor { get; set; }
        public string cal_nombre_proveedor { get; set; }
        public string cal_nombre_documento { get; set; }
        public string cal_tipo_documento { get; set; }
        /// <summary>
        /// cal_estado, cal_mensaje and cal_motivo are free text, and this type enforces no allowed
        /// values for them.
        /// </summary>
        public string cal_estado { get; set; }
        public string cal_mensaje { get; set; }
        public string cal_codigo_documental { get; set; }
        /// <summary>
        /// The only nullable date here, so null can mark that no approval date is recorded yet.
        /// </summary>
        public DateTime? cal_fecha_aprobacion { get; set; }
        public string cal_motivo { get; set; }
        public string cal_numero_factura { get; set; }
    }
}
