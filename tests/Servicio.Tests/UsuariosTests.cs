/*
 * Exercises the supplier-user service end to end against the seeded database. Each test calls
 * wcfProveedor methods, turns their text replies into objects with Json<T>, and checks them
 * against seed rows or rows the test made itself. Rows a test creates carry the per-instance marca
 * prefix in the user name, email, agreement id or logo provider id, so Dispose can delete them all
 * in one batch afterwards. Nuevo is the shared setup path: it inserts a user through the service
 * and reads it back, so later assertions see the values the service filled in. When a login must
 * be refused, tests compare the raw reply with the text "null".
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using Entidades;
using WCF_PortalAdmin;
using Xunit;

using static Servicio.Tests.BaseDatos;

namespace Servicio.Tests
{
    /// <summary>
    /// IServicioUsuarios through wcfProveedor, against the database (seed of db/03_datos.sql). Each test makes its
    /// own portal users, accesses, agreement and logo (unique names) and removes them when it ends.
    /// </summary>
    public class UsuariosTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own service object
        /// from Fabrica and its own marca.
        /// </summary>
        private readonly wcfProveedor servicio = Fabrica.Crear();
        /// <summary>
        /// marca is "prueba" plus the first 10 hex digits of a fresh GUID, 16 characters in all.
        /// Names built as marca plus a suffix keep it as a prefix, which the LIKE in Dispose relies
        /// on.
        /// </summary>
        private readonly string marca = "prueba" + Guid.NewGuid().ToString("N").Substring(0, 10);
        /// <summary>
        /// These are the RUCs of three seeded providers. A new user's first password is its
        /// provider's RUC, as Nuevo shows.
        /// </summary>
        private const string Alfa = "1790000001001", Beta = "1790000002001", Gamma = "0990000003001";

        public void Dispose()
        {
            // The user and access deletes match marca + "%", so users made with a suffix (marca +
            // "b" and the like) are removed too. Agreement and logo rows are matched on marca
            // exactly, because the tests use it as their id.
            Sql("DELETE FROM ppr.tbl_UsuarioProveedorComprador WHERE usrpc_usuario LIKE @m; DELETE FROM ppr.tbl_AsignacionAccesosPortalProveedores WHERE aapp_usuario LIKE @m; " +
                "DELETE FROM dbo.Convenios WHERE id_convenio = @c; DELETE FROM ppr.tbl_PortalProveedoresLogo WHERE ppl_id_proveedor = @c", new { m = marca + "%", c = marca });
        }

        // A new user of ALFA's laboratory 101 as AdministracionUsuarios creates it: its password is the RUC.
        private tbl_UsuarioProveedorComprador Nuevo(string sufijo = "")
        {
            tbl_UsuarioProveedorComprador usu = new tbl_UsuarioProveedorComprador
            {
                usrpc_numero_idproveedor = Alfa, usrpc_tipo_idproveedor = "R", usrpc_clase = "101", usrpc_laboratorio = "LABORATORIO ALFA", usrpc_nombres_contacto = "Prueba",
                usrpc_apellidos_contacto = "Usuario", usrpc_correo_contacto = marca + sufijo + "@proveedores.example", usrpc_telefono_contacto = "0990000000",
                usrpc_usuario = marca + sufijo, usrpc_clave = Alfa, usrpc_usuario_ingreso = "usuario.demo"
            };
            // The insert must reply exactly "OK"; any other reply is a message and fails the
            // calling test here.
            Assert.Equal("OK", servicio.IngresarUsuarioProveedorComprador(usu));
            // The user is read back by RUC and user name, and Single fails if the insert left zero
            // rows or several. The returned row carries the fields the service fills, such as
            // usrpc_estado and usrpc_cambio_clave.
            return Json<List<tbl_UsuarioProveedorComprador>>(servicio.getUsuariosProveedorCompradorPorRucUsuario(Alfa, usu.usrpc_usuario)).Single();
        }

        /// <summary>
        /// Used only where a login must succeed; tests that expect a refusal compare the raw reply
        /// with "null" instead.
        /// </summary>
        private Proveedor Ingreso(string usuario, string clave)
        {
            return Json<Proveedor>(servicio.LoguinProveedor(usuario, clave));
        }

        [Fact]
        public void Atribuciones_SoloLosModulosHabilitadosDeLaAplicacionPedida()
        {
            List<Atribuciones> permisos = Json<List<Atribuciones>>(servicio.GetAtribuciones("usuario.prueba", "CONSULTA", "PPRA"));

            // Module order is asserted exactly, so a change in the order the service returns rows
            // fails this test. Every permission must also belong to the application asked for.
            Assert.Equal(new[] { "CatalogoMedicina", "CatalogoProducto", "Reporte" }, permisos.Select(p => p.Modulo).ToArray());
            Assert.All(permisos, p => Assert.Equal("PPRA", p.Aplicacion));
            // The same user and profile give a different single module for MESA, which shows the
            // application code really filters the result.
            Assert.Equal("PendientesComite", Json<List<Atribuciones>>(servicio.GetAtribuciones("usuario.prueba", "CONSULTA", "MESA")).Single().Modulo);
        }

        [Fact]
        public void DatosEmpleado_PorUsuarioYPorCedula_NullParaUnoQueNoExiste()
        {
            Assert.Equal("0910000001", Json<Usuario>(servicio.getDatosEmpleado("usuario.demo")).Cedula);
            // An unknown user yields the literal reply "null", not an empty object or an error.
            Assert.Equal("null", servicio.getDatosEmpleado("no.existe"));
            Assert.Equal("comprador.uno", Json<Usuario>(servicio.getDatosEmpleadoPorCedula("0910000003")).NombreCorto);
        }

        [Fact]
        public void CorreoAsistente_ElDelAsistenteAsignadoAlComprador()
        {
            Assert.Equal("asistente.compras@distribuidora.example", Json<string>(servicio.getCorreoAsistente("0910000003")));
            // A buyer with no assigned assistant gives a null address rather than an error.
            Assert.Null(Json<string>(servicio.getCorreoAsistente("0910000004")));
        }

        [Fact]
        public void LoguinProveedor_ConSuClaveDevuelveElProveedorConUsuarioYClase()
        {
            Proveedor proveedor = Ingreso("alfa.lab", "Alfa.2024");

            Assert.Equal(Alfa, proveedor.numero_idproveedor);
            Assert.Equal("LABORATORIOS ALFA S.A.", proveedor.nombre_razon);
            Assert.Equal("alfa.lab", proveedor.usuario);
            Assert.Equal("101", proveedor.clase);
        }

        [Fact]
        public void LoguinProveedor_ClaveErradaUsuarioDesconocidoOInactivoSonRechazados()
        {
            // Four logins are refused: a wrong password, an empty password, an unknown user, and
            // an inactive user given its provider's RUC.
            Assert.Equal("null", servicio.LoguinProveedor("alfa.lab", "Beta.2024"));
            Assert.Equal("null", servicio.LoguinProveedor("alfa.lab", ""));
            Assert.Equal("null", servicio.LoguinProveedor("no.existe", "Alfa.2024"));
            Assert.Equal("null", servicio.LoguinProveedor("beta.inactivo", Beta));
        }

        [Fact]
        public void LoguinProveedor_LaClaveDeServicioSoloValeSiEstaEnSuAjuste()
        {
            // The setting holds several keys separated by '|'. The test pins its three entries so
            // the checks below run against known keys.
            string[] claves = ConfigurationManager.AppSettings["clavesServicio"].Split('|');
            Assert.Equal(new[] { "<PASSWORD>", "<PROVEEDOR_LOGIN_SECRET>", "CLAVE_SERVICIO_PLACEHOLDER" }, claves);
            // Every configured key logs beta.lab in as provider Beta.
            Assert.All(claves, clave => Assert.Equal(Beta, Ingreso("beta.lab", clave).numero_idproveedor));

            // A key outside the setting fails, and so does the whole joined setting text and a
            // valid key for an unknown user. So keys are compared one at a time and only open
            // users that exist.
            Assert.Equal("null", servicio.LoguinProveedor("beta.lab", "<OTRA_CLAVE>"));
            Assert.Equal("null", servicio.LoguinProveedor("beta.lab", "<PASSWORD>|CLAVE_SERVICIO_PLACEHOLDER"));
            Assert.Equal("null", servicio.LoguinProveedor("no.existe", "<PASSWORD>"));
        }

        [Fact]
        public void CambioContrasenia_ConConfirmacionIgualCambiaLaClave()
        {
            tbl_UsuarioProveedorComprador usu = Nuevo();

            // A mismatched confirmation must not return "OK"; the exact message is not checked.
            Assert.NotEqual("OK", servicio.CambioContrasenia(usu.usrpc_usuario, Alfa, "101", "Nueva.2025", "Otra.2025"));
            Assert.Equal("OK", servicio.CambioContrasenia(usu.usrpc_usuario, Alfa, "101", "Nueva.2025", "Nueva.2025"));
            // After the change, the new password opens the account and the RUC no longer does.
            // usrpc_cambio_clave goes from the "S" that new users start with to "N".
            Assert.Equal(Alfa, Ingreso(usu.usrpc_usuario, "Nueva.2025").numero_idproveedor);
            Assert.Equal("null", servicio.LoguinProveedor(usu.usrpc_usuario, Alfa));
            Assert.Equal("N", Json<List<tbl_UsuarioProveedorComprador>>(servicio.getUsuariosProveedorCompradorPorUsuario(usu.usrpc_usuario)).Single().usrpc_cambio_clave);
        }

        [Fact]
        public void CambioPasswordYReestablecer_LaClaveVuelveAlRuc()
        {
            tbl_UsuarioProveedorComprador usu = Nuevo();
            usu.usrpc_clave = "Propia.2025";

            // CambioPassword takes the whole user with the new password already set in
            // usrpc_clave, unlike the separate arguments of CambioContrasenia.
            Assert.Equal("OK", servicio.CambioPassword(usu));
            Assert.Equal(Alfa, Ingreso(usu.usrpc_usuario, "Propia.2025").numero_idproveedor);
            // A reset needs only the user name and sets the password back to the RUC, so the
            // custom password stops working.
            Assert.True(servicio.reestablecerContrasena(new tbl_UsuarioProveedorComprador { usrpc_usuario = usu.usrpc_usuario }));
            Assert.Equal("null", servicio.LoguinProveedor(usu.usrpc_usuario, "Propia.2025"));
            Assert.Equal(Alfa, Ingreso(usu.usrpc_usuario, Alfa).numero_idproveedor);
            // The reset returns false for a name that was never created (marca + "x").
            Assert.False(servicio.reestablecerContrasena(new tbl_UsuarioProveedorComprador { usrpc_usuario = marca + "x" }));
        }

        [Fact]
        public void UnCorreoMalFormadoNoSeAceptaYUnoYaUsadoNoCreaOtroUsuario()
        {
            // Mixed case passes the format check; a text with no '@' does not.
            Assert.True(servicio.validarEmail("Mario.Lopez@Proveedores.example"));
            Assert.False(servicio.validarEmail("sin-arroba.example"));
            tbl_UsuarioProveedorComprador usu = Nuevo();
            // Only the user name changes, so the email is already taken. The insert is refused
            // with a message instead of creating a second user.
            usu.usrpc_usuario += "b";
            Assert.Contains("ya está registrado", servicio.IngresarUsuarioProveedorComprador(usu));
        }

        [Fact]
        public void IngresarUsuario_UnNombreDeUsuarioSoloUnaVez()
        {
            tbl_UsuarioProveedorComprador usu = Nuevo();

            // New users come back active, flagged to change their password, and able to log in
            // with the RUC.
            Assert.Equal("Activo", usu.usrpc_estado);
            Assert.Equal("S", usu.usrpc_cambio_clave);
            Assert.Equal(Alfa, Ingreso(usu.usrpc_usuario, Alfa).numero_idproveedor);
            // A fresh email isolates the user-name check: the reply must say the name already
            // exists, and exactly one row with that name remains.
            usu.usrpc_correo_contacto = "otro." + usu.usrpc_correo_contacto;
            Assert.Contains("ya existe", servicio.IngresarUsuarioProveedorComprador(usu));
            Assert.Single(Json<List<tbl_UsuarioProveedorComprador>>(servicio.getUsuariosProveedorCompradorPorUsuario(usu.usrpc_usuario)));
        }

        [Fact]
        public void ActualizarUsuario_InactivoYaNoIngresa()
        {
            tbl_UsuarioProveedorComprador usu = Nuevo();
            usu.usrpc_telefono_contacto = "0987654321";
            // A contact field and the state go through the same update call.
            usu.usrpc_estado = "Inactivo";

            Assert.Equal("OK", servicio.updateUsuarioProveedorComprador(usu));
            Assert.Equal("0987654321", Json<List<tbl_UsuarioProveedorComprador>>(servicio.getUsuariosProveedorCompradorPorUsuario(usu.usrpc_usuario)).Single().usrpc_telefono_contacto);
            // Setting the state to "Inactivo" is enough to block a login with the RUC password,
            // which still matches.
            Assert.Equal("null", servicio.LoguinProveedor(usu.usrpc_usuario, Alfa));
        }

        [Fact]
        public void UsuariosPorComprador_LosDeSusProveedoresYLosQueCreo()
        {
            tbl_UsuarioProveedorComprador usu = Nuevo();
            // In the seed, buyer 0910000003 sees users of Alfa and Beta, and buyer 0910000004 sees
            // only gamma.lab.
            List<tbl_UsuarioProveedorComprador> deCompradorUno = Json<List<tbl_UsuarioProveedorComprador>>(servicio.getUsuariosProveedorComprador("0910000003"));
            List<tbl_UsuarioProveedorComprador> deCompradorDos = Json<List<tbl_UsuarioProveedorComprador>>(servicio.getUsuariosProveedorComprador("0910000004"));

            Assert.Equal(new[] { Alfa, Beta }, deCompradorUno.Select(u => u.usrpc_numero_idproveedor).Distinct().OrderBy(r => r).ToArray());
            Assert.Equal(new[] { "gamma.lab" }, deCompradorDos.Select(u => u.usrpc_usuario).ToArray());
            // 0910000001 is usuario.demo's id number (see the employee test), and Nuevo records
            // usuario.demo as creator, so the new user appears for that buyer.
            Assert.Contains(Json<List<tbl_UsuarioProveedorComprador>>(servicio.getUsuariosProveedorComprador("0910000001")), u => u.usrpc_usuario == usu.usrpc_usuario);
            // Listing by provider includes inactive users, in the order asserted.
            Assert.Equal(new[] { "beta.lab", "beta.inactivo" }, Json<List<tbl_UsuarioProveedorComprador>>(servicio.getUsuariosProveedorCompradorPorIdProveedor(Beta)).Select(u => u.usrpc_usuario).ToArray());
            // The RUC and user name must both match, so alfa.lab under Beta's RUC gives an empty
            // list.
            Assert.Empty(Json<List<tbl_UsuarioProveedorComprador>>(servicio.getUsuariosProveedorCompradorPorRucUsuario(Beta, "alfa.lab")));
        }

        [Fact]
        public void EnviarCorreoProveedor_LlegaAlServidorDeCorreoConSusDestinatarios()
        {
            // The test reads the .eml files the mail server writes to .run/correo, four directory
            // levels above the test's base directory.
            string carpeta = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../.run/correo"));
            // Files present before sending are listed first so the new message can be told apart.
            // The folder may not exist yet.
            string[] anteriores = Directory.Exists(carpeta) ? Directory.GetFiles(carpeta, "*.eml") : new string[0];

            Assert.Equal("OK", servicio.EnviarCorreoProveedor("LABORATORIOS ALFA S.A.", marca, "LABORATORIO ALFA", Alfa, "usuario.demo@distribuidora.example", marca + "@proveedores.example", "soporte.portal@proveedores.example"));

            // Among the new files, Single picks the one addressed to marca's unique address, so
            // other messages in the folder cannot match.
            string eml = Directory.GetFiles(carpeta, "*.eml").Except(anteriores).Select(File.ReadAllText).Single(texto => texto.Contains("X-Receiver: " + marca + "@proveedores.example"));
            // The requesting user's address goes out as a copy and the support address as a second
            // recipient. The sender is fixed by the service.
            Assert.Contains("Cc: usuario.demo@distribuidora.example", eml);
            Assert.Contains("X-Receiver: soporte.portal@proveedores.example", eml);
            Assert.Contains("X-Sender: notificaciones@portalproveedores.example", eml);
        }

        [Fact]
        public void UsuariosNoAdministrativos_SinElGenericoYPorClase()
        {
            // Class "-99" means every class of the provider; a real class code narrows the list.
            Assert.Equal(new[] { "alfa.lab", "alfa.genericos" }, Json<List<vta_UsuariosPortalProveedoresNoAdministrativo>>(servicio.getUsuariosPortalProveedoresNoAdministrativoPorIdProvClase(Alfa, "-99")).Select(u => u.usrpc_usuario).ToArray());
            Assert.Equal("alfa.genericos", Json<List<vta_UsuariosPortalProveedoresNoAdministrativo>>(servicio.getUsuariosPortalProveedoresNoAdministrativoPorIdProvClase(Alfa, "102")).Single().usrpc_usuario);
            // This call returns the view row directly, not JSON text. accesos_codigo joins the
            // user's access codes with commas.
            vta_UsuariosPortalProveedoresNoAdministrativo usuario = servicio.getUsuariosPortalProveedoresNoAdministrativoPorId(2);
            Assert.Equal("alfa.lab", usuario.usrpc_usuario);
            Assert.Equal("cal,creaprod,tecnicos", usuario.accesos_codigo);
        }

        [Fact]
        public void Accesos_GuardarYActualizarDejanLosPedidos()
        {
            List<tbl_PortalProveedoresAccesos> catalogo = Json<List<tbl_PortalProveedoresAccesos>>(servicio.getPortalProveedoresAccesos());
            Assert.Equal(9, catalogo.Count);
            Assert.Equal("Creación de productos", catalogo.Single(a => a.ppa_codigo_acceso == "creaprod").ppa_descripcion);

            Assert.Equal("OK", servicio.guardarAsignacionAccesosPortalProveedores(marca, new[] { "creaprod", "cal" }));
            // Saving again with only "cal" neither removes "creaprod" nor duplicates "cal", so
            // saving only adds what is missing.
            Assert.Equal("OK", servicio.guardarAsignacionAccesosPortalProveedores(marca, new[] { "cal" }));
            Assert.Equal(new[] { "cal", "creaprod" }, Json<List<tbl_AsignacionAccesosPortalProveedores>>(servicio.getAsignacionAccesosPorUsuario(marca)).Select(a => a.aapp_codigo_acceso).ToArray());

            // Unlike save, update marks codes left out of the list as inactive (aapp_estado false)
            // instead of deleting them, and adds new ones such as "regfact".
            Assert.Equal("OK", servicio.updateAsignacionAccesosPortalProveedores(marca, new[] { "cal", "regfact" }));
            List<tbl_AsignacionAccesosPortalProveedores> asignados = Json<List<tbl_AsignacionAccesosPortalProveedores>>(servicio.getAsignacionAccesosPorUsuario(marca));
            Assert.Equal(new[] { "cal", "regfact" }, asignados.Where(a => a.aapp_estado == true).Select(a => a.aapp_codigo_acceso).ToArray());
            Assert.Equal(false, asignados.Single(a => a.aapp_codigo_acceso == "creaprod").aapp_estado);
        }

        [Fact]
        public void ConveniosUsuarioNoAdministrativo_LosDeSuClaseOTodosConMenos99()
        {
            // Here the class is an int. -99 again means all classes, which is 101 and 102 for
            // ALFA.
            Assert.Equal("101", Json<List<vta_ConveniosUsuariosNoAdministrativos>>(servicio.getConvenioUsuarioNoAdministrativoPorIdProvClase(Alfa, 101)).Single().clase);
            Assert.Equal(new[] { "101", "102" }, Json<List<vta_ConveniosUsuariosNoAdministrativos>>(servicio.getConvenioUsuarioNoAdministrativoPorIdProvClase(Alfa, -99)).Select(c => c.clase).ToArray());
        }

        [Fact]
        public void BuscarProveedor_LaOpcionEligeRazonSocialRucONombreComercial()
        {
            // Option 1 searches the business name (lower-case "alfa" finds "LABORATORIOS ALFA
            // S.A."), option 2 the RUC by a part of it, and option 3 the commercial name.
            Assert.Equal(Alfa, Json<List<Proveedor>>(servicio.BuscarProveedor("alfa", 1)).Single().numero_idproveedor);
            Assert.Equal(Beta, Json<List<Proveedor>>(servicio.BuscarProveedor("1790000002", 2)).Single().numero_idproveedor);
            Assert.Equal(Gamma, Json<List<Proveedor>>(servicio.BuscarProveedor("BEAUTY", 3)).Single().numero_idproveedor);
            // The same text under another option finds nothing, so the option picks one column
            // rather than all of them.
            Assert.Empty(Json<List<Proveedor>>(servicio.BuscarProveedor("BEAUTY", 1)));
            Assert.Empty(Json<List<Proveedor>>(servicio.BuscarProveedor("alfa", 2)));
        }

        [Fact]
        public void BuscarProveedorComprador_SoloLosProveedoresDelComprador()
        {
            // Only providers tied to the given buyer are searched. With "S" and option 1, buyer
            // 0910000004 gets Gamma alone and buyer 0910000003 gets two providers.
            Assert.Equal(new[] { Gamma }, Json<List<Proveedor>>(servicio.BuscarProveedorComprador("S", 1, "0910000004")).Select(p => p.numero_idproveedor).ToArray());
            Assert.Equal(2, Json<List<Proveedor>>(servicio.BuscarProveedorComprador("S", 1, "0910000003")).Count);
        }

        [Fact]
        public void Convenios_LosVigentesYSinVigentesTodosLosQueTuvo()
        {
            // Adds an extra inactive ('I') agreement for Gamma, with id marca so Dispose removes
            // it.
            Sql("INSERT INTO dbo.Convenios (id_convenio, nombre_corto, estado, compania, tipo_idproveedor, numero_idproveedor, clase, laboratorio) VALUES (@c, '302-GAMMA ANTERIOR', 'I', '002', 'R', @g, '302', 'GAMMA ANTERIOR')",
                new { c = marca, g = Gamma });

            // ObtenerConveniosProveedor returns only the active agreement, while the Principal
            // variant also lists the inactive class 302. Beta yields its single seeded agreement,
            // CV-003.
            Assert.Equal("301-GAMMA COSMÉTICA", Json<List<Convenios>>(servicio.ObtenerConveniosProveedor(Gamma)).Single().nombre_corto);
            Assert.Equal(new[] { "301", "302" }, Json<List<Convenios>>(servicio.ObtenerConveniosProveedorPrincipal(Gamma)).Select(c => c.clase).ToArray());
            Assert.Equal("CV-003", Json<List<Convenios>>(servicio.ObtenerConveniosProveedorPrincipal(Beta)).Single().id_convenio);
        }

        [Fact]
        public void LogoProveedor_GuardarReemplazaYEliminarLoQuita()
        {
            string proveedor = marca;
            // ALFA has a seeded logo. The writes below use marca as the provider id so the seed
            // rows stay untouched.
            Assert.Equal("logo_alfa.png", servicio.buscarLogoProveedorPorIdProv(Alfa).ppl_nombre_archivo);

            Assert.Equal("OK", servicio.guardarLogoProveedor(new tbl_PortalProveedoresLogo { ppl_id_proveedor = proveedor, ppl_nombre_archivo = "uno.png", ppl_logo = new byte[] { 1, 2 } }));
            // A second save for the same provider replaces the name and bytes rather than adding a
            // row, as the lookup shows.
            Assert.Equal("OK", servicio.guardarLogoProveedor(new tbl_PortalProveedoresLogo { ppl_id_proveedor = proveedor, ppl_nombre_archivo = "dos.png", ppl_logo = new byte[] { 3 } }));
            tbl_PortalProveedoresLogo logo = servicio.buscarLogoProveedorPorIdProv(proveedor);
            Assert.Equal("dos.png", logo.ppl_nombre_archivo);
            Assert.Equal(new byte[] { 3 }, logo.ppl_logo);

            Assert.Equal("OK", servicio.eliminarLogoProveedor(new tbl_PortalProveedoresLogo { ppl_id_proveedor = proveedor }));
            // After deletion the lookup gives null, and deleting again does not reply "OK".
            Assert.Null(servicio.buscarLogoProveedorPorIdProv(proveedor));
            Assert.NotEqual("OK", servicio.eliminarLogoProveedor(new tbl_PortalProveedoresLogo { ppl_id_proveedor = proveedor }));
        }
    }
}
