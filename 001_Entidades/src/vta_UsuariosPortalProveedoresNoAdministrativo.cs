/*
 * One portal user row: numeric id, supplier identifiers and class, laboratory, contact names, mail
 * and phone, login fields, state, who created and changed it and when, usrpc_cambio_clave as text,
 * and access description and code.
 */
using System;

namespace Entidades
{
    public class vta_UsuariosPortalProveedoresNoAdministrativo
    {
        public int usrpc_id { get; set; }
        public string usrpc_numero_idproveedor { get; set; }
        public string usrpc_tipo_idproveedor { get; set; }
        public string usrpc_clase { get; set; }
        public string laboratorio { get; set; }
        public string usrpc_nombres_contacto { get; set; }
        public string usrpc_apellidos_contacto { get; set; }
        public string usrpc_correo_contacto { get; set; }
        public string usrpc_telefono_contacto { get; set; }
        public string usrpc_usuario { get; set; }
        public string usrpc_clave { get; set; }
        public string usrpc_estado { get; set; }
        public string usrpc_usuario_ingreso { get; set; }
        public string usrpc_usuario_modifico { get; set; }
        /// <summary>
        /// Both timestamps are nullable, so a row never modified can keep usrpc_fecha_modificacion
        /// null.
        /// </summary>
        public Nullable<System.DateTime> usrpc_fecha_ingreso { get; set; }
        public Nullable<System.DateTime> usrpc_fecha_modificacion { get; set; }
        public string usrpc_cambio_clave { get; set; }
        public string accesos_descripcion { get; set; }
        public string accesos_codigo { get; set; }
    }
}
