/*
 * Serves the review of document update requests in ppr.tbl_ActualizacionDocumentos, plus the
 * lookups the review pages need: suppliers, report and expiry views, notification state, portal
 * users and article barcodes. Each method opens its own connection through Conexion and closes it
 * before returning, so calls share no state. Search filters go through Filtro, and the SQL turns a
 * null parameter into a condition that always holds, so an unset filter widens the search. Writes
 * report through a string result, except the batch insert, which throws.
 */
using Entidades;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System;
using Dapper;
using IServicio;
using Npgsql;

namespace Servicio
{
    public partial class ServicioActualizacionDocumentos : IServicioActualizacionDocumentos
    {
        #region DOCUMENTOS

        // The columns of a document update request but its file, for the lists.
        private const string ColumnasSinArchivo = "ad.ad_id, ad.ad_codigo_producto, ad.ad_codigo_ean, ad.ad_codigo_documento, ad.ad_tipo_documento, ad.ad_nombre_producto, ad.ad_fecha_inicio, ad.ad_fecha_fin, ad.ad_fecha_extension, ad.ad_tipo_archivo, ad.ad_nombre_archivo, ad.ad_modulo, ad.ad_fecha_carga, ad.ad_usuario_carga, ad.ad_fecha_modificacion, ad.ad_usuario_modificacion, ad.ad_estado, ad.ad_tipo_actualizacion, ad.ad_razon_rechazo";

        /// <summary>
        /// A filter the page leaves unset: empty, or the placeholder "-1" / "-99" / "--Seleccione--"; null then.
        /// </summary>
        private static string Filtro(string valor)
        {
            // Trims before testing, so " 123 " becomes "123" and " -1 " becomes null. Any value
            // starting with "--" counts as a placeholder, not only "--Seleccione--". Null and
            // blank input both give null.
            return string.IsNullOrWhiteSpace(valor) || valor.Trim() == "-1" || valor.Trim() == "-99" || valor.Trim().StartsWith("--") ? null : valor.Trim();
        }

        public List<tbl_ActualizacionDocumentos> GetTbl_ActualizacionDocumentosByFiltro(string numero_idproveedor, string codigo_ean, string tipo_doc, string clase, string nombre_prod, string estado_documento)
        {
            // Supplier and class are those of the document's article; the name matches any part of the product name.
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // The join is on the code alone, so a document shows once per article row with
                // that code. Newest load comes first, and the higher id wins a tie.
                // ad_data_archivo is not read, so listed documents carry no file bytes.
                return conexion.Query<tbl_ActualizacionDocumentos>("SELECT " + ColumnasSinArchivo + @" FROM ppr.tbl_ActualizacionDocumentos ad
                    LEFT JOIN dbo.tbl_articulos a ON a.codigo = ad.ad_codigo_producto
                    WHERE (@proveedor::varchar IS NULL OR a.numero_idproveedor = @proveedor) AND (@ean::varchar IS NULL OR ad.ad_codigo_ean = @ean)
                      AND (@tipo::varchar IS NULL OR ad.ad_tipo_documento = @tipo) AND (@clase::varchar IS NULL OR a.clase = @clase)
                      AND (@nombre::varchar IS NULL OR ad.ad_nombre_producto ILIKE '%' || @nombre || '%') AND (@estado::varchar IS NULL OR ad.ad_estado = @estado)
                    ORDER BY ad.ad_fecha_carga DESC, ad.ad_id DESC",
                    new { proveedor = Filtro(numero_idproveedor), ean = Filtro(codigo_ean), tipo = Filtro(tipo_doc), clase = Filtro(clase), nombre = Filtro(nombre_prod), estado = Filtro(estado_documento) }).ToList();
            }
        }

        /// <summary>
        /// Compares the id as text after trimming, so " 12 " finds id 12 but "012" finds nothing,
        /// and null finds nothing. Returns null when there is no row. Unlike the lists, SELECT *
        /// includes the file data.
        /// </summary>
        public tbl_ActualizacionDocumentos GetTbl_ActualizacionDocumentosByID(string id)
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                return conexion.QueryFirstOrDefault<tbl_ActualizacionDocumentos>("SELECT * FROM ppr.tbl_ActualizacionDocumentos WHERE ad_id::varchar = @id", new { id = (id ?? "").Trim() });
            }
        }

        /// <summary>
        /// Nothing is thrown: the result is "OK", "No existe el documento N" when ad_id matched no
        /// row, or the exception text. Product, dates and file stay as stored.
        /// </summary>
        public string UpdateTbl_ActualizacionDocumentos(tbl_ActualizacionDocumentos documento)
        {
            // The review changes the state (APROBADO, RECHAZADO) and the reason of a rejection, and stamps the modification.
            return Conexion.Ejecutar(@"UPDATE ppr.tbl_ActualizacionDocumentos SET ad_estado = @ad_estado, ad_razon_rechazo = @ad_razon_rechazo,
                                  ad_usuario_modificacion = @ad_usuario_modificacion, ad_fecha_modificacion = localtimestamp WHERE ad_id = @ad_id",
                new { documento.ad_id, documento.ad_estado, documento.ad_razon_rechazo, documento.ad_usuario_modificacion }, "No existe el documento " + documento.ad_id);
        }

        /// <summary>
        /// Turns the exception that the batch insert lets through into its message, and returns
        /// "OK" otherwise.
        /// </summary>
        public string CreateTbl_ActualizacionDocumentos(tbl_ActualizacionDocumentos documento)
        {
            try
            {
                CreateTbl_ActualizacionDocumentosList(new List<tbl_ActualizacionDocumentos> { documento });
                return "OK";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// Dapper runs the INSERT once per list element inside the single transaction. A failing
        /// row throws before Commit, and disposing the uncommitted transaction rolls back the rows
        /// already inserted.
        /// </summary>
        public void CreateTbl_ActualizacionDocumentosList(List<tbl_ActualizacionDocumentos> documentos)
        {
            // All or none. A date left unset (DateTime.MinValue) is stored empty; a new request is PENDIENTE, loaded now.
            using (NpgsqlConnection conexion = Conexion.Abrir())
            using (NpgsqlTransaction transaccion = conexion.BeginTransaction())
            {
                // A C# DateTime.MinValue arrives as 0001-01-01, so NULLIF stores NULL for an unset
                // date. An unset ad_fecha_carga becomes the current time, and an explicit
                // ad_estado is kept.
                conexion.Execute(@"INSERT INTO ppr.tbl_ActualizacionDocumentos (ad_codigo_producto, ad_codigo_ean, ad_codigo_documento, ad_tipo_documento, ad_nombre_producto,
                                       ad_fecha_inicio, ad_fecha_fin, ad_fecha_extension, ad_tipo_archivo, ad_nombre_archivo, ad_data_archivo, ad_modulo, ad_fecha_carga,
                                       ad_usuario_carga, ad_estado, ad_tipo_actualizacion, ad_razon_rechazo)
                                   VALUES (@ad_codigo_producto, @ad_codigo_ean, @ad_codigo_documento, @ad_tipo_documento, @ad_nombre_producto,
                                       NULLIF(@ad_fecha_inicio, '0001-01-01'), NULLIF(@ad_fecha_fin, '0001-01-01'), NULLIF(@ad_fecha_extension, '0001-01-01'),
                                       @ad_tipo_archivo, @ad_nombre_archivo, @ad_data_archivo, @ad_modulo, coalesce(NULLIF(@ad_fecha_carga, '0001-01-01'), localtimestamp),
                                       @ad_usuario_carga, coalesce(@ad_estado, 'PENDIENTE'), @ad_tipo_actualizacion, @ad_razon_rechazo)", documentos, transaccion);
                transaccion.Commit();
            }
        }

        /// <summary>
        /// Suppliers with at least one document request on one of their articles, matched on both
        /// id type and number. EXISTS lists each supplier once, ordered by name.
        /// </summary>
        public List<Proveedor> getProveedoresModificacionDocumentos()
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                return conexion.Query<Proveedor>(@"SELECT p.* FROM dbo.Proveedor p WHERE EXISTS (SELECT 1 FROM ppr.tbl_ActualizacionDocumentos ad
                    JOIN dbo.tbl_articulos a ON a.codigo = ad.ad_codigo_producto WHERE a.tipo_idproveedor = p.tipo_idproveedor AND a.numero_idproveedor = p.numero_idproveedor)
                    ORDER BY p.nombre_razon").ToList();
            }
        }
        #endregion

        #region REPORTES Y NOTIFICACIONES

        /// <summary>
        /// Same filters and placeholders as GetTbl_ActualizacionDocumentosByFiltro. The view
        /// carries supplier and class itself, so no outer join decides what a supplier or class
        /// filter drops.
        /// </summary>
        public List<vta_ReporteDocumentos> getvta_ReporteDocumentosByFiltro(string numero_idproveedor, string codigo_ean, string tipo_doc, string clase, string nombre_prod, string estado_documento)
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                return conexion.Query<vta_ReporteDocumentos>(@"SELECT * FROM ppr.vta_ReporteDocumentos
                    WHERE (@proveedor::varchar IS NULL OR numero_idproveedor = @proveedor) AND (@ean::varchar IS NULL OR ad_codigo_ean = @ean)
                      AND (@tipo::varchar IS NULL OR ad_tipo_documento = @tipo) AND (@clase::varchar IS NULL OR clase = @clase)
                      AND (@nombre::varchar IS NULL OR ad_nombre_producto ILIKE '%' || @nombre || '%') AND (@estado::varchar IS NULL OR ad_estado = @estado)
                    ORDER BY nombre_razon, ad_nombre_producto, ad_id",
                    new { proveedor = Filtro(numero_idproveedor), ean = Filtro(codigo_ean), tipo = Filtro(tipo_doc), clase = Filtro(clase), nombre = Filtro(nombre_prod), estado = Filtro(estado_documento) }).ToList();
            }
        }

        /// <summary>
        /// Every row of the view, fewest dias first, then by ars_codigo.
        /// </summary>
        public List<vta_DocumentosTecnicosPorVencer> getvta_DocumentosTecnicosPorVencerAll()
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                return conexion.Query<vta_DocumentosTecnicosPorVencer>("SELECT * FROM ppr.vta_DocumentosTecnicosPorVencer ORDER BY dias, ars_codigo").ToList();
            }
        }

        /// <summary>
        /// A successful single-row insert gives "OK" and a failure gives the exception text. An
        /// unset send date is stored as now.
        /// </summary>
        public string createTbl_EstadoNotificacionDocumento(tbl_EstadoNotificacionDocumento estado)
        {
            return Conexion.Ejecutar(@"INSERT INTO ppr.tbl_EstadoNotificacionDocumento (end_ars_codigo, end_ars_id, end_ars_registro_sanitario, end_estado_vencido, end_estado_caducado, end_fecha_envio, end_destinatario)
                              VALUES (@end_ars_codigo, @end_ars_id, @end_ars_registro_sanitario, @end_estado_vencido, @end_estado_caducado, coalesce(NULLIF(@end_fecha_envio, '0001-01-01'), localtimestamp), @end_destinatario)", estado, "");
        }

        /// <summary>
        /// With end_id 5 only notice 5 changes. With end_id 0, codigo X and ars id 3, every notice
        /// of X/3 changes. The send date is reset to now unless one is given.
        /// </summary>
        public string updateTbl_EstadoNotificacionDocumento(tbl_EstadoNotificacionDocumento estado)
        {
            // The notice of a registration: by its id, or (id 0) by the registration it is about.
            return Conexion.Ejecutar(@"UPDATE ppr.tbl_EstadoNotificacionDocumento SET end_estado_vencido = @end_estado_vencido, end_estado_caducado = @end_estado_caducado,
                                  end_fecha_envio = coalesce(NULLIF(@end_fecha_envio, '0001-01-01'), localtimestamp), end_destinatario = @end_destinatario
                              WHERE end_id = @end_id OR (@end_id = 0 AND end_ars_codigo = @end_ars_codigo AND end_ars_id = @end_ars_id)", estado,
                "No existe la notificación del documento " + estado.end_ars_codigo + "-" + estado.end_ars_id);
        }

        public List<tbl_UsuarioProveedorComprador> getUsuariosProveedorCompradorPorIdProveedorALL(string id_proveedor, string clase)
        {
            // The supplier's active portal users: of every class, or of the class given and the generic ones ('-99').
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // id_proveedor is used untrimmed, so null matches no user. Class unset, or "-99"
                // itself, gives every class. "C1" gives class C1 plus the '-99' users.
                return conexion.Query<tbl_UsuarioProveedorComprador>(@"SELECT * FROM ppr.tbl_UsuarioProveedorComprador
                    WHERE usrpc_numero_idproveedor = @id_proveedor AND usrpc_estado = 'Activo' AND (@clase::varchar IS NULL OR usrpc_clase IN (@clase, '-99'))
                    ORDER BY usrpc_id", new { id_proveedor, clase = Filtro(clase) }).ToList();
            }
        }
        #endregion

        #region PRODUCTOS Y CODIGOS DE BARRAS

        /// <summary>
        /// Example: "'A','B'" splits into "'A" and "B'", and trimming quotes and spaces gives A and
        /// B. Null gives [""], which matches only an empty code. ANY takes the whole array as one
        /// parameter.
        /// </summary>
        public List<tbl_articulos_codigosbarra> getTbl_articulos_codigosbarrasByCodigos(string codigos)
        {
            // The page joins the article codes with "','" (A','B); the main barcode of each code comes first.
            string[] lista = (codigos ?? "").Split(new[] { "','" }, StringSplitOptions.None).Select(c => c.Trim('\'', ' ')).ToArray();
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                return conexion.Query<tbl_articulos_codigosbarra>("SELECT * FROM dbo.tbl_articulos_codigosbarra WHERE codigo = ANY(@lista) ORDER BY codigo, es_principal DESC, codigo_barra", new { lista }).ToList();
            }
        }

        /// <summary>
        /// The value is matched against codigo_barra, after trimming. The result is every article
        /// row carrying that barcode, or an empty list.
        /// </summary>
        public List<tbl_articulos_codigosbarra> getTbl_articulos_codigosbarrasByCodigo(string codigo)
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                return conexion.Query<tbl_articulos_codigosbarra>("SELECT * FROM dbo.tbl_articulos_codigosbarra WHERE codigo_barra = @codigo ORDER BY codigo", new { codigo = (codigo ?? "").Trim() }).ToList();
            }
        }

        public List<tbl_articulos_codigosbarra> getTbl_articulos_codigosbarrasByCodigoExiste(string codigo)
        {
            // The barcode as carried by an article of the catalogue.
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // Joining on both Compania and codigo drops barcodes whose article is not in
                // dbo.tbl_articulos.
                return conexion.Query<tbl_articulos_codigosbarra>(@"SELECT cb.* FROM dbo.tbl_articulos_codigosbarra cb
                    JOIN dbo.tbl_articulos a ON a.Compania = cb.Compania AND a.codigo = cb.codigo WHERE cb.codigo_barra = @codigo ORDER BY cb.codigo",
                    new { codigo = (codigo ?? "").Trim() }).ToList();
            }
        }

        public List<tbl_articulos> getTbl_articulosByCodigoOrNombre(string codigo, string nombre)
        {
            // The code is the article's or one of its barcodes; codigo_ean is the main barcode.
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // codigo_ean falls back to another barcode when none is principal, and is null
                // when the article has none. With both filters unset, every article is returned.
                return conexion.Query<tbl_articulos>(@"SELECT a.*, (SELECT cb.codigo_barra FROM dbo.tbl_articulos_codigosbarra cb WHERE cb.Compania = a.Compania AND cb.codigo = a.codigo
                                                            ORDER BY cb.es_principal DESC LIMIT 1) AS codigo_ean
                    FROM dbo.tbl_articulos a
                    WHERE (@codigo::varchar IS NULL OR a.codigo = @codigo OR EXISTS (SELECT 1 FROM dbo.tbl_articulos_codigosbarra cb
                                                                            WHERE cb.Compania = a.Compania AND cb.codigo = a.codigo AND cb.codigo_barra = @codigo))
                      AND (@nombre::varchar IS NULL OR a.descripcion ILIKE '%' || @nombre || '%')
                    ORDER BY a.codigo", new { codigo = Filtro(codigo), nombre = Filtro(nombre) }).ToList();
            }
        }

        /// <summary>
        /// The code matches either the article code or a barcode. Name, supplier and class follow
        /// Filtro like the other searches.
        /// </summary>
        public List<vta_DocumentosArticulos> getvta_DocumentosArticulosCodigoOrNombre(string codigo, string nombre, string id_proveedor, string clase)
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                return conexion.Query<vta_DocumentosArticulos>(@"SELECT * FROM ppr.vta_DocumentosArticulos
                    WHERE (@codigo::varchar IS NULL OR codigo = @codigo OR codigo_barra = @codigo) AND (@nombre::varchar IS NULL OR descripcion ILIKE '%' || @nombre || '%')
                      AND (@proveedor::varchar IS NULL OR numero_idproveedor = @proveedor) AND (@clase::varchar IS NULL OR clase = @clase)
                    ORDER BY codigo, id_documento_revision", new { codigo = Filtro(codigo), nombre = Filtro(nombre), proveedor = Filtro(id_proveedor), clase = Filtro(clase) }).ToList();
            }
        }

        /// <summary>
        /// Same code and name rules as the view search above, returned as a named DataTable.
        /// </summary>
        public DataTable GetVta_CodigosBarraDescripcionByCodigoNombre(string codigo, string nombre)
        {
            return Conexion.Tabla("vta_CodigosBarraDescripcion", @"SELECT * FROM ppr.vta_CodigosBarraDescripcion
                WHERE (@codigo::varchar IS NULL OR codigo = @codigo OR codigo_barra = @codigo) AND (@nombre::varchar IS NULL OR descripcion ILIKE '%' || @nombre || '%')
                ORDER BY codigo, codigo_barra", new { codigo = Filtro(codigo), nombre = Filtro(nombre) });
        }
        #endregion
    }
}
