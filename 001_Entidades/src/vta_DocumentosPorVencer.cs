/*
 * Row linking a request to one of its documents, with document and product type ids, barcode,
 * descriptions, start, end and extension dates, file type, a state and an integer diferencia_dias.
 */
using System;

namespace Entidades
{
    public class vta_DocumentosPorVencer
    {
        public string sa_idsolicitud { get; set; }
        public long dsa_idtipodocumento { get; set; }
        public long dsa_idtipoproducto { get; set; }
        public int dsa_iddocumento { get; set; }
        public string sa_numero_idproveedor { get; set; }
        public string sa_codigoBarra { get; set; }
        public string td_descripcion { get; set; }
        public string sa_descripcion { get; set; }
        public string dsa_codigodocumento { get; set; }
        /// <summary>
        /// All three dates are non-nullable, so an unset one is DateTime.MinValue.
        /// </summary>
        public System.DateTime dsa_fechainicio { get; set; }
        public System.DateTime dsa_fechafin { get; set; }
        public System.DateTime dsa_fechaextension { get; set; }
        public string dsa_tipoarchivo { get; set; }
        public string estado { get; set; }
        public int diferencia_dias { get; set; }
    }
}
