/*
 * Same fields as vta_CreacionProductos, without the barcode and the six numeric amounts.
 */
using System;
using System.Collections.Generic;

namespace Entidades
{
    public class vta_CreacionProductosAdmin
    {
        public string sa_idsolicitud { get; set; }
        public string sa_laboratorio { get; set; }
        public string sa_numero_idproveedor { get; set; }
        /// <summary>
        /// Both DateTime properties are non-nullable and read as DateTime.MinValue when never set.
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
        /// <summary>
        /// Virtual, so a subclass can override it; it is not initialized here and is null until
        /// assigned.
        /// </summary>
        public virtual ICollection<tbl_SolicitudArticulosRestricciones> tbl_SolicitudArticulosRestricciones { get; set; }
    }
}
