/*
 * Keeps analysis certificates and their files, and sends them to the document system. Queries go
 * through Certificados, which adds the condition to a fixed SELECT ordered by id.
 * GuardarArchivoServer stores a file under its bare name in the folder Ruta builds. The
 * certificate's cal_nombre_documento must name that file before digitalising, because Digitalizar
 * reads it from there. DigitalizarDocumento re-reads each listed certificate, sends it, and
 * records the outcome in its row. A send that failed can therefore be retried, since only a row
 * holding a codigo documental is skipped.
 */
using Entidades;
using Entidades.Digitalizar;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System;
using AccesoZALNETRA_API;
using Dapper;
using IServicio;
using Newtonsoft.Json;
using Npgsql;

namespace Servicio
{
    public partial class ServicioDigitalizacion : IServicioDigitalizacion
    {
        /// <summary>
        /// Certificates matching a condition on ppr.tbl_CertificadoAnalisisLote, by id.
        /// </summary>
        private static List<tbl_CertificadoAnalisisLote> Certificados(string condicion, object parametros)
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // The condition text becomes part of the SQL. Each caller in this class passes a
                // fixed literal whose values travel as named parameters.
                return conexion.Query<tbl_CertificadoAnalisisLote>("SELECT * FROM ppr.tbl_CertificadoAnalisisLote WHERE " + condicion + " ORDER BY cal_id", parametros).ToList();
            }
        }

        /// <summary>
        /// A laboratory class the caller leaves unset (empty, "-1", or "-99" for all of them): null then.
        /// </summary>
        private static string Clase(string clase)
        {
            // Like the page filter of the document service, but without the "--" placeholder rule.
            return string.IsNullOrWhiteSpace(clase) || clase.Trim() == "-1" || clase.Trim() == "-99" ? null : clase.Trim();
        }

        /// <summary>
        /// Where a file is kept on the server: the folder of the setting carpetaArchivosServidor (relative to the application's folder).
        /// </summary>
        private static string Ruta(string fileName)
        {
            // Path.GetFileName keeps only the name, so "x/y/doc.pdf" becomes doc.pdf in the
            // configured folder. An absolute setting replaces the application folder in
            // Path.Combine.
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["carpetaArchivosServidor"], Path.GetFileName(fileName ?? ""));
        }

        public List<tbl_CertificadoAnalisisLote> FindCertificadoAnalisisLotesPendientesRechazados(string ruc, string clase)
        {
            return Certificados("cal_ruc_proveeedor = @ruc AND (@clase::varchar IS NULL OR cal_id_laboratorio = @clase) AND cal_estado IN ('PENDIENTE', 'RECHAZADO')", new { ruc, clase = Clase(clase) });
        }

        public List<tbl_CertificadoAnalisisLote> FindCertificadoAnalisisLotesByFiltro(string codigoBarras, string lote, DateTime fechaIniCarga, DateTime fechaFinCarga, DateTime fechaIniAprobacion, DateTime fechaFinAprobacion, string ruc, string clase)
        {
            // A date left unset (DateTime.MinValue) is no bound; an end date takes in its whole day.
            Func<DateTime, DateTime?> desde = f => f == DateTime.MinValue ? (DateTime?)null : f.Date;
            // The start date loses its time part. An end date d becomes d+1 at 00:00, so a load at
            // 23:59 on d is still counted. Barcode and lot are only trimmed, so "-1" there is
            // matched literally.
            Func<DateTime, DateTime?> hasta = f => f == DateTime.MinValue ? (DateTime?)null : f.Date.AddDays(1);
            return Certificados(@"cal_ruc_proveeedor = @ruc AND (@clase::varchar IS NULL OR cal_id_laboratorio = @clase)
                AND (@codigoBarras::varchar IS NULL OR cal_cod_barras_articulo = @codigoBarras) AND (@lote::varchar IS NULL OR cal_lote = @lote)
                AND (@iniCarga::timestamp IS NULL OR cal_fecha_carga_archivo >= @iniCarga) AND (@finCarga::timestamp IS NULL OR cal_fecha_carga_archivo < @finCarga)
                AND (@iniAprobacion::timestamp IS NULL OR cal_fecha_aprobacion >= @iniAprobacion) AND (@finAprobacion::timestamp IS NULL OR cal_fecha_aprobacion < @finAprobacion)",
                new
                {
                    ruc, clase = Clase(clase), codigoBarras = string.IsNullOrWhiteSpace(codigoBarras) ? null : codigoBarras.Trim(), lote = string.IsNullOrWhiteSpace(lote) ? null : lote.Trim(),
                    iniCarga = desde(fechaIniCarga), finCarga = hasta(fechaFinCarga), iniAprobacion = desde(fechaIniAprobacion), finAprobacion = hasta(fechaFinAprobacion)
                });
        }

        public List<tbl_CertificadoAnalisisLote> FindCertificadoAnalisisLotesByRucAndClase(string ruc, string clase)
        {
            return Certificados("cal_ruc_proveeedor = @ruc AND (@clase::varchar IS NULL OR cal_id_laboratorio = @clase)", new { ruc, clase = Clase(clase) });
        }

        public tbl_CertificadoAnalisisLote Findtbl_CertificadoAnalisisLoteByID(string id)
        {
            // Text comparison after trimming; null when no certificate has that id.
            return Certificados("cal_id::varchar = @id", new { id = (id ?? "").Trim() }).FirstOrDefault();
        }

        public List<tbl_CertificadoAnalisisLote> FindCALByProveedorAndEstado(string ruc, string estado)
        {
            // estado is compared as given, untrimmed, so null matches nothing.
            return Certificados("cal_ruc_proveeedor = @ruc AND cal_estado = @estado", new { ruc, estado });
        }

        public int FindCALByLoteAndProducto(string ruc, string IDproducto, string IDlote)
        {
            // The id of the supplier's latest certificate for the batch of the product (internal code or barcode), 0 when there is none.
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // The highest cal_id counts as the latest. coalesce turns "no row" into 0 rather
                // than null.
                return conexion.ExecuteScalar<int>(@"SELECT coalesce(max(cal_id), 0)::int FROM ppr.tbl_CertificadoAnalisisLote
                    WHERE cal_ruc_proveeedor = @ruc AND cal_lote = @IDlote AND (cal_cod_interno_documento = @IDproducto OR cal_cod_barras_articulo = @IDproducto)",
                    new { ruc, IDproducto, IDlote });
            }
        }

        public string CreateCertificadoAnalisisLote(tbl_CertificadoAnalisisLote cal)
        {
            // A new certificate is PENDIENTE and not digitalised; its file is loaded now unless the caller dates it.
            try
            {
                using (NpgsqlConnection conexion = Conexion.Abrir())
                {
                    // Message, codigo documental and reason default to empty strings instead of
                    // null. The result is "OK" or the exception text.
                    conexion.Execute(@"INSERT INTO ppr.tbl_CertificadoAnalisisLote (cal_lote, cal_id_laboratorio, cal_nombre_laboratorio, cal_orden_compra, cal_fecha_elaboracion,
                            cal_fecha_caducidad, cal_fecha_carga_archivo, cal_cod_interno_documento, cal_cod_barras_articulo, cal_descripcion_prod, cal_registro_sanitario,
                            cal_ruc_proveeedor, cal_usuario_proveedor, cal_nombre_proveedor, cal_nombre_documento, cal_tipo_documento, cal_estado, cal_mensaje,
                            cal_codigo_documental, cal_fecha_aprobacion, cal_motivo, cal_numero_factura)
                        VALUES (@cal_lote, @cal_id_laboratorio, @cal_nombre_laboratorio, @cal_orden_compra, @cal_fecha_elaboracion, @cal_fecha_caducidad,
                            coalesce(NULLIF(@cal_fecha_carga_archivo, '0001-01-01'), localtimestamp), @cal_cod_interno_documento, @cal_cod_barras_articulo, @cal_descripcion_prod,
                            @cal_registro_sanitario, @cal_ruc_proveeedor, @cal_usuario_proveedor, @cal_nombre_proveedor, @cal_nombre_documento, @cal_tipo_documento,
                            coalesce(@cal_estado, 'PENDIENTE'), coalesce(@cal_mensaje, ''), coalesce(@cal_codigo_documental, ''), @cal_fecha_aprobacion, coalesce(@cal_motivo, ''), @cal_numero_factura)", cal);
                    return "OK";
                }
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        public string GuardarArchivoServer(string fileName, byte[] arrayBytes)
        {
            try
            {
                // CreateDirectory does nothing when the folder exists, and WriteAllBytes replaces
                // a file of the same name. Any failure, null bytes included, comes back as its
                // message.
                string ruta = Ruta(fileName);
                Directory.CreateDirectory(Path.GetDirectoryName(ruta));
                File.WriteAllBytes(ruta, arrayBytes);
                return "OK";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        public void EliminarArchivoServer(string fileName)
        {
            // A missing file is ignored. Errors from Delete are not caught and reach the caller.
            if (File.Exists(Ruta(fileName)))
                File.Delete(Ruta(fileName));
        }

        /// <summary>
        /// The summary string from DigitalizarDocumento is dropped, so callers learn outcomes only
        /// from the rows.
        /// </summary>
        public void IniciarDigitalizacionCAL(string listgenerica)
        {
            // Each certificate's result is recorded in its row (cal_codigo_documental, cal_mensaje).
            DigitalizarDocumento(listgenerica);
        }

        public string DigitalizarDocumento(string listgenerica)
        {
            // listgenerica: the certificates (JSON list of tbl_CertificadoAnalisisLote), each read again by its cal_id.
            // "OK" when every one is in the document system; otherwise what failed, one certificate after another.
            List<string> errores = new List<string>();
            // Only cal_id is taken from each element. Malformed JSON throws before any certificate
            // is sent, and a null deserialised result means an empty loop. A failure does not stop
            // the remaining certificates.
            foreach (tbl_CertificadoAnalisisLote item in JsonConvert.DeserializeObject<List<tbl_CertificadoAnalisisLote>>(listgenerica ?? "") ?? new List<tbl_CertificadoAnalisisLote>())
            {
                string error = Digitalizar(item.cal_id);
                if (error != null)
                    errores.Add("Certificado " + item.cal_id + ": " + error);
            }
            // Example: if certificates 4 and 9 fail, the result is "Certificado 4: …; Certificado
            // 9: …".
            return errores.Count == 0 ? "OK" : string.Join("; ", errores);
        }

        /// <summary>
        /// Sends one certificate and its file to the document system as template 591 (002's DigitalizarDocumento591) and records the answer:
        /// the codigo documental it gives, or its error in cal_mensaje. A certificate already holding a codigo documental is not sent again.
        /// </summary>
        private string Digitalizar(long cal_id)
        {
            // A missing row is reported but nothing is written. An existing codigo documental
            // counts as success, so a retried list does not send twice.
            tbl_CertificadoAnalisisLote cal = Findtbl_CertificadoAnalisisLoteByID(cal_id.ToString());
            if (cal == null)
                return "no existe";
            if (!string.IsNullOrEmpty(cal.cal_codigo_documental))
                return null;
            Mensaje m;
            try
            {
                D_591_Propiedades propiedades = new D_591_Propiedades
                {
                    Nombre_laboratorio = cal.cal_nombre_laboratorio ?? "", Codigo_laboratorio = cal.cal_id_laboratorio ?? "", Numero_orden_compra = cal.cal_orden_compra ?? "",
                    Descripcion_producto = cal.cal_descripcion_prod ?? "", Codigo_barras_producto = cal.cal_cod_barras_articulo ?? "", Codigo_interno_producto = cal.cal_cod_interno_documento ?? "",
                    Numero_lote = cal.cal_lote ?? "", Fecha_elaboracion = cal.cal_fecha_elaboracion, Fecha_caducidad = cal.cal_fecha_caducidad, Fecha_carga_documento = cal.cal_fecha_carga_archivo
                };
                D_591 documento = new D_591 { devolverPropietario = "N", origen = "PORTAL PROVEEDORES", usuarioRegistra = cal.cal_usuario_proveedor, ipRegistra = Environment.MachineName, propiedades = propiedades.GetPropiedades };
                documento.propietario.ciPasRuc = cal.cal_ruc_proveeedor;
                documento.propietario.tipoPropietario = 2;
                // The type is the upper-cased extension, "doc.pdf" giving "PDF" and no extension
                // giving "". A missing file throws here and ends up as a 500 message.
                documento.imagenes.Add(new Imagen { nombre = cal.cal_nombre_documento, tipo = Path.GetExtension(cal.cal_nombre_documento ?? "").TrimStart('.').ToUpper(), base64 = Convert.ToBase64String(File.ReadAllBytes(Ruta(cal.cal_nombre_documento))) });
                m = new DigitalizarDocumento591().DigitalizarDocumento_591(documento);
            }
            catch (Exception ex)
            {
                // Any failure while building or sending becomes a status 500 answer, so it is
                // recorded like a refusal.
                m = new Mensaje(500, ex.Message);
            }
            // Success needs status 200 and a non-empty message, which is taken as the codigo
            // documental.
            bool digitalizado = m != null && m.status_code == 200 && !string.IsNullOrEmpty(m.mensaje);
            string mensaje = digitalizado ? "Digitalizado con código documental " + m.mensaje : (m == null ? "Sin respuesta del sistema documental" : m.mensaje);
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // On failure the code parameter is null, so coalesce keeps the stored value.
                // cal_mensaje is overwritten on every attempt. This write is outside the try, so
                // its failure leaves DigitalizarDocumento and stops the remaining certificates.
                conexion.Execute("UPDATE ppr.tbl_CertificadoAnalisisLote SET cal_codigo_documental = coalesce(@codigo, cal_codigo_documental), cal_mensaje = @mensaje WHERE cal_id = @cal_id",
                    new { codigo = digitalizado ? m.mensaje : null, mensaje, cal_id });
            }
            // Null signals success to DigitalizarDocumento; any other value is added to its error
            // list.
            return digitalizado ? null : mensaje;
        }
    }
}
