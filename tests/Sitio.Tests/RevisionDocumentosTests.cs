/*
 * Tests the review page for suppliers' document updates. CopiarActualizacion turns a seeded row of
 * ppr.tbl_ActualizacionDocumentos into a fresh PENDIENTE update; the tests then find, approve,
 * reject or download it through Navegador, read its state back with Estado and check the mails
 * captured by SolicitudPrueba. The safety-sheet report and update-request tests insert no rows
 * into that table. They tell their own data apart with a random suffix instead. Buscar depends on
 * its order of posts: the supplier list must post back before btnBuscar runs.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using Dapper;
using Npgsql;
using Xunit;

namespace Sitio.Tests
{
    // The review of suppliers' document updates over HTTP, on copies of the seeded updates 1 (ALFA, Registro Sanitario
    // of 100001) and 2 (BETA, Notificación Sanitaria of 200001); the report reads the agreements from the MesaCompras
    // stand-in and the safety sheets digitised in the digitalisation API stand-in.
    public class RevisionDocumentosTests
    {
        /// <summary>
        /// The supplier number of seeded update 1. The review grid is filtered by it in the
        /// approve, search and download tests.
        /// </summary>
        private const string Alfa = "1790000001001";

        /// <summary>
        /// INSERT ... SELECT copies every column of the source update except its id. It resets the
        /// load time to now and the state to PENDIENTE, so the copy shows the approve and reject
        /// buttons. RETURNING gives back the new ad_id that the tests match grid cells on.
        /// </summary>
        private static int CopiarActualizacion(int origen)
        {
            using (NpgsqlConnection conexion = Navegador.Conexion())
                return conexion.QuerySingle<int>(@"INSERT INTO ppr.tbl_ActualizacionDocumentos (ad_codigo_producto, ad_codigo_ean, ad_codigo_documento, ad_tipo_documento, ad_nombre_producto,
                        ad_fecha_inicio, ad_fecha_fin, ad_fecha_extension, ad_tipo_archivo, ad_nombre_archivo, ad_data_archivo, ad_modulo, ad_fecha_carga, ad_usuario_carga, ad_estado, ad_tipo_actualizacion)
                    SELECT ad_codigo_producto, ad_codigo_ean, ad_codigo_documento, ad_tipo_documento, ad_nombre_producto, ad_fecha_inicio, ad_fecha_fin, ad_fecha_extension,
                        ad_tipo_archivo, ad_nombre_archivo, ad_data_archivo, ad_modulo, localtimestamp, ad_usuario_carga, 'PENDIENTE', ad_tipo_actualizacion
                    FROM ppr.tbl_ActualizacionDocumentos WHERE ad_id = @origen RETURNING ad_id", new { origen });
        }

        /// <summary>
        /// Deletes only the copy with this id, so the seeded source rows are never touched.
        /// </summary>
        private static void Borrar(int id)
        {
            using (NpgsqlConnection conexion = Navegador.Conexion())
                conexion.Execute("DELETE FROM ppr.tbl_ActualizacionDocumentos WHERE ad_id = @id", new { id });
        }

        /// <summary>
        /// Joins the state and the rejection reason with '|'. concat_ws skips a NULL reason, which
        /// is why an approval is expected to read just APROBADO while a rejection reads
        /// RECHAZADO|reason.
        /// </summary>
        private static string Estado(int id)
        {
            using (NpgsqlConnection conexion = Navegador.Conexion())
                return conexion.QuerySingle<string>("SELECT concat_ws('|', ad_estado, ad_razon_rechazo) FROM ppr.tbl_ActualizacionDocumentos WHERE ad_id = @id", new { id });
        }

        /// <summary>
        /// The supplier list posts back on change, so it is sent as an event first. btnBuscar then
        /// posts the form as that response rendered it, with the supplier still selected.
        /// </summary>
        private static Navegador Buscar(string proveedor)
        {
            Navegador navegador = Navegador.ConSesion();
            navegador.Abrir("RevisionDocumentos.aspx");
            navegador.Enviar("ddlProveedor", new Dictionary<string, string> { { "ddlProveedor", proveedor } }, evento: true);
            navegador.Enviar("btnBuscar");
            return navegador;
        }

        // A safety sheet (template 582) of the article, digitised in the API stand-in as 002 posts it.
        private static void Digitalizar582(string ruc, string codigo, string descripcion)
        {
            // Gets a bearer token with the password grant and pulls access_token out of the JSON
            // reply by regex. It then posts a template-582 document whose properties carry the
            // article code and description.
            using (HttpClient cliente = new HttpClient())
            {
                string respuesta = cliente.PostAsync("http://127.0.0.1:8091/oauth/token", new FormUrlEncodedContent(new Dictionary<string, string>
                    { { "grant_type", "password" }, { "client_id", "portal-admin" }, { "client_secret", "secreto-portal-admin" } })).Result.Content.ReadAsStringAsync().Result;
                cliente.DefaultRequestHeaders.Add("Authorization", "Bearer " + Regex.Match(respuesta, "\"access_token\":\"([^\"]*)\"").Groups[1].Value);
                // The JSON is built by plain concatenation, so the ruc, code and description
                // passed in must contain no quotes or backslashes.
                string documento = "{\"nombre\":\"HOJA DE SEGURIDAD\",\"codigo\":582,\"usuarioRegistra\":\"usuario.demo\",\"propietario\":{\"ciPasRuc\":\"" + ruc + "\",\"tipoPropietario\":2},"
                    + "\"propiedades\":[{\"prd_nombre\":\"CODIGO DEL PRODUCTO\",\"datos\":\"" + codigo + "\"},{\"prd_nombre\":\"PROVEEDOR\",\"datos\":\"COSMETICOS GAMMA S.A.\"},"
                    + "{\"prd_nombre\":\"DESCRIPCION DEL ARTICULO\",\"datos\":\"" + descripcion + "\"}]}";
                // Asserting status_code 200 stops the test here if the document wasn't digitised,
                // rather than failing later on a missing row.
                Assert.Contains("\"status_code\":200", cliente.PostAsync("http://127.0.0.1:8091/api/Documento/582", new StringContent(documento, Encoding.UTF8, "text/json")).Result.Content.ReadAsStringAsync().Result);
            }
        }

        [Fact]
        public void LaBusquedaPideUnFiltroYTraeLasActualizacionesDelProveedorConSusConvenios()
        {
            int id = CopiarActualizacion(1);
            try
            {
                Navegador navegador = Navegador.ConSesion();
                navegador.Abrir("RevisionDocumentos.aspx");
                // A search with no filter at all must be refused with the prompt to enter a
                // parameter.
                navegador.Enviar("btnBuscar");
                Assert.Contains("Estimado usuario, ingrese un parámetro de búsqueda.", navegador.Html);

                // Choosing the supplier reloads the laboratory list. Its option 101 is then sent
                // together with the search.
                navegador.Enviar("ddlProveedor", new Dictionary<string, string> { { "ddlProveedor", Alfa } }, evento: true);
                Assert.Contains("<option value=\"101\">101-LABORATORIO ALFA</option>", navegador.Html);
                navegador.Enviar("btnBuscar", new Dictionary<string, string> { { "ddlLaboratorio", "101" } });
                // Matching on the whole cell keeps rows apart: for id 12 the text >12</td> cannot
                // match a row whose id is 112.
                string fila = Grilla.Fila(navegador.Html, ">" + id + "</td>");
                Assert.Contains(">PENDIENTE<", fila);
                Assert.Contains("$btnAprobarDocumento", fila);
            }
            finally
            {
                Borrar(id);
            }
        }

        [Fact]
        public void AprobarLaActualizacionAvisaALosUsuariosDelProveedor()
        {
            int id = CopiarActualizacion(1);
            // The mails already captured are snapshotted before the action and handed to Correos
            // together with the text to look for. Assert.Single then requires exactly one such
            // mail.
            string[] correos = SolicitudPrueba.CorreosActuales();
            try
            {
                Navegador navegador = Buscar(Alfa);
                navegador.Enviar(Grilla.Campo(Grilla.Fila(navegador.Html, ">" + id + "</td>"), "$btnAprobarDocumento"));
                Assert.Contains("$('#modalAprobar').modal('show')", navegador.Html);
                // The modal's confirm button is fired as a postback event, not as a button click.
                navegador.Enviar("btnAprobar", null, evento: true);

                Assert.Contains("El documento ha sido aprobado.", navegador.Html);
                Assert.Equal("APROBADO", Estado(id));
                string correo = Assert.Single(SolicitudPrueba.Correos(correos, "PARACETAMOL ALFA 500MG TABLETAS X 20 (EAN 7861000000011) fue aprobado"));
                Assert.Contains("mario.lopez@proveedores.example", correo);
            }
            finally
            {
                Borrar(id);
            }
        }

        [Fact]
        public void RechazarLaActualizacionGuardaElMotivoYLoEnvia()
        {
            int id = CopiarActualizacion(2);
            // Putting the id into the reason makes it unique, so both the stored reason and the
            // mail can be tied to this copy.
            string motivo = "Vencida " + id;
            string[] correos = SolicitudPrueba.CorreosActuales();
            try
            {
                Navegador navegador = Buscar("1790000002001");
                navegador.Enviar(Grilla.Campo(Grilla.Fila(navegador.Html, ">" + id + "</td>"), "$btnRechazarDocumento"));
                navegador.Enviar("btnConfirmarRechazar", new Dictionary<string, string> { { "txtMensajeRechazar", motivo } }, evento: true);

                Assert.Contains("El documento ha sido rechazado.", navegador.Html);
                Assert.Equal("RECHAZADO|" + motivo, Estado(id));
                string correo = Assert.Single(SolicitudPrueba.Correos(correos, "Motivo: " + motivo));
                Assert.Contains("jorge.benitez@proveedores.example", correo);
                Assert.Contains("fue rechazado", correo);
            }
            finally
            {
                Borrar(id);
            }
        }

        [Fact]
        public void ElDocumentoSeDescarga()
        {
            int id = CopiarActualizacion(1);
            try
            {
                // The copy's file is overwritten with known text, stored as UTF-8 bytes by
                // convert_to, so the download can be compared exactly.
                using (NpgsqlConnection conexion = Navegador.Conexion())
                    conexion.Execute("UPDATE ppr.tbl_ActualizacionDocumentos SET ad_data_archivo = convert_to(@texto, 'UTF8') WHERE ad_id = @id", new { id, texto = "%PDF-1.4 actualizacion " + id });
                Navegador navegador = Buscar(Alfa);
                navegador.Enviar(Grilla.Campo(Grilla.Fila(navegador.Html, ">" + id + "</td>"), "$btnDescargarDocumento"));
                Assert.Equal("%PDF-1.4 actualizacion " + id, navegador.Html);
            }
            finally
            {
                Borrar(id);
            }
        }

        [Fact]
        public void ElReporteDeHojasDeSeguridadTraeLasDigitalizadasDelProveedorYSeExporta()
        {
            // A random six-character suffix makes the description unique, so the row found later
            // is the one this run digitised.
            string descripcion = "CREMA GAMMA HIDRATANTE 200ML " + Guid.NewGuid().ToString("N").Substring(0, 6).ToUpper();
            Digitalizar582("0990000003001", "300001", descripcion);
            Navegador navegador = Navegador.ConSesion();
            navegador.Abrir("RevisionDocumentos.aspx");
            // This opens the supplier search. Option 2 of rbOpcionesBusqueda switches the box to
            // search by number, and the maxlength 13 check confirms it: 0990000003001 has 13
            // digits.
            navegador.Enviar("btnBuscarProveedor", null, evento: true);
            navegador.Enviar("rbOpcionesBusqueda", new Dictionary<string, string> { { "rbOpcionesBusqueda", "2" } }, evento: true);
            string caja = Regex.Match(navegador.Html, "<input[^>]*name=\"[^\"]*txtProveedorBus\"[^>]*>").Value;
            Assert.Contains("maxlength=\"13\"", caja);
            Assert.DoesNotContain("maxlength=\"100\"", caja);
            navegador.Enviar("btnBuscarProv", new Dictionary<string, string> { { "txtProveedorBus", "0990000003001" } });
            // The supplier row's link selects that supplier and loads its commercial lines, which
            // option 301 confirms.
            navegador.Enviar(Grilla.Campo(Grilla.Fila(navegador.Html, "0990000003001"), "$linkComercial"));
            Assert.Contains("<option value=\"301\">301-GAMMA COSM&#201;TICA</option>", navegador.Html);

            // Every type: the view's own safety-sheet row shows no dates.
            navegador.Enviar("btnBuscar2");
            Assert.DoesNotMatch("\\d{4}/\\d{2}/\\d{2}", Grilla.Fila(navegador.Html, ">Hoja de seguridad<"));
            Assert.Matches("\\d{4}/\\d{2}/\\d{2}", Grilla.Fila(navegador.Html, ">Notificación de precios<"));

            // The type list posts back on change before the search. The EAN asserted below is not
            // part of the posted document; the code 300001 and the description are.
            navegador.Enviar("ddlTipoDocumento2", new Dictionary<string, string> { { "ddlTipoDocumento2", "Hoja de seguridad" } }, evento: true);
            navegador.Enviar("btnBuscar2");
            string fila = Grilla.Fila(navegador.Html, descripcion);
            Assert.Contains(">300001<", fila);
            Assert.Contains(">HOJA DE SEGURIDAD<", fila);
            Assert.Contains(">7863000000013<", fila);

            // The export must carry the header and the new row, but none of the grid's action
            // buttons.
            navegador.Enviar("btnExcel");
            Assert.Contains("TIPO DOCUMENTO", navegador.Html);
            Assert.Contains(descripcion, navegador.Html);
            Assert.DoesNotContain("btnSolicitarRevision", navegador.Html);
        }

        [Fact]
        public void SolicitarLaActualizacionDeUnDocumentoAvisaAlProveedor()
        {
            string motivo = "Vence pronto " + Guid.NewGuid().ToString("N").Substring(0, 6);
            string[] correos = SolicitudPrueba.CorreosActuales();
            Navegador navegador = Navegador.ConSesion();
            navegador.Abrir("RevisionDocumentos.aspx");
            // A search by EAN alone lists the product's documents. The Registro Sanitario row's
            // button opens the update-request modal.
            navegador.Enviar("btnBuscar2", new Dictionary<string, string> { { "txtCodigoEan2", "7861000000011" } });
            navegador.Enviar(Grilla.Campo(Grilla.Fila(navegador.Html, ">Registro Sanitario<"), "$btnSolicitarRevision"));
            Assert.Contains("$('#modalSolicitarActualizacion').modal('show')", navegador.Html);
            navegador.Enviar("btnConfirmarSolicitud", new Dictionary<string, string> { { "txtMotivo", motivo } }, evento: true);

            // The random reason picks out this run's mail among those captured after the snapshot.
            string correo = Assert.Single(SolicitudPrueba.Correos(correos, "Motivo: " + motivo));
            Assert.Contains("Se solicita actualizar el documento Registro Sanitario del producto PARACETAMOL ALFA 500MG TABLETAS X 20", correo);
            Assert.Contains("mario.lopez@proveedores.example", correo);
        }
    }
}
