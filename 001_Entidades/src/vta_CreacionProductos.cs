/*
 * Flat record keyed by sa_idsolicitud, with supplier and buyer identifiers, descriptions, states,
 * two dates, a barcode, a collection of tbl_SolicitudArticulosRestricciones and six optional
 * numeric amounts.
 */
using System;
using System.Collections.Generic;

namespace Entidades
{
    public class vta_CreacionProductos
    {
        public string sa_idsolicitud { get; set; }
        public string sa_laboratorio { get; set; }
        public string sa_numero_idproveedor { get; set; }
        /// <summary>
        /// A non-nullable DateTime, so a missing value reads as DateTime.MinValue rather than null;
        /// the same holds for sa_fecha_autorizacion_comite.
        /// </summary>
        public System.DateTime sa_fecha_solicitud { get; set; }
        public string sa_descripcion { get; set; }
        public string tp_descripcion { get; set; }
        public string sa_estado { get; set; }
        public string nombre_comercial { get; set; }
        public string descripcion { get; set; }
        public string sa_numero_idcomprador { get; set; }
        public string sa_estado_administrador { get; set; }
        public string sa_codigo { get; set; }
        public string nombre_comprador { get; set; }
        public System.DateTime sa_fecha_autorizacion_comite { get; set; }
        public string sa_codigoBarra { get; set; }
        public virtual ICollection<tbl_SolicitudArticulosRestricciones> tbl_SolicitudArticulosRestricciones { get; set; }
        /// <summary>
        /// These Nullable&lt;double&gt; fields stay null when no amount is given, so 0 and absent
        /// are distinct.
        /// </summary>
        public Nullable<double> sa_costo { get; set; }
        public Nullable<double> sa_pvf { get; set; }
        public Nullable<double> sa_pvp { get; set; }
        public Nullable<double> sa_descuento_producto_nuevo { get; set; }
        public Nullable<double> sa_descuento_compra { get; set; }
        public Nullable<double> sa_bonificacion_compra { get; set; }
    }
}
