/*
 * Holds one row with a tipo/numero identity pair, clase, an int id_contactos and lab_ user fields,
 * plus ingreso and modificacion user and date pairs.
 */
using System;

namespace Entidades
{
    public partial class tbl_LaboratorioProveedorComprador
    {
        public string numero_idproveedor { get; set; }
        public string tipo_idproveedor { get; set; }
        public string clase { get; set; }
        /// <summary>
        /// This is int here, while tbl_contactos declares id_contactos as short, so copying from
        /// this field to that one needs an explicit cast.
        /// </summary>
        public int id_contactos { get; set; }
        public string lab_comprador_cdp { get; set; }
        public string lab_usuario_proveeedor { get; set; }
        public string lab_clave_proveedor { get; set; }
        public string lab_estado_usuario { get; set; }
        public string lab_usuario_ingreso { get; set; }
        public string lab_usuario_modificacion { get; set; }
        public DateTime lab_fecha_ingreso { get; set; }
        public DateTime lab_fecha_modificacion { get; set; }
        public string lab_cambio_clave { get; set; }

    }
}
