/*
 * Drives the login page over HTTP through Navegador: the site root lands on Login.aspx, the demo
 * user's right password reaches Menu.aspx with the employee's name, and a wrong or empty password
 * stays on Login.aspx.
 */
using System.Collections.Generic;
using Xunit;

namespace Sitio.Tests
{
    public class InicioSesionTests
    {
        [Fact]
        public void ElSitioLlevaAlIngresoYConLaClaveCorrectaAlMenuConElNombreDelEmpleado()
        {
            Navegador navegador = new Navegador();
            // An empty path opens the site root, which must end up at Login.aspx.
            navegador.Abrir("");
            Assert.EndsWith("Login.aspx", navegador.Url);
            navegador.Enviar("btnIngresar", new Dictionary<string, string> { { "txtUsuario", "usuario.demo" }, { "txtClave", "Demo.2024" } });
            Assert.EndsWith("Menu.aspx", navegador.Url);
            Assert.Contains("Ana Demo", navegador.Html);
        }

        [Theory]
        [InlineData("usuario.demo", "Mala.2024")]
        [InlineData("usuario.demo", "")]
        public void UnaClaveErradaOVaciaSeRechaza(string usuario, string clave)
        {
            Navegador navegador = new Navegador();
            navegador.Abrir("Login.aspx");
            navegador.Enviar("btnIngresar", new Dictionary<string, string> { { "txtUsuario", usuario }, { "txtClave", clave } });
            Assert.EndsWith("Login.aspx", navegador.Url);
            // The message label must hold some text, not just be rendered empty.
            Assert.Matches("id=\"lblMensaje\"[^>]*>[^<]+</span>", navegador.Html);
            Assert.DoesNotContain("Bienvenido", navegador.Html);
        }
    }
}
