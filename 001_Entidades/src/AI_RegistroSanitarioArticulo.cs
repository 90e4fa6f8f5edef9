/*
 * Carries a record with a string code, an integer id, three dates and several text fields.
 */
using System;

namespace Entidades
{
    public partial class AI_RegistroSanitarioArticulo
    {
        public string ars_codigo { get; set; }
        public int ars_id { get; set; }
        public string ars_registro_sanitario { get; set; }
        /// <summary>
        /// Unset dates read as DateTime.MinValue, because none of the three date fields is
        /// nullable.
        /// </summary>
        public DateTime ars_fecha_inicio { get; set; }
        public DateTime ars_fecha_fin { get; set; }
        public string ars_estado { get; set; }
        public string ars_tipo_documento { get; set; }
        public DateTime ars_fecha_extension { get; set; }
    }
}
