using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Text;
using SitioPortalProveedoresAdmin;
using Xunit;

namespace Correo.Tests
{
    // The site's mail job against the mail stand-in (./start.sh): the user-creation mail, filled from
    // its template as AdministracionUsuarios does, is sent by CorreoOffice365 and lands in the
    // stand-in's folder with its recipients (Bcc in the envelope only) and the filled template.
    public class EnviarCorreoPruebas
    {
        [Fact]
        public void CorreoCreacionUsuario_LlegaConDestinatariosYPlantillaLlena()
        {
            string carpeta = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["carpetaCorreo"]));
            string[] anteriores = Directory.Exists(carpeta) ? Directory.GetFiles(carpeta, "*.eml") : new string[0];
            string usuario = "prueba" + DateTime.Now.Ticks;
            CorreoOffice365 correo = new CorreoOffice365();
            string mensaje = correo.getMsn("creacionUsuario.txt");
            mensaje = mensaje.Replace("@usuario", usuario);
            mensaje = mensaje.Replace("@pass", "0991234567001");
            mensaje = mensaje.Replace("@proveedor", "RUC");
            mensaje = mensaje.Replace("@laboratorio", "Laboratorios Andinos");

            // The assertions below show the order: the first address becomes To, the second Cc,
            // and the third appears only as an envelope receiver, so it is sent as Bcc.
            string resultado = correo.EnviarCorreo("contacto@laboratorio.example", "empleado@empresa.example",
                "soporte.portal@proveedores.example", "Credenciales de acceso al sistema del Portal de Proveedores.", mensaje, "");

            Assert.Equal("OK", resultado);
            string eml = Directory.GetFiles(carpeta, "*.eml").Except(anteriores)
                .Select(File.ReadAllText).Single(texto => Cuerpo(texto).Contains(usuario));
            string cabeceras = eml.Substring(0, eml.IndexOf("\r\n\r\n"));
            // The sender is not passed in the call, so this address comes from CorreoOffice365's
            // own settings.
            Assert.Contains("X-Sender: notificaciones@portalproveedores.example", cabeceras);
            Assert.Contains("X-Receiver: contacto@laboratorio.example", cabeceras);
            Assert.Contains("X-Receiver: empleado@empresa.example", cabeceras);
            Assert.Contains("X-Receiver: soporte.portal@proveedores.example", cabeceras);
            Assert.Contains("To: contacto@laboratorio.example", cabeceras);
            Assert.Contains("Cc: empleado@empresa.example", cabeceras);
            Assert.DoesNotContain(cabeceras.Split('\n'), linea => !linea.StartsWith("X-Receiver:") && linea.Contains("soporte.portal@"));
            string cuerpo = Cuerpo(eml);
            Assert.Equal(mensaje, cuerpo);
            Assert.Contains("Usuario: " + usuario + "<br />", cuerpo);
            Assert.Contains("Contraseña: 0991234567001<br />", cuerpo);
            // No @ left in the body shows each placeholder of the template was replaced.
            Assert.DoesNotContain("@", cuerpo);
        }

        // The body of a single-part message, decoded when base64 (as SmtpClient sends non-ASCII text).
        static string Cuerpo(string eml)
        {
            int fin = eml.IndexOf("\r\n\r\n");
            string cuerpo = eml.Substring(fin + 4);
            // Without base64 the body is returned as written; with it, the line breaks are removed
            // before decoding the text as UTF-8.
            if (!eml.Substring(0, fin).Contains("Content-Transfer-Encoding: base64"))
                return cuerpo;
            return Encoding.UTF8.GetString(Convert.FromBase64String(cuerpo.Replace("\r\n", "")));
        }
    }
}
