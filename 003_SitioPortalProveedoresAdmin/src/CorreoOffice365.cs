/*
 * Sends HTML email through an SMTP server whose host and port come from the app settings
 * "servidorCorreo" and "puertoCorreo", and loads template text from files under the application
 * base directory. A constructor fixes the login user, password and From address. EnviarCorreo then
 * builds one message from comma-separated lists of recipients, copies, blind copies and attachment
 * paths. It returns "OK" or an error text.
 */
using System;
using System.Net;
using System.Net.Mail;

namespace SitioPortalProveedoresAdmin
{
    public class CorreoOffice365
    {
        private string usuario;
        private string pass;
        /// <summary>
        /// From address; the one- and two-argument constructors set it equal to the login user.
        /// </summary>
        private string de;

        public CorreoOffice365()
        {
            this.usuario = "notificaciones@portalproveedores.example";
            this.pass = "YOUR_SMTP_PASSWORD";
            this.de = this.usuario;
        }

        public CorreoOffice365(String usuario365, String pass365)
        {
            this.usuario = usuario365;
            this.pass = pass365;
            this.de = this.usuario;

        }

        public CorreoOffice365(String usuario365, String pass365, String de)
        {
            this.usuario = usuario365;
            this.pass = pass365;
            this.de = de;
        }


        public string EnviarCorreo(String para, String CC,  String CCO, String asunto, String mensaje, String adjunto)
        {

            MailMessage correo = new MailMessage();
            correo.IsBodyHtml = true;
            string resultado = "";
            correo.From = new MailAddress(this.de);

            String[] correoArreglo = para.Split(',');
            foreach (String correoDato in correoArreglo)
            {
                correo.To.Add(correoDato);
            }
            
            // Blank or whitespace-only lists are skipped, but a null list throws before the try
            // block.
            if (!CC.Trim().Equals(""))
            {
                String[] CCArreglo = CC.Split(',');
                foreach (String CCdato in CCArreglo)
                {
                    correo.CC.Add(CCdato);
                }
            }

            if (!CCO.Trim().Equals(""))
            {
                String[] CCOArreglo = CCO.Split(',');
                foreach (String CCOdato in CCOArreglo)
                {
                    correo.Bcc.Add(CCOdato);
                }
            }

            correo.Subject = asunto;
            correo.Body = mensaje;

            if (!adjunto.Trim().Equals(""))
            {
                String[] archivosAdjuntos = adjunto.Split(',');
                foreach (String adjuntoDato in archivosAdjuntos)
                {
                    // A missing attachment file throws here, outside the try, so it is not turned
                    // into the returned error text.
                    Attachment archivoAdjunto = new Attachment(adjuntoDato);
                    correo.Attachments.Add(archivoAdjunto);
                }
            }
            
            
            // int.Parse throws if the port setting is absent or not numeric.
            SmtpClient smtp = new SmtpClient(System.Configuration.ConfigurationManager.AppSettings["servidorCorreo"], int.Parse(System.Configuration.ConfigurationManager.AppSettings["puertoCorreo"]));
            smtp.Credentials = new System.Net.NetworkCredential(this.usuario, this.pass);
            smtp.EnableSsl = true;

            try
            {
                // This setting is process-wide and also applies to other connections the process
                // opens.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12; 
                smtp.Send(correo);
                resultado = "OK";
            }
            catch (Exception e)
            {
                resultado = "Error al enviar el correo. " + e.Message;
            }
            return resultado;
        }


        public String getMsn(String documentoTxt)
        {
            // documentoTxt is a file name inside the formatoCorreo folder; ReadAllText throws if
            // that file does not exist.
            string strRuta = AppDomain.CurrentDomain.BaseDirectory +
                     "\\formatoCorreo\\" + documentoTxt;
            string input = System.IO.File.ReadAllText(strRuta);
            return input;
        }


         
    }
}
