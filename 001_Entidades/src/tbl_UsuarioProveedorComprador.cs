/*
 * Maps each supplier portal user to a row of ppr.tbl_UsuarioProveedorComprador, keyed by an int.
 * The row holds the supplier's id and id type, class, laboratory, contact fields, sign-in fields,
 * state and creating user.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Entidades
{
    /// <summary>
    /// Supplier portal user: the supplier (and class) it acts for, its contact data and its sign-in.
    /// </summary>
    [Table("ppr.tbl_UsuarioProveedorComprador")]
    public partial class tbl_UsuarioProveedorComprador
    {
        /// <summary>
        /// usrpc_numero_idproveedor is not part of this key, so several rows may name the same
        /// supplier.
        /// </summary>
        [Key]
        public int usrpc_id { get; set; }
        /// <summary>
        /// Held as a string, like sa_numero_idproveedor of a product request.
        /// </summary>
        public string usrpc_numero_idproveedor { get; set; }
        public string usrpc_tipo_idproveedor { get; set; }
        public string usrpc_clase { get; set; }
        public string usrpc_laboratorio { get; set; }
        public string usrpc_nombres_contacto { get; set; }
        public string usrpc_apellidos_contacto { get; set; }
        public string usrpc_correo_contacto { get; set; }
        public string usrpc_telefono_contacto { get; set; }
        public string usrpc_usuario { get; set; }
        public string usrpc_clave { get; set; }
        public string usrpc_estado { get; set; }
        public string usrpc_cambio_clave { get; set; }
        public string usrpc_usuario_ingreso { get; set; }
    }
}
