/*
 * Checks a supplier user's credentials with the proveedor service. It keeps the returned supplier
 * JSON and the user's contact record in Session, then redirects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Entidades;
using Newtonsoft.Json;

namespace SitioPortalProveedoresAdmin
{
    /// <summary>
    /// Sign-in of the supplier portal users, where CreacionProducto sends a visitor without
    /// Session["Proveedor"]: it keeps what EstadoSolicitudes keeps, then goes on to CreacionProducto.
    /// </summary>
    public partial class loguin1 : System.Web.UI.Page
    {
        protected void btnIngresar_Click(object sender, EventArgs e)
        {
            string usuario = txtUsuario.Text.Trim();
            if (usuario == "" || txtClave.Text == "")
            {
                lblMensaje.Text = "Ingrese el usuario y la contraseña.";
                return;
            }
            wcfProveedor.IwcfProveedorClient cliente = new wcfProveedor.IwcfProveedorClient();
            string proveedor = cliente.LoguinProveedor(usuario, txtClave.Text);
            // A reply of the literal text "null" counts as a failed sign-in; any other reply is
            // read as a Proveedor.
            if (proveedor == "null")
            {
                lblMensaje.Text = "Usuario o contraseña incorrectos.";
                return;
            }
            Proveedor prov = JsonConvert.DeserializeObject<Proveedor>(proveedor);
            Session["Proveedor"] = proveedor;
            // The contact is looked up by supplier id and the typed user name. FirstOrDefault
            // stores null when none is found, with no "-99" placeholder.
            Session["nombresUsuario"] = JsonConvert.DeserializeObject<List<tbl_UsuarioProveedorComprador>>(cliente.getUsuariosProveedorCompradorPorRucUsuario(prov.numero_idproveedor, usuario)).FirstOrDefault();
            Response.Redirect("CreacionProducto.aspx");
        }
    }
}
