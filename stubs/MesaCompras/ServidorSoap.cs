// Part of the SOAP stand-ins (stubs/MesaCompras, stubs/EasyLogin): the SOAP 1.1 side of an ASMX web
// service (namespace http://tempuri.org/) over HttpListener. It reads the operation's wrapper element
// from the request's Body, hands it to the stand-in and writes the answer's element back (a SOAP Fault
// with HTTP 500 when the stand-in throws).
using System;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace Stubs
{
    public static class ServidorSoap
    {
        public static readonly XNamespace Tempuri = "http://tempuri.org/";
        static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";

        public static void Atender(string url, Func<XElement, XElement> responder)
        {
            var escucha = new HttpListener();
            escucha.Prefixes.Add(url);
            escucha.Start();
            Console.WriteLine("Escuchando en " + url);
            while (true)
            {
                var contexto = escucha.GetContext();
                XElement respuesta;
                int estado = 200;
                try
                {
                    var operacion = XDocument.Load(contexto.Request.InputStream).Root.Element(Soap + "Body").Elements().First();
                    Console.WriteLine(DateTime.Now + " " + operacion.Name.LocalName);
                    respuesta = responder(operacion);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(DateTime.Now + " " + ex);
                    estado = 500;
                    respuesta = new XElement(Soap + "Fault", new XElement("faultcode", "soap:Server"), new XElement("faultstring", ex.Message));
                }
                var sobre = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body", respuesta));
                byte[] datos = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?>" + sobre.ToString(SaveOptions.DisableFormatting));
                contexto.Response.StatusCode = estado;
                contexto.Response.ContentType = "text/xml; charset=utf-8";
                contexto.Response.ContentLength64 = datos.Length;
                contexto.Response.OutputStream.Write(datos, 0, datos.Length);
                contexto.Response.Close();
            }
        }
    }
}
