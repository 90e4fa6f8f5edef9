/*
 * Report row for one article document with codes, supplier name, EAN code, document type, product
 * name, optional start, end and extension dates, two states and a day count.
 */
using System;

namespace Entidades
{
    public class vta_ReporteDocumentos
    {
        public string ad_codigo { get; set; }
        public string nombre_razon { get; set; }
        public string descripcion { get; set; }
        public string ad_codigo_ean { get; set; }
        public string ad_tipo_documento { get; set; }
        public string ad_nombre_producto { get; set; }
        public string ad_codigo_documento { get; set; }
        /// <summary>
        /// Nullable, so a document without a date carries null here instead of DateTime.MinValue.
        /// </summary>
        public Nullable<System.DateTime> ad_fecha_inicio { get; set; }
        public Nullable<System.DateTime> ad_fecha_fin { get; set; }
        public Nullable<System.DateTime> ad_fecha_extension { get; set; }
        public string ad_estado { get; set; }
        public int ad_dias { get; set; }
        public string estado_articulo { get; set; }
    }
}
