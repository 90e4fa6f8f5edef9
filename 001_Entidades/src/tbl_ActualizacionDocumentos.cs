/*
 * Holds one row of ad_ fields: codes, a file name, a file type and the file's byte content, carga
 * and modificacion user and date pairs, an estado and ad_razon_rechazo.
 */
using System;

namespace Entidades
{
    public partial class tbl_ActualizacionDocumentos
    {
        public int ad_id { get; set; }
        public string ad_codigo_producto { get; set; }
        public string ad_codigo_ean { get; set; }
        public string ad_codigo_documento { get; set; }
        public string ad_tipo_documento { get; set; }
        public string ad_nombre_producto { get; set; }
        /// <summary>
        /// All five DateTime fields are non-nullable, so any date that is never set reads as
        /// DateTime.MinValue.
        /// </summary>
        public DateTime ad_fecha_inicio { get; set; }
        public DateTime ad_fecha_fin { get; set; }
        public DateTime ad_fecha_extension { get; set; }
        public string ad_tipo_archivo { get; set; }
        public string ad_nombre_archivo { get; set; }
        /// <summary>
        /// Holds the whole file in memory as a byte array and stays null until assigned.
        /// </summary>
        public byte[] ad_data_archivo { get; set; }
        public string ad_modulo { get; set; }
        public DateTime ad_fecha_carga { get; set; }
        public string ad_usuario_carga { get; set; }
        public DateTime ad_fecha_modificacion { get; set; }
        public string ad_usuario_modificacion { get; set; }
        public string ad_estado { get; set; }
        public string ad_tipo_actualizacion { get; set; }
        public string ad_razon_rechazo { get; set; }



    }
}
