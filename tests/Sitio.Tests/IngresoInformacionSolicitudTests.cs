/*
 * Each test makes a request, either a new one through FormularioSolicitud.Nueva or a copy of a
 * seeded one through SolicitudPrueba.Copiar, then drives the page through Navegador postbacks and
 * checks the result three ways: the HTML and URL of the last response, the state pair that
 * SolicitudPrueba.Estado reads as "state|substate", and direct Dapper queries against ppr tables.
 * Mail checks read CorreosActuales before the action and pass that list to Correos with a text
 * from the mail. Every test deletes its request in finally. The two tests that change
 * ppr.tbl_ParametrizadoTipoProducto also restore it there, so later tests see the same setup.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Dapper;
using Npgsql;
using Xunit;

namespace Sitio.Tests
{
    // The supplier's request form over HTTP (?user=&id=): a new request (its number reserved in tbl_IdSolicitudes) filled,
    // saved as a draft or sent; a returned one edited and sent again; and the acquisitions and coding actions it holds,
    // on copies of 1002 (ALFA, sent, pending acquisitions), 1008 (ALFA, returned by coding) and 1004 (BETA, in coding).
    // Its parallel copy frmCreacionSolicitudNueva holds the same code: the theories run on both pages.
    public class IngresoInformacionSolicitudTests
    {
        /// <summary>
        /// Used only by the Fact; each theory gets its page from InlineData instead.
        /// </summary>
        private const string Pagina = "IngresoInformacionSolicitud";

        [Fact]
        public void ElProveedorCreaLaSolicitudConSusArchivosYLaEnviaAlComprador()
        {
            string[] correos = SolicitudPrueba.CorreosActuales();
            // A supplier session: ConSesion opens loguin1.aspx and posts btnIngresar with this
            // user and password.
            Navegador navegador = Navegador.ConSesion("alfa.lab", "Alfa.2024", "loguin1.aspx");
            string id = FormularioSolicitud.Nueva(navegador, Pagina);
            try
            {
                // The number must already be reserved in tbl_IdSolicitudes right after Nueva,
                // before any field is filled.
                using (NpgsqlConnection conexion = Navegador.Conexion())
                    Assert.Equal(1, conexion.QuerySingle<int>("SELECT count(*) FROM ppr.tbl_IdSolicitudes WHERE sa_idsolicitud = @id", new { id }));
                FormularioSolicitud.Llenar(navegador, id);
                // A send is tried before Documentos uploads the files; the checks for that attempt
                // are in EnviarSinDocumentos.
                FormularioSolicitud.EnviarSinDocumentos(navegador);
                FormularioSolicitud.Documentos(navegador, id);
                FormularioSolicitud.Enviar(navegador);

                // Url is the request URI of the last response, so after a redirect it names the
                // page the redirect ended on.
                Assert.EndsWith("EstadoSolicitudes.aspx?user=alfa.lab", navegador.Url);
                // Grilla.Fila returns the first table row whose decoded text contains the number,
                // or null when none does.
                Assert.NotNull(Grilla.Fila(navegador.Html, id));
                Assert.Equal("EN REVISION|PENDIENTE", SolicitudPrueba.Estado(id));
                FormularioSolicitud.Reabrir(navegador, Pagina, id);
                // Read after Reabrir, the log must still hold one entry, so reopening a sent
                // request adds no log row.
                Assert.Equal(new[] { "EN REVISION|PENDIENTE|alfa.lab|" }, SolicitudPrueba.Log(id));
                using (NpgsqlConnection conexion = Navegador.Conexion())
                    Assert.Equal(new[] { ".pdf", ".png" }, conexion.Query<string>("SELECT dsa_tipoarchivo FROM ppr.tbl_DocumentosSolicitudArticulos WHERE dsa_idsolicitud = @id ORDER BY 1", new { id }));
                // Exactly one new mail may carry "No. " plus the number, and it must go to the
                // buyer.
                Assert.Contains("To: comprador.uno@distribuidora.example", Assert.Single(SolicitudPrueba.Correos(correos, "No. " + id)));
                // With no arguments ConSesion signs in the default employee at Login.aspx.
                Navegador empleado = Navegador.ConSesion();
                empleado.Abrir("AdquisicionesProductosPendientes.aspx");
                Assert.NotNull(Grilla.Fila(empleado.Html, id));
            }
            finally
            {
                // FormularioSolicitud.Borrar cleans up requests made with Nueva; copied requests
                // use SolicitudPrueba.Borrar instead.
                FormularioSolicitud.Borrar(id);
            }
        }

        [Theory, InlineData("IngresoInformacionSolicitud"), InlineData("frmCreacionSolicitudNueva")]
        public void UnCampoObligatorioVacioDevuelveALaDescripcionDelArticulo(string pagina)
        {
            Navegador navegador = Navegador.ConSesion("alfa.lab", "Alfa.2024", "loguin1.aspx");
            string id = FormularioSolicitud.Nueva(navegador, pagina);
            try
            {
                FormularioSolicitud.Llenar(navegador, id);
                // The post targets TabContainer1 with its value set to "3" and txtMarca set to "".
                // An empty string keeps the field in the form with no value; a null would drop it
                // from the form, as for an unticked check box.
                navegador.Enviar("TabContainer1", new Dictionary<string, string> { { "TabContainer1", "3" }, { "txtMarca", "" } }, evento: true);
                Assert.Contains("error('Complete los campos obligartorios.')", navegador.Html);
                // The hidden tab field must read 1: the move to tab 3 is refused and the
                // description tab is shown again.
                Assert.Matches("TabContainer1_h\"[^>]*value=\"1\"", navegador.Html);
                Assert.Matches("rftxtMarca\"[^>]*>Campo obligatorio<", navegador.Html);
            }
            finally
            {
                FormularioSolicitud.Borrar(id);
            }
        }

        // In a MEDICAMENTOS CONTROLADOS request, NOTIFICACIÓN DE PRECIOS takes no code and LICENCIA takes one.
        [Theory, InlineData("IngresoInformacionSolicitud"), InlineData("frmCreacionSolicitudNueva")]
        public void ElDialogoDeUnDocumentoConCodigoMuestraSuCajaTrasUnoSinCodigo(string pagina)
        {
            Navegador navegador = Navegador.ConSesion("alfa.lab", "Alfa.2024", "loguin1.aspx");
            // Unlike the other tests, Nueva gets a third argument here.
            string id = FormularioSolicitud.Nueva(navegador, pagina, "10");
            try
            {
                // Sent without evento, so Enviar posts this as a button click, with click
                // coordinates if it is an image input.
                navegador.Enviar(FormularioSolicitud.BotonDocumento(navegador, 6));
                // No input whose name ends in $codigoDocumento may be present after the first
                // document's dialog.
                Assert.DoesNotMatch("name=\"[^\"]*\\$codigoDocumento\"", navegador.Html);
                navegador.Enviar(FormularioSolicitud.BotonDocumento(navegador, 7));
                Assert.Matches("name=\"[^\"]*\\$codigoDocumento\"", navegador.Html);
            }
            finally
            {
                FormularioSolicitud.Borrar(id);
            }
        }

        [Theory, InlineData("IngresoInformacionSolicitud"), InlineData("frmCreacionSolicitudNueva")]
        public void ElBorradorSeGuardaCreadoYSeEnviaDespues(string pagina)
        {
            Navegador navegador = Navegador.ConSesion("alfa.lab", "Alfa.2024", "loguin1.aspx");
            string id = FormularioSolicitud.Nueva(navegador, pagina);
            try
            {
                FormularioSolicitud.Llenar(navegador, id);
                // btnSoloGuardar is posted as an event target, the way a link button's
                // __doPostBack sends it.
                navegador.Enviar("btnSoloGuardar", evento: true);
                Assert.Contains("Datos guardados en el formulario.", navegador.Html);
                // A draft keeps both halves of the state at CREADO.
                Assert.Equal("CREADO|CREADO", SolicitudPrueba.Estado(id));
                using (NpgsqlConnection conexion = Navegador.Conexion())
                    Assert.Equal(2, conexion.QuerySingle<int>("SELECT sa_id_tipo_embalaje_primario FROM ppr.tbl_SolicitudArticulos WHERE sa_idsolicitud = @id", new { id }));

                // A second save of the same draft must succeed as well before the files are added
                // and the request is sent.
                navegador.Enviar("btnSoloGuardar", evento: true);
                Assert.Contains("Datos guardados en el formulario.", navegador.Html);
                FormularioSolicitud.Documentos(navegador, id);
                FormularioSolicitud.Enviar(navegador);
                Assert.Equal("EN REVISION|PENDIENTE", SolicitudPrueba.Estado(id));
            }
            finally
            {
                FormularioSolicitud.Borrar(id);
            }
        }

        /// <summary>
        /// Each page's pair names the coding address its mail must go to.
        /// </summary>
        [Theory, InlineData("IngresoInformacionSolicitud", "codificacion@proveedores.example"), InlineData("frmCreacionSolicitudNueva", "codificacion@portal.example")]
        public void UnaSolicitudDevueltaPorCodificacionSeEditaYVuelveACodificacion(string pagina, string correo)
        {
            // Copy is made outside try; if it throws there is no id to delete.
            string id = SolicitudPrueba.Copiar("1008", "DEVUELTO", "DEVUELTO CODIFICACION");
            string[] correos = SolicitudPrueba.CorreosActuales();
            try
            {
                Navegador navegador = Navegador.ConSesion("alfa.lab", "Alfa.2024", "loguin1.aspx");
                navegador.Abrir(pagina + ".aspx?user=alfa.lab&id=" + id);
                Assert.Equal(id, FormularioSolicitud.Numero(navegador));
                Assert.Contains("value=\"ALFA\"", navegador.Html);
                FormularioSolicitud.Documentos(navegador, id);
                // The EAN-13 list, the 14-digit box code and the sample radio button are posted
                // with the send event. The confirm button is then posted as a plain click.
                navegador.Enviar("btnGuardarEnviarClick", new Dictionary<string, string> { { "ltsCodigoEan13", "7861000010054" }, { "txtCB14", "17861000010055" }, { "rbEnvioMuestra", "1" } }, evento: true);
                navegador.Enviar("btnConfirmarEnvio");

                Assert.EndsWith("EstadoSolicitudes.aspx?user=alfa.lab", navegador.Url);
                // The resubmitted request returns to the same pair the coding tests copy 1004
                // with, so it is back in coding.
                Assert.Equal("EN REVISION|APROBADO COMITE", SolicitudPrueba.Estado(id));
                using (NpgsqlConnection conexion = Navegador.Conexion())
                    Assert.Equal("17861000010055", conexion.QuerySingle<string>("SELECT sa_codigoBarraCaja FROM ppr.tbl_SolicitudArticulos WHERE sa_idsolicitud = @id", new { id }));
                // These mails are matched by "#" and the number, unlike the new-request mail
                // matched by "No. ".
                Assert.Contains("To: " + correo, Assert.Single(SolicitudPrueba.Correos(correos, "#" + id)));
            }
            finally
            {
                SolicitudPrueba.Borrar(id);
            }
        }

        [Theory, InlineData("IngresoInformacionSolicitud"), InlineData("frmCreacionSolicitudNueva")]
        public void AdquisicionesApruebaYAvisaAlComprador(string pagina)
        {
            string id = SolicitudPrueba.Copiar("1002", "EN REVISION", "PENDIENTE");
            string[] correos = SolicitudPrueba.CorreosActuales();
            try
            {
                // Revisor returns a browser opened on the copied request from the given pending
                // list and page.
                Navegador navegador = FormularioSolicitud.Revisor("AdquisicionesProductosPendientes.aspx", id, pagina);
                navegador.Enviar("btnAprobar", evento: true);
                // The first click only asks the page to open the approval modal.
                Assert.Contains("$('#modalAprobar').modal('show')", navegador.Html);
                // ddlLinea's value is taken by Opcion from the current page instead of being fixed
                // in the test.
                navegador.Enviar("btnConfirmarAprobar", new Dictionary<string, string> { { "rbNuevo", "1" }, { "rbReactivacion", "0" }, { "rbReemplazoHerencia", "0" },
                    { "ddlLinea", FormularioSolicitud.Opcion(navegador.Html, "ddlLinea") }, { "ddlAdquisicion", "COMPRA" }, { "rbCorreo", "1" } }, evento: true);

                Assert.Contains("Solicitud aprobada.", navegador.Html);
                using (NpgsqlConnection conexion = Navegador.Conexion())
                    Assert.Equal("COMPRA|IBUPROFENO ALFA 600MG TABLETAS", conexion.QuerySingle<string>("SELECT sa_adquisicion || '|' || sa_descripcion FROM ppr.tbl_SolicitudArticulos WHERE sa_idsolicitud = @id", new { id }));
                string correo = Assert.Single(SolicitudPrueba.Correos(correos, id));
                // The one new mail that names the request must carry the acquisitions approval
                // subject and go to the default employee.
                Assert.Contains("Subject: Solicitud aprobada adquisiciones", correo);
                Assert.Contains("To: usuario.demo@distribuidora.example", correo);
            }
            finally
            {
                SolicitudPrueba.Borrar(id);
            }
        }

        [Theory, InlineData("IngresoInformacionSolicitud"), InlineData("frmCreacionSolicitudNueva")]
        public void AdquisicionesDevuelveConSuMotivo(string pagina)
        {
            string id = SolicitudPrueba.Copiar("1002", "EN REVISION", "PENDIENTE");
            string[] correos = SolicitudPrueba.CorreosActuales();
            try
            {
                Navegador navegador = FormularioSolicitud.Revisor("AdquisicionesProductosPendientes.aspx", id, pagina);
                navegador.Enviar("btnDevolver", evento: true);
                // An empty motive must be refused. The check at 248 confirms the state did not
                // move before the real motive is sent.
                navegador.Enviar("btnConfirmarDevolver", new Dictionary<string, string> { { "txtMensajeDevolver", "" } }, evento: true);
                Assert.Contains("Debe ingresar un motivo", navegador.Html);
                Assert.Equal("EN REVISION|PENDIENTE", SolicitudPrueba.Estado(id));
                // The motive embeds the number, so the mail filter at 253 matches only this
                // request's mail.
                navegador.Enviar("btnConfirmarDevolver", new Dictionary<string, string> { { "txtMensajeDevolver", "Falta la ficha " + id } }, evento: true);

                Assert.Contains("Solicitud devuelta.", navegador.Html);
                Assert.Equal("DEVUELTO|DEVUELTO ADQUISICION", SolicitudPrueba.Estado(id));
                Assert.Single(SolicitudPrueba.Correos(correos, "Falta la ficha " + id));
            }
            finally
            {
                SolicitudPrueba.Borrar(id);
            }
        }

        [Theory, InlineData("IngresoInformacionSolicitud"), InlineData("frmCreacionSolicitudNueva")]
        public void AdquisicionesRechazaConSuMotivo(string pagina)
        {
            string id = SolicitudPrueba.Copiar("1002", "EN REVISION", "PENDIENTE");
            string[] correos = SolicitudPrueba.CorreosActuales();
            try
            {
                Navegador navegador = FormularioSolicitud.Revisor("AdquisicionesProductosPendientes.aspx", id, pagina);
                navegador.Enviar("btnRechazar", evento: true);
                // As with the return, the motive carries the number so the single-mail check finds
                // only this request's mail.
                navegador.Enviar("btnConfirmarRechazar", new Dictionary<string, string> { { "txtMensajeRechazar", "Producto repetido " + id } }, evento: true);

                Assert.Contains("Solicitud rechazada.", navegador.Html);
                Assert.Equal("RECHAZADO|RECHAZADO ADQUISICION", SolicitudPrueba.Estado(id));
                Assert.Single(SolicitudPrueba.Correos(correos, "Producto repetido " + id));
            }
            finally
            {
                SolicitudPrueba.Borrar(id);
            }
        }

        [Theory, InlineData("IngresoInformacionSolicitud"), InlineData("frmCreacionSolicitudNueva")]
        public void CodificacionApruebaConLosDatosDeCodificacion(string pagina)
        {
            string id = SolicitudPrueba.Copiar("1004", "EN REVISION", "APROBADO COMITE");
            string[] correos = SolicitudPrueba.CorreosActuales();
            try
            {
                Navegador navegador = FormularioSolicitud.Revisor("CodificacionProductosPendientes.aspx", id, pagina);
                navegador.Enviar("btnAprobarCodificacion", evento: true);
                // With ddlConsumidor at "-1" the page must refuse the approval and keep the state.
                navegador.Enviar("btnConfirmarAprobarCodificacion", new Dictionary<string, string> { { "ddlConsumidor", "-1" } }, evento: true);
                Assert.Contains("complete los campos requeridos", navegador.Html);
                Assert.Equal("EN REVISION|APROBADO COMITE", SolicitudPrueba.Estado(id));

                // Opcion picks a consumer value from the page for the second, accepted attempt.
                navegador.Enviar("btnConfirmarAprobarCodificacion", new Dictionary<string, string> { { "ddlConsumidor", FormularioSolicitud.Opcion(navegador.Html, "ddlConsumidor") } }, evento: true);
                Assert.Contains("ha sido aprobada", navegador.Html);
                // After coding approves, both halves of the state change: APROBADO with substate
                // APROBADO CODIFICACION.
                Assert.Equal("APROBADO|APROBADO CODIFICACION", SolicitudPrueba.Estado(id));
                Assert.Single(SolicitudPrueba.Correos(correos, id));
            }
            finally
            {
                SolicitudPrueba.Borrar(id);
            }
        }

        // A type set up with the description and file screens alone: Siguiente on the description opens the files tab (index 5).
        [Theory, InlineData("IngresoInformacionSolicitud"), InlineData("frmCreacionSolicitudNueva")]
        public void SiguienteSaltaLasPestanasCerradasHastaLaDeArchivos(string pagina)
        {
            // Turns documents 10 and 11 of product type 3 on or off through @estado.
            const string Pantallas = "UPDATE ppr.tbl_ParametrizadoTipoProducto SET ptp_estado = @estado WHERE ptp_id_tipo_producto = 3 AND ptp_id_documento IN (10, 11)";
            // Kept null until Nueva returns, so finally deletes a request only when one was made.
            string id = null;
            try
            {
                using (NpgsqlConnection conexion = Navegador.Conexion())
                    conexion.Execute(Pantallas, new { estado = false });
                Navegador navegador = Navegador.ConSesion("alfa.lab", "Alfa.2024", "loguin1.aspx");
                id = FormularioSolicitud.Nueva(navegador, pagina);
                FormularioSolicitud.Llenar(navegador, id);
                // Grilla.Enlace is given the whole page and returns the __doPostBack target of the
                // link whose text is Siguiente.
                navegador.Enviar(Grilla.Enlace(navegador.Html, "Siguiente"), evento: true);
                Assert.Matches("name=\"[^\"]*TabContainer1\" value=\"5\"", navegador.Html);
            }
            finally
            {
                using (NpgsqlConnection conexion = Navegador.Conexion())
                    conexion.Execute(Pantallas, new { estado = true });
                if (id != null) FormularioSolicitud.Borrar(id);
            }
        }

        // A returned MEDICAMENTOS request of medicine type 2 (read as cytotoxic) with its safety sheet (type 5, turned on for MEDICAMENTOS) uploaded leaves the files tab.
        [Theory, InlineData("IngresoInformacionSolicitud"), InlineData("frmCreacionSolicitudNueva")]
        public void ConLaHojaDeSeguridadCargadaSeSaleDeLosArchivosDeUnCitotoxico(string pagina)
        {
            // Turns document 5 on or off for product type 1 through @estado.
            const string Hoja = "UPDATE ppr.tbl_ParametrizadoTipoProducto SET ptp_estado = @estado WHERE ptp_id_tipo_producto = 1 AND ptp_id_documento = 5";
            string id = SolicitudPrueba.Copiar("1008", "DEVUELTO", "DEVUELTO CODIFICACION");
            try
            {
                using (NpgsqlConnection conexion = Navegador.Conexion())
                    conexion.Execute(Hoja, new { estado = true });
                Navegador navegador = Navegador.ConSesion("alfa.lab", "Alfa.2024", "loguin1.aspx");
                navegador.Abrir(pagina + ".aspx?user=alfa.lab&id=" + id);
                // The move to the files tab also posts a value for ltsCodigoEan13.
                navegador.Enviar("TabContainer1", new Dictionary<string, string> { { "TabContainer1", "5" }, { "ltsCodigoEan13", "7861000010054" } }, evento: true);
                navegador.Enviar(FormularioSolicitud.BotonDocumento(navegador, 5));
                // Passing archivo makes Enviar post multipart/form-data, with the ASCII bytes of
                // FormularioSolicitud.Pdf named hoja.pdf.
                navegador.Enviar("btUpload", archivo: Tuple.Create("archivoUpload", "hoja.pdf", Encoding.ASCII.GetBytes(FormularioSolicitud.Pdf)));
                Assert.Contains("Archivo guardado", navegador.Html);
                // Leaving for tab 1 must work once the sheet is saved: no CITOTÓXICO text may show
                // and the hidden tab value must read 1.
                navegador.Enviar("TabContainer1", new Dictionary<string, string> { { "TabContainer1", "1" } }, evento: true);
                Assert.DoesNotContain("CITOTÓXICO", navegador.Html);
                Assert.Matches("name=\"[^\"]*TabContainer1\" value=\"1\"", navegador.Html);
            }
            finally
            {
                using (NpgsqlConnection conexion = Navegador.Conexion())
                    conexion.Execute(Hoja, new { estado = false });
                SolicitudPrueba.Borrar(id);
            }
        }

        [Theory, InlineData("IngresoInformacionSolicitud"), InlineData("frmCreacionSolicitudNueva")]
        public void CodificacionDevuelveConSuMotivo(string pagina)
        {
            string id = SolicitudPrueba.Copiar("1004", "EN REVISION", "APROBADO COMITE");
            string[] correos = SolicitudPrueba.CorreosActuales();
            try
            {
                Navegador navegador = FormularioSolicitud.Revisor("CodificacionProductosPendientes.aspx", id, pagina);
                navegador.Enviar("btnDevolverCodificacion", evento: true);
                // The three radio buttons post "1", "0", "0" with the return motive.
                navegador.Enviar("btnConfirmarDevolverCodificacion", new Dictionary<string, string> { { "txtMensajeDevolverCodificacion", "Revise el peso " + id },
                    { "rbVadecum", "1" }, { "rbVirtual", "0" }, { "rbServicio", "0" } }, evento: true);

                Assert.Contains("ha sido devuelta", navegador.Html);
                Assert.Equal("DEVUELTO|DEVUELTO CODIFICACION", SolicitudPrueba.Estado(id));
                using (NpgsqlConnection conexion = Navegador.Conexion())
                    Assert.Equal("true|false|false", conexion.QuerySingle<string>("SELECT concat_ws('|', sa_vadecum::text, sa_es_virtual::text, sa_es_servicio::text) FROM ppr.tbl_SolicitudArticulos WHERE sa_idsolicitud = @id", new { id }));
                // Exactly one new mail may carry the motive, and the motive includes the number.
                Assert.Single(SolicitudPrueba.Correos(correos, "Revise el peso " + id));
            }
            finally
            {
                SolicitudPrueba.Borrar(id);
            }
        }
    }
}
