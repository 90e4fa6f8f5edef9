// Stand-in: the SMTP server (smtp.office365.com:587) that the site's CorreoOffice365 sends through.
// Listens on 127.0.0.1 (port from App.config), speaks the SMTP that System.Net.Mail.SmtpClient sends:
// EHLO, STARTTLS (certificate from App.config), AUTH LOGIN (any account is accepted, but only after
// STARTTLS, and MAIL only after AUTH, as the real server asks), MAIL, RCPT, DATA, QUIT. Each message is kept as a .eml file in the folder the setting carpetaCorreo names, headed by
// X-Sender / X-Receiver lines with the envelope (so Bcc recipients show too).
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;

namespace ServidorCorreo
{
    class Program
    {
        // Latin-1 keeps every byte of the message as it came.
        static readonly Encoding latin1 = Encoding.GetEncoding("iso-8859-1");
        static string carpeta;
        static X509Certificate2 certificado;
        static int contador;

        static void Main(string[] args)
        {
            carpeta = Ruta(ConfigurationManager.AppSettings["carpetaCorreo"]);
            certificado = new X509Certificate2(Ruta(ConfigurationManager.AppSettings["certificado"]), "");
            int puerto = int.Parse(ConfigurationManager.AppSettings["puerto"]);
            Directory.CreateDirectory(carpeta);

            TcpListener servidor = new TcpListener(IPAddress.Loopback, puerto);
            servidor.Start();
            Console.WriteLine("ServidorCorreo: 127.0.0.1:" + puerto + ", mensajes en " + carpeta);
            while (true)
            {
                TcpClient cliente = servidor.AcceptTcpClient();
                new Thread(() => Atender(cliente)) { IsBackground = true }.Start();
            }
        }

        static string Ruta(string valor)
        {
            return Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, valor));
        }

        static void Atender(TcpClient cliente)
        {
            try
            {
                using (cliente)
                {
                    Sesion(cliente.GetStream());
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("ServidorCorreo: conexión cerrada: " + e.GetBaseException().Message);
            }
        }

        static void Sesion(Stream flujo)
        {
            StreamReader lector = new StreamReader(flujo, latin1);
            StreamWriter escritor = new StreamWriter(flujo, latin1) { NewLine = "\r\n", AutoFlush = true };
            bool tls = false, autenticado = false;
            string remitente = null;
            List<string> destinatarios = new List<string>();

            escritor.WriteLine("220 127.0.0.1 ServidorCorreo listo");
            string linea;
            while ((linea = lector.ReadLine()) != null)
            {
                // Only EHLO, STARTTLS, AUTH, MAIL, RCPT, DATA and QUIT are recognised, by their
                // first four letters. HELO, RSET, NOOP and any other command get 502 here, while
                // an SMTP server that follows RFC 5321 must answer RSET and NOOP.
                string comando = linea.Length >= 4 ? linea.Substring(0, 4).ToUpperInvariant() : linea.ToUpperInvariant();
                string resto = linea.Length > 4 ? linea.Substring(4).Trim() : "";
                if (comando == "EHLO")
                {
                    escritor.WriteLine("250-127.0.0.1");
                    if (!tls) escritor.WriteLine("250-STARTTLS");
                    escritor.WriteLine("250-AUTH LOGIN");
                    escritor.WriteLine("250 8BITMIME");
                }
                else if (linea.ToUpperInvariant() == "STARTTLS")
                {
                    escritor.WriteLine("220 2.0.0 Listo para TLS");
                    SslStream ssl = new SslStream(flujo, false);
                    // Mono 6.8's SmtpClient offers TLS 1.0 only, whatever ServicePointManager says.
                    ssl.AuthenticateAsServer(certificado, false, SslProtocols.Tls | SslProtocols.Tls11 | SslProtocols.Tls12, false);
                    Console.WriteLine("ServidorCorreo: STARTTLS " + ssl.SslProtocol);
                    flujo = ssl;
                    lector = new StreamReader(flujo, latin1);
                    escritor = new StreamWriter(flujo, latin1) { NewLine = "\r\n", AutoFlush = true };
                    tls = true;
                    autenticado = false;
                }
                else if (comando == "AUTH")
                {
                    if (!tls) { escritor.WriteLine("530 5.7.0 Debe enviar STARTTLS primero"); continue; }
                    if (resto.ToUpperInvariant() != "LOGIN") { escritor.WriteLine("504 5.5.4 Mecanismo no admitido"); continue; }
                    // The password line is read and dropped, so any credentials get 235, where the
                    // real server refuses wrong ones. A username that is not valid base64 makes
                    // Decodificar throw, and the catch in Atender then ends the session, instead
                    // of the 501 reply that RFC 4954 asks for.
                    string usuario = Pedir(escritor, lector, "334 VXNlcm5hbWU6");
                    Pedir(escritor, lector, "334 UGFzc3dvcmQ6");
                    Console.WriteLine("ServidorCorreo: AUTH LOGIN " + Decodificar(usuario));
                    autenticado = true;
                    escritor.WriteLine("235 2.7.0 Autenticado");
                }
                else if (comando == "MAIL")
                {
                    if (!autenticado) { escritor.WriteLine("530 5.7.57 Cliente no autenticado"); continue; }
                    remitente = Direccion(resto);
                    destinatarios.Clear();
                    escritor.WriteLine("250 2.1.0 Remitente OK");
                }
                else if (comando == "RCPT")
                {
                    if (remitente == null) { escritor.WriteLine("503 5.5.1 Falta MAIL FROM"); continue; }
                    destinatarios.Add(Direccion(resto));
                    escritor.WriteLine("250 2.1.5 Destinatario OK");
                }
                else if (comando == "DATA")
                {
                    if (destinatarios.Count == 0) { escritor.WriteLine("503 5.5.1 Falta RCPT TO"); continue; }
                    escritor.WriteLine("354 Envie el mensaje; termine con <CRLF>.<CRLF>");
                    StringBuilder mensaje = new StringBuilder();
                    mensaje.Append("X-Sender: " + remitente + "\r\n");
                    foreach (string destinatario in destinatarios)
                        mensaje.Append("X-Receiver: " + destinatario + "\r\n");
                    while ((linea = lector.ReadLine()) != null && linea != ".")
                        mensaje.Append(linea.StartsWith(".") ? linea.Substring(1) : linea).Append("\r\n");
                    string archivo = Guardar(mensaje.ToString());
                    Console.WriteLine("ServidorCorreo: mensaje guardado en " + archivo);
                    remitente = null;
                    destinatarios.Clear();
                    escritor.WriteLine("250 2.0.0 Mensaje recibido");
                }
                else if (comando == "QUIT")
                {
                    escritor.WriteLine("221 2.0.0 Adios");
                    return;
                }
                else
                    escritor.WriteLine("502 5.5.2 Comando no reconocido");
            }
        }

        static string Pedir(StreamWriter escritor, StreamReader lector, string pregunta)
        {
            escritor.WriteLine(pregunta);
            return lector.ReadLine();
        }

        static string Decodificar(string base64)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(base64));
        }

        // "FROM:<a@b>" or "TO:<a@b> ..." gives a@b.
        static string Direccion(string argumento)
        {
            int inicio = argumento.IndexOf('<'), fin = argumento.IndexOf('>');
            return inicio >= 0 && fin > inicio ? argumento.Substring(inicio + 1, fin - inicio - 1) : argumento.Substring(argumento.IndexOf(':') + 1).Trim();
        }

        // Written under a temporary name and then renamed, so a reader never sees half a message.
        static string Guardar(string mensaje)
        {
            string nombre = DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + "-" + Interlocked.Increment(ref contador) + ".eml";
            string temporal = Path.Combine(carpeta, nombre + ".tmp");
            File.WriteAllText(temporal, mensaje, latin1);
            File.Move(temporal, Path.Combine(carpeta, nombre));
            return Path.Combine(carpeta, nombre);
        }
    }
}
