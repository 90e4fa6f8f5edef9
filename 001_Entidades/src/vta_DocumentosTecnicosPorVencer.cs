/*
 * Row for one technical document with its codes, sanitary registration, supplier, document type,
 * barcode, description, end and extension dates and an integer dias.
 */
using System;

namespace Entidades
{
    public class vta_DocumentosTecnicosPorVencer
    {
        public string ars_codigo { get; set; }
        public int ars_id { get; set; }
        public string ars_registro_sanitario { get; set; }
        public string numero_idproveedor { get; set; }
        public string nombre_razon { get; set; }
        public string ars_tipo_documento { get; set; }
        public string codigo_barra { get; set; }
        public string descripcion { get; set; }
        /// <summary>
        /// Non-nullable dates: unset values read as DateTime.MinValue.
        /// </summary>
        public System.DateTime ars_fecha_extension { get; set; }
        public System.DateTime ars_fecha_fin { get; set; }
        public int dias { get; set; }
    }
}
