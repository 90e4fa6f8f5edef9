/*
 * Reads and writes employees, supplier portal users, their accesses, supplier searches, agreements
 * and logos in PostgreSQL through Dapper. Every method opens its own connection with
 * Conexion.Abrir inside a using block, so no state is shared between calls except the
 * configuration settings. Writes go through Conexion.Ejecutar, which hands back "OK", a not-found
 * text or the exception message instead of throwing, so callers test the returned string.
 * Duplicates are mostly kept out inside the SQL itself (NOT EXISTS, ON CONFLICT, DISTINCT), so
 * each write is a single statement run on a single connection.
 */
using Entidades;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Text.RegularExpressions;
using System;
using Dapper;
using IServicio;
using Npgsql;

namespace Servicio
{
    public partial class ServicioUsuarios : IServicioUsuarios
    {

        #region EMPLEADOS
        // The enabled permissions of the employee in that application only (the pages test a module's presence, not Habilitado).
        public List<Atribuciones> GetAtribuciones(string nombreCorto, string perfil, string aplicacion)
        {
            // The reads call ToList before the using block ends, so the list is complete before
            // the connection is disposed.
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // Habilitado is tested as a boolean column by itself, and the rows come sorted by
                // module and then by transaction.
                return conexion.Query<Atribuciones>("SELECT * FROM dbo.Atribuciones WHERE NombreCorto = @nombreCorto AND Aplicacion = @aplicacion AND Habilitado ORDER BY Modulo, Transaccion", new { nombreCorto, aplicacion }).ToList();
            }
        }

        // null for an unknown user: the pages test the JSON for "null".
        public Usuario getDatosEmpleado(string usuario)
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // QueryFirstOrDefault gives null when no row matches; if several rows share the
                // NombreCorto, the query has no ORDER BY, so which one comes back is not fixed.
                return conexion.QueryFirstOrDefault<Usuario>("SELECT * FROM dbo.Usuario WHERE NombreCorto = @usuario", new { usuario });
            }
        }

        public Usuario getDatosEmpleadoPorCedula(string idcomprador)
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // Same lookup keyed by Cedula, so it shares the same null and first-row behaviour.
                return conexion.QueryFirstOrDefault<Usuario>("SELECT * FROM dbo.Usuario WHERE Cedula = @idcomprador", new { idcomprador });
            }
        }

        // The e-mail of the assistant assigned to the buyer (tbl_compradores.comprador_asignado); null when it has none.
        public string getCorreoAsistente(string numero_idcomprador)
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // Only buyer rows in state 'A' count, and LIMIT 1 keeps a single address when
                // there are several such rows. If the assigned Cedula has no Usuario row, the join
                // drops it and the result is null.
                return conexion.QueryFirstOrDefault<string>("SELECT u.Email FROM dbo.tbl_compradores c JOIN dbo.Usuario u ON u.Cedula = c.comprador_asignado WHERE c.numero_idcomprador = @numero_idcomprador AND c.estado = 'A' LIMIT 1", new { numero_idcomprador });
            }
        }
        #endregion

        #region INGRESO PROVEEDOR
        // The supplier of an active portal user, signed in with the user's own password or with one of the service passwords
        // of the setting "clavesServicio" (the supplier entry pages, separated by '|'); null otherwise.
        public Proveedor LoguinProveedor(string usuario_ingreso, string pasword)
        {
            // The password counts as a service password only on an exact, case-sensitive match
            // with one entry. Empty entries are removed and a missing setting gives no entries, so
            // an empty password never matches. Example: setting "x|y||z" gives x, y and z, and "y"
            // matches.
            bool servicio = !string.IsNullOrEmpty(pasword) && (ConfigurationManager.AppSettings["clavesServicio"] ?? "").Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries).Contains(pasword);
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // When @servicio is true, the OR skips the password comparison. The user row's
                // name and class are returned as the columns usuario and clase, next to the
                // supplier's columns. LIMIT 1 keeps one row when the name matches several.
                return conexion.QueryFirstOrDefault<Proveedor>("SELECT p.*, u.usrpc_usuario AS usuario, u.usrpc_clase AS clase FROM ppr.tbl_UsuarioProveedorComprador u " +
                    "JOIN dbo.Proveedor p ON p.numero_idproveedor = u.usrpc_numero_idproveedor WHERE u.usrpc_usuario = @usuario_ingreso AND u.usrpc_estado = 'Activo' AND (@servicio OR u.usrpc_clave = @pasword) LIMIT 1",
                    new { usuario_ingreso, pasword, servicio });
            }
        }

        public string CambioContrasenia(string usuario, string rucproveedor, string clase, string contrasenia, string confirmacion)
        {
            // The empty test comes first, so an empty password is refused even when the
            // confirmation is also empty.
            if (string.IsNullOrEmpty(contrasenia))
                return "La contraseña no puede estar vacía.";
            // String inequality here is an exact, case-sensitive comparison.
            if (contrasenia != confirmacion)
                return "La contraseña y su confirmación no coinciden.";
            // A row is picked by user, supplier and class together, and the same user is recorded
            // as the modifier. Setting usrpc_cambio_clave to 'N' stops the next sign-in from
            // asking for a change. When no row matches, Ejecutar returns the "No existe" text.
            return Conexion.Ejecutar("UPDATE ppr.tbl_UsuarioProveedorComprador SET usrpc_clave = @contrasenia, usrpc_cambio_clave = 'N', usrpc_usuario_modifico = @usuario, usrpc_fecha_modificacion = localtimestamp " +
                "WHERE usrpc_usuario = @usuario AND usrpc_numero_idproveedor = @rucproveedor AND usrpc_clase = @clase", new { usuario, rucproveedor, clase, contrasenia }, "No existe el usuario " + usuario + ".");
        }

        public string CambioPassword(tbl_UsuarioProveedorComprador upc)
        {
            // Dapper takes the parameters from the entity's properties of the same names. coalesce
            // writes 'N' when the caller leaves usrpc_cambio_clave null. Every row with that user
            // name is updated, whatever its supplier.
            return Conexion.Ejecutar("UPDATE ppr.tbl_UsuarioProveedorComprador SET usrpc_clave = @usrpc_clave, usrpc_cambio_clave = coalesce(@usrpc_cambio_clave, 'N'), usrpc_usuario_modifico = @usrpc_usuario, " +
                "usrpc_fecha_modificacion = localtimestamp WHERE usrpc_usuario = @usrpc_usuario", upc, "No existe el usuario " + upc.usrpc_usuario + ".");
        }

        // The password goes back to the supplier's RUC, to be changed at the next sign-in.
        public bool reestablecerContrasena(tbl_UsuarioProveedorComprador upc)
        {
            // Passing "" as sinFilas makes a zero-row update return "", not "OK", so both no match
            // and an error give false. A null supplier id resets every row of that user name.
            return Conexion.Ejecutar("UPDATE ppr.tbl_UsuarioProveedorComprador SET usrpc_clave = usrpc_numero_idproveedor, usrpc_cambio_clave = 'S', usrpc_fecha_modificacion = localtimestamp " +
                "WHERE usrpc_usuario = @usrpc_usuario AND (@usrpc_numero_idproveedor IS NULL OR usrpc_numero_idproveedor = @usrpc_numero_idproveedor)", upc, "") == "OK";
        }

        // true when the e-mail may be used: well formed and held by no portal user (AdministracionUsuarios saves only then).
        // The site checks the address a user row is edited with (its own one included), so this is the
        // form of the address; a new user with an address already in use is refused on creation.
        public bool validarEmail(string email)
        {
            return email != null && Regex.IsMatch(email.Trim(), @"^[^@\s,]+@[^@\s,]+\.[^@\s,]+$");
        }
        #endregion

        #region USUARIOS PROVEEDOR
        // A user name is taken once: it is what the user signs in with; an e-mail address too.
        public string IngresarUsuarioProveedorComprador(tbl_UsuarioProveedorComprador usu)
        {
            // The e-mail check runs on its own connection, which is closed before Ejecutar opens
            // another for the insert. The comparison is trimmed and case-insensitive, and a null
            // address is compared as an empty string.
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                if (conexion.ExecuteScalar<bool>("SELECT EXISTS (SELECT 1 FROM ppr.tbl_UsuarioProveedorComprador WHERE lower(usrpc_correo_contacto) = lower(@correo))", new { correo = (usu.usrpc_correo_contacto ?? "").Trim() }))
                    return "El correo " + usu.usrpc_correo_contacto + " ya está registrado.";
            }
            // INSERT … SELECT … WHERE NOT EXISTS inserts nothing when the user name is taken, so
            // Ejecutar returns the "ya existe" text. When the caller leaves them null, state
            // defaults to 'Activo' and usrpc_cambio_clave to 'S', which makes the new user change
            // the password at the first sign-in.
            return Conexion.Ejecutar("INSERT INTO ppr.tbl_UsuarioProveedorComprador (usrpc_numero_idproveedor, usrpc_tipo_idproveedor, usrpc_clase, usrpc_laboratorio, usrpc_nombres_contacto, usrpc_apellidos_contacto, " +
                "usrpc_correo_contacto, usrpc_telefono_contacto, usrpc_usuario, usrpc_clave, usrpc_estado, usrpc_cambio_clave, usrpc_usuario_ingreso) " +
                "SELECT @usrpc_numero_idproveedor, @usrpc_tipo_idproveedor, @usrpc_clase, @usrpc_laboratorio, @usrpc_nombres_contacto, @usrpc_apellidos_contacto, @usrpc_correo_contacto, @usrpc_telefono_contacto, " +
                "@usrpc_usuario, @usrpc_clave, coalesce(@usrpc_estado, 'Activo'), coalesce(@usrpc_cambio_clave, 'S'), @usrpc_usuario_ingreso " +
                "WHERE NOT EXISTS (SELECT 1 FROM ppr.tbl_UsuarioProveedorComprador WHERE usrpc_usuario = @usrpc_usuario)", usu, "El usuario " + usu.usrpc_usuario + " ya existe.");
        }

        public string updateUsuarioProveedorComprador(tbl_UsuarioProveedorComprador upc)
        {
            // The row is found by usrpc_id; its user name and supplier are not changed, and
            // usrpc_usuario only feeds the message. The password is overwritten with whatever the
            // caller sends, null included, while a null state or usrpc_cambio_clave keeps the
            // stored value.
            return Conexion.Ejecutar("UPDATE ppr.tbl_UsuarioProveedorComprador SET usrpc_clase = @usrpc_clase, usrpc_laboratorio = @usrpc_laboratorio, usrpc_nombres_contacto = @usrpc_nombres_contacto, " +
                "usrpc_apellidos_contacto = @usrpc_apellidos_contacto, usrpc_correo_contacto = @usrpc_correo_contacto, usrpc_telefono_contacto = @usrpc_telefono_contacto, usrpc_clave = @usrpc_clave, " +
                "usrpc_estado = coalesce(@usrpc_estado, usrpc_estado), usrpc_cambio_clave = coalesce(@usrpc_cambio_clave, usrpc_cambio_clave), usrpc_fecha_modificacion = localtimestamp WHERE usrpc_id = @usrpc_id",
                upc, "No existe el usuario " + upc.usrpc_usuario + ".");
        }

        // The users of the buyer's suppliers and those the employee (NombreCorto of that Cedula) created.
        public List<tbl_UsuarioProveedorComprador> getUsuariosProveedorComprador(string id_comprador)
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // A user qualifies through either condition: its supplier is linked to the buyer,
                // or its creator matches, case-insensitively, a NombreCorto with that Cedula. Both
                // tests filter the same table, so a user meeting both still appears once.
                return conexion.Query<tbl_UsuarioProveedorComprador>("SELECT * FROM ppr.tbl_UsuarioProveedorComprador u WHERE EXISTS (SELECT 1 FROM dbo.proveedores_compradores pc " +
                    "WHERE pc.numero_idproveedor = u.usrpc_numero_idproveedor AND pc.numero_idcomprador = @id_comprador) OR lower(u.usrpc_usuario_ingreso) IN (SELECT lower(NombreCorto) FROM dbo.Usuario WHERE Cedula = @id_comprador) " +
                    "ORDER BY u.usrpc_numero_idproveedor, u.usrpc_usuario", new { id_comprador }).ToList();
            }
        }

        public List<tbl_UsuarioProveedorComprador> getUsuariosProveedorCompradorPorRucUsuario(string ruc, string usuario)
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // Rows matching both the supplier id and the user name, lowest usrpc_id first.
                return conexion.Query<tbl_UsuarioProveedorComprador>("SELECT * FROM ppr.tbl_UsuarioProveedorComprador WHERE usrpc_numero_idproveedor = @ruc AND usrpc_usuario = @usuario ORDER BY usrpc_id", new { ruc, usuario }).ToList();
            }
        }

        public List<tbl_UsuarioProveedorComprador> getUsuariosProveedorCompradorPorUsuario(string usuario)
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // A user name can have one row per supplier, so this may return several rows.
                return conexion.Query<tbl_UsuarioProveedorComprador>("SELECT * FROM ppr.tbl_UsuarioProveedorComprador WHERE usrpc_usuario = @usuario ORDER BY usrpc_id", new { usuario }).ToList();
            }
        }

        public List<tbl_UsuarioProveedorComprador> getUsuariosProveedorCompradorPorIdProveedor(string idProveedor)
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // Every user of the supplier, the clase '-99' one included, unlike the view
                // queries below.
                return conexion.Query<tbl_UsuarioProveedorComprador>("SELECT * FROM ppr.tbl_UsuarioProveedorComprador WHERE usrpc_numero_idproveedor = @idProveedor ORDER BY usrpc_id", new { idProveedor }).ToList();
            }
        }

        // The credentials mail, through the SMTP server of the settings servidorCorreo/puertoCorreo (STARTTLS) with the account
        // usuarioCorreo/claveCorreo: to the user, a copy to the buyer, a blind copy to correoOculto. "OK" or the error.
        public string EnviarCorreoProveedor(string nombre_prov, string usuario, string laboratorio, string pass, string correoComprador, string correoUsuario, string correoOculto)
        {
            try
            {
                string cuenta = ConfigurationManager.AppSettings["usuarioCorreo"];
                // The sending account is also the sender address, and IsBodyHtml makes the <br />
                // tags break the lines.
                MailMessage correo = new MailMessage { From = new MailAddress(cuenta), IsBodyHtml = true, Subject = "Credenciales de acceso al sistema del Portal de Proveedores." };
                // Each list is split on commas with empty parts dropped. An address that
                // MailAddressCollection.Add cannot parse throws, and the catch below turns it into
                // the returned text.
                foreach (string para in (correoUsuario ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                    correo.To.Add(para);
                foreach (string copia in (correoComprador ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                    correo.CC.Add(copia);
                foreach (string oculto in (correoOculto ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                    correo.Bcc.Add(oculto);
                correo.Body = "Bienvenido(a) al Portal de Proveedores.<br />\r\n<br />\r\nSus credenciales de acceso son:<br />\r\nUsuario: " + usuario + "<br />\r\nContraseña: " + pass +
                    "<br />\r\nProveedor: " + nombre_prov + "<br />\r\nLaboratorio: " + laboratorio + "<br />\r\n<br />\r\nPortal de Proveedores<br />\r\n";
                // The port setting is parsed on every call, so a missing or non-numeric value
                // throws and ends up in the returned error text.
                SmtpClient smtp = new SmtpClient(ConfigurationManager.AppSettings["servidorCorreo"], int.Parse(ConfigurationManager.AppSettings["puertoCorreo"]));
                smtp.Credentials = new NetworkCredential(cuenta, ConfigurationManager.AppSettings["claveCorreo"]);
                smtp.EnableSsl = true;
                smtp.Send(correo);
                return "OK";
            }
            catch (Exception ex)
            {
                // Every failure, including a message with no recipients at all, is returned with
                // this prefix instead of "OK".
                return "Error al enviar el correo. " + ex.Message;
            }
        }
        #endregion

        #region USUARIOS NO ADMINISTRATIVOS Y ACCESOS
        // The supplier's users other than its generic (administrator) user of clase '-99'; a clase of '-99' or none lists every class.
        public List<vta_UsuariosPortalProveedoresNoAdministrativo> getUsuariosPortalProveedoresNoAdministrativoPorIdProvClase(string idProveedor, string clase)
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // Example: clase null or "" or "-99" lists every class except '-99', while clase
                // "5" lists only class '5'.
                return conexion.Query<vta_UsuariosPortalProveedoresNoAdministrativo>("SELECT * FROM ppr.vta_UsuariosPortalProveedoresNoAdministrativo WHERE usrpc_numero_idproveedor = @idProveedor " +
                    "AND usrpc_clase <> '-99' AND (coalesce(@clase, '') IN ('', '-99') OR usrpc_clase = @clase) ORDER BY usrpc_clase, usrpc_usuario", new { idProveedor, clase }).ToList();
            }
        }

        public vta_UsuariosPortalProveedoresNoAdministrativo getUsuariosPortalProveedoresNoAdministrativoPorId(int usrpc_id)
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // null when the view has no row with that id.
                return conexion.QueryFirstOrDefault<vta_UsuariosPortalProveedoresNoAdministrativo>("SELECT * FROM ppr.vta_UsuariosPortalProveedoresNoAdministrativo WHERE usrpc_id = @usrpc_id", new { usrpc_id });
            }
        }

        public List<tbl_PortalProveedoresAccesos> getPortalProveedoresAccesos()
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // ppa_estado is a boolean, so only active accesses are listed, in code order.
                return conexion.Query<tbl_PortalProveedoresAccesos>("SELECT * FROM ppr.tbl_PortalProveedoresAccesos WHERE ppa_estado ORDER BY ppa_codigo_acceso").ToList();
            }
        }

        // Grants the accesses the user lacks (an access once per user; a withdrawn one is granted again).
        public string guardarAsignacionAccesosPortalProveedores(string usuario, string[] accesos)
        {
            // Two statements go in one command: the UPDATE turns back on the rows among the list
            // the user already has, and NuevosAccesos inserts the rest. Nothing is withdrawn, and
            // a null list becomes an empty array, so nothing changes.
            return Conexion.Ejecutar("UPDATE ppr.tbl_AsignacionAccesosPortalProveedores SET aapp_estado = true WHERE aapp_usuario = @usuario AND aapp_codigo_acceso = ANY(@accesos); " + NuevosAccesos, new { usuario, accesos = accesos ?? new string[0] });
        }

        // Leaves the user exactly these accesses: the others are withdrawn (aapp_estado false), the missing ones granted.
        public string updateAsignacionAccesosPortalProveedores(string usuario, string[] codigo_accesos)
        {
            // Example: a user holding A and B who is sent [B, C] ends with A off, B on and C
            // inserted on. An empty or null list switches every access off.
            return Conexion.Ejecutar("UPDATE ppr.tbl_AsignacionAccesosPortalProveedores SET aapp_estado = (aapp_codigo_acceso = ANY(@accesos)) WHERE aapp_usuario = @usuario; " + NuevosAccesos, new { usuario, accesos = codigo_accesos ?? new string[0] });
        }

        /// <summary>
        /// NOT EXISTS only sees the rows that were there before the statement, so DISTINCT is what
        /// stops a code repeated in the array from being inserted twice.
        /// </summary>
        private const string NuevosAccesos = "INSERT INTO ppr.tbl_AsignacionAccesosPortalProveedores (aapp_usuario, aapp_codigo_acceso, aapp_estado) SELECT DISTINCT @usuario, a, true FROM unnest(@accesos) a " +
            "WHERE NOT EXISTS (SELECT 1 FROM ppr.tbl_AsignacionAccesosPortalProveedores WHERE aapp_usuario = @usuario AND aapp_codigo_acceso = a)";

        public List<tbl_AsignacionAccesosPortalProveedores> getAsignacionAccesosPorUsuario(string usuario)
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // Withdrawn accesses (aapp_estado false) are listed too, so callers must look at
                // the state.
                return conexion.Query<tbl_AsignacionAccesosPortalProveedores>("SELECT * FROM ppr.tbl_AsignacionAccesosPortalProveedores WHERE aapp_usuario = @usuario ORDER BY aapp_codigo_acceso", new { usuario }).ToList();
            }
        }

        // The laboratories (agreement classes in force) of the supplier; clase -99, the generic user's, gives them all.
        public List<vta_ConveniosUsuariosNoAdministrativos> getConvenioUsuarioNoAdministrativoPorIdProvClase(string id_proveedor, int clase)
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // The int parameter is cast to text to compare with clase, and -99 makes the test
                // true for every class. DISTINCT merges repeats that come from several agreements.
                return conexion.Query<vta_ConveniosUsuariosNoAdministrativos>("SELECT DISTINCT clase, nombre_corto FROM ppr.vta_ConveniosUsuariosNoAdministrativos WHERE numero_idproveedor = @id_proveedor " +
                    "AND (@clase = -99 OR clase = @clase::text) ORDER BY nombre_corto", new { id_proveedor, clase }).ToList();
            }
        }
        #endregion

        #region PROVEEDORES Y CONVENIOS
        // opcion as the pages' radio list rbOpcionesBusqueda: 1 razón social, 2 RUC (id), 3 nombre comercial.
        private const string BusquedaProveedor = "SELECT p.* FROM dbo.Proveedor p WHERE CASE @opcion WHEN 1 THEN p.nombre_razon ILIKE '%' || @cadena || '%' WHEN 2 THEN p.numero_idproveedor LIKE @cadena || '%' " +
            "WHEN 3 THEN p.nombre_comercial ILIKE '%' || @cadena || '%' ELSE false END";

        public List<Proveedor> BuscarProveedorComprador(string cadena, int opcion, string id_comprador)
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // Because of the CASE, an option other than 1 to 3 matches nothing. The text is
                // trimmed, and null becomes "", which matches every supplier under options 1 to 3.
                // The buyer link must match both the id type and the number.
                return conexion.Query<Proveedor>(BusquedaProveedor + " AND EXISTS (SELECT 1 FROM dbo.proveedores_compradores pc WHERE pc.tipo_idproveedor = p.tipo_idproveedor " +
                    "AND pc.numero_idproveedor = p.numero_idproveedor AND pc.numero_idcomprador = @id_comprador) ORDER BY p.nombre_razon", new { cadena = (cadena ?? "").Trim(), opcion, id_comprador }).ToList();
            }
        }

        public List<Proveedor> BuscarProveedor(string cadena, int opcion)
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // Same search with no buyer restriction.
                return conexion.Query<Proveedor>(BusquedaProveedor + " ORDER BY p.nombre_razon", new { cadena = (cadena ?? "").Trim(), opcion }).ToList();
            }
        }

        // The supplier's laboratories from its agreements in force, one per class.
        public List<Convenios> ObtenerConveniosProveedor(string ruc)
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // DISTINCT ON (clase) keeps the first row of each class in ORDER BY order, so
                // among in-force agreements of one class the one ending latest is returned.
                return conexion.Query<Convenios>("SELECT DISTINCT ON (clase) * FROM dbo.Convenios WHERE numero_idproveedor = @ruc AND estado = 'A' ORDER BY clase, fecha_fin_convenio DESC", new { ruc }).ToList();
            }
        }

        // When it has none in force (AdministracionUsuarios asks then): its laboratories from every agreement it has had, one per class.
        public List<Convenios> ObtenerConveniosProveedorPrincipal(string ruc)
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // Sorting estado = 'A' DESC puts in-force rows first. A class with no in-force
                // agreement falls back to its latest-ending agreement.
                return conexion.Query<Convenios>("SELECT DISTINCT ON (clase) * FROM dbo.Convenios WHERE numero_idproveedor = @ruc ORDER BY clase, estado = 'A' DESC, fecha_fin_convenio DESC", new { ruc }).ToList();
            }
        }
        #endregion

        #region LOGO PROVEEDOR
        public tbl_PortalProveedoresLogo buscarLogoProveedorPorIdProv(string id_proveedor)
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // null when the supplier has no logo.
                return conexion.QueryFirstOrDefault<tbl_PortalProveedoresLogo>("SELECT * FROM ppr.tbl_PortalProveedoresLogo WHERE ppl_id_proveedor = @id_proveedor", new { id_proveedor });
            }
        }

        // One logo per supplier: a new one replaces it.
        public string guardarLogoProveedor(tbl_PortalProveedoresLogo ppl)
        {
            // ON CONFLICT (ppl_id_proveedor) needs a unique index on that column. With no
            // sinFilas, every successful run returns "OK", and the stored date is the one given in
            // the insert attempt.
            return Conexion.Ejecutar("INSERT INTO ppr.tbl_PortalProveedoresLogo (ppl_id_proveedor, ppl_nombre_archivo, ppl_logo, ppl_fecha_carga) VALUES (@ppl_id_proveedor, @ppl_nombre_archivo, @ppl_logo, localtimestamp) " +
                "ON CONFLICT (ppl_id_proveedor) DO UPDATE SET ppl_nombre_archivo = excluded.ppl_nombre_archivo, ppl_logo = excluded.ppl_logo, ppl_fecha_carga = excluded.ppl_fecha_carga", ppl);
        }

        public string eliminarLogoProveedor(tbl_PortalProveedoresLogo ppl)
        {
            // When no logo row is deleted, Ejecutar returns the "No existe" text.
            return Conexion.Ejecutar("DELETE FROM ppr.tbl_PortalProveedoresLogo WHERE ppl_id_proveedor = @ppl_id_proveedor", ppl, "No existe el logo del proveedor " + ppl.ppl_id_proveedor + ".");
        }
        #endregion
    }
}
