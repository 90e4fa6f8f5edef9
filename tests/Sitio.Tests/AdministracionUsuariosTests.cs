using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Dapper;
using Npgsql;
using Xunit;

namespace Sitio.Tests
{
    public class AdministracionUsuariosTests
    {
        /// <summary>
        /// GAMMA's supplier number: the search result's value and the usrpc_numero_idproveedor the
        /// created rows must carry.
        /// </summary>
        private const string Gamma = "0990000003001";
        // The mail stand-in's folder (stubs/ServidorCorreo/App.config carpetaCorreo), from this test's bin/Debug.
        private static readonly string Correos = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../.run/correo"));

        [Fact]
        public void UnUsuarioSeCreaParaElProveedorElegidoConSusAccesosYSeLeEnvianSusCredenciales()
        {
            string apellido = "Prueba" + Guid.NewGuid().ToString("N").Substring(0, 6), otro = "Otra" + Guid.NewGuid().ToString("N").Substring(0, 6);
            string correo = apellido.ToLower() + "@proveedores.example";
            // Snapshot of the messages already in the folder, so Correo only considers the one
            // this test causes.
            string[] anteriores = Directory.GetFiles(Correos, "*.eml");
            Navegador navegador = ElegirGamma();
            navegador.Enviar("btnGenerarUsuario", Datos(apellido, correo, "301"));
            // The regex accepts the name and value attributes in either order, and reads group 2,
            // the capture of the value-first alternative.
            string usuario = Regex.Match(navegador.Html, "name=\"[^\"]*txtNombreUsuario\"[^>]*value=\"([^\"]*)\"|value=\"([^\"]*)\"[^>]*name=\"[^\"]*txtNombreUsuario\"").Groups[2].Value;
            // Expected form: "s", the surname in lower case, then the laboratory name, for example
            // "spruebaa1b2c3gammacosmética".
            Assert.Equal("s" + apellido.ToLower() + "gammacosmética", usuario);
            try
            {
                // Saving comes after generating, so it stores the name the page just filled in.
                navegador.Enviar("btnGuardarUsuario");
                Assert.Contains("El usuario se ingresó correctamente.", navegador.Html);
                navegador.Enviar("btnGenerarUsuario", Datos(otro, otro.ToLower() + "@proveedores.example", "301")); // a second user on the cleared form
                navegador.Enviar("btnGuardarUsuario");
                Assert.Contains("El usuario se ingresó correctamente.", navegador.Html);
                string clave;
                using (NpgsqlConnection conexion = Navegador.Conexion())
                {
                    // One joined string checks in a single assertion the supplier, clase 301,
                    // laboratory name, Activo state and the recording user usuario.demo.
                    Assert.Equal(Gamma + "|301|GAMMA COSMÉTICA|Activo|usuario.demo", conexion.QuerySingle<string>(
                        "SELECT concat_ws('|', usrpc_numero_idproveedor, usrpc_clase, usrpc_laboratorio, usrpc_estado, usrpc_usuario_ingreso) FROM ppr.tbl_UsuarioProveedorComprador WHERE usrpc_usuario = @usuario", new { usuario }));
                    clave = conexion.QuerySingle<string>("SELECT usrpc_clave FROM ppr.tbl_UsuarioProveedorComprador WHERE usrpc_usuario = @usuario", new { usuario });
                    // The second user, found by contact surname, must still belong to GAMMA, so
                    // the chosen supplier outlives the first save.
                    Assert.Equal(Gamma, conexion.QuerySingle<string>("SELECT usrpc_numero_idproveedor FROM ppr.tbl_UsuarioProveedorComprador WHERE usrpc_apellidos_contacto = @otro", new { otro }));
                    // Creating the user also assigns it nine portal access rows.
                    Assert.Equal(9, conexion.ExecuteScalar<int>("SELECT count(*) FROM ppr.tbl_AsignacionAccesosPortalProveedores WHERE aapp_usuario = @usuario", new { usuario }));
                }
                string mensaje = Correo(anteriores, correo);
                Assert.Contains("Usuario: " + usuario, mensaje);
                Assert.NotEqual(Gamma, clave); // not the supplier's public RUC
                // The trailing "<" makes the match end at the password, so a longer value starting
                // with it fails.
                Assert.Contains("Contraseña: " + clave + "<", mensaje);
                // The message is copied to the creating user's address.
                Assert.Contains("Cc: usuario.demo@", mensaje);
            }
            finally
            {
                // Both users are deleted even when an assertion fails; the second name is rebuilt
                // by the same rule asserted for the first.
                Borrar(usuario);
                Borrar("s" + otro.ToLower() + "gammacosmética");
            }
        }

        /// <summary>
        /// One case has a mail but the laboratory "|", the other has laboratory 301 but an empty
        /// mail; neither save may add a row with that surname.
        /// </summary>
        [Theory]
        [InlineData("@proveedores.example", "|", "-Debe seleccionar un laboratorio")]
        [InlineData(null, "301", "-El campo correo no puede estar vacío")]
        public void SinLaboratorioOSinCorreoNoSeGuarda(string dominio, string laboratorio, string mensaje)
        {
            string apellido = "Prueba" + Guid.NewGuid().ToString("N").Substring(0, 6);
            Navegador navegador = ElegirGamma();
            navegador.Enviar("btnGuardarUsuario", Datos(apellido, dominio == null ? "" : apellido + dominio, laboratorio));
            Assert.Contains(mensaje, navegador.Html);
            using (NpgsqlConnection conexion = Navegador.Conexion())
                Assert.Equal(0, conexion.ExecuteScalar<int>("SELECT count(*) FROM ppr.tbl_UsuarioProveedorComprador WHERE usrpc_apellidos_contacto = @apellido", new { apellido }));
        }

        [Fact]
        public void AlEditarSeCambianCorreoYTelefonoYAlReactivarseSeReponeLaClaveYSeEnviaDeNuevo()
        {
            string usuario = "prueba." + Guid.NewGuid().ToString("N").Substring(0, 6);
            string correo = usuario + "@gamma.example";
            using (NpgsqlConnection conexion = Navegador.Conexion())
            {
                // The user starts Inactivo, with cambio_clave 'N' and a known password, so
                // reactivation's password reset and the 'S' flag can be seen.
                conexion.Execute(@"INSERT INTO ppr.tbl_UsuarioProveedorComprador (usrpc_numero_idproveedor, usrpc_tipo_idproveedor, usrpc_clase, usrpc_laboratorio, usrpc_nombres_contacto,
                    usrpc_apellidos_contacto, usrpc_correo_contacto, usrpc_telefono_contacto, usrpc_usuario, usrpc_clave, usrpc_estado, usrpc_cambio_clave, usrpc_usuario_ingreso)
                    VALUES (@Gamma, 'R', '301', 'GAMMA COSMÉTICA', 'Prueba', 'Inactiva', 'antes@gamma.example', '0990000000', @usuario, 'Vieja.2024', 'Inactivo', 'N', 'usuario.demo')", new { Gamma, usuario });
                try
                {
                    string[] anteriores = Directory.GetFiles(Correos, "*.eml");
                    Navegador navegador = Navegador.ConSesion();
                    navegador.Abrir("AdministracionUsuarios.aspx");
                    string fila = Editar(navegador, usuario);
                    // The edit row's text boxes in document order: cajas[0] is the mail and
                    // cajas[1] the phone, as the posted dictionaries use them.
                    MatchCollection cajas = Regex.Matches(fila, "<input type=\"text\"[^>]*name=\"([^\"]*)\"");
                    navegador.Enviar(Grilla.Enlace(fila, "Guardar"), new Dictionary<string, string> { { cajas[0].Groups[1].Value, "no-es-un-correo" } }, evento: true);
                    // An invalid mail makes the page emit validarCorreo('False') and leaves the
                    // stored mail as it was.
                    Assert.Contains("validarCorreo('False')", navegador.Html);
                    Assert.Equal("antes@gamma.example", conexion.QuerySingle<string>("SELECT usrpc_correo_contacto FROM ppr.tbl_UsuarioProveedorComprador WHERE usrpc_usuario = @usuario", new { usuario }));

                    // The row is read again from the new markup, still in edit mode, found by its
                    // Cancelar link; the box names from the first render are reused.
                    fila = Grilla.Fila(navegador.Html, "Cancelar");
                    navegador.Enviar(Grilla.Enlace(fila, "Guardar"), new Dictionary<string, string>
                        { { cajas[0].Groups[1].Value, correo }, { cajas[1].Groups[1].Value, "0991234567" }, { Grilla.Campo(fila, "$ddlEstado"), "Activo" } }, evento: true);
                    // Saving with state Activo also sets cambio_clave to S alongside the new mail
                    // and phone.
                    Assert.Equal(correo + "|0991234567|Activo|S", conexion.QuerySingle<string>(
                        "SELECT concat_ws('|', usrpc_correo_contacto, usrpc_telefono_contacto, usrpc_estado, usrpc_cambio_clave) FROM ppr.tbl_UsuarioProveedorComprador WHERE usrpc_usuario = @usuario", new { usuario }));
                    string clave = conexion.QuerySingle<string>("SELECT usrpc_clave FROM ppr.tbl_UsuarioProveedorComprador WHERE usrpc_usuario = @usuario", new { usuario });
                    // The reset password must differ from both the supplier number and the old
                    // one.
                    Assert.DoesNotContain(clave, new[] { Gamma, "Vieja.2024" });
                    string mensaje = Correo(anteriores, correo);
                    Assert.Contains("Usuario: " + usuario, mensaje);
                    Assert.Contains("Contraseña: " + clave + "<", mensaje);
                }
                finally
                {
                    Borrar(usuario);
                }
            }
        }

        [Fact]
        public void LaGrillaSeExportaComoHojaDeExcelConTodasSusPaginas()
        {
            // LIKE pattern matching all fifteen inserted users, exportar.1 to exportar.15, for the
            // cleanup.
            const string Copias = "exportar.%";
            try
            {
                using (NpgsqlConnection conexion = Navegador.Conexion()) // 15 more users of ALFA, so that the grid (15 a page) has two pages
                    conexion.Execute("INSERT INTO ppr.tbl_UsuarioProveedorComprador (usrpc_numero_idproveedor, usrpc_usuario) SELECT '1790000001001', 'exportar.' || n FROM generate_series(1, 15) n");
                Navegador navegador = Navegador.ConSesion();
                navegador.Abrir("AdministracionUsuarios.aspx");
                navegador.Enviar("btnExportar");
                // The export answers with the style block followed by the grid alone, with no form
                // around it.
                Assert.StartsWith("<style> .textmode { } </style>", navegador.Html);
                // alfa.lab plus all fifteen inserted users must appear, so rows from both grid
                // pages are exported.
                Assert.Contains("<td class=\"textmode\">alfa.lab</td>", navegador.Html);
                for (int n = 1; n <= 15; n++)
                    Assert.Contains("<td class=\"textmode\">exportar." + n + "</td>", navegador.Html);
                Assert.DoesNotContain("<form", navegador.Html);
            }
            finally
            {
                using (NpgsqlConnection conexion = Navegador.Conexion())
                    conexion.Execute("DELETE FROM ppr.tbl_UsuarioProveedorComprador WHERE usrpc_usuario LIKE @Copias", new { Copias });
            }
        }

        /// <summary>
        /// First without any session, then with a signed-in user that lacks the module; both end at
        /// Login.aspx.
        /// </summary>
        [Fact]
        public void SinSesionOSinElModuloCrearUsuarioLlevaAlIngreso()
        {
            Navegador navegador = new Navegador();
            navegador.Abrir("AdministracionUsuarios.aspx");
            Assert.EndsWith("Login.aspx", navegador.Url);
            navegador = Navegador.ConSesion("usuario.prueba", "Prueba.2024");
            navegador.Abrir("AdministracionUsuarios.aspx");
            Assert.EndsWith("Login.aspx", navegador.Url);
        }

        // Searches GAMMA by its business name and picks it: the page keeps it in the session and reloads with its laboratories.
        private static Navegador ElegirGamma()
        {
            Navegador navegador = Navegador.ConSesion();
            navegador.Abrir("AdministracionUsuarios.aspx");
            navegador.Enviar("btnBuscarProv", new Dictionary<string, string> { { "txtProveedorBus", "GAMMA" } });
            navegador.Enviar(Grilla.Campo(Grilla.Fila(navegador.Html, "value=\"" + Gamma + "\""), "$linkId")); // the search result, not the users grid
            // After the pick, the laboratory list offers value 301.
            Assert.Contains("value=\"301\"", navegador.Html);
            return navegador;
        }

        /// <summary>
        /// dlLaboratorio takes the laboratory value; the tests pass 301 or "|".
        /// </summary>
        private static Dictionary<string, string> Datos(string apellido, string correo, string laboratorio)
        {
            return new Dictionary<string, string> { { "txtNombres", "Sonia" }, { "txtApellidos", apellido }, { "txtCorreo", correo },
                { "txtTelefono", "0991000099" }, { "dlLaboratorio", laboratorio } };
        }

        private static string Editar(Navegador navegador, string usuario)
        {
            // Posts the grid's Edit command for the row containing the user name and returns the
            // row now in edit mode.
            navegador.Enviar("gvUsuarios", null, Grilla.Comando(Grilla.Fila(navegador.Html, usuario), "Edit"), evento: true);
            return Grilla.Fila(navegador.Html, "Cancelar");
        }

        // The new message sent to the address, its HTML body decoded.
        private static string Correo(string[] anteriores, string para)
        {
            // Single throws unless exactly one new file is addressed to the recipient.
            string archivo = Directory.GetFiles(Correos, "*.eml").Except(anteriores)
                .Single(f => File.ReadAllText(f).Contains("To: " + para));
            string texto = File.ReadAllText(archivo);
            // The headers before the first blank line are kept, and the base64 body after it is
            // decoded as UTF-8, so assertions can check both "Cc:" and the credentials.
            string cuerpo = texto.Substring(texto.IndexOf("\r\n\r\n") + 4);
            return texto.Substring(0, texto.IndexOf("\r\n\r\n")) + "\n" + Encoding.UTF8.GetString(Convert.FromBase64String(cuerpo.Trim()));
        }

        private static void Borrar(string usuario)
        {
            using (NpgsqlConnection conexion = Navegador.Conexion())
            {
                // The user's access rows are deleted before the user row itself.
                conexion.Execute("DELETE FROM ppr.tbl_AsignacionAccesosPortalProveedores WHERE aapp_usuario = @usuario", new { usuario });
                conexion.Execute("DELETE FROM ppr.tbl_UsuarioProveedorComprador WHERE usrpc_usuario = @usuario", new { usuario });
            }
        }
    }
}
