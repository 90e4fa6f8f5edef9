// Stand-in for the EasyLogin sign-in service (ASMX "WSEasyLogin", binding WSEasyLoginSoap, namespace
// http://tempuri.org/) that the site calls through wsLogin.WSEasyLoginSoapClient. It answers only the
// operation the login page calls, Authenticate(userName, password, ...), against the accounts in
// App.config ("clave:" + user = password): the result is true when the password matches, with a
// message in mensaje. Settings (App.config): url (where it listens) and the accounts.
using System;
using System.Configuration;
using System.Xml.Linq;
using Stubs;

namespace EasyLogin
{
    class Program
    {
        static void Main()
        {
            ServidorSoap.Atender(ConfigurationManager.AppSettings["url"], Responder);
        }

        static XElement Responder(XElement operacion)
        {
            XNamespace t = ServidorSoap.Tempuri;
            string nombre = operacion.Name.LocalName;
            if (operacion.Name != t + "Authenticate")
                throw new NotSupportedException("Operación no atendida por el stand-in de EasyLogin: " + nombre);
            string usuario = (string)operacion.Element(t + "userName");
            string clave = (string)operacion.Element(t + "password");
            string claveCuenta = string.IsNullOrEmpty(usuario) ? null : ConfigurationManager.AppSettings["clave:" + usuario.Trim()];
            bool valido = !string.IsNullOrEmpty(clave) && clave == claveCuenta;
            return new XElement(t + (nombre + "Response"),
                new XElement(t + (nombre + "Result"), valido ? "true" : "false"),
                new XElement(t + "mensaje", valido ? "Usuario autenticado." : "Usuario o contraseña incorrectos."));
        }
    }
}
