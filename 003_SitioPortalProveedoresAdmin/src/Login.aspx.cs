using System;

namespace SitioPortalProveedoresAdmin
{
    /// <summary>
    /// Sign-in of the employees: EasyLogin checks the password, then the employee's data from
    /// getDatosEmpleado goes to Session["Empleado"] as the JSON string every admin page reads.
    /// </summary>
    public partial class Login : System.Web.UI.Page
    {
        protected void btnIngresar_Click(object sender, EventArgs e)
        {
            string usuario = txtUsuario.Text.Trim();
            string mensaje = "";
            if (usuario == "" || txtClave.Text == "")
            {
                lblMensaje.Text = "Ingrese el usuario y la contraseña.";
                return;
            }
            wsLogin.WSEasyLoginSoapClient login = new wsLogin.WSEasyLoginSoapClient();
            if (!login.Authenticate(usuario, txtClave.Text, ref mensaje, "", "", ""))
            {
                lblMensaje.Text = mensaje;
                return;
            }
            string empleado = new wcfProveedor.IwcfProveedorClient().getDatosEmpleado(usuario);
            if (empleado == "null")
            {
                lblMensaje.Text = "El usuario no está registrado como empleado.";
                return;
            }
            Session["Empleado"] = empleado;
            Response.Redirect("Menu.aspx");
        }
    }
}
