/*
 * Turns a supplier's bulk-request spreadsheet into new article requests, replaces the batches of
 * invoice lines, builds the batch sheet for an invoice, and adds ATC classifications.
 * validacionCargaMasivaSolicitud first loads three packaging and unit catalogues, then walks the
 * sheet row by row. It gives each row a fresh Celdas, whose typed checks write parsed values into
 * the request and collect error text; a row is kept only when that text stays empty.
 * setCargaMasivaLotes writes the batch table that getArchivoLote reads back, both keyed by
 * invoice, order and article code. Each database step opens its own connection through
 * Conexion.Abrir.
 */
using Entidades;
using Entidades.BaseProveedores;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System;
using ClosedXML.Excel;
using Dapper;
using ExcelDataReader;
using IServicio;
using Newtonsoft.Json;
using Npgsql;

namespace Servicio
{
    public partial class ServicioExcel : IServicioExcel
    {
        #region CARGA MASIVA DE SOLICITUDES

        /// <summary>
        /// The cells of one row of the bulk-request sheet, and the messages of the rules they break
        /// (the same rules and texts as CargaMasivaSolicitudes.validacionCargaMasivaSolicitud of the site).
        /// </summary>
        private class Celdas
        {
            /// <summary>
            /// The shared reader stays on the current row, so every check must run before the loop
            /// calls Read again.
            /// </summary>
            private readonly IExcelDataReader lector;
            /// <summary>
            /// The 1-based sheet row number, used only inside error positions.
            /// </summary>
            private readonly int fila;
            /// <summary>
            /// Holds entries of the form "NAME rule (row:col), " one after another; an empty string
            /// means the row passed every check.
            /// </summary>
            public string msg = "";

            public Celdas(IExcelDataReader lector, int fila)
            {
                this.lector = lector;
                this.fila = fila;
            }

            // The cell as text: "" when empty; a number in its shortest form.
            private string Valor(int col)
            {
                Type tipo = lector.GetFieldType(col);
                if (tipo == null)
                    return "";
                // Invariant culture always prints a dot, so 12.5 becomes "12.5" on any server,
                // which Numero can parse; a cell of another type, such as a date, can make
                // GetString throw, and Regla reports that as an error.
                return tipo == typeof(double) ? lector.GetDouble(col).ToString(CultureInfo.InvariantCulture) : lector.GetString(col) ?? "";
            }

            /// <summary>
            /// Column indexes are 0-based: for row 5, index 3 gives "(5:D)" and index 27 gives
            /// "(5:AB)", since 27 % 26 is 1; the index is at most 35 here, so the last letter pair
            /// is "AJ".
            /// </summary>
            public void Error(int col, string nombre, string regla)
            {
                // Column letter as in the sheet: A..Z, AA..AJ.
                msg += nombre + " " + regla + " (" + fila + ":" + (col < 26 ? "" : "A") + (char)('A' + col % 26) + "), ";
            }

            // Runs a rule on a non-empty cell: blank and unreadable cells get their own messages.
            private void Regla(int col, string nombre, string enBlanco, Action<string> regla)
            {
                // The try also covers the rule callback, so a throw while assigning a value is
                // reported as an error rather than stopping the whole sheet.
                try
                {
                    string valor = Valor(col).Trim();
                    if (valor == "")
                        Error(col, nombre, enBlanco);
                    else
                        regla(valor);
                }
                catch (Exception)
                {
                    // SiNo passes its long message as the blank text, so a failure keeps that
                    // wording; every other kind of cell gets the generic "no es correcto".
                    Error(col, nombre, enBlanco.Contains("SI o NO") ? enBlanco : "no es correcto");
                }
            }

            public void Texto(int col, string nombre, int max, Action<string> asignar)
            {
                // The length is measured after Regla trims the value, so "  abc  " counts as 3
                // characters and is stored as "abc".
                Regla(col, nombre, "está en blanco", v => { if (v.Length > max) Error(col, nombre, "es demasiado largo max " + max + " caracteres"); else asignar(v); });
            }

            public void Entero(int col, string nombre, int max, Action<string> asignar)
            {
                // The parsed number only proves the text is numeric; the caller still receives the
                // trimmed text.
                long n;
                Regla(col, nombre, "está en blanco", v =>
                {
                    // Length is checked before parsing, so a 15-digit code in the 13-digit EAN
                    // column reports "too long" rather than "not a number"; the small limits (2 to
                    // 4 digits) on the int columns keep the callers' int.Parse within range.
                    if (v.Length > max) Error(col, nombre, "es demasiado largo max " + max + " caracteres");
                    else if (!long.TryParse(v, out n)) Error(col, nombre, "no es un número correcto");
                    else asignar(v);
                });
            }

            // A positive amount of at most 4 integer digits, rounded to the given decimals.
            public void Numero(int col, string nombre, int decimales, Action<decimal> asignar)
            {
                decimal n;
                Regla(col, nombre, "está en blanco o no es un número correcto", v =>
                {
                    // A comma decimal separator is accepted: "12,5" is parsed as 12.5, has 2
                    // integer digits and is rounded to 12.50 for two decimals; "12345" has 5
                    // integer digits and fails the length check; "0" and negative values fail as
                    // "no es un número".
                    if (!decimal.TryParse(v.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out n) || n <= 0) Error(col, nombre, "no es un número");
                    else if (Math.Truncate(n).ToString(CultureInfo.InvariantCulture).Length > 4) Error(col, nombre, "es demasiado largo max 6 caracteres");
                    else asignar(Math.Round(n, decimales));
                });
            }

            public void SiNo(int col, string nombre, Action<bool> asignar)
            {
                string regla = "está en blanco o no es una opción correcta entre SI o NO";
                // The match is exact and case-sensitive after trimming, so "si" or "Sí" fails with
                // the same message as a blank cell.
                Regla(col, nombre, regla, v => { if (v == "SI" || v == "NO") asignar(v == "SI"); else Error(col, nombre, regla); });
            }

            // A value of a catalogue: by its whole text, or (contiene) by a part of it; the last match counts.
            public void Catalogo<T>(int col, string nombre, IEnumerable<T> lista, Func<T, string> texto, bool contiene, Action<T> asignar) where T : class
            {
                Regla(col, nombre, "está en blanco", v =>
                {
                    // Comparison ignores case on both sides; with contiene, input "abc" matches
                    // both "ABC LAB" and "LAB ABC" and the later entry in the list is the one
                    // assigned; a null catalogue text is treated as "".
                    T elegido = lista.LastOrDefault(e => contiene ? (texto(e) ?? "").ToUpper().Contains(v.ToUpper()) : (texto(e) ?? "").ToUpper() == v.ToUpper());
                    if (elegido == null) Error(col, nombre, "no existe en la base de datos");
                    else asignar(elegido);
                });
            }
        }

        /// <summary>
        /// The catalogue lists passed in come from the caller; the three packaging and unit lists
        /// are read here. Errors of a row are gathered from every column before the row is judged,
        /// so one row can report many problems at once.
        /// </summary>
        public string[] validacionCargaMasivaSolicitud(string path, int maxIdSolicitud, List<vta_ConveniosUsuariosNoAdministrativos> convenios, List<tbl_origen_articulo> origen, List<tbl_TipoProducto> productosSolicitud, List<SI_Condicion_Almacenamiento> condiciones_almacenamiento, List<tbl_marca> marcas, List<tbl_unidadmedida> unidadesmedida)
        {
            // Row 1 is the title and row 2 the headers; the requests start at row 3 and end at the first empty row.
            // Answers the valid rows as requests numbered from maxIdSolicitud (JSON) and the errors of the others (JSON).
            List<tbl_TipoUnidadMedida> tiposUnidad;
            List<tbl_TipoEmbalajePrimario> primarios;
            List<tbl_TipoEmbalajeSecundario> secundarios;
            // The connection is closed before the file is opened, so it is not held while the
            // sheet is being read.
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // Only 'Activo' entries are loaded, so a sheet naming an inactive unit or
                // packaging type gets "no existe en la base de datos".
                tiposUnidad = conexion.Query<tbl_TipoUnidadMedida>("SELECT * FROM ppr.tbl_TipoUnidadMedida WHERE tu_estado = 'Activo'").ToList();
                primarios = conexion.Query<tbl_TipoEmbalajePrimario>("SELECT * FROM ppr.tbl_TipoEmbalajePrimario WHERE tep_estado = 'Activo'").ToList();
                secundarios = conexion.Query<tbl_TipoEmbalajeSecundario>("SELECT * FROM ppr.tbl_TipoEmbalajeSecundario WHERE tes_estado = 'Activo'").ToList();
            }
            List<tbl_SolicitudArticulos> solicitudes = new List<tbl_SolicitudArticulos>();
            List<ErroresCargaMasiva> errores = new List<ErroresCargaMasiva>();
            // Opened for reading only; CreateReader works out the workbook format from the stream,
            // and the fallback encoding is used only by formats that carry no encoding of their
            // own.
            using (FileStream stream = File.Open(path, FileMode.Open, FileAccess.Read))
            using (IExcelDataReader lector = ExcelReaderFactory.CreateReader(stream, new ExcelReaderConfiguration { FallbackEncoding = Encoding.GetEncoding(1252) }))
            {
                // The two Read calls skip the title row and the header row without checking what
                // they contain.
                lector.Read();
                lector.Read();
                // Starts at 2 so that the pre-increment for the first data row yields 3, matching
                // the sheet's numbering.
                int fila = 2;
                // A row where every cell is DBNull ends the import, so rows placed after a blank
                // row are never read.
                while (lector.Read() && !Enumerable.Range(0, lector.FieldCount).All(lector.IsDBNull))
                {
                    // A new Celdas for each row keeps the error text of one row from carrying over
                    // to the next.
                    Celdas c = new Celdas(lector, ++fila);
                    tbl_SolicitudArticulos soli = new tbl_SolicitudArticulos();
                    // The literal "-- Otro --" in column A means a laboratory that is not in the
                    // list: the code "-2" is stored, and column B must then hold its name, at most
                    // 40 characters.
                    if (!lector.IsDBNull(0) && lector.GetValue(0).ToString() == "-- Otro --")
                    {
                        soli.sa_nombre_laboratorio = "-- Otro --";
                        soli.sa_laboratorio = "-2";
                        c.Texto(1, "NOMBRE LABORATORIO FABRICANTE", 40, v => soli.sa_nombre_laboratorio_fabricante = v);
                    }
                    else
                    {
                        // A partial match on the short name is enough here, so an abbreviation
                        // typed in the sheet can select a laboratory; its clase becomes the
                        // laboratory code.
                        c.Catalogo(0, "LABORATORIO FABRICANTE", convenios, e => e.nombre_corto, true, e => { soli.sa_nombre_laboratorio = e.nombre_corto; soli.sa_laboratorio = e.clase; });
                        // Column B is ignored for a listed laboratory, and the manufacturer name
                        // is stored as "".
                        soli.sa_nombre_laboratorio_fabricante = "";
                    }
                    c.Catalogo(2, "PAÍS LABORATORIO FABRICANTE", origen, e => e.descripcion, true, e => soli.sa_origen = e.id_origen);
                    c.Texto(3, "NOMBRE PRODUCTO", 40, v => soli.sa_descripcion = v);
                    c.Texto(4, "PRESENTACIÓN", 20, v => soli.sa_presentacion = v);
                    c.Texto(5, "MARCA PRODUCTO", 40, v => soli.sa_marca_descripcion = v);
                    // Units are matched on their whole abbreviation (contiene false), unlike the
                    // laboratory and country columns.
                    c.Catalogo(6, "MASTER PACK", unidadesmedida, e => e.abreviatura, false, e => soli.sa_masterPack = e.idunidadmedida);
                    // Entero has already limited the text to 3 digits, so int.Parse cannot
                    // overflow here.
                    c.Entero(7, "CANTIDAD MASTER PACK", 3, v => soli.sa_cantidadMasterPack = int.Parse(v));
                    c.Catalogo(8, "CONDICIONES ALMACENAMIENTO", condiciones_almacenamiento, e => e.coa_descripcion, false, e => soli.sa_condicionAlmacenamiento = e.coa_id_Condicion);
                    // The barcodes stay as text, keeping all of their digits; only the length and
                    // numeric form are checked.
                    c.Entero(9, "CÓDIGO EAN14", 14, v => soli.sa_codigoBarraCaja = v);
                    c.Entero(10, "CÓDIGO EAN13", 13, v => soli.sa_codigoBarra = v);
                    c.Entero(11, "TIEMPO VIDA ÚTIL", 2, v => soli.sa_tiempoVidaUtil = int.Parse(v));
                    c.Texto(12, "RECOMENDACIONES", 200, v => soli.sa_recomendaciones = v);
                    c.Texto(13, "MODO DE EMPLEO", 200, v => soli.sa_modo_empleo = v);
                    c.Catalogo(14, "TIPO DE UNIDAD DE MEDIDA", tiposUnidad, e => e.tu_descripcion, false, e => soli.sa_id_tipo_unidad_medida = e.tu_id);
                    c.Catalogo(15, "TIPO DE EMBALAJE PRIMARIO", primarios, e => e.tep_descripcion, false, e => soli.sa_id_tipo_embalaje_primario = e.tep_id);
                    c.Entero(16, "CANTIDAD EMBALAJE PRIMARIO", 4, v => soli.sa_cant_embalaje_primario = int.Parse(v));
                    c.Catalogo(17, "TIPO DE EMBALAJE SECUNDARIO", secundarios, e => e.tes_descripcion, false, e => soli.sa_id_tipo_embalaje_secundario = e.tes_id);
                    c.Entero(18, "CANTIDAD EMBALAJE SECUNDARIO", 4, v => soli.sa_cant_embalaje_secundario = int.Parse(v));
                    c.Numero(19, "PESO ENVASE", 2, v => soli.sa_peso = v);
                    c.Numero(20, "ALTO ENVASE", 2, v => soli.sa_alto = v);
                    c.Numero(21, "ANCHO ENVASE", 2, v => soli.sa_ancho = v);
                    c.Numero(22, "PROFUNDIDAD ENVASE", 2, v => soli.sa_profundidad = v);
                    c.SiNo(23, "ES FOTOSENSIBLE", v => soli.sa_fotosensible = v);
                    c.SiNo(24, "ES INFLAMABLE", v => soli.sa_inflamable = v);
                    c.Texto(25, "SABOR", 20, v => soli.sa_sabor = v);
                    c.Texto(26, "AROMA", 20, v => soli.sa_aroma = v);
                    c.Texto(27, "TALLA", 20, v => soli.sa_talla = v);
                    c.SiNo(28, "GRABA IVA", v => soli.sa_grabaIva = v);
                    c.SiNo(29, "GRABA ICE", v => soli.sa_grabaIce = v);
                    c.SiNo(30, "IMPUESTO VERDE", v => soli.sa_impuestoVerde = v);
                    // Prices are validated and rounded as decimal, to 4 places, and only then
                    // converted to the double fields of the request.
                    c.Numero(31, "COSTO SIN IVA", 4, v => soli.sa_costo = (double)v);
                    c.Numero(32, "PVF SIN IVA", 4, v => soli.sa_pvf = (double)v);
                    c.Numero(33, "PVP SIN IVA", 4, v => soli.sa_pvp = (double)v);
                    c.Entero(34, "POLÍTICA DE DEVOLUCIÓN POR CADUCIDAD", 2, v => soli.sa_politicaDevolucion = int.Parse(v));
                    c.Texto(35, "PRODUCTOS SIMILARES", 200, v => soli.sa_ProductoSimilar = v);
                    // Any message at all rejects the whole row; a request is never saved with only
                    // some of its columns filled.
                    if (c.msg != "")
                    {
                        // When the product name itself failed, the error is listed under "No
                        // definido".
                        errores.Add(new ErroresCargaMasiva { nombre_producto = soli.sa_descripcion ?? "No definido", tipo_producto = "", error = c.msg });
                    }
                    else
                    {
                        soli.sa_fecha_solicitud = DateTime.Now;
                        // Post-increment: with maxIdSolicitud 100, the first valid row gets "100"
                        // and the next "101"; rejected rows use no number, so the numbers stay
                        // consecutive.
                        soli.sa_idsolicitud = Convert.ToString(maxIdSolicitud++);
                        solicitudes.Add(soli);
                    }
                }
            }
            // Always two JSON arrays, valid requests first and errors second, even when one of
            // them is empty.
            return new[] { JsonConvert.SerializeObject(solicitudes), JsonConvert.SerializeObject(errores) };
        }
        #endregion

        #region LOTES DE FACTURAS

        public string setCargaMasivaLotes(string json, string ruc_proveedor, string usuario_proveedor)
        {
            // json: the batches (List of tbl_FacturaDetalleLotes) of lines of the supplier's invoices. Each invoice line given gets
            // exactly these batches (its earlier ones go); all or none, and only lines of the supplier's own invoices.
            try
            {
                // A null or empty json yields an empty list, which commits nothing and answers
                // "OK".
                List<tbl_FacturaDetalleLotes> lotes = JsonConvert.DeserializeObject<List<tbl_FacturaDetalleLotes>>(json ?? "") ?? new List<tbl_FacturaDetalleLotes>();
                // The transaction covers the checks, deletes and inserts; leaving early through a
                // return or an exception disposes it uncommitted, so nothing written so far is
                // kept.
                using (NpgsqlConnection conexion = Conexion.Abrir())
                using (NpgsqlTransaction transaccion = conexion.BeginTransaction())
                {
                    // Several batches of one invoice line arrive as separate entries; grouping on
                    // the three key fields checks and clears each line only once.
                    foreach (tbl_FacturaDetalleLotes linea in lotes.GroupBy(l => new { l.fac_numero_factura, l.fdc_numero_ordencompra, l.fdc_codigo_articulo_local }).Select(g => g.First()))
                    {
                        // The line must exist in this supplier's invoice detail; otherwise the
                        // method answers with a message naming the invoice, article and order.
                        if (conexion.ExecuteScalar<int>(@"SELECT count(*) FROM ppr.tbl_FacturaDetalleCuadre WHERE fac_numero_idproveedor = @ruc_proveedor AND fac_numero_factura = @fac_numero_factura
                                AND fdc_numero_ordencompra = @fdc_numero_ordencompra AND fdc_codigo_articulo_local = @fdc_codigo_articulo_local",
                                new { ruc_proveedor, linea.fac_numero_factura, linea.fdc_numero_ordencompra, linea.fdc_codigo_articulo_local }, transaccion) == 0)
                            return "La factura " + linea.fac_numero_factura + " del proveedor " + ruc_proveedor + " no tiene el artículo " + linea.fdc_codigo_articulo_local + " de la orden de compra " + linea.fdc_numero_ordencompra;
                        // The line's earlier batches are removed before the insert below, which is
                        // what makes the given batches replace them rather than add to them.
                        conexion.Execute(@"DELETE FROM ppr.tbl_FacturaDetalleLotes WHERE fac_numero_factura = @fac_numero_factura AND fdc_numero_ordencompra = @fdc_numero_ordencompra
                                AND fdc_codigo_articulo_local = @fdc_codigo_articulo_local", linea, transaccion);
                    }
                    // Dapper runs this insert once per element of lotes, every batch in the same
                    // transaction.
                    conexion.Execute(@"INSERT INTO ppr.tbl_FacturaDetalleLotes (fdc_numero_ordencompra, fdc_codigo_articulo_local, fac_numero_factura, fdl_registro_sanitario,
                            fdl_fecha_elaboracion, fdl_fecha_caducidad, fdl_lote, fdl_cantidad, fdl_bonificacion)
                        VALUES (@fdc_numero_ordencompra, @fdc_codigo_articulo_local, @fac_numero_factura, @fdl_registro_sanitario, @fdl_fecha_elaboracion,
                            @fdl_fecha_caducidad, @fdl_lote, @fdl_cantidad, @fdl_bonificacion)", lotes, transaccion);
                    transaccion.Commit();
                    return "OK";
                }
            }
            catch (Exception ex)
            {
                // Any failure, including JSON that does not parse, comes back as the exception
                // text instead of "OK".
                return ex.Message;
            }
        }

        public byte[] getArchivoLote(string ruc, string num_orden_compra, string num_factura)
        {
            // One row per batch of each line of the invoice for the order; a line with no batch yet gives a row to fill in,
            // with its invoiced quantity and bonus and the article's sanitary registration.
            List<ArchivoLoteExcel> filas;
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // Each coalesce falls back when no batch exists: the registration from the active
                // record with the latest end date, then ''; empty dates and lot; and the invoiced
                // quantity and bonus, then 0.
                filas = conexion.Query<ArchivoLoteExcel>(@"SELECT c.fdc_codigo_articulo_local AS rfl_codigo, c.fdc_descripcion_articulo_orden_compra AS rfl_descripcion,
                        coalesce(l.fdl_registro_sanitario, (SELECT r.ars_registro_sanitario FROM dbo.AI_RegistroSanitarioArticulo r WHERE r.ars_codigo = c.fdc_codigo_articulo_local
                                                             AND r.ars_estado = 'A' ORDER BY r.ars_fecha_fin DESC LIMIT 1), '') AS rfl_registro_sanitario,
                        coalesce(l.fdl_fecha_elaboracion, '') AS rfl_fecha_elaboracion, coalesce(l.fdl_fecha_caducidad, '') AS rfl_fecha_cad, coalesce(l.fdl_lote, '') AS rfl_lote,
                        coalesce(l.fdl_cantidad, c.fdc_cantidad_factura, 0) AS rfl_cantidad, coalesce(l.fdl_bonificacion, c.fdc_bonificacion_factura, 0) AS rfl_bonificacion
                    FROM ppr.tbl_FacturaDetalleCuadre c
                    LEFT JOIN ppr.tbl_FacturaDetalleLotes l ON l.fac_numero_factura = c.fac_numero_factura AND l.fdc_numero_ordencompra = c.fdc_numero_ordencompra
                                                           AND l.fdc_codigo_articulo_local = c.fdc_codigo_articulo_local
                    WHERE c.fac_numero_idproveedor = @ruc AND c.fdc_numero_ordencompra = @num_orden_compra AND c.fac_numero_factura = @num_factura
                    ORDER BY c.fdc_num_item_factura, c.fdc_codigo_articulo_local, l.fdl_lote", new { ruc, num_orden_compra, num_factura }).ToList();
            }
            // The workbook is built in memory and returned as bytes; nothing is written to disk.
            using (XLWorkbook libro = new XLWorkbook())
            using (MemoryStream salida = new MemoryStream())
            {
                // InsertTable writes one header row from the property names of ArchivoLoteExcel
                // and one row per element into a table named TablaLotes, starting at A1 of the
                // "Lotes" sheet.
                libro.Worksheets.Add("Lotes").Cell(1, 1).InsertTable(filas, "TablaLotes", true);
                libro.SaveAs(salida);
                return salida.ToArray();
            }
        }
        #endregion

        public void crearClasificacion(tbl_ClasificacionAtc cla)
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // The properties of the object fill the three named parameters; nothing checks for
                // a duplicate before inserting.
                conexion.Execute("INSERT INTO ppr.tbl_ClasificacionAtc (ca_abreviatura, ca_descripcion, ca_clasificacion) VALUES (@ca_abreviatura, @ca_descripcion, @ca_clasificacion)", cla);
            }
        }
    }
}
