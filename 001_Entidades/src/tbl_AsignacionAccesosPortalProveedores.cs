/*
 * Holds an id, two text fields and aapp_estado, a nullable bool with three states: true, false or
 * null.
 */
using System;

namespace Entidades
{
    public partial class tbl_AsignacionAccesosPortalProveedores
    {
        public int aapp_id { get; set; }
        public string aapp_usuario { get; set; }
        public string aapp_codigo_acceso { get; set; }
        public Nullable<bool> aapp_estado { get; set; }

    }
}
