/*
 * Reads and writes suppliers' product creation requests, their attached documents and the
 * catalogues the request pages list, using Dapper over PostgreSQL. Page inputs pass through
 * Filtro, Fecha or Vacio, which turn unset values into null so that each SQL condition written as
 * "@p IS NULL OR ..." drops out. Query methods open a connection with Conexion.Abrir for the one
 * call and dispose it before returning. Writes that need several statements share one transaction,
 * while single statements go through Conexion.Ejecutar and hand back its reply string. Many public
 * members are thin overloads that forward fixed arguments to a more general one, so behaviour
 * changes belong in that one.
 */
using Entidades.BaseProveedores;
using Entidades;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Globalization;
using System.Linq;
using System;
using Dapper;
using IServicio;
using Npgsql;

namespace Servicio
{
    public partial class ServicioFacturas : IServicioFacturas
    {
        #region SOLICITUDES DE ARTICULOS

        // Columns of ppr.tbl_SolicitudArticulos: the entity's properties less the [NotMapped] ones.
        private static readonly string[] ColumnasSolicitud = typeof(tbl_SolicitudArticulos).GetProperties()
            .Where(p => !p.IsDefined(typeof(NotMappedAttribute), false)).Select(p => p.Name).ToArray();

        // An update keeps the request's id, creation date and a stored creator (the given one fills a request saved without one, as a draft is), and stamps the modification date.
        private static readonly string ActualizarSolicitud = "UPDATE ppr.tbl_SolicitudArticulos SET "
            + string.Join(", ", ColumnasSolicitud.Except(new[] { "sa_idsolicitud", "sa_usuario_solicitud", "sa_fecha_solicitud", "sa_fecha_modificacion" }).Select(c => c + " = @" + c))
            + ", sa_usuario_solicitud = COALESCE(NULLIF(sa_usuario_solicitud, ''), @sa_usuario_solicitud)"
            + ", sa_fecha_modificacion = localtimestamp WHERE sa_idsolicitud = @sa_idsolicitud";

        /// <summary>
        /// A filter the pages leave unset: empty, the placeholder "-1" or a "--Seleccione--" text; null then.
        /// </summary>
        private static string Filtro(string valor)
        {
            // The value is trimmed first, so "  -1 " and "--Seleccione--" both give null and "
            // 0912 " gives "0912". Null or whitespace-only input returns null before Trim is
            // reached, because IsNullOrWhiteSpace short-circuits the test. Any value that starts
            // with two dashes is dropped, not only the select placeholder.
            return string.IsNullOrWhiteSpace(valor) || valor.Trim() == "-1" || valor.Trim().StartsWith("--") ? null : valor.Trim();
        }

        /// <summary>
        /// A date as the pages send it ("2024-03-05", or DateTime.ToString() of this machine); null when empty or unreadable.
        /// </summary>
        private static DateTime? Fecha(string valor)
        {
            // The current thread culture is tried before the invariant one, so text both can read
            // takes the current culture's reading. For example, 05/03 followed by a year is day 5
            // of month 3 under a day-first culture, and only text the current culture rejects
            // falls through to the invariant month-first order.
            DateTime fecha;
            if (DateTime.TryParse(valor, CultureInfo.CurrentCulture, DateTimeStyles.None, out fecha) || DateTime.TryParse(valor, CultureInfo.InvariantCulture, DateTimeStyles.None, out fecha))
                return fecha;
            // Null, empty or unreadable text fails both parses and comes back as null rather than
            // throwing, so the caller's query treats that date bound as absent.
            return null;
        }

        /// <summary>
        /// With cargainicial false, every row of the view is returned. With true, only rows from
        /// the first instant of the current month are kept, judged by the database's clock
        /// (localtimestamp) and not the application server's.
        /// </summary>
        public List<vta_CreacionProductos> GetVta_CreacionProductos(bool cargainicial)
        {
            // The first load shows the current month, as the report's month and year lists start.
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // Both cases sort by sa_fecha_solicitud descending, so index 0 of the list is the
                // newest request.
                return conexion.Query<vta_CreacionProductos>("SELECT * FROM ppr.vta_CreacionProductos WHERE (@cargainicial = false OR sa_fecha_solicitud >= date_trunc('month', localtimestamp)) ORDER BY sa_fecha_solicitud DESC", new { cargainicial }).ToList();
            }
        }

        /// <summary>
        /// Passes null for buyer, product name and request number, so those conditions drop out,
        /// and passes administrador false so estado is compared as the supplier's state.
        /// </summary>
        public List<vta_CreacionProductos> GetVta_CreacionProductosFiltro(string fechaDesde, string fechaHasta, string tipoProducto, string estado, string idProveedor)
        {
            // The supplier's filter: the state is the supplier's (sa_estado).
            return GetVta_CreacionProductosFiltroAdministracion(null, estado, false, fechaDesde, fechaHasta, null, tipoProducto, idProveedor, null);
        }

        /// <summary>
        /// Every text filter goes through Filtro, so an empty or placeholder value removes its
        /// condition. All conditions are joined with AND, and rows come newest first.
        /// </summary>
        public List<vta_CreacionProductos> GetVta_CreacionProductosFiltroAdministracion(string idComprador, string estado, bool administrador, string fechaDesde, string fechaHasta, string nombreProd, string tipoProducto, string idProveedor, string num_solicitud)
        {
            // administrador: the state is the administrator's (sa_estado_administrador), else the supplier's.
            // The end date counts whole. A product type is its name, or a word of it ("CONTROLADOS") when no type is named so.
            DateTime? hasta = Fecha(fechaHasta);
            // The end bound is moved to the next midnight: an end of day 5 at 14:30 becomes day 6
            // at 00:00, and the strict < below then keeps every row of day 5. The start bound
            // keeps any time of day it was given.
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // The product-type test first looks for an exact catalogue name. If
                // tbl_TipoProducto has a row named exactly tipoProducto (case included), only that
                // type matches. Otherwise any type whose name contains the text, case aside,
                // matches, so one word can select several types. nombreProd is a case-insensitive
                // substring of sa_descripcion, and request and supplier ids are compared exactly
                // as text.
                return conexion.Query<vta_CreacionProductos>(
                    @"SELECT * FROM ppr.vta_CreacionProductos
                      WHERE (@idComprador IS NULL OR sa_numero_idcomprador = @idComprador)
                        AND (@estado IS NULL OR CASE WHEN @administrador THEN sa_estado_administrador ELSE sa_estado END = @estado)
                        AND (@desde IS NULL OR sa_fecha_solicitud >= @desde)
                        AND (@hasta IS NULL OR sa_fecha_solicitud < @hasta)
                        AND (@nombreProd IS NULL OR sa_descripcion ILIKE '%' || @nombreProd || '%')
                        AND (@tipoProducto IS NULL OR tp_descripcion = @tipoProducto
                             OR (NOT EXISTS (SELECT 1 FROM ppr.tbl_TipoProducto WHERE tp_descripcion = @tipoProducto) AND tp_descripcion ILIKE '%' || @tipoProducto || '%'))
                        AND (@idProveedor IS NULL OR sa_numero_idproveedor = @idProveedor)
                        AND (@num_solicitud IS NULL OR sa_idsolicitud = @num_solicitud)
                      ORDER BY sa_fecha_solicitud DESC",
                    new
                    {
                        idComprador = Filtro(idComprador), estado = Filtro(estado), administrador, desde = Fecha(fechaDesde), hasta = hasta?.Date.AddDays(1),
                        nombreProd = Filtro(nombreProd), tipoProducto = Filtro(tipoProducto), idProveedor = Filtro(idProveedor), num_solicitud = Filtro(num_solicitud)
                    }).ToList();
            }
        }

        /// <summary>
        /// Returns a list rather than a single row, so an unknown id gives an empty list. The id is
        /// compared as given, with no trimming or placeholder handling.
        /// </summary>
        public List<vta_CreacionProductos> GetVta_CreacionProductosByIdSolicitud(string idSolicitud)
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                return conexion.Query<vta_CreacionProductos>("SELECT * FROM ppr.vta_CreacionProductos WHERE sa_idsolicitud = @idSolicitud", new { idSolicitud }).ToList();
            }
        }

        public List<vta_CreacionProductos> GetVta_CreacionProductosByCompradorAndEstado(string numero_idcomprador, string estado, bool reporte, string id_solicitud, string nombre_razon)
        {
            // Passing estado twice turns the IN test into a single-state match. A null estado then
            // matches no row, because IN against nulls is never true.
            return GetVta_CreacionProductosByCompradorAndEstado2(numero_idcomprador, estado, estado, reporte, id_solicitud, nombre_razon);
        }

        /// <summary>
        /// The two states are alternatives: a request in either administrator state is listed.
        /// </summary>
        public List<vta_CreacionProductos> GetVta_CreacionProductosByCompradorAndEstado2(string numero_idcomprador, string estado1, string estado2, bool reporte, string id_solicitud, string nombre_razon)
        {
            // The buyer's queue in either administrator state; nombre_razon takes the supplier's RUC or part of its name.
            // reporte: each request comes with its branch restrictions (and their branch), as the committee's page reads them.
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // The states are bound raw, without Filtro, so they must be exact
                // sa_estado_administrador values. Buyer, request id and supplier text are
                // filtered. The supplier text matches the RUC exactly or a case-insensitive part
                // of the legal or trade name. Unlike the other request lists, rows come oldest
                // first.
                List<vta_CreacionProductos> solicitudes = conexion.Query<vta_CreacionProductos>(
                    @"SELECT * FROM ppr.vta_CreacionProductos
                      WHERE (@comprador IS NULL OR sa_numero_idcomprador = @comprador)
                        AND sa_estado_administrador IN (@estado1, @estado2)
                        AND (@id_solicitud IS NULL OR sa_idsolicitud = @id_solicitud)
                        AND (@proveedor IS NULL OR sa_numero_idproveedor = @proveedor OR nombre_razon ILIKE '%' || @proveedor || '%' OR nombre_comercial ILIKE '%' || @proveedor || '%')
                      ORDER BY sa_fecha_solicitud",
                    new { comprador = Filtro(numero_idcomprador), estado1, estado2, id_solicitud = Filtro(id_solicitud), proveedor = Filtro(nombre_razon) }).ToList();
                if (reporte)
                {
                    // All restrictions are read in one query with ANY(@ids), and Npgsql sends the
                    // string array as a PostgreSQL array; an empty request list gives an empty
                    // array, which matches nothing. splitOn "compania" starts the VSucursal object
                    // at v.compania, so r.* fills the restriction and the three branch columns
                    // fill VSucursal. When the LEFT JOIN finds no branch, Dapper passes null for
                    // VSucursal.
                    List<tbl_SolicitudArticulosRestricciones> restricciones = conexion.Query<tbl_SolicitudArticulosRestricciones, VSucursal, tbl_SolicitudArticulosRestricciones>(
                        @"SELECT r.*, v.compania, v.sucursal, v.nombre FROM ppr.tbl_SolicitudArticulosRestricciones r
                          LEFT JOIN dbo.VSucursal v ON v.Compania = r.sar_compania AND v.Sucursal = r.sar_sucursal
                          WHERE r.sar_idsolicitud = ANY(@ids)",
                        (r, v) => { r.VSucursal = v; return r; }, new { ids = solicitudes.Select(s => s.sa_idsolicitud).ToArray() }, splitOn: "compania").ToList();
                    // Each request gets its own list, empty when it has no restrictions, so the
                    // page can iterate without null checks. The in-memory Where scans all
                    // restrictions once per request.
                    foreach (vta_CreacionProductos solicitud in solicitudes)
                        solicitud.tbl_SolicitudArticulosRestricciones = restricciones.Where(r => r.sar_idsolicitud == solicitud.sa_idsolicitud).ToList();
                }
                return solicitudes;
            }
        }

        public List<vta_CreacionProductos> getVta_CreacionProductosByRucAndClase(string ruc, bool cargaInicial)
        {
            // The supplier's requests; the first load shows the current month, as GetVta_CreacionProductos.
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // ruc is compared exactly and not passed through Filtro. A null ruc returns no
                // rows, and an empty one matches only rows stored with an empty supplier id.
                return conexion.Query<vta_CreacionProductos>("SELECT * FROM ppr.vta_CreacionProductos WHERE sa_numero_idproveedor = @ruc AND (@cargaInicial = false OR sa_fecha_solicitud >= date_trunc('month', localtimestamp)) ORDER BY sa_fecha_solicitud DESC", new { ruc, cargaInicial }).ToList();
            }
        }

        public List<tbl_SolicitudArticulos> getCargarSolicitud(string solicitud)
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // Reads the table rather than the view, so the result carries every stored column
                // the edit form needs; an unknown id gives an empty list.
                return conexion.Query<tbl_SolicitudArticulos>("SELECT * FROM ppr.tbl_SolicitudArticulos WHERE sa_idsolicitud = @solicitud", new { solicitud }).ToList();
            }
        }

        public List<tbl_SolicitudArticulos> getMaxSolicitud()
        {
            // The request with the highest (numeric) id; the pages add 1 for the next one.
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // The regular expression keeps only all-digit ids, and the cast to numeric orders
                // them by value, so "10" ranks above "9" where a text sort would not. Ids
                // containing any non-digit are ignored. With no numeric id at all, the list is
                // empty.
                return conexion.Query<tbl_SolicitudArticulos>("SELECT * FROM ppr.tbl_SolicitudArticulos WHERE sa_idsolicitud ~ '^[0-9]+$' ORDER BY sa_idsolicitud::numeric DESC LIMIT 1").ToList();
            }
        }

        public List<tbl_SolicitudArticulos> getVerificarSolicitud(string producto, bool x)
        {
            // The requests whose id is producto or whose product name is producto (x: whose name contains it), case aside.
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // Results are ordered by the id as text, so "10" sorts before "9". With x true, an
                // empty producto becomes the pattern '%%' and matches every request that has a
                // description.
                return conexion.Query<tbl_SolicitudArticulos>("SELECT * FROM ppr.tbl_SolicitudArticulos WHERE sa_idsolicitud = @producto OR sa_descripcion ILIKE CASE WHEN @x THEN '%' || @producto || '%' ELSE @producto END ORDER BY sa_idsolicitud", new { producto, x }).ToList();
            }
        }

        public string getGuardarPoducto(tbl_SolicitudArticulos soli)
        {
            // Wrapping the single request in a list gives it the same transaction, dating and id
            // recording as a batch.
            return getGuardarPoductoMasivo(new List<tbl_SolicitudArticulos> { soli });
        }

        public string getGuardarPoductoMasivo(List<tbl_SolicitudArticulos> soli)
        {
            // All or none; a request without a date is dated now. A new numeric id the form has not reserved yet is recorded in
            // ppr.tbl_IdSolicitudes ('A', as GuardarIdSolicitud writes it), so the form's next number is past it; a reserved one is not written twice.
            try
            {
                // DateTime.MinValue is the default of a DateTime never assigned, which is how an
                // unset date is recognised. The date is set on the caller's own objects before the
                // connection opens, so the caller sees it afterwards.
                foreach (tbl_SolicitudArticulos s in soli.Where(s => s.sa_fecha_solicitud == DateTime.MinValue))
                    s.sa_fecha_solicitud = DateTime.Now;
                using (NpgsqlConnection conexion = Conexion.Abrir())
                using (NpgsqlTransaction transaccion = conexion.BeginTransaction())
                {
                    // Column names and parameter names come from the same ColumnasSolicitud array,
                    // so every mapped property of tbl_SolicitudArticulos must have a column of the
                    // same name. Dapper runs the statement once per list element. If any insert
                    // throws, the transaction is disposed without Commit and every row of the
                    // batch rolls back.
                    conexion.Execute("INSERT INTO ppr.tbl_SolicitudArticulos (" + string.Join(", ", ColumnasSolicitud) + ") VALUES (@" + string.Join(", @", ColumnasSolicitud) + ")", soli, transaccion);
                    // This statement also runs once per request, and its WHERE inserts nothing
                    // when the condition fails instead of raising. For example, among ids "120"
                    // and "B7" only "120" can be recorded, and only when it is not already
                    // present.
                    conexion.Execute("INSERT INTO ppr.tbl_IdSolicitudes (sa_idsolicitud, estado) SELECT @sa_idsolicitud, 'A' WHERE @sa_idsolicitud ~ '^[0-9]+$'"
                        + " AND NOT EXISTS (SELECT 1 FROM ppr.tbl_IdSolicitudes WHERE sa_idsolicitud = @sa_idsolicitud)", soli, transaccion);
                    // Commit comes only after both statements have run for every request, so ids
                    // are recorded exactly when their requests are stored.
                    transaccion.Commit();
                    return "OK";
                }
            }
            catch (Exception ex)
            {
                // Any failure, including one while opening the connection, returns the exception
                // message instead of "OK". Callers must compare the result with "OK" rather than
                // wait for an exception.
                return ex.Message;
            }
        }

        public string getUpdatePoducto(tbl_SolicitudArticulos soli, List<tbl_SolicitudCodigoBarras> barras)
        {
            // Null for concentrations leaves them untouched, so only barcodes can be replaced
            // through this overload.
            return getUpdatePoducto2(soli, barras, null);
        }

        public string getUpdatePoducto2(tbl_SolicitudArticulos soli, List<tbl_SolicitudCodigoBarras> barras, List<tbl_OtraConcentracion> concentracion)
        {
            // Updates the request; a list given (even empty) replaces the request's barcodes or extra concentrations, null keeps them.
            try
            {
                using (NpgsqlConnection conexion = Conexion.Abrir())
                using (NpgsqlTransaction transaccion = conexion.BeginTransaction())
                {
                    // The update text is ActualizarSolicitud. Zero affected rows means the id is
                    // not stored, and returning here leaves the transaction uncommitted, so no
                    // barcode or concentration change is written either.
                    if (conexion.Execute(ActualizarSolicitud, soli, transaccion) == 0)
                        return "No existe la solicitud " + soli.sa_idsolicitud;
                    if (barras != null)
                    {
                        // Delete and insert run in the same transaction, so the request never ends
                        // with a partial set. An empty list deletes every barcode and inserts
                        // nothing.
                        conexion.Execute("DELETE FROM ppr.tbl_SolicitudCodigoBarras WHERE sa_idsolicitud = @sa_idsolicitud", soli, transaccion);
                        // The request id is taken from soli, never from the barcode objects, so
                        // every EAN in the list is stored under this request. ON CONFLICT DO
                        // NOTHING skips a row the table's constraints reject as a duplicate
                        // instead of failing the whole update.
                        conexion.Execute("INSERT INTO ppr.tbl_SolicitudCodigoBarras (sa_idsolicitud, sca_ean13) VALUES (@id, @ean) ON CONFLICT DO NOTHING",
                            barras.Select(b => new { id = soli.sa_idsolicitud, ean = b.sca_ean13 }), transaccion);
                    }
                    if (concentracion != null)
                    {
                        conexion.Execute("DELETE FROM ppr.tbl_OtraConcentracion WHERE sa_idsolicitud = @sa_idsolicitud", soli, transaccion);
                        // Works the same way as the barcodes: each pair of active ingredient and
                        // concentration is bound to soli's id, and rows the table rejects as
                        // duplicates are skipped.
                        conexion.Execute("INSERT INTO ppr.tbl_OtraConcentracion (sa_idsolicitud, sa_principioActivo, sa_concentracion) VALUES (@id, @principio, @concentracion) ON CONFLICT DO NOTHING",
                            concentracion.Select(c => new { id = soli.sa_idsolicitud, principio = c.sa_principioActivo, concentracion = c.sa_concentracion }), transaccion);
                    }
                    // Only here do the request update and both replacements become visible
                    // together.
                    transaccion.Commit();
                    return "OK";
                }
            }
            catch (Exception ex)
            {
                // As in getGuardarPoductoMasivo, any failure comes back as the message text and
                // the transaction rolls back when disposed.
                return ex.Message;
            }
        }

        public List<tbl_SolicitudCodigoBarras> getCodioBarras(string id_solicitud)
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // Sorted by EAN text; an id with no barcodes gives an empty list.
                return conexion.Query<tbl_SolicitudCodigoBarras>("SELECT * FROM ppr.tbl_SolicitudCodigoBarras WHERE sa_idsolicitud = @id_solicitud ORDER BY sca_ean13", new { id_solicitud }).ToList();
            }
        }

        public List<tbl_SolicitudCodigoBarras> getCodSolBarras(string sca_ean13)
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // Lists every request that holds this EAN; an empty list means no request uses it.
                return conexion.Query<tbl_SolicitudCodigoBarras>("SELECT * FROM ppr.tbl_SolicitudCodigoBarras WHERE sca_ean13 = @sca_ean13 ORDER BY sa_idsolicitud", new { sca_ean13 }).ToList();
            }
        }

        public List<tbl_OtraConcentracion> getOtraConcentracion(string id_solicitud)
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // Sorted by active ingredient, for the request's extra concentrations only.
                return conexion.Query<tbl_OtraConcentracion>("SELECT * FROM ppr.tbl_OtraConcentracion WHERE sa_idsolicitud = @id_solicitud ORDER BY sa_principioActivo", new { id_solicitud }).ToList();
            }
        }

        public string SaveLog_Estado_SolicitudArticulo(tbl_log_Estado_SolicitudArticulo log)
        {
            // An unset change date (DateTime.MinValue) is replaced with the application server's
            // DateTime.Now. The update statements, in contrast, stamp the database's
            // localtimestamp.
            return Conexion.Ejecutar(@"INSERT INTO ppr.tbl_log_Estado_SolicitudArticulo (esa_idsolicitud, esa_estado_proveedor, esa_estado_administrador, esa_usuario_cambio, esa_motivo, esa_fecha_cambio)
                              VALUES (@esa_idsolicitud, @esa_estado_proveedor, @esa_estado_administrador, @esa_usuario_cambio, @esa_motivo, @fecha)",
                new { log.esa_idsolicitud, log.esa_estado_proveedor, log.esa_estado_administrador, log.esa_usuario_cambio, log.esa_motivo, fecha = log.esa_fecha_cambio == DateTime.MinValue ? DateTime.Now : log.esa_fecha_cambio }, "");
        }

        public List<Combo> getEstadosAdministradorSolicitudArticulo()
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // DISTINCT over the stored values lists only states that some request actually
                // has. Null and empty values are excluded by the coalesce test, and id and nombre
                // hold the same text.
                return conexion.Query<Combo>("SELECT DISTINCT sa_estado_administrador AS id, sa_estado_administrador AS nombre FROM ppr.tbl_SolicitudArticulos WHERE coalesce(sa_estado_administrador, '') <> '' ORDER BY 1").ToList();
            }
        }

        public List<Combo> getNombreCompradorSolicitudArticulo()
        {
            // Buyers that have requests: id is the buyer's Cedula, nombre the employee's name.
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // With the LEFT JOIN, a buyer with no Usuario row keeps the Cedula as nombre. If
                // either name part is null, || yields null and coalesce also falls back to the
                // Cedula. The list is sorted by that display name.
                return conexion.Query<Combo>(@"SELECT DISTINCT s.sa_numero_idcomprador AS id, coalesce(u.Nombre || ' ' || u.Apellido, s.sa_numero_idcomprador) AS nombre
                                               FROM ppr.tbl_SolicitudArticulos s LEFT JOIN dbo.Usuario u ON u.Cedula = s.sa_numero_idcomprador
                                               WHERE coalesce(s.sa_numero_idcomprador, '') <> '' ORDER BY 2").ToList();
            }
        }

        public List<tbl_proveedores_compradores> getCompradoresProveedor(string idproveedor)
        {
            // The supplier's buyers, with the employee's name as nombre_comercial.
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // Only numero_idcomprador and nombre_comercial are selected, so the other
                // properties of each result keep their defaults. The name falls back to the Cedula
                // in the same way as getNombreCompradorSolicitudArticulo.
                return conexion.Query<tbl_proveedores_compradores>(@"SELECT DISTINCT pc.numero_idcomprador, coalesce(u.Nombre || ' ' || u.Apellido, pc.numero_idcomprador) AS nombre_comercial
                                                                     FROM dbo.proveedores_compradores pc LEFT JOIN dbo.Usuario u ON u.Cedula = pc.numero_idcomprador
                                                                     WHERE pc.numero_idproveedor = @idproveedor ORDER BY 2", new { idproveedor }).ToList();
            }
        }

        public List<Combo> getLaboratorioPorProveedor(string ruc)
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // A null descripcion falls back to clase_usuario. DISTINCT works on the id and
                // name pair, so one clase with two different names appears twice.
                return conexion.Query<Combo>("SELECT DISTINCT clase AS id, coalesce(descripcion, clase_usuario) AS nombre FROM ppr.vta_ProveedorLaboratorio WHERE numero_idproveedor = @ruc ORDER BY 1", new { ruc }).ToList();
            }
        }

        public List<string> getArticuloPorCodigo(string codigo)
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // Returns one description per company that carries the code, in company order. An
                // unknown code gives an empty list.
                return conexion.Query<string>("SELECT descripcion FROM dbo.tbl_articulos WHERE codigo = @codigo ORDER BY Compania", new { codigo }).ToList();
            }
        }
        #endregion

        #region DOCUMENTOS DE SOLICITUDES

        // A document's columns; its file bytes only when @obtenerData.
        private const string ColumnasDocumento = @"SELECT dsa_iddocumento, dsa_idtipoproducto, dsa_idsolicitud, dsa_codigodocumento, dsa_fechainicio, dsa_fechafin, dsa_fechaextension,
                                                   dsa_nombrearchivo, dsa_tipoarchivo, CASE WHEN @obtenerData THEN dsa_dataarchivo END AS dsa_dataarchivo, dsa_modulo, dsa_idtipodocumento
                                                   FROM ppr.tbl_DocumentosSolicitudArticulos ";

        private static string Vacio(string valor)
        {
            // Unlike Filtro, only null and empty map to null. Whitespace, "-1" and placeholder
            // texts stay as given, so "-1" filters on the images' type instead of being dropped.
            return string.IsNullOrEmpty(valor) ? null : valor;
        }

        public tbl_DocumentosSolicitudArticulos getDocumentoBySolicitudTipoProdAndModulo(string idSolicitud, string tipoProd, string tipoDoc, bool obtenerData, string modulo)
        {
            // The request's latest document; an empty product type, document type or module matches any (-1 is the images' type).
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // Product type and document type are compared through ::text, so the caller's
                // string must be the plain digit form, e.g. "3" and not "03". ORDER BY
                // dsa_iddocumento DESC LIMIT 1 picks the highest id, and QueryFirstOrDefault
                // returns null when nothing matches. With obtenerData false, the CASE in
                // ColumnasDocumento returns dsa_dataarchivo as null.
                return conexion.QueryFirstOrDefault<tbl_DocumentosSolicitudArticulos>(ColumnasDocumento
                    + @"WHERE dsa_idsolicitud = @idSolicitud AND (@tipoProd IS NULL OR dsa_idtipoproducto::text = @tipoProd)
                          AND (@tipoDoc IS NULL OR dsa_idtipodocumento::text = @tipoDoc) AND (@modulo IS NULL OR dsa_modulo = @modulo)
                        ORDER BY dsa_iddocumento DESC LIMIT 1",
                    new { idSolicitud, tipoProd = Vacio(tipoProd), tipoDoc = Vacio(tipoDoc), obtenerData, modulo = Vacio(modulo) });
            }
        }

        public tbl_DocumentosSolicitudArticulos getDocumentoBySolicitudAndModulo(string idSolicitud, string modulo)
        {
            // Any product and document type in the module, file bytes included.
            return getDocumentoBySolicitudTipoProdAndModulo(idSolicitud, null, null, true, modulo);
        }

        public tbl_DocumentosSolicitudArticulos getDocumentoBySolicitudModuloTipoDoc(string idSolicitud, long tipoDocumento, string modulo)
        {
            // ToString gives the digit text the ::text comparison expects: 7 becomes "7" and -1
            // becomes "-1".
            return getDocumentoBySolicitudTipoProdAndModulo(idSolicitud, null, tipoDocumento.ToString(), true, modulo);
        }

        public tbl_DocumentosSolicitudArticulos getDocumentoByID(int idDocumento, bool obtenerData)
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // Returns null when no document has this id.
                return conexion.QueryFirstOrDefault<tbl_DocumentosSolicitudArticulos>(ColumnasDocumento + "WHERE dsa_iddocumento = @idDocumento", new { idDocumento, obtenerData });
            }
        }

        public tbl_DocumentosSolicitudArticulos getDocumentosSolicitudByID(string iddocumento, string condicion)
        {
            // condicion, when given, is the module the document must belong to.
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // The id arrives as text and is matched against dsa_iddocumento::text, so " 5" or
                // "05" do not find document 5. The file bytes are always included here.
                return conexion.QueryFirstOrDefault<tbl_DocumentosSolicitudArticulos>(ColumnasDocumento + "WHERE dsa_iddocumento::text = @iddocumento AND (@condicion IS NULL OR dsa_modulo = @condicion)",
                    new { iddocumento, condicion = Vacio(condicion), obtenerData = true });
            }
        }

        // The lists leave the file bytes out: the pages fetch a file by its id (getDocumentoByID).
        public List<tbl_DocumentosSolicitudArticulos> obtenerDocumentodSolicitudes(string idsolicitud, string tipoArchivo, string modulo)
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // tipoArchivo is compared exactly and not normalised, so a null value matches no
                // row. Results are in ascending id order.
                return conexion.Query<tbl_DocumentosSolicitudArticulos>(ColumnasDocumento + "WHERE dsa_idsolicitud = @idsolicitud AND dsa_tipoarchivo = @tipoArchivo AND (@modulo IS NULL OR dsa_modulo = @modulo) ORDER BY dsa_iddocumento",
                    new { idsolicitud, tipoArchivo, modulo = Vacio(modulo), obtenerData = false }).ToList();
            }
        }

        public List<tbl_DocumentosSolicitudArticulos> obtenerDocumentodSolicitudesAndTipo(string idsolicitud, string tipoArchivo)
        {
            // Passing null for the module drops the module condition, so documents of every module
            // are listed.
            return obtenerDocumentodSolicitudes(idsolicitud, tipoArchivo, null);
        }

        public List<tbl_DocumentosSolicitudArticulos> getDocumentosSolicitudesByCompradorAndModulo(string idComprador, string modulo, string solicitudes)
        {
            // Documents of a module for the requests of a buyer; solicitudes is a comma-separated list of ids. Empty means any.
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // Trace: solicitudes "12, 15,,18" is split on commas, the empty entry is dropped
                // and the rest are trimmed, giving {"12","15","18"}. Null or "" gives an empty
                // array, and cardinality 0 turns the id test off. modulo is bound raw, so a null
                // module matches nothing, while the buyer goes through Filtro.
                return conexion.Query<tbl_DocumentosSolicitudArticulos>(ColumnasDocumento
                    + @"WHERE dsa_modulo = @modulo AND (cardinality(@ids) = 0 OR dsa_idsolicitud = ANY(@ids))
                          AND (@idComprador IS NULL OR dsa_idsolicitud IN (SELECT sa_idsolicitud FROM ppr.tbl_SolicitudArticulos WHERE sa_numero_idcomprador = @idComprador))
                        ORDER BY dsa_iddocumento",
                    new { modulo, ids = (solicitudes ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()).ToArray(), idComprador = Filtro(idComprador), obtenerData = false }).ToList();
            }
        }

        public string GuardarDocumentosSolicitudArticulos(tbl_DocumentosSolicitudArticulos documento)
        {
            // dsa_iddocumento is not in the column list, so any value set on the object is ignored
            // by this insert.
            return Conexion.Ejecutar(@"INSERT INTO ppr.tbl_DocumentosSolicitudArticulos (dsa_idtipoproducto, dsa_idsolicitud, dsa_codigodocumento, dsa_fechainicio, dsa_fechafin, dsa_fechaextension,
                                  dsa_nombrearchivo, dsa_tipoarchivo, dsa_dataarchivo, dsa_modulo, dsa_idtipodocumento)
                              VALUES (@dsa_idtipoproducto, @dsa_idsolicitud, @dsa_codigodocumento, @dsa_fechainicio, @dsa_fechafin, @dsa_fechaextension,
                                  @dsa_nombrearchivo, @dsa_tipoarchivo, @dsa_dataarchivo, @dsa_modulo, @dsa_idtipodocumento)", documento, "");
        }

        public string updatetbl_DocumentosSolicitudArticulos(tbl_DocumentosSolicitudArticulos documento)
        {
            // A document read without its bytes (getDocumentoByID(id, false)) keeps its stored file.
            return Conexion.Ejecutar(@"UPDATE ppr.tbl_DocumentosSolicitudArticulos SET dsa_idtipoproducto = @dsa_idtipoproducto, dsa_idsolicitud = @dsa_idsolicitud,
                                  dsa_codigodocumento = @dsa_codigodocumento, dsa_fechainicio = @dsa_fechainicio, dsa_fechafin = @dsa_fechafin, dsa_fechaextension = @dsa_fechaextension,
                                  dsa_nombrearchivo = @dsa_nombrearchivo, dsa_tipoarchivo = @dsa_tipoarchivo, dsa_dataarchivo = coalesce(@dsa_dataarchivo, dsa_dataarchivo),
                                  dsa_modulo = @dsa_modulo, dsa_idtipodocumento = @dsa_idtipodocumento
                              WHERE dsa_iddocumento = @dsa_iddocumento", documento, "No existe el documento " + documento.dsa_iddocumento);
        }

        public void UpdateDocumentosSolicitudArticulos(tbl_DocumentosSolicitudArticulos documento)
        {
            // Turns the string reply into an exception: any reply other than exactly "OK",
            // including the not-found message, throws an InvalidOperationException carrying that
            // text.
            string respuesta = updatetbl_DocumentosSolicitudArticulos(documento);
            if (respuesta != "OK")
                throw new InvalidOperationException(respuesta);
        }

        public string eliminarDocumentoSolicitud(tbl_DocumentosSolicitudArticulos doc)
        {
            // Only dsa_iddocumento is read from doc; its other fields play no part.
            return Conexion.Ejecutar("DELETE FROM ppr.tbl_DocumentosSolicitudArticulos WHERE dsa_iddocumento = @dsa_iddocumento", doc, "No existe el documento " + doc.dsa_iddocumento);
        }

        public string EliminarDocumentosSolicitudArticulos(string idsolicitud)
        {
            // Removes every document of the request at once, whatever its module or type.
            return Conexion.Ejecutar("DELETE FROM ppr.tbl_DocumentosSolicitudArticulos WHERE dsa_idsolicitud = @idsolicitud", new { idsolicitud }, "OK");
        }
        #endregion

        #region CATALOGOS

        public List<tbl_TipoProducto> cargarProductos(bool activos)
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // With activos false, every type is returned. With true, only types whose
                // tp_estado is exactly 'ACTIVO', case included.
                return conexion.Query<tbl_TipoProducto>("SELECT * FROM ppr.tbl_TipoProducto WHERE (@activos = false OR tp_estado = 'ACTIVO') ORDER BY tp_id", new { activos }).ToList();
            }
        }

        // Buscar*(texto, x): the rows whose id is texto or whose name is texto (x: whose name contains it), case aside.
        public List<tbl_TipoProducto> BuscarProductos(string producto, bool x)
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // The tp_id::text cast lets one text match either an id or a name, so "3" finds
                // type 3 and also any type literally named 3.
                return conexion.Query<tbl_TipoProducto>("SELECT * FROM ppr.tbl_TipoProducto WHERE tp_id::text = @producto OR tp_descripcion ILIKE CASE WHEN @x THEN '%' || @producto || '%' ELSE @producto END ORDER BY tp_id", new { producto, x }).ToList();
            }
        }

        // Guardar*: a name already taken (case aside) is refused. Update*: the name, state and modifier of the row with that id.
        public string GuardarProductos(tbl_TipoProducto producto)
        {
            // INSERT ... SELECT ... WHERE NOT EXISTS inserts zero rows for a duplicate name, so
            // the check and the insert are a single statement. A null tp_estado is stored as
            // 'ACTIVO'.
            return Conexion.Ejecutar(@"INSERT INTO ppr.tbl_TipoProducto (tp_descripcion, tp_estado, tp_usuario_creacion)
                              SELECT @tp_descripcion, coalesce(@tp_estado, 'ACTIVO'), @tp_usuario_creacion
                              WHERE NOT EXISTS (SELECT 1 FROM ppr.tbl_TipoProducto WHERE upper(tp_descripcion) = upper(@tp_descripcion))", producto,
                "Ya existe el tipo de producto " + producto.tp_descripcion);
        }

        public string UpdateProductos(tbl_TipoProducto producto)
        {
            // tp_estado is written as given, with no default as in the insert, and the
            // modification time comes from the database's clock.
            return Conexion.Ejecutar(@"UPDATE ppr.tbl_TipoProducto SET tp_descripcion = @tp_descripcion, tp_estado = @tp_estado, tp_usuario_modificacion = @tp_usuario_modificacion,
                                  tp_fecha_modificacion = localtimestamp WHERE tp_id = @tp_id", producto, "No existe el tipo de producto " + producto.tp_id);
        }

        public List<tbl_TipoMedicina> cargarMedicinas(bool activos)
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // Follows the same rules as cargarProductos, applied to tbl_TipoMedicina.
                return conexion.Query<tbl_TipoMedicina>("SELECT * FROM ppr.tbl_TipoMedicina WHERE (@activos = false OR tm_estado = 'ACTIVO') ORDER BY tm_id", new { activos }).ToList();
            }
        }

        public List<tbl_TipoMedicina> BuscarMedicinas(string Medicina, bool x)
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // Same matching as BuscarProductos: the id cast to text or the name, exact or
                // contained, case aside.
                return conexion.Query<tbl_TipoMedicina>("SELECT * FROM ppr.tbl_TipoMedicina WHERE tm_id::text = @Medicina OR tm_descripcion ILIKE CASE WHEN @x THEN '%' || @Medicina || '%' ELSE @Medicina END ORDER BY tm_id", new { Medicina, x }).ToList();
            }
        }

        public string GuardarMedicinas(tbl_TipoMedicina Medicina)
        {
            // Uses the same duplicate test as GuardarProductos: "jarabe" is refused when "JARABE"
            // exists, because both sides go through upper().
            return Conexion.Ejecutar(@"INSERT INTO ppr.tbl_TipoMedicina (tm_descripcion, tm_estado, tm_usuario_creacion)
                              SELECT @tm_descripcion, coalesce(@tm_estado, 'ACTIVO'), @tm_usuario_creacion
                              WHERE NOT EXISTS (SELECT 1 FROM ppr.tbl_TipoMedicina WHERE upper(tm_descripcion) = upper(@tm_descripcion))", Medicina,
                "Ya existe el tipo de medicina " + Medicina.tm_descripcion);
        }

        public string UpdateMedicinas(tbl_TipoMedicina Medicina)
        {
            // Rows are matched by tm_id only; the state is written as given.
            return Conexion.Ejecutar(@"UPDATE ppr.tbl_TipoMedicina SET tm_descripcion = @tm_descripcion, tm_estado = @tm_estado, tm_usuario_modificacion = @tm_usuario_modificacion,
                                  tm_fecha_modificacion = localtimestamp WHERE tm_id = @tm_id", Medicina, "No existe el tipo de medicina " + Medicina.tm_id);
        }

        public List<tbl_TipoDocumento> cargarDocumentos(bool activos, string tipo)
        {
            // tipo 'D' documents, 'P' screens of the request form; empty for both.
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // tipo goes through Vacio, so null or empty lists both kinds. Any other value is
                // compared exactly, case included.
                return conexion.Query<tbl_TipoDocumento>("SELECT * FROM ppr.tbl_TipoDocumento WHERE (@activos = false OR td_estado = 'ACTIVO') AND (@tipo IS NULL OR td_tipo = @tipo) ORDER BY td_id",
                    new { activos, tipo = Vacio(tipo) }).ToList();
            }
        }

        public List<tbl_TipoDocumento> BuscarDocumentos(string Documento, bool x)
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                return conexion.Query<tbl_TipoDocumento>("SELECT * FROM ppr.tbl_TipoDocumento WHERE td_id::text = @Documento OR td_descripcion ILIKE CASE WHEN @x THEN '%' || @Documento || '%' ELSE @Documento END ORDER BY td_id", new { Documento, x }).ToList();
            }
        }

        public string GuardarDocumentos(tbl_TipoDocumento Documento)
        {
            // A missing td_tipo defaults to 'D', so a new type is a document unless the caller
            // sends 'P'.
            return Conexion.Ejecutar(@"INSERT INTO ppr.tbl_TipoDocumento (td_descripcion, td_estado, td_tipo, td_usuario_creacion)
                              SELECT @td_descripcion, coalesce(@td_estado, 'ACTIVO'), coalesce(@td_tipo, 'D'), @td_usuario_creacion
                              WHERE NOT EXISTS (SELECT 1 FROM ppr.tbl_TipoDocumento WHERE upper(td_descripcion) = upper(@td_descripcion))", Documento,
                "Ya existe el tipo de documento " + Documento.td_descripcion);
        }

        public string UpdateDocumentos(tbl_TipoDocumento Documento)
        {
            // td_tipo is not in the SET list, so an update never changes whether a type is a
            // document or a screen.
            return Conexion.Ejecutar(@"UPDATE ppr.tbl_TipoDocumento SET td_descripcion = @td_descripcion, td_estado = @td_estado, td_usuario_modificacion = @td_usuario_modificacion,
                                  td_fecha_modificacion = localtimestamp WHERE td_id = @td_id", Documento, "No existe el tipo de documento " + Documento.td_id);
        }

        public void saveParametrizado(tbl_ParametrizadoTipoProducto ptp)
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // Unlike the catalogue saves, this has no duplicate test and returns no status
                // string; any database error is thrown to the caller.
                conexion.Execute(@"INSERT INTO ppr.tbl_ParametrizadoTipoProducto (ptp_id_tipo_producto, ptp_id_documento, ptp_estado, ptp_codigo_documento, ptp_fechas_documento, ptp_obligatoriedad)
                                   VALUES (@ptp_id_tipo_producto, @ptp_id_documento, @ptp_estado, @ptp_codigo_documento, @ptp_fechas_documento, @ptp_obligatoriedad)", ptp);
            }
        }

        public void updateParametrizado(tbl_ParametrizadoTipoProducto ptp)
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // The product-type and document pair identifies the row and is never changed here.
                // A pair with no row updates nothing and reports nothing.
                conexion.Execute(@"UPDATE ppr.tbl_ParametrizadoTipoProducto SET ptp_estado = @ptp_estado, ptp_codigo_documento = @ptp_codigo_documento,
                                       ptp_fechas_documento = @ptp_fechas_documento, ptp_obligatoriedad = @ptp_obligatoriedad
                                   WHERE ptp_id_tipo_producto = @ptp_id_tipo_producto AND ptp_id_documento = @ptp_id_documento", ptp);
            }
        }

        public tbl_ParametrizadoTipoProducto getParametrizadoById(int tipoProducto, int idDocumento)
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // Returns null when the pair has no configuration row.
                return conexion.QueryFirstOrDefault<tbl_ParametrizadoTipoProducto>("SELECT * FROM ppr.tbl_ParametrizadoTipoProducto WHERE ptp_id_tipo_producto = @tipoProducto AND ptp_id_documento = @idDocumento", new { tipoProducto, idDocumento });
            }
        }

        public List<tbl_ParametrizadoTipoProducto> getParametrizado(int tipoProducto)
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // Returns one row per document configured for the product type, in document-id
                // order.
                return conexion.Query<tbl_ParametrizadoTipoProducto>("SELECT * FROM ppr.tbl_ParametrizadoTipoProducto WHERE ptp_id_tipo_producto = @tipoProducto ORDER BY ptp_id_documento", new { tipoProducto }).ToList();
            }
        }

        public List<tbl_ClasificacionAtc> ObtenerClasificacion(string producto)
        {
            // ATC entries whose code or text contains producto, by level and code.
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // Both tests are case-insensitive substrings, so an empty producto returns every
                // entry.
                return conexion.Query<tbl_ClasificacionAtc>("SELECT * FROM ppr.tbl_ClasificacionAtc WHERE ca_abreviatura ILIKE '%' || @producto || '%' OR ca_descripcion ILIKE '%' || @producto || '%' ORDER BY ca_clasificacion, ca_abreviatura", new { producto }).ToList();
            }
        }

        public List<tbl_ClasificacionAtc> getClasificacionAtcByTipoYAbreviatura(string clasificacion, string abreviatura)
        {
            // The entries of level clasificacion whose code is LIKE abreviatura (the form sends the chosen parent's code + '%').
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // clasificacion is compared through ::text, so it must be the digit text. LIKE
                // here is case-sensitive, unlike the ILIKE used elsewhere in this class.
                return conexion.Query<tbl_ClasificacionAtc>("SELECT * FROM ppr.tbl_ClasificacionAtc WHERE ca_clasificacion::text = @clasificacion AND ca_abreviatura LIKE @abreviatura ORDER BY ca_abreviatura", new { clasificacion, abreviatura }).ToList();
            }
        }

        // The form's catalogues come ordered by id: the request form drops the first row (id 0, "NO APLICA").
        public List<tbl_marca> getMarcas()
        {
            // An empty description makes the pattern '%%', which matches every brand whose
            // description is not null.
            return getMarcasByDescripcion("");
        }

        public List<tbl_marca> getMarcasByDescripcion(string descripcion)
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // This is a case-insensitive substring match. A null argument makes the whole
                // pattern null, so no rows are returned.
                return conexion.Query<tbl_marca>("SELECT * FROM dbo.tbl_marca WHERE descripcion ILIKE '%' || @descripcion || '%' ORDER BY idmarca", new { descripcion }).ToList();
            }
        }

        public List<tbl_unidadmedida> CargarUnidades()
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // Sorted by id, like the other catalogues the request form loads.
                return conexion.Query<tbl_unidadmedida>("SELECT * FROM dbo.tbl_unidadmedida ORDER BY idunidadmedida").ToList();
            }
        }

        public List<tbl_origen_articulo> getCargarPaises()
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // Sorted by id_origen, the same column getPaises returns for each country.
                return conexion.Query<tbl_origen_articulo>("SELECT * FROM ppr.tbl_origen_articulo ORDER BY id_origen").ToList();
            }
        }

        public DataTable getPaises()
        {
            // Unlike the other catalogues, the countries come back as a DataTable rather than
            // entities.
            return Conexion.Tabla("paises", "SELECT id_pais, pais, id_origen FROM ppr.tbl_pais_articulo ORDER BY id_pais");
        }

        public List<SI_Condicion_Almacenamiento> getCondicionesAlmacenamiento()
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // Sorted by condition id.
                return conexion.Query<SI_Condicion_Almacenamiento>("SELECT * FROM dbo.SI_Condicion_Almacenamiento ORDER BY coa_id_Condicion").ToList();
            }
        }

        public List<tbl_presentacion> getCargarPresentacion()
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                return conexion.Query<tbl_presentacion>("SELECT * FROM dbo.tbl_presentacion ORDER BY idpresentacion").ToList();
            }
        }

        public List<tbl_concentracion> getCargarConcentraciones()
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                return conexion.Query<tbl_concentracion>("SELECT * FROM dbo.tbl_concentracion ORDER BY idconcentracion").ToList();
            }
        }

        public Companias getCompania(string codigo_compania)
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // Returns null when the code matches no company.
                return conexion.QueryFirstOrDefault<Companias>("SELECT * FROM dbo.Companias WHERE Compania = @codigo_compania", new { codigo_compania });
            }
        }

        public List<tbl_compradores> getTbl_compradores()
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // Returns every buyer of every company, ordered by company and then buyer id.
                return conexion.Query<tbl_compradores>("SELECT * FROM dbo.tbl_compradores ORDER BY compania, numero_idcomprador").ToList();
            }
        }

        public List<vta_ProveedorLaboratorio> getClasesBYProveedor(string proveedor)
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // Returns full view rows, unlike getLaboratorioPorProveedor, which reduces them to
                // distinct id and name pairs.
                return conexion.Query<vta_ProveedorLaboratorio>("SELECT * FROM ppr.vta_ProveedorLaboratorio WHERE numero_idproveedor = @proveedor ORDER BY clase", new { proveedor }).ToList();
            }
        }
        #endregion
    }
}
