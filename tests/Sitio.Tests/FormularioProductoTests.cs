/*
 * Drives the review form FormularioProducto.aspx, reached through each queue's Ver button on a
 * fresh copy of a seeded request. Helpers read the returned HTML by control name with regular
 * expressions (input values, label text, select option values, the document grid's buttons and
 * icons). Dato reads one value back from PostgreSQL through Dapper, so the tests can compare the
 * page with the table. Tests cover the acquisitions decisions, coding save, approve and return,
 * quality save, approve and return, barcodes, document and image uploads, and extra active
 * ingredients. Each test deletes its copies in finally.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using Dapper;
using Npgsql;
using Xunit;

namespace Sitio.Tests
{
    // The reviewers' request form over HTTP, reached from the queues on copies of the seeded requests: 1002 (ALFA, medicine,
    // with an extra active ingredient), 1004 (BETA, food, buyer comprador.uno, contact jorge.benitez) and 1015 (ALFA, controlled).
    public class FormularioProductoTests
    {
        /// <summary>
        /// The same text is decoded from base64 into the uploaded bytes and is also expected
        /// verbatim in the data URI, so the image round trip is checked byte for byte.
        /// </summary>
        private const string Png = "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8z8BQDwAEhQGAhKmMIQAAAABJRU5ErkJggg==";

        /// <summary>
        /// Posts the row's Visualizar button for the id and fails at once unless the browser lands
        /// on the form.
        /// </summary>
        private static Navegador Abrir(string cola, string id)
        {
            Navegador navegador = Navegador.ConSesion();
            navegador.Abrir(cola);
            navegador.Enviar(Grilla.Campo(Grilla.Fila(navegador.Html, id), "$btnVisualizar"));
            Assert.EndsWith("FormularioProducto.aspx", navegador.Url);
            return navegador;
        }

        private static string Entrada(Navegador navegador, string id)
        {
            // Matches the first input whose name ends in $ plus the id, which skips the
            // naming-container prefix. When nothing matches, both regexes give an empty string
            // rather than throwing.
            string etiqueta = Regex.Match(navegador.Html, "<input[^>]*name=\"[^\"]*\\$" + id + "\"[^>]*>").Value;
            // The value attribute is HTML-decoded, so accented text compares as plain characters.
            return HttpUtility.HtmlDecode(Regex.Match(etiqueta, "value=\"([^\"]*)\"").Groups[1].Value);
        }

        private static string Etiqueta(Navegador navegador, string id)
        {
            // Takes an element whose id ends in _ plus the id and returns its text up to the first
            // '<', so nested markup cuts it short. No match gives an empty string.
            return HttpUtility.HtmlDecode(Regex.Match(navegador.Html, "id=\"[^\"]*_" + id + "\"[^>]*>([^<]*)<").Groups[1].Value);
        }

        private static List<string> Opciones(Navegador navegador, string id)
        {
            // Singleline lets .*? cross line breaks, and the lazy match stops at the first closing
            // select tag.
            string lista = Regex.Match(navegador.Html, "<select[^>]*name=\"[^\"]*\\$" + id + "\"[^>]*>(.*?)</select>", RegexOptions.Singleline).Groups[1].Value;
            // Returns option values, not captions, in page order; a missing list gives an empty
            // list.
            return Regex.Matches(lista, "value=\"([^\"]*)\"").Cast<Match>().Select(m => m.Groups[1].Value).ToList();
        }

        private static T Dato<T>(string sql, string id)
        {
            // QuerySingle throws unless exactly one row comes back, so each query must select one
            // request row.
            using (NpgsqlConnection conexion = Navegador.Conexion())
                return conexion.QuerySingle<T>(sql, new { id });
        }

        // The button the form builds for a document type in the grid of the "Carga archivos" tab.
        private static string BotonDocumento(Navegador navegador, int tipoDocumento)
        {
            // Grid button names end in $ctl plus digits, then $ and the document type number. The
            // capture is the full posted name, or empty when the type is not in the grid.
            return Regex.Match(navegador.Html, "name=\"([^\"]*gvDocumentos\\$ctl\\d+\\$" + tipoDocumento + ")\"").Groups[1].Value;
        }

        private static string Icono(Navegador navegador, int tipoDocumento)
        {
            // The name is escaped because its $ characters would otherwise act as regex anchors.
            string boton = Regex.Match(navegador.Html, "<input[^>]*name=\"" + Regex.Escape(BotonDocumento(navegador, tipoDocumento)) + "\"[^>]*>").Value;
            // The icon path shows whether a file is attached: the upload test expects one image
            // before the upload and another after.
            return Regex.Match(boton, "src=\"([^\"]*)\"").Groups[1].Value;
        }

        // Each queue's "Ver" opens its request in the form, with the queue's module.
        [Theory]
        [InlineData("AdquisicionesProductosPendientes.aspx", "1002", "PENDIENTE", "ADQUISICION")]
        [InlineData("ComiteProductosPendientes.aspx", "1004", "APROBADO ADQUISICION", "COMITE")]
        [InlineData("InventarioProductosPendientes.aspx", "1004", "APROBADO ADQUISICION", "INVENTARIO")]
        [InlineData("ControladosProductosPendientes.aspx", "1015", "APROBADO COMITE", "CONTROLADOS")]
        [InlineData("CodificacionProductosPendientes.aspx", "1004", "APROBADO COMITE", "DESCRIPCIÓN ARTÍCULO")]
        [InlineData("Reportes.aspx", "1004", "APROBADO COMITE", "REPORTE")]
        public void CadaColaAbreLaSolicitudConSusDatos(string cola, string origen, string estadoAdministrador, string modulo)
        {
            // The administrator state is the one each queue lists, so the copy can be found in
            // that queue's grid.
            string id = SolicitudPrueba.Copiar(origen, "EN REVISION", estadoAdministrador);
            try
            {
                Navegador navegador = Abrir(cola, id);
                string descripcion = Dato<string>("SELECT sa_descripcion FROM ppr.tbl_SolicitudArticulos WHERE sa_idsolicitud = @id", id);
                Assert.Equal(modulo, Etiqueta(navegador, "lblmodulo"));
                Assert.Equal(id, Etiqueta(navegador, "lblNrosolicitud"));
                Assert.Equal(descripcion, Entrada(navegador, "txtNombre"));
                // The buyer label depends on the seed: 1004 has one buyer, 1002 and 1015 share
                // another.
                Assert.Equal(origen == "1004" ? "Carla Compras" : "Ana Demo", Etiqueta(navegador, "lblCompradorInfo"));
                // One known barcode per seed is picked by origin (1004, then 1002, else 1015) and
                // must be among the list's values.
                Assert.Contains(origen == "1004" ? "7862000010015" : (origen == "1002" ? "7861000010023" : "7861000010085"), Opciones(navegador, "ltsCodigoEan13"));
                // Also fails if the form renders its generic error text alongside otherwise
                // correct fields.
                Assert.DoesNotContain("Ha ocurrido un error", navegador.Html);
            }
            finally
            {
                SolicitudPrueba.Borrar(id);
            }
        }

        [Fact]
        public void AlCambiarDePestanaSeRehaceElNombreYLaDeMedicinaQuedaCerradaParaAlimentos()
        {
            string id = SolicitudPrueba.Copiar("1004", "EN REVISION", "APROBADO COMITE");
            try
            {
                Navegador navegador = Abrir("CodificacionProductosPendientes.aspx", id);
                // TabContainer1's hidden input holds the active tab index: the food request opens
                // on index 1 while a Medicina tab title is still rendered.
                Assert.Equal("1", Entrada(navegador, "TabContainer1"));
                Assert.Matches("<span[^>]*>Medicina</span>", navegador.Html);

                // Posting tab index 3 makes the form rebuild the product name. The expected name
                // keeps its double space, so the comparison is exact.
                navegador.Enviar("TabContainer1", new Dictionary<string, string> { { "TabContainer1", "3" } }, evento: true);
                Assert.Equal("3", Entrada(navegador, "TabContainer1"));
                Assert.Equal("BETA NUTRI NUTRICIÓN  TARRO 400 G", Entrada(navegador, "txtNombre"));
            }
            finally
            {
                SolicitudPrueba.Borrar(id);
            }
        }

        // The Adquisiciones tab's Aprobar, Devolver and Rechazar and their modals; a return or reject asks for its reason first.
        [Theory]
        [InlineData("Aprobar", "", "EN REVISION|APROBADO ADQUISICION", "Solicitud aprobada adquisiciones")]
        [InlineData("Devolver", "Falta la ficha técnica.", "DEVUELTO|DEVUELTO ADQUISICION", "Solicitud devuelta adquisiciones")]
        [InlineData("Rechazar", "Producto duplicado.", "RECHAZADO|RECHAZADO ADQUISICION", "Solicitud rechazada adquisiciones")]
        public void AdquisicionesApruebaDevuelveORechazaDesdeSuPestana(string accion, string motivo, string estado, string asunto)
        {
            // Every case starts at EN REVISION / PENDIENTE, the state the acquisitions queue
            // lists.
            string id = SolicitudPrueba.Copiar("1002", "EN REVISION", "PENDIENTE");
            string[] correos = SolicitudPrueba.CorreosActuales();
            try
            {
                Navegador navegador = Abrir("AdquisicionesProductosPendientes.aspx", id);
                // Control names are built from the action: Devolver gives btnDevolver,
                // modalDevolver, btnConfirmarDevolver and txtMensajeDevolver.
                navegador.Enviar("btn" + accion, evento: true);
                Assert.Contains("$('#modal" + accion + "').modal('show')", navegador.Html);
                // Only return and reject carry a reason. For those, an empty reason is posted
                // first and must be refused with the state untouched.
                if (motivo != "")
                {
                    navegador.Enviar("btnConfirmar" + accion, new Dictionary<string, string> { { "txtMensaje" + accion, "" } }, evento: true);
                    Assert.Contains("Debe ingresar un motivo por el cual se", navegador.Html);
                    Assert.Equal("EN REVISION|PENDIENTE", SolicitudPrueba.Estado(id));
                }

                // ddlAdquisicion is posted with every action, and the test expects it stored in
                // sa_adquisicion whatever the decision.
                navegador.Enviar("btnConfirmar" + accion, new Dictionary<string, string> { { "ddlAdquisicion", "COMPRA" }, { "txtMensaje" + accion, motivo } }, evento: true);
                // All three success scripts end by naming the acquisitions queue page as their
                // target.
                Assert.Contains("', 'AdquisicionesProductosPendientes.aspx')", navegador.Html);
                Assert.Equal(estado, SolicitudPrueba.Estado(id));
                Assert.Equal("COMPRA", Dato<string>("SELECT sa_adquisicion FROM ppr.tbl_SolicitudArticulos WHERE sa_idsolicitud = @id", id));
                // The log row holds state, admin state, the session login and the reason, and
                // approval leaves the last field empty. The queue pages log a display name here
                // instead.
                Assert.Equal(estado + "|usuario.demo|" + motivo, Assert.Single(SolicitudPrueba.Log(id)));
                Assert.Contains(asunto, Assert.Single(SolicitudPrueba.Correos(correos, id)));
            }
            finally
            {
                SolicitudPrueba.Borrar(id);
            }
        }

        // The form shows the stored country and other concentration, so the approval stores them unchanged.
        [Fact]
        public void AdquisicionesApruebaConElPaisYLaOtraConcentracionGuardados()
        {
            string id = SolicitudPrueba.Copiar("1002", "EN REVISION", "PENDIENTE");
            try
            {
                // The copy gets sa_concentracion -2 and a free-text concentration, which the form
                // must show in txtOtraConcentracion.
                using (NpgsqlConnection conexion = Navegador.Conexion())
                    conexion.Execute("UPDATE ppr.tbl_SolicitudArticulos SET sa_concentracion = -2, sa_concentracion_otra = '250 MG/5 ML' WHERE sa_idsolicitud = @id", new { id });
                Navegador navegador = Abrir("AdquisicionesProductosPendientes.aspx", id);
                Assert.Equal("250 MG/5 ML", Entrada(navegador, "txtOtraConcentracion"));
                // The confirm button is posted directly, without the Aprobar click first, along
                // with the acquisition type.
                navegador.Enviar("btnConfirmarAprobar", new Dictionary<string, string> { { "ddlAdquisicion", "COMPRA" } }, evento: true);
                Assert.Equal("EN REVISION|APROBADO ADQUISICION", SolicitudPrueba.Estado(id));
                // After approval the row must still read country 1, concentration -2 and the same
                // text, so the form's post did not replace them.
                Assert.Equal("1|-2|250 MG/5 ML", Dato<string>("SELECT concat_ws('|', id_pais, sa_concentracion, sa_concentracion_otra) FROM ppr.tbl_SolicitudArticulos WHERE sa_idsolicitud = @id", id));
            }
            finally
            {
                SolicitudPrueba.Borrar(id);
            }
        }

        [Fact]
        public void CodificacionGuardaLaInformacionSinAprobar()
        {
            string id = SolicitudPrueba.Copiar("1004", "EN REVISION", "APROBADO COMITE");
            try
            {
                Navegador navegador = Abrir("CodificacionProductosPendientes.aspx", id);
                // The posted field txtItemStfp and the column sa_itemSftp are spelled differently;
                // the test expects 7 to pass from one to the other.
                navegador.Enviar("btnGuardarCodificacionAprobar", new Dictionary<string, string> { { "txtItemStfp", "7" } }, evento: true);
                // The page reports this save through its error() script call, so the test matches
                // that text.
                Assert.Contains("error('Información guardada')", navegador.Html);
                Assert.Equal(7, Dato<int>("SELECT sa_itemSftp FROM ppr.tbl_SolicitudArticulos WHERE sa_idsolicitud = @id", id));
                Assert.Equal("EN REVISION|APROBADO COMITE", SolicitudPrueba.Estado(id));
                // Saving writes a log row under the session login with an empty reason, and the
                // state does not change.
                Assert.Equal("EN REVISION|APROBADO COMITE|usuario.demo|", Assert.Single(SolicitudPrueba.Log(id)));
            }
            finally
            {
                SolicitudPrueba.Borrar(id);
            }
        }

        [Fact]
        public void CodificacionGuardaSusDatosSinFechaDeCaducidadYVuelveASuCola()
        {
            string id = SolicitudPrueba.Copiar("1004", "EN REVISION", "APROBADO COMITE");
            try
            {
                Navegador navegador = Abrir("CodificacionProductosPendientes.aspx", id);
                // The fresh copy has no distribution expiry date, so the field renders empty.
                Assert.Equal("", Entrada(navegador, "txtFechaDistribucion"));
                // btnAnteriorView also saves: the deductible and POS sales quantity posted with it
                // are expected in the row, joined as SALUD|4.
                navegador.Enviar("btnAnteriorView", new Dictionary<string, string> { { "ddlDeducible", "SALUD" }, { "txtcantidadVentaPos", "4" } }, evento: true);
                Assert.Equal("SALUD|4", Dato<string>("SELECT sa_deducible || '|' || sa_cantidad_fac_venta_pos FROM ppr.tbl_SolicitudArticulos WHERE sa_idsolicitud = @id", id));
                // "Guardar codificación" validates its group, so its postback is the one WebForm_DoPostBackWithOptions names.
                navegador.Enviar("ctl00$ContentPlaceHolder1$btnGuardar", new Dictionary<string, string> { { "ddlDeducible", "NO DEDUCIBLE" } }, evento: true);
                // The save returns to the coding queue. The expiry date stays NULL, which coalesce
                // turns into an empty string, so the result reads NO DEDUCIBLE|.
                Assert.EndsWith("CodificacionProductosPendientes.aspx", navegador.Url);
                Assert.Equal("NO DEDUCIBLE|", Dato<string>("SELECT sa_deducible || '|' || coalesce(sa_caducidad_distribucion::text, '') FROM ppr.tbl_SolicitudArticulos WHERE sa_idsolicitud = @id", id));
            }
            finally
            {
                SolicitudPrueba.Borrar(id);
            }
        }

        [Fact]
        public void CodificacionApruebaUnaReactivacionYLaAnunciaComoTal()
        {
            string id = SolicitudPrueba.Copiar("1004", "EN REVISION", "APROBADO COMITE");
            string[] correos = SolicitudPrueba.CorreosActuales();
            try
            {
                Navegador navegador = Abrir("CodificacionProductosPendientes.aspx", id);
                // Reactivation takes three posts in order: clear rbNuevo, set rbReactivacion, then
                // type the code. The code lookup fills labNombreProducto with the catalog name for
                // 200001.
                navegador.Enviar("rbNuevo", new Dictionary<string, string> { { "rbNuevo", "0" } }, evento: true);
                navegador.Enviar("rbReactivacion", new Dictionary<string, string> { { "rbReactivacion", "1" } }, evento: true);
                navegador.Enviar("txtCodigo", new Dictionary<string, string> { { "txtCodigo", "200001" } }, evento: true);
                Assert.Equal("LECHE BETA NUTRI ORIGINAL 800G", Etiqueta(navegador, "labNombreProducto"));

                navegador.Enviar("btnAprobarCodificacion", evento: true);
                // The confirmed code is stored in sa_codigoCodificacion and appears in the mail as
                // the reactivated code.
                navegador.Enviar("btnConfirmarAprobarCodificacion", new Dictionary<string, string> { { "txtCodigoCodificacion", "200001" } }, evento: true);
                Assert.EndsWith("CodificacionProductosPendientes.aspx", navegador.Url);
                Assert.Equal("APROBADO|APROBADO CODIFICACION", SolicitudPrueba.Estado(id));
                Assert.Equal("200001", Dato<string>("SELECT sa_codigoCodificacion FROM ppr.tbl_SolicitudArticulos WHERE sa_idsolicitud = @id", id));
                // The trailing space keeps a longer number with the same prefix from matching: for
                // id 12, mails about request 120 are not counted.
                string correo = Assert.Single(SolicitudPrueba.Correos(correos, "solicitud No. " + id + " "));
                // The subject contains non-ASCII text, so it is sent as a Q-encoded word: =20 is a
                // space and =C3=B3 is ó in UTF-8.
                Assert.Contains("Subject: =?utf-8?Q?Solicitud=20aprobada=20codificaci=C3=B3n?=", correo);
                Assert.Contains("To: jorge.benitez@proveedores.example", correo);
                Assert.Contains("como reactivación", correo);
                Assert.Contains("Código reactivado: 200001", correo);
            }
            finally
            {
                SolicitudPrueba.Borrar(id);
            }
        }

        [Fact]
        public void ElCodigoDeReemplazoSeBuscaEnElCatalogo()
        {
            string id = SolicitudPrueba.Copiar("1004", "EN REVISION", "APROBADO COMITE");
            try
            {
                Navegador navegador = Abrir("CodificacionProductosPendientes.aspx", id);
                // With replacement chosen, an unknown code shows a notice and leaves the name
                // label empty, while a catalog code fills the label and the notice goes away.
                navegador.Enviar("rbReemplazoHerencia", new Dictionary<string, string> { { "rbReemplazoHerencia", "1" } }, evento: true);
                navegador.Enviar("txtCodigoReemplazo", new Dictionary<string, string> { { "txtCodigoReemplazo", "999999" } }, evento: true);
                Assert.Contains("El artículo a reemplazar no existe", navegador.Html);
                Assert.Equal("", Etiqueta(navegador, "labNombreProductoReemplazo"));

                navegador.Enviar("txtCodigoReemplazo", new Dictionary<string, string> { { "txtCodigoReemplazo", "200001" } }, evento: true);
                Assert.Equal("LECHE BETA NUTRI ORIGINAL 800G", Etiqueta(navegador, "labNombreProductoReemplazo"));
                Assert.DoesNotContain("El artículo a reemplazar no existe", navegador.Html);
            }
            finally
            {
                SolicitudPrueba.Borrar(id);
            }
        }

        [Fact]
        public void CodificacionApruebaUnReemplazoConElCodigoQueReemplaza()
        {
            string id = SolicitudPrueba.Copiar("1004", "EN REVISION", "APROBADO COMITE");
            string[] correos = SolicitudPrueba.CorreosActuales();
            try
            {
                Navegador navegador = Abrir("CodificacionProductosPendientes.aspx", id);
                navegador.Enviar("rbReemplazoHerencia", new Dictionary<string, string> { { "rbReemplazoHerencia", "1" } }, evento: true);
                // The replaced code is posted together with the Aprobar button rather than through
                // its own change post.
                navegador.Enviar("btnAprobarCodificacion", new Dictionary<string, string> { { "txtCodigoReemplazo", "200001" } }, evento: true);
                // 200009 is stored as the assigned code; the mail lists both the assigned code and
                // the replaced code.
                navegador.Enviar("btnConfirmarAprobarCodificacion", new Dictionary<string, string> { { "txtCodigoCodificacion", "200009" } }, evento: true);
                Assert.Equal("APROBADO|APROBADO CODIFICACION", SolicitudPrueba.Estado(id));
                string correo = Assert.Single(SolicitudPrueba.Correos(correos, "solicitud No. " + id + " "));
                Assert.Contains("como reemplazo", correo);
                Assert.Contains("Código asignado: 200009", correo);
                Assert.Contains("Código que reemplaza: 200001", correo);
            }
            finally
            {
                SolicitudPrueba.Borrar(id);
            }
        }

        [Fact]
        public void CodificacionDevuelvePidiendoElMotivoYAvisaAlProveedor()
        {
            string id = SolicitudPrueba.Copiar("1004", "EN REVISION", "APROBADO COMITE");
            string[] correos = SolicitudPrueba.CorreosActuales();
            try
            {
                Navegador navegador = Abrir("CodificacionProductosPendientes.aspx", id);
                // Same reason rule as the queues, with its own modal, button and text box names
                // ending in Codificacion.
                navegador.Enviar("btnDevolverCodificacion", evento: true);
                Assert.Contains("$('#modalDevolverCodificacion').modal('show')", navegador.Html);
                navegador.Enviar("btnConfirmarDevolverCodificacion", new Dictionary<string, string> { { "txtMensajeDevolverCodificacion", "" } }, evento: true);
                Assert.Contains("Debe ingresar un motivo por el cual se devuelve la solicitud.", navegador.Html);
                Assert.Equal("EN REVISION|APROBADO COMITE", SolicitudPrueba.Estado(id));

                navegador.Enviar("btnConfirmarDevolverCodificacion", new Dictionary<string, string> { { "txtMensajeDevolverCodificacion", "Falta el registro sanitario vigente" } }, evento: true);
                // A return from the form lands back on the coding queue.
                Assert.EndsWith("CodificacionProductosPendientes.aspx", navegador.Url);
                Assert.Equal("DEVUELTO|DEVUELTO CODIFICACION", SolicitudPrueba.Estado(id));
                Assert.Equal("DEVUELTO|DEVUELTO CODIFICACION|usuario.demo|Falta el registro sanitario vigente", Assert.Single(SolicitudPrueba.Log(id)));
                string correo = Assert.Single(SolicitudPrueba.Correos(correos, id));
                Assert.Contains("To: jorge.benitez@proveedores.example", correo);
                Assert.Contains("Falta el registro sanitario vigente", correo);
            }
            finally
            {
                SolicitudPrueba.Borrar(id);
            }
        }

        [Fact]
        public void CalidadGuardaLaAutorizacionYApruebaConSuCorreo()
        {
            string id = SolicitudPrueba.Copiar("1015", "EN REVISION", "APROBADO COMITE");
            string[] correos = SolicitudPrueba.CorreosActuales();
            try
            {
                Navegador navegador = Abrir("ControladosProductosPendientes.aspx", id);
                // Quality's save stores the authorization text and the distribution expiry date.
                // to_char fixes the date format so the comparison does not depend on server
                // settings.
                navegador.Enviar("btnGuardarCalidad", new Dictionary<string, string> { { "txtAutorizacion", "ARCSA-CTRL-2026-15" }, { "txtFechaDistribucion", "2027-06-30" } }, evento: true);
                Assert.Equal("ARCSA-CTRL-2026-15|2027-06-30", Dato<string>("SELECT sa_autorizacion_distribucion || '|' || to_char(sa_caducidad_distribucion, 'YYYY-MM-DD') FROM ppr.tbl_SolicitudArticulos WHERE sa_idsolicitud = @id", id));

                navegador.Enviar("btnAprobarControlados", evento: true);
                Assert.Contains("$('#modalAprobarCalidad').modal('show')", navegador.Html);
                // Confirming returns to the quality queue. The only log row expected records EN
                // REVISION / APROBADO COMITE under the session login.
                navegador.Enviar("btnConfirmarAprobarCalidad", evento: true);
                Assert.EndsWith("ControladosProductosPendientes.aspx", navegador.Url);
                Assert.Equal("EN REVISION|APROBADO COMITE|usuario.demo|", Assert.Single(SolicitudPrueba.Log(id)));
                string correo = Assert.Single(SolicitudPrueba.Correos(correos, "solicitud No. " + id + " "));
                // The subject is plain ASCII, so it is not encoded here.
                Assert.Contains("Subject: Solicitud aprobada Calidad", correo);
                Assert.Contains("fue aprobada por Calidad", correo);
            }
            finally
            {
                SolicitudPrueba.Borrar(id);
            }
        }

        [Fact]
        public void CalidadDevuelveAlProveedorConElMotivoDeSuVentana()
        {
            string id = SolicitudPrueba.Copiar("1015", "EN REVISION", "APROBADO COMITE");
            string[] correos = SolicitudPrueba.CorreosActuales();
            try
            {
                Navegador navegador = Abrir("ControladosProductosPendientes.aspx", id);
                navegador.Enviar("btnDevolverControlados", evento: true);
                Assert.Contains("$('#modalDevolverCalidad').modal('show')", navegador.Html);
                navegador.Enviar("btnConfirmarDevolverCalidad", new Dictionary<string, string> { { "txtMensajeDevolverCalidad", "" } }, evento: true);
                Assert.Contains("Debe ingresar un motivo por el cual se devuelve la solicitud.", navegador.Html);

                navegador.Enviar("btnConfirmarDevolverCalidad", new Dictionary<string, string> { { "txtMensajeDevolverCalidad", "La licencia de distribucion esta caducada" } }, evento: true);
                // A quality return from the form lands on the committee queue, not the quality
                // queue.
                Assert.EndsWith("ComiteProductosPendientes.aspx", navegador.Url);
                Assert.Equal("DEVUELTO|DEVUELTO CALIDAD", SolicitudPrueba.Estado(id));
                // The reason is kept on the request row itself, in sa_mensajeDevuelto.
                Assert.Equal("La licencia de distribucion esta caducada", Dato<string>("SELECT sa_mensajeDevuelto FROM ppr.tbl_SolicitudArticulos WHERE sa_idsolicitud = @id", id));
                string correo = Assert.Single(SolicitudPrueba.Correos(correos, "solicitud No. " + id + " "));
                // The subject is encoded again; =C3=A9 is é in UTF-8.
                Assert.Contains("Subject: =?utf-8?Q?Solicitud=20devuelta=20comit=C3=A9=20Proveedor?=", correo);
                Assert.Contains("Motivo: La licencia de distribucion esta caducada", correo);
            }
            finally
            {
                SolicitudPrueba.Borrar(id);
            }
        }

        [Fact]
        public void UnCodigoDeBarrasSeAgregaSiNadieLoUsaOSiSuArticuloEstaAgotado()
        {
            string id = SolicitudPrueba.Copiar("1004", "EN REVISION", "APROBADO COMITE");
            string otra = SolicitudPrueba.Copiar("1002", "EN REVISION", "PENDIENTE");
            // Each code is a 3-digit prefix, nine random digits and a last digit, so 13 digits:
            // 788, 123456789 and 1 give 7881234567891. Random digits make clashes with rows from
            // other runs unlikely, and the different prefixes keep the two codes apart.
            Random azar = new Random();
            string usado = "788" + azar.Next(100000000, 999999999) + "1", nuevo = "789" + azar.Next(100000000, 999999999) + "7";
            // The used code is registered to the other copy before the form opens, so adding it
            // later must be refused with that request's number.
            using (NpgsqlConnection conexion = Navegador.Conexion())
                conexion.Execute("INSERT INTO ppr.tbl_SolicitudCodigoBarras (sa_idsolicitud, sca_ean13) VALUES (@otra, @usado)", new { otra, usado });
            try
            {
                Navegador navegador = Abrir("CodificacionProductosPendientes.aspx", id);
                // Each add selects manual in the list, posts the code with the add button, and
                // returns the resulting page.
                Func<string, string> agregar = codigo =>
                {
                    navegador.Enviar("ltsCodigoEan13", new Dictionary<string, string> { { "ltsCodigoEan13", "manual" } }, evento: true);
                    return navegador.Enviar("btnAgregarCodigoEan13", new Dictionary<string, string> { { "txtCB13", codigo } }, evento: true);
                };
                Assert.Contains("El código de barras ya se encuentra en el catálogo, codificado a la solicitud " + otra + ".", agregar(usado));
                // Two seeded codes behave differently: the first is refused as belonging to an
                // already entered product, the next one is accepted without an alert.
                Assert.Contains("El código de barras pertenece a un producto ya ingresado.", agregar("7861000000011"));
                Assert.DoesNotContain("alert(", agregar("7861000000035"));
                Assert.DoesNotContain("alert(", agregar(nuevo));
                // Adding the same new code a second time is refused as already in the form.
                Assert.Contains("El código de barras ya se encuentra ingresado en el formulario.", agregar(nuevo));
                // Skip(2) drops the first two options, which this check does not cover. The rest
                // are the seed's code and then the two accepted codes, in the order they were
                // added.
                Assert.Equal(new[] { "7862000010015", "7861000000035", nuevo }, Opciones(navegador, "ltsCodigoEan13").Skip(2));

                // The additions reach the table only with btnSoloGuardar. Both sides are sorted,
                // so the comparison ignores add order.
                navegador.Enviar("btnSoloGuardar", evento: true);
                Assert.Contains("alert('Datos guardados en el formulario.')", navegador.Html);
                using (NpgsqlConnection conexion = Navegador.Conexion())
                    Assert.Equal(new[] { "7861000000035", "7862000010015", nuevo }.OrderBy(c => c),
                        conexion.Query<string>("SELECT sca_ean13 FROM ppr.tbl_SolicitudCodigoBarras WHERE sa_idsolicitud = @id ORDER BY sca_ean13", new { id }));
            }
            finally
            {
                SolicitudPrueba.Borrar(id);
                SolicitudPrueba.Borrar(otra);
            }
        }

        [Fact]
        public void UnCodigoDeBarrasSeQuitaDeLaSolicitud()
        {
            string id = SolicitudPrueba.Copiar("1002", "EN REVISION", "PENDIENTE");
            try
            {
                Navegador navegador = Abrir("AdquisicionesProductosPendientes.aspx", id);
                // Selecting a code makes the delete button appear; deleting removes it from the
                // list.
                navegador.Enviar("ltsCodigoEan13", new Dictionary<string, string> { { "ltsCodigoEan13", "7861000010092" } }, evento: true);
                Assert.Contains("btnEliminarCodigoEan13", navegador.Html);
                navegador.Enviar("btnEliminarCodigoEan13", evento: true);
                Assert.DoesNotContain("7861000010092", Opciones(navegador, "ltsCodigoEan13"));

                navegador.Enviar("btnSoloGuardar", evento: true);
                using (NpgsqlConnection conexion = Navegador.Conexion())
                    Assert.Equal(new[] { "7861000010023" }, conexion.Query<string>("SELECT sca_ean13 FROM ppr.tbl_SolicitudCodigoBarras WHERE sa_idsolicitud = @id", new { id }));
            }
            finally
            {
                SolicitudPrueba.Borrar(id);
            }
        }

        [Fact]
        public void UnDocumentoSeCargaEnPdfYSeVuelveAVer()
        {
            string id = SolicitudPrueba.Copiar("1004", "EN REVISION", "APROBADO COMITE");
            // A minimal PDF text is enough; the view link must later return exactly these bytes.
            byte[] pdf = Encoding.ASCII.GetBytes("%PDF-1.4\n1 0 obj <</Type /Catalog>> endobj\ntrailer <</Root 1 0 R>>\n%%EOF\n");
            // These fields are posted with the file. The code includes the id so it is unique per
            // copy, and the end date is read back from the table.
            Dictionary<string, string> datos = new Dictionary<string, string> { { "codigoDocumento", "NSC-" + id }, { "txtFechaInicio", "2026-01-01" },
                { "txtFechaFin", "2027-12-31" }, { "txtFechaExtension", "2027-12-31" } };
            try
            {
                Navegador navegador = Abrir("CodificacionProductosPendientes.aspx", id);
                // Document type 2 starts with the plain PDF icon, and its button opens the upload
                // dialog through Modal.open().
                Assert.Equal("images/pdf.png", Icono(navegador, 2));
                navegador.Enviar(BotonDocumento(navegador, 2));
                Assert.Contains("Modal.open()", navegador.Html);

                // A .txt file is refused with the PDF format message; the same fields with a .pdf
                // file are then saved.
                navegador.Enviar("btUpload", datos, archivo: Tuple.Create("archivoUpload", "nota.txt", Encoding.ASCII.GetBytes("no es un pdf")));
                Assert.Contains("Formato no válido se requiere (.pdf)", navegador.Html);
                navegador.Enviar("btUpload", datos, archivo: Tuple.Create("archivoUpload", "registro_prueba.pdf", pdf));
                Assert.Contains("error('Archivo guardado')", navegador.Html);
                Assert.Equal("images/pdfadjunto.png", Icono(navegador, 2));
                // The stored row keeps the posted code, the uploaded file name and the end date.
                Assert.Equal("NSC-" + id + "|registro_prueba.pdf|2027-12-31", Dato<string>(@"SELECT dsa_codigodocumento || '|' || dsa_nombrearchivo || '|' || to_char(dsa_fechafin, 'YYYY-MM-DD')
                    FROM ppr.tbl_DocumentosSolicitudArticulos WHERE dsa_idsolicitud = @id AND dsa_idtipodocumento = 2", id));

                // Reopening the dialog refills codigoDocumento from the stored row, and the view
                // link returns the stored bytes as the response body.
                navegador.Enviar(BotonDocumento(navegador, 2));
                Assert.Equal("NSC-" + id, Entrada(navegador, "codigoDocumento"));
                Assert.Equal(Encoding.ASCII.GetString(pdf), navegador.Enviar("lnkVerDocumento", evento: true));
            }
            finally
            {
                SolicitudPrueba.Borrar(id);
            }
        }

        [Fact]
        public void UnaImagenSeCargaEnPngSeVeYSeElimina()
        {
            string id = SolicitudPrueba.Copiar("1004", "EN REVISION", "APROBADO COMITE");
            string nombre = "foto_" + id + ".png";
            try
            {
                Navegador navegador = Abrir("CodificacionProductosPendientes.aspx", id);
                // Type 15 opens the image dialog, which has its own save button and file field,
                // archivoUploadImage.
                navegador.Enviar(BotonDocumento(navegador, 15));
                Assert.Contains("Modal.open()", navegador.Html);
                navegador.Enviar("btnGuardarImagen", archivo: Tuple.Create("archivoUploadImage", "foto.pdf", Encoding.ASCII.GetBytes("%PDF-1.4")));
                Assert.Contains("Formato no válido se requiere (.png)", navegador.Html);
                navegador.Enviar("btnGuardarImagen", archivo: Tuple.Create("archivoUploadImage", nombre, Convert.FromBase64String(Png)));
                Assert.Contains("error('Archivo guardado.')", navegador.Html);
                // The row is found by the generated file name, which proves the posted name was
                // kept.
                string fila = Grilla.Fila(navegador.Html, nombre);
                Assert.NotNull(fila);

                // Posting the row's Ver image button embeds the stored file as a base64 data URI
                // and names it in lblImagenGrid.
                navegador.Enviar(Grilla.Imagen(fila, "Ver"));
                Assert.Contains("src=\"data:image/png;base64," + Png, navegador.Html);
                Assert.Equal("Imagen Visualizada: " + nombre, Etiqueta(navegador, "lblImagenGrid"));

                navegador.Enviar(Grilla.Imagen(Grilla.Fila(navegador.Html, nombre), "Eliminar"));
                Assert.Contains("error('Se ha eliminado el archivo.')", navegador.Html);
                Assert.Null(Grilla.Fila(navegador.Html, nombre));
                // After deletion the grid row is gone and no .png document remains in the table
                // for this copy.
                Assert.Equal(0, Dato<int>("SELECT count(*)::int FROM ppr.tbl_DocumentosSolicitudArticulos WHERE dsa_idsolicitud = @id AND dsa_tipoarchivo = '.png'", id));
            }
            finally
            {
                SolicitudPrueba.Borrar(id);
            }
        }

        [Fact]
        public void LosOtrosPrincipiosActivosDanLaConcentracionDelNombre()
        {
            string id = SolicitudPrueba.Copiar("1002", "EN REVISION", "PENDIENTE");
            // The extra ingredient row is inserted before the form opens, so the form lists it in
            // ltsOtroPrincipio and ltsOtraConcentracion.
            using (NpgsqlConnection conexion = Navegador.Conexion())
                conexion.Execute("INSERT INTO ppr.tbl_OtraConcentracion (sa_idsolicitud, sa_principioActivo, sa_concentracion) VALUES (@id, 'CAFEÍNA', '65 MG')", new { id });
            try
            {
                Navegador navegador = Abrir("AdquisicionesProductosPendientes.aspx", id);
                // Option values are HTML-encoded in the page, so the accented name is decoded
                // before comparing.
                Assert.Equal("CAFEÍNA", HttpUtility.HtmlDecode(Assert.Single(Opciones(navegador, "ltsOtroPrincipio"))));
                Assert.Equal("65 MG", Assert.Single(Opciones(navegador, "ltsOtraConcentracion")));
                // Adding the concentration rebuilds the name with 65 MG, keeping the double space,
                // and the page links to the concentration editor with this id.
                navegador.Enviar("lnkAgregarConcentracion", evento: true);
                Assert.Equal("ALFA TABLETA 65 MG  CAJA X 20 TABLETAS", Entrada(navegador, "txtNombre"));
                Assert.Contains("/ProyectoCarga/Concentracion/index?id=" + id + "'", navegador.Html);

                // Saving stores the rebuilt name in sa_descripcion.
                navegador.Enviar("btnSoloGuardar", evento: true);
                Assert.Equal("ALFA TABLETA 65 MG  CAJA X 20 TABLETAS", Dato<string>("SELECT sa_descripcion FROM ppr.tbl_SolicitudArticulos WHERE sa_idsolicitud = @id", id));
            }
            finally
            {
                // The ingredient row is removed in finally as well, whatever the asserts did.
                using (NpgsqlConnection conexion = Navegador.Conexion())
                    conexion.Execute("DELETE FROM ppr.tbl_OtraConcentracion WHERE sa_idsolicitud = @id", new { id });
                SolicitudPrueba.Borrar(id);
            }
        }
    }
}
