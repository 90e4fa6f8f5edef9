/*
 * Walks a supplier through creating one request over HTTP. It first checks that an empty send is
 * refused, then uploads both files and sends with every mandatory field. After the confirmation it
 * checks the stored state, the description and the file types. It also checks that exactly one
 * notification mail carries the request's number and that the request appears in an employee's
 * pending queue. The number is read once the dialog opens, and cleanup deletes both by that number
 * and by the run's unique name.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using Dapper;
using Npgsql;
using Xunit;

namespace Sitio.Tests
{
    // The supplier's wizard over HTTP, as alfa.lab: an ALIMENTOS request (its tabs: article, others, commercial,
    // marketing, files), with the mandatory registration document and an image, sent to the buyer Carla Compras.
    public class CreacionProductoTests
    {
        /// <summary>
        /// The smallest text with a PDF header and end marker, sent as ASCII bytes for
        /// registro.pdf.
        /// </summary>
        private const string Pdf = "%PDF-1.4\n%%EOF\n";
        /// <summary>
        /// Base64 text that Convert.FromBase64String turns into the bytes sent as foto.png.
        /// </summary>
        private const string Png = "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNk+M9QDwADhgGAWjR9awAAAABJRU5ErkJggg==";

        [Fact]
        public void ElProveedorCreaLaSolicitudConSusArchivosYLaEnviaAlComprador()
        {
            // Taken before anything is sent, and later passed to SolicitudPrueba.Correos together
            // with the request's number.
            string[] correos = SolicitudPrueba.CorreosActuales();
            Navegador navegador = new Navegador();
            navegador.Abrir("CreacionProducto.aspx");
            // Without a session the page redirects to the supplier login; after the credentials
            // are posted the browser returns to the wizard.
            Assert.EndsWith("loguin1.aspx", navegador.Url);
            navegador.Enviar("btnIngresar", new Dictionary<string, string> { { "txtUsuario", "alfa.lab" }, { "txtClave", "Alfa.2024" } });
            Assert.EndsWith("CreacionProducto.aspx", navegador.Url);
            Assert.DoesNotContain("btnGuardarEnviarClick", navegador.Html); // no send before the type, the buyer and the entry are chosen
            // Value 3 selects the ALIMENTOS type; the buyer is chosen on the next step.
            navegador.Enviar("ddlProducto", new Dictionary<string, string> { { "ddlProducto", "3" } }, evento: true);
            navegador.Enviar("btnSiguienteTipo", new Dictionary<string, string> { { "ddlComprador", "0910000003" } });
            navegador.Enviar("btnGuardarEnviarClick", evento: true);
            Assert.Contains("$('#guardarEnviar').modal('show')", navegador.Html);
            // The number shown in lblNrosolicitud at this point is the one later checked against
            // the database, the mail and the queue.
            string id = Regex.Match(navegador.Html, "lblNrosolicitud\">(\\d+)<").Groups[1].Value;
            // Unique per run, for example GALLETAS PRUEBA 140307123, so that the finally block can
            // find rows saved under other numbers.
            string nombre = "GALLETAS PRUEBA " + DateTime.Now.ToString("HHmmssfff");
            try
            {
                navegador.Enviar("btnConfirmarEnvio");
                // Nothing about the article is filled in yet, so confirming is refused with the
                // mandatory-data message.
                Assert.Contains("debe ingresar la información obligatoria", navegador.Html);

                // Document type 1, with a code built from the request number and a validity range
                // whose end comes after its start.
                navegador.Enviar("btUpload", new Dictionary<string, string> { { "ddltipoDocumento", "1" }, { "codigoDocumento", "RS-" + id },
                    { "txtFechaInicio", "2024-01-01" }, { "txtFechaFin", "2029-12-31" }, { "txtFechaExtension", "2029-12-31" } },
                    archivo: Tuple.Create("archivoUpload", "registro.pdf", Encoding.ASCII.GetBytes(Pdf)));
                Assert.Contains("Archivo guardado", navegador.Html);
                navegador.Enviar("Button4", archivo: Tuple.Create("archivoUploadImage", "foto.png", Convert.FromBase64String(Png)));
                Assert.Contains("foto.png", navegador.Html);

                // Lists take their first offered value through Opcion; prices keep cost 1.10 below
                // the distributor price 1.40, which is below the retail price 1.75.
                navegador.Enviar("btnConfirmarEnvio", new Dictionary<string, string>
                {
                    { "ddlPLFabricante", Opcion(navegador.Html, "ddlPLFabricante") }, { "txtNombre", nombre }, { "txtPresentacion", "CAJA X 12" },
                    { "txtMarca", "ALFA" }, { "ddlCondiciones", Opcion(navegador.Html, "ddlCondiciones") }, { "txtCB13", "7861999000017" },
                    { "txtCB14", "17861999000000" }, { "ddlMasterP", Opcion(navegador.Html, "ddlMasterP") }, { "txtMasterP", "12" },
                    { "txtrecomenda", "Lugar seco" }, { "txtProdSimilar", "Otras galletas" }, { "txtpeso", "200" }, { "txtTiempoVida", "12" },
                    { "txtAlto", "10" }, { "txtAncho", "5" }, { "txtProfundidad", "3" }, { "dllUnidadMedida", Opcion(navegador.Html, "dllUnidadMedida") },
                    { "ddlEmbalajePrimario", Opcion(navegador.Html, "ddlEmbalajePrimario") },
                    { "txtcosto", "1.10" }, { "txtdevCad", "3" }, { "txtpvf", "1.40" }, { "txtpvp", "1.75" }
                });
                Assert.Contains("alerta('Solicitud guardada y enviada.', 'EstadoSolicitudes.aspx?user=alfa.lab')", navegador.Html);

                // State and substate, as Estado joins them with a bar.
                Assert.Equal("EN REVISION|PENDIENTE", SolicitudPrueba.Estado(id));
                using (NpgsqlConnection conexion = Navegador.Conexion())
                {
                    Assert.Equal(nombre, conexion.QuerySingle<string>("SELECT sa_descripcion FROM ppr.tbl_SolicitudArticulos WHERE sa_idsolicitud = @id AND sa_numero_idcomprador = '0910000003'", new { id }));
                    // Both uploads are stored under the creation module; ORDER BY 1 sorts them by
                    // extension so that the array compares in a fixed order.
                    Assert.Equal(new[] { ".pdf", ".png" }, conexion.Query<string>("SELECT dsa_tipoarchivo FROM ppr.tbl_DocumentosSolicitudArticulos WHERE dsa_idsolicitud = @id AND dsa_modulo = 'CREACION' ORDER BY 1", new { id }));
                }
                // Exactly one new mail may mention this request's number, and it must be addressed
                // to the buyer.
                Assert.Contains("To: comprador.uno@distribuidora.example", Assert.Single(SolicitudPrueba.Correos(correos, "No. " + id)));

                // ConSesion without arguments gives the employee session whose pending queue must
                // list the request by its number.
                Navegador empleado = Navegador.ConSesion();
                empleado.Abrir("AdquisicionesProductosPendientes.aspx");
                Assert.NotNull(Grilla.Fila(empleado.Html, id));
            }
            finally
            {
                // The page numbers the request anew on each postback: remove it by its name too, with the numbers the service recorded.
                FormularioSolicitud.Borrar(id);
                // Removes the rows saved under the unique name, whatever number they carry.
                using (NpgsqlConnection conexion = Navegador.Conexion())
                    foreach (string guardada in conexion.Query<string>("SELECT sa_idsolicitud FROM ppr.tbl_SolicitudArticulos WHERE sa_descripcion = @nombre", new { nombre }))
                        FormularioSolicitud.Borrar(guardada);
            }
        }

        /// <summary>The first value a list offers (its "--Seleccione--" comes last).</summary>
        private static string Opcion(string html, string lista)
        {
            // Finds the select whose id ends in an underscore plus the list name, takes its first
            // option's value and HTML-decodes it.
            return HttpUtility.HtmlDecode(Regex.Match(html, "<select[^>]*id=\"[^\"]*_" + lista + "\"[^>]*>\\s*<option[^>]*value=\"([^\"]*)\"").Groups[1].Value);
        }
    }
}
