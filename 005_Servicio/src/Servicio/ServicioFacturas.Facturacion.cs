/*
 * Checks supplier invoices against purchase orders and stores them, lists expiring documents and
 * sanitary registrations, exports purchase orders, and keeps supplier pack settings and debt
 * notices. An invoice comes either as electronic XML (ProcesarFacturas) or as typed lines
 * (ProcesarFacturaManual). Both build the header totals and lines and hand them to Cuadrar, which
 * matches them to the order lines and marks each result in the Factura it returns. GrabarFactura
 * takes such a Factura as JSON, checks its batches with Retornar_controlR, and writes header,
 * lines, batches and withholding in one transaction. The PDF, text and Excel order exports all
 * read through LeerOrden and lay out the same rows; blank filters reach the SQL as null through
 * Opcional, FechaOpcional and Lista.
 */
using Entidades.BaseProveedores;
using Entidades;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using System;
using ClosedXML.Excel;
using Dapper;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Newtonsoft.Json;
using Npgsql;

namespace Servicio
{
    // Invoices, purchase orders, supplier article units, supplier debts and document expiry (db/60_facturas.sql).
    public partial class ServicioFacturas
    {
        #region VENCIMIENTO DE DOCUMENTOS Y REGISTRO SANITARIO
        /// <summary>
        /// Each filter that Opcional turns to null switches its clause off. codigoEAN matches as a
        /// prefix, nombreProducto as a case-insensitive substring, and tipoProducto as either the
        /// type id written as text or the type name, so "3" and a description both work.
        /// </summary>
        public DataTable Getvta_ActualizacionDocumentosFiltro(string codigoEAN, string nombreProducto, string tipoProducto, string idProveedor, string clase, bool porVencer)
        {
            // porVencer: only the documents that expire within 30 days or have expired.
            return Conexion.Tabla("vta_ActualizacionDocumentos", "SELECT * FROM ppr.vta_ActualizacionDocumentos WHERE (@codigoEAN IS NULL OR codigo_ean LIKE @codigoEAN || '%') " +
                "AND (@nombreProducto IS NULL OR nombre_producto ILIKE '%' || @nombreProducto || '%') AND (@tipoProducto IS NULL OR id_tipo_producto::text = @tipoProducto OR tipo_producto = @tipoProducto) " +
                "AND (@idProveedor IS NULL OR numero_idproveedor = @idProveedor) AND (@clase IS NULL OR clase = @clase) AND (@porVencer = false OR dias <= 30) ORDER BY dias, codigo_producto",
                new { codigoEAN = Opcional(codigoEAN), nombreProducto = Opcional(nombreProducto), tipoProducto = Opcional(tipoProducto), idProveedor = Opcional(idProveedor), clase = Opcional(clase), porVencer });
        }

        public DataTable GetVta_ActualizacionDocumentos(string clase, string idProveedor, bool porVencer)
        {
            // The same query with the EAN, name and product type filters left off.
            return Getvta_ActualizacionDocumentosFiltro(null, null, null, idProveedor, clase, porVencer);
        }

        public List<vta_DocumentosPorVencer> gevta_DocumentosPorVencerFiltro(string fechaVencimiento, string tipoDocumento, string codigoEAN, string nombreProducto)
        {
            // fechaVencimiento: the documents in force until that day at the latest.
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // The expiry day is current_date plus diferencia_dias: a document 10 days from
                // expiry passes when fechaVencimiento is at least 10 days ahead; an unparsable or
                // empty date removes the condition.
                return conexion.Query<vta_DocumentosPorVencer>("SELECT * FROM ppr.vta_DocumentosPorVencer WHERE (@fecha::date IS NULL OR current_date + diferencia_dias <= @fecha::date) " +
                    "AND (@tipoDocumento IS NULL OR dsa_idtipodocumento::text = @tipoDocumento OR td_descripcion = @tipoDocumento) AND (@codigoEAN IS NULL OR sa_codigoBarra LIKE @codigoEAN || '%') " +
                    "AND (@nombreProducto IS NULL OR sa_descripcion ILIKE '%' || @nombreProducto || '%') ORDER BY diferencia_dias, sa_idsolicitud",
                    new { fecha = FechaOpcional(fechaVencimiento), tipoDocumento = Opcional(tipoDocumento), codigoEAN = Opcional(codigoEAN), nombreProducto = Opcional(nombreProducto) }).ToList();
            }
        }

        public List<vta_DocumentosPorVencer> gevta_DocumentosPorVencerByProveedor(string idProveedor, bool porVencer)
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // With porVencer false, every document of the supplier is listed; with true, only
                // those whose estado is anything but 'VIGENTE'.
                return conexion.Query<vta_DocumentosPorVencer>("SELECT * FROM ppr.vta_DocumentosPorVencer WHERE sa_numero_idproveedor = @idProveedor AND (@porVencer = false OR estado <> 'VIGENTE') ORDER BY diferencia_dias, sa_idsolicitud",
                    new { idProveedor, porVencer }).ToList();
            }
        }

        /// <summary>
        /// Both statements go in one call: the active record of the same article and document type
        /// is set to 'I', then the new one is inserted as 'A'. The insert selects from
        /// tbl_articulos, so an unknown code inserts nothing, and the last argument is the message
        /// for that case. PostgreSQL's greatest skips nulls, so with no extension date the
        /// extension equals ars_fecha_fin.
        /// </summary>
        public string CreateAI_RegistroSanitarioArticulo(AI_RegistroSanitarioArticulo doc)
        {
            // The new registration of a document type replaces the article's one in force; without an extension it ends on ars_fecha_fin.
            return Conexion.Ejecutar("UPDATE dbo.AI_RegistroSanitarioArticulo SET ars_estado = 'I' WHERE ars_codigo = @ars_codigo AND ars_tipo_documento = @ars_tipo_documento AND ars_estado = 'A'; " +
                "INSERT INTO dbo.AI_RegistroSanitarioArticulo (ars_codigo, ars_registro_sanitario, ars_fecha_inicio, ars_fecha_fin, ars_estado, ars_tipo_documento, ars_fecha_extension) " +
                "SELECT a.codigo, @ars_registro_sanitario, @ars_fecha_inicio, @ars_fecha_fin, 'A', @ars_tipo_documento, greatest(@ars_fecha_fin, @ars_fecha_extension) FROM dbo.tbl_articulos a WHERE a.codigo = @ars_codigo LIMIT 1",
                doc, "No existe el artículo " + doc.ars_codigo);
        }

        public AI_RegistroSanitarioArticulo GetAI_RegistroSanitarioArticulo(string codigoProducto, string codigoDocumento)
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // The active record comes first, then the newest by id, so an inactive one is
                // returned only when the article has no active one; with no codigoDocumento, any
                // registration number qualifies.
                return conexion.QueryFirstOrDefault<AI_RegistroSanitarioArticulo>("SELECT * FROM dbo.AI_RegistroSanitarioArticulo WHERE ars_codigo = @codigoProducto " +
                    "AND (@codigoDocumento IS NULL OR ars_registro_sanitario = @codigoDocumento) ORDER BY ars_estado = 'A' DESC, ars_id DESC LIMIT 1", new { codigoProducto, codigoDocumento = Opcional(codigoDocumento) });
            }
        }
        #endregion

        #region FACTURAS
        public Factura ProcesarFacturas(string numero_idproveedor, string xmlfactura, string numeros_ordencompra, bool esfacturaxml)
        {
            // tipo_proceso is set before parsing so that every early error answer still says which
            // route the invoice took.
            Factura factura = new Factura { tipo_proceso = "XML" };
            List<DetalleCuadre> lineas = new List<DetalleCuadre>();
            try
            {
                // Any parse or field error below, including a missing element whose Value is read,
                // lands in the catch and becomes a "cannot read" answer.
                XElement raiz = XElement.Parse(xmlfactura);
                // Not the invoice itself but the SRI's authorisation: the invoice comes as text in <comprobante>.
                if (!esfacturaxml)
                {
                    // The authorisation number is taken from the wrapper; the access key is used
                    // instead only when this left it null.
                    factura.xmf_numero_autorizacion = (string)raiz.Descendants("numeroAutorizacion").FirstOrDefault();
                    // First() throws when the wrapper has no comprobante, which the catch reports.
                    raiz = XElement.Parse((string)raiz.Descendants("comprobante").First());
                }
                XElement tributaria = raiz.Element("infoTributaria"), info = raiz.Element("infoFactura");
                // The root must be named "factura" and hold both info blocks; a credit note or any
                // other voucher stops here.
                if (raiz.Name.LocalName != "factura" || tributaria == null || info == null)
                    return Respuesta(factura, "El documento no es una factura electrónica");
                factura.xmf_ruc = (string)tributaria.Element("ruc");
                factura.xmf_razon_social = (string)tributaria.Element("razonSocial");
                factura.xmf_nombre_comercial = (string)tributaria.Element("nombreComercial");
                // Joined from the establishment, emission point and sequence, for example
                // "001-002-000000123"; this is the form that Cuadrar and GrabarFactura check for
                // duplicates.
                factura.xmf_numero_documento = tributaria.Element("estab").Value + "-" + tributaria.Element("ptoEmi").Value + "-" + tributaria.Element("secuencial").Value;
                factura.xmf_numero_autorizacion = factura.xmf_numero_autorizacion ?? (string)tributaria.Element("claveAcceso");
                // Only dd/MM/yyyy is accepted; another layout throws and is reported through the
                // catch.
                factura.xmf_fecha_factura = DateTime.ParseExact(info.Element("fechaEmision").Value, "dd/MM/yyyy", CultureInfo.InvariantCulture);
                // Numero gives 0 for a missing element, so an absent discount total counts as
                // zero.
                factura.xmf_sub_total = Numero(info.Element("totalSinImpuestos"));
                factura.xmf_descuento = Numero(info.Element("totalDescuento"));
                factura.xmf_total = Numero(info.Element("importeTotal"));
                // Taxes: 2 IVA (codigoPorcentaje 0, 6 and 7 carry none), 3 ICE, 5 the green tax on bottles.
                foreach (XElement impuesto in info.Descendants("totalImpuesto"))
                {
                    string codigo = (string)impuesto.Element("codigo"), porcentaje = (string)impuesto.Element("codigoPorcentaje");
                    decimal baseImponible = Numero(impuesto.Element("baseImponible")), valor = Numero(impuesto.Element("valor"));
                    // Example: a totalImpuesto with codigo 2, codigoPorcentaje 2, base 100.00 and
                    // valor 12.00 adds 100.00 to base12 and 12.00 to valor_iva; several such
                    // entries accumulate.
                    if (codigo == "2" && (porcentaje == "0" || porcentaje == "6" || porcentaje == "7"))
                        factura.xmf_base0 += baseImponible;
                    else if (codigo == "2")
                    {
                        factura.xmf_base12 += baseImponible;
                        factura.xmf_valor_iva += valor;
                        // The rate comes from tarifa when present, otherwise from the amounts: 100
                        // × 12.00 / 100.00 gives 12; the last taxed entry decides it.
                        factura.xmf_iva = impuesto.Element("tarifa") != null ? Numero(impuesto.Element("tarifa")) : Math.Round(100 * valor / baseImponible);
                    }
                    else if (codigo == "3")
                    {
                        factura.xmf_ice += valor;
                        // The ICE code kept is that of the last ICE entry; int.Parse throws on a
                        // non-numeric code, which the catch reports.
                        factura.xmf_codigo_ice = int.Parse(porcentaje);
                    }
                    else if (codigo == "5")
                        factura.xmf_impuesto_verde += valor;
                }
                // A line with nothing to pay is a bonus; the barcode is the auxiliary code when there is one.
                foreach (XElement detalle in raiz.Descendants("detalle"))
                {
                    // Absent elements count as 0, so a line without precioTotalSinImpuesto is read
                    // as a bonus line.
                    decimal cantidad = Numero(detalle.Element("cantidad")), precio = Numero(detalle.Element("precioUnitario")), total = Numero(detalle.Element("precioTotalSinImpuesto"));
                    // Only the IVA tax (codigo 2) of the line is used; its codigoPorcentaje
                    // becomes the line's IVA setting, compared later with the order's.
                    XElement iva = detalle.Descendants("impuesto").FirstOrDefault(i => (string)i.Element("codigo") == "2");
                    // Lines are numbered 1, 2, 3 in document order; that number is what Cuadrar
                    // uses to tell whether an order line was invoiced.
                    lineas.Add(new DetalleCuadre
                    {
                        num_item_factura = lineas.Count + 1,
                        codigo_barra_proveedor = (string)(detalle.Element("codigoAuxiliar") ?? detalle.Element("codigoPrincipal")),
                        descripcion_articulo_factura = (string)detalle.Element("descripcion"),
                        cantidad_factura_real = total == 0 ? 0 : cantidad,
                        bonificacion_factura_real = total == 0 ? cantidad : 0,
                        precio_factura = precio,
                        dsc1_factura = cantidad * precio == 0 ? 0 : Math.Round(100 * Numero(detalle.Element("descuento")) / (cantidad * precio), 2),
                        total_factura = total,
                        configuracion_iva_factura = iva == null ? "0" : (string)iva.Element("codigoPorcentaje"),
                        valorivafactura = iva == null ? 0 : Numero(iva.Element("valor"))
                    });
                }
            }
            catch (Exception ex)
            {
                return Respuesta(factura, "No se puede leer el XML de la factura: " + ex.Message);
            }
            // The RUC check runs after a successful parse, so a foreign invoice is answered with
            // the RUC it carries.
            if (numero_idproveedor != factura.xmf_ruc)
                return Respuesta(factura, "La factura es del RUC " + factura.xmf_ruc + ", no del proveedor " + numero_idproveedor);
            // Exact decimal equality: the line totals must add up to the invoice's subtotal with
            // no tolerance.
            if (lineas.Sum(l => l.total_factura) != factura.xmf_sub_total)
                return Respuesta(factura, "El total sin impuestos de la factura (" + factura.xmf_sub_total + ") no cuadra con sus detalles (" + lineas.Sum(l => l.total_factura) + ")");
            // Example: base0 50.00 + base12 100.00 + IVA 12.00 with no ICE or green tax must equal
            // an importeTotal of exactly 162.00.
            if (factura.xmf_base0 + factura.xmf_base12 + factura.xmf_valor_iva + factura.xmf_ice + factura.xmf_impuesto_verde != factura.xmf_total)
                return Respuesta(factura, "El importe total de la factura (" + factura.xmf_total + ") no cuadra con sus bases e impuestos");
            // Only invoices that pass every check reach the order matching.
            return Cuadrar(factura, lineas, numeros_ordencompra);
        }

        public Factura ProcesarFacturaManual(string jsonFactura, string numeros_ordencompra)
        {
            // The supplier types the lines (barcode, quantities, price, discount, IVA code) of a pre-printed invoice, whose number
            // must fall within an authorisation in force (IngresarAutorizacion); the totals are worked out here.
            Factura factura = JsonConvert.DeserializeObject<Factura>(jsonFactura);
            // A null line list becomes empty, so an invoice without lines still goes through the
            // totals, which are then all zero.
            List<DetalleCuadre> lineas = factura.lstDetalleCuadre ?? new List<DetalleCuadre>();
            factura.tipo_proceso = "MANUAL";
            // "001-001-000123" splits into serie "001-001" and sequence 123; any number that is
            // not three dash-separated parts with a numeric last part gets no authorisation.
            string[] numero = (factura.xmf_numero_documento ?? "").Split('-');
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                int secuencial;
                // Of the authorisations whose range holds the sequence and whose expiry is not
                // before the invoice date, the one that expires last is taken.
                factura.xmf_numero_autorizacion = numero.Length != 3 || !int.TryParse(numero[2], out secuencial) ? null : conexion.QueryFirstOrDefault<string>(
                    "SELECT afp_numero_autorizacion FROM ppr.tbl_AutorizacionFacturaProveedor WHERE afp_numero_idproveedor = @xmf_ruc AND afp_serie = @serie " +
                    "AND @secuencial BETWEEN afp_rango_inicial AND afp_rango_final AND afp_fecha_caducidad >= @xmf_fecha_factura ORDER BY afp_fecha_caducidad DESC LIMIT 1",
                    new { factura.xmf_ruc, serie = numero[0] + "-" + numero[1], secuencial, factura.xmf_fecha_factura });
                if (factura.xmf_numero_autorizacion == null)
                    return Respuesta(factura, "La factura " + factura.xmf_numero_documento + " no está dentro de una autorización vigente del proveedor");
                // The IVA rate comes from the company of one of the given orders; when no order
                // matches, QueryFirstOrDefault gives 0 and no line carries IVA.
                factura.xmf_iva = conexion.QueryFirstOrDefault<decimal>("SELECT c.iva FROM dbo.Companias c JOIN dbo.tbl_OrdenCompra o ON o.compania = c.Compania WHERE o.numero_orden_compra = ANY(@ordenes) LIMIT 1",
                    new { ordenes = Lista(numeros_ordencompra) });
            }
            for (int i = 0; i < lineas.Count; i++)
            {
                DetalleCuadre l = lineas[i];
                l.num_item_factura = i + 1;
                // Quantities typed only in cantidad_factura and bonificacion_factura are copied
                // into the real fields, which the totals and Cuadrar use.
                l.cantidad_factura_real = l.cantidad_factura_real != 0 ? l.cantidad_factura_real : l.cantidad_factura;
                l.bonificacion_factura_real = l.bonificacion_factura_real != 0 ? l.bonificacion_factura_real : l.bonificacion_factura;
                l.configuracion_iva_factura = l.configuracion_iva_factura ?? "0";
                // Discounts compound: 10 × 2.00 × (1 − 0.10) × (1 − 0.05) = 17.10, rounded to
                // cents per line.
                l.total_factura = Math.Round(l.cantidad_factura_real * l.precio_factura * (1 - l.dsc1_factura / 100) * (1 - l.dsc2_factura / 100), 2);
                // Any IVA code other than "0" is charged at the company rate: 17.10 at 12 % gives
                // 2.05.
                l.valorivafactura = l.configuracion_iva_factura == "0" ? 0 : Math.Round(l.total_factura * factura.xmf_iva / 100, 2);
            }
            // The two bases split the lines by their IVA code and together make the subtotal.
            factura.xmf_base0 = lineas.Where(l => l.configuracion_iva_factura == "0").Sum(l => l.total_factura);
            factura.xmf_base12 = lineas.Where(l => l.configuracion_iva_factura != "0").Sum(l => l.total_factura);
            factura.xmf_sub_total = factura.xmf_base0 + factura.xmf_base12;
            // The discount is gross minus net: a gross of 20.00 against the 17.10 above gives
            // 2.90.
            factura.xmf_descuento = lineas.Sum(l => Math.Round(l.cantidad_factura_real * l.precio_factura, 2)) - factura.xmf_sub_total;
            // IVA is rounded once on the whole base, so it can differ by a cent from the sum of
            // the line IVA values.
            factura.xmf_valor_iva = Math.Round(factura.xmf_base12 * factura.xmf_iva / 100, 2);
            // ICE and the green tax are not computed here; they are whatever the JSON brought.
            factura.xmf_total = factura.xmf_sub_total + factura.xmf_valor_iva + factura.xmf_ice + factura.xmf_impuesto_verde;
            return Cuadrar(factura, lineas, numeros_ordencompra);
        }

        /// <summary>
        /// Sets each invoice line beside the line of the orders that has the same article (the invoice's barcode is any barcode of it;
        /// an article the supplier invoices in packs counts agrupa_cantidad units a pack). An order line is CUADRA when quantity, bonus,
        /// unit cost (±0.01) and IVA code agree, DIFERENCIA otherwise, NO FACTURADO when the invoice lacks it; an invoice line of no order
        /// line is NO EXISTE EN OC. The invoice needs a credit note when a line charges more than the order.
        /// </summary>
        private static Factura Cuadrar(Factura factura, List<DetalleCuadre> lineasFactura, string numeros_ordencompra)
        {
            string[] ordenes = Lista(numeros_ordencompra);
            List<DetalleCuadre> lineasOrden;
            Dictionary<string, string> articulos;
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // The alias fills numero_iproveedor, the field the ownership test below compares
                // with the invoice's RUC.
                List<OrdenCompra> encontradas = conexion.Query<OrdenCompra>("SELECT numero_orden_compra, numero_idproveedor AS numero_iproveedor FROM dbo.tbl_OrdenCompra WHERE numero_orden_compra = ANY(@ordenes)", new { ordenes }).ToList();
                // Picks the first requested order that either does not exist or belongs to another
                // supplier.
                string ajena = ordenes.FirstOrDefault(n => !encontradas.Any(o => o.numero_orden_compra == n && o.numero_iproveedor == factura.xmf_ruc));
                if (ordenes.Length == 0 || ajena != null)
                    return Respuesta(factura, ordenes.Length == 0 ? "Indique las órdenes de compra de la factura" : "La orden de compra " + ajena + " no es del proveedor " + factura.xmf_ruc);
                // An invoice number already stored for this RUC is refused before any matching.
                if (conexion.ExecuteScalar<bool>("SELECT EXISTS (SELECT 1 FROM ppr.tbl_Facturas WHERE fac_numero_idproveedor = @xmf_ruc AND fac_numero_factura = @xmf_numero_documento)", factura))
                    return Respuesta(factura, "La factura " + factura.xmf_numero_documento + " ya está registrada");
                // The lines of all the given orders come in one query, ordered by order and item.
                lineasOrden = conexion.Query<DetalleCuadre>(LineasOrden, new { ordenes }).ToList();
                // Maps each invoice barcode to an article code; when one barcode belongs to
                // several articles, the first returned is kept.
                articulos = conexion.Query<ArticuloUnidadProveedor>("SELECT DISTINCT codigo_barra, codigo FROM dbo.tbl_articulos_codigosbarra WHERE codigo_barra = ANY(@barras)",
                    new { barras = lineasFactura.Select(l => l.codigo_barra_proveedor ?? "").ToArray() }).GroupBy(a => a.codigo_barra).ToDictionary(g => g.Key, g => g.First().codigo);
            }
            List<DetalleCuadre> sinOrden = new List<DetalleCuadre>();
            foreach (DetalleCuadre lf in lineasFactura)
            {
                string codigo;
                // Matching is by article code, and only the first order line with that code is
                // used, so an article present in two orders collects every invoiced unit on one
                // line.
                DetalleCuadre lo = articulos.TryGetValue(lf.codigo_barra_proveedor ?? "", out codigo) ? lineasOrden.FirstOrDefault(o => o.codigo_articulo_local == codigo) : null;
                if (lo == null)
                {
                    lf.NUM_FACT = factura.xmf_numero_documento;
                    // The casts truncate, so a real quantity of 2.5 is shown as 2.
                    lf.cantidad_factura = (int)lf.cantidad_factura_real;
                    lf.bonificacion_factura = (int)lf.bonificacion_factura_real;
                    // With no order line to compare against, the whole line total counts as
                    // difference, which makes the credit-note flag below "S" when it is positive.
                    lf.diftot = lf.total_factura;
                    lf.estado = "NO EXISTE EN OC";
                    lf.observacion = "El artículo no consta en las órdenes de compra";
                    sinOrden.Add(lf);
                    continue;
                }
                // For a pack article the invoice counts packs: 3 packs of 12 add 36 units, and a
                // pack price of 24.00 becomes 2.00 a unit.
                int unidades = lo.agrupa ? lo.agrupa_cantidad : 1;
                // When several invoice lines hit one order line, it keeps the first invoice item
                // number while quantities and totals keep adding up.
                lo.num_item_factura = lo.num_item_factura == 0 ? lf.num_item_factura : lo.num_item_factura;
                lo.codigo_barra_proveedor = lf.codigo_barra_proveedor;
                lo.descripcion_articulo_factura = lf.descripcion_articulo_factura;
                lo.configuracion_iva_factura = lf.configuracion_iva_factura;
                lo.cantidad_factura_real += lf.cantidad_factura_real * unidades;
                lo.bonificacion_factura_real += lf.bonificacion_factura_real * unidades;
                // A bonus line (total 0) adds units but leaves the price and discounts of the
                // paying line in place.
                if (lf.total_factura != 0)
                {
                    lo.precio_factura = lf.precio_factura / unidades;
                    lo.dsc1_factura = lf.dsc1_factura;
                    lo.dsc2_factura = lf.dsc2_factura;
                }
                lo.total_factura += lf.total_factura;
                lo.valorivafactura += lf.valorivafactura;
            }
            foreach (DetalleCuadre lo in lineasOrden)
            {
                lo.NUM_FACT = factura.xmf_numero_documento;
                lo.cantidad_factura = (int)lo.cantidad_factura_real;
                lo.bonificacion_factura = (int)lo.bonificacion_factura_real;
                // Unit cost from the invoice: a total of 72.00 over 36 units gives 2.0000; an
                // order line with nothing invoiced gets 0.
                lo.costo_factura = lo.cantidad_factura_real == 0 ? 0 : Math.Round(lo.total_factura / lo.cantidad_factura_real, 4);
                // A positive difference means the invoice charges more than the order for that
                // line.
                lo.diftot = lo.total_factura - lo.precio_total_orden_compra;
                List<string> diferencias = new List<string>();
                // An item number still at 0 means no invoice line reached this order line.
                if (lo.num_item_factura == 0)
                    diferencias.Add("El artículo de la orden no consta en la factura");
                else
                {
                    if (lo.cantidad_factura_real != lo.cantidad_pedido) diferencias.Add("Cantidad facturada distinta de la pedida");
                    if (lo.bonificacion_factura_real != lo.bonificacion_pedido) diferencias.Add("Bonificación facturada distinta de la pedida");
                    // Costs within 0.01 count as equal: 2.005 against 2.00 agrees, 2.02 does not.
                    if (Math.Abs(lo.costo_factura - lo.costo_orden_compra) > 0.01m) diferencias.Add(lo.costo_factura > lo.costo_orden_compra ? "Precio mayor al de la orden" : "Precio menor al de la orden");
                    if (lo.configuracion_iva_factura != lo.configuracion_iva_local) diferencias.Add("IVA distinto al de la orden");
                }
                // NO FACTURADO wins over any comparison; otherwise an empty list of differences
                // means CUADRA.
                lo.estado = lo.num_item_factura == 0 ? "NO FACTURADO" : diferencias.Count == 0 ? "CUADRA" : "DIFERENCIA";
                // The differences are joined with "; "; GrabarFactura stores this text, and
                // ObtenerDetalle later reads CUADRA back only when it is empty.
                lo.observacion = string.Join("; ", diferencias);
            }
            // Order lines come first, in order and item sequence, then the unmatched invoice
            // lines.
            factura.lstDetalleCuadre = lineasOrden.Concat(sinOrden).ToList();
            // One line with a positive difference is enough to flag the whole invoice for a credit
            // note.
            factura.tienenotacredito = factura.lstDetalleCuadre.Any(l => l.diftot > 0) ? "S" : "N";
            return Respuesta(factura, "OK");
        }

        public string GrabarFactura(string jsonFactura, string listoc)
        {
            // Saves the invoice as ProcesarFacturas/ProcesarFacturaManual left it: its lines of the orders in listoc, their batches
            // (which must pass Retornar_controlR) and the withholding the supplier's attributes call for.
            Factura factura = JsonConvert.DeserializeObject<Factura>(jsonFactura);
            string[] ordenes = Lista(listoc);
            // Lines never invoiced (item number 0), without an article code, or from orders
            // outside listoc are left out of what is saved.
            List<DetalleCuadre> lineas = (factura.lstDetalleCuadre ?? new List<DetalleCuadre>()).Where(l => l.num_item_factura > 0 && l.codigo_articulo_local != null && ordenes.Contains(l.numero_ordencompra)).ToList();
            if (lineas.Count == 0)
                return "La factura no tiene líneas de las órdenes de compra " + listoc;
            // Every line with batches is checked before anything is written; the first failing
            // message is returned and nothing is saved.
            foreach (DetalleCuadre l in lineas.Where(l => l.lstLotes != null && l.lstLotes.Count > 0))
            {
                string control = Retornar_controlR(l, l.codigo_articulo_local);
                if (control != "OK")
                    return control;
            }
            try
            {
                using (NpgsqlConnection conexion = Conexion.Abrir())
                using (NpgsqlTransaction transaccion = conexion.BeginTransaction())
                {
                    // Read inside the transaction; when the supplier is missing, the return
                    // disposes the transaction without a commit.
                    string tipo = conexion.QueryFirstOrDefault<string>("SELECT tipo_idproveedor FROM dbo.Proveedor WHERE numero_idproveedor = @xmf_ruc", factura, transaccion);
                    if (tipo == null)
                        return "No existe el proveedor " + factura.xmf_ruc;
                    // The header is taken from the supplier's row, so names missing from the JSON
                    // fall back to the stored ones; base12 is stored as fac_base_impuestos and
                    // base0 as fac_base_sin_impuestos.
                    conexion.Execute("INSERT INTO ppr.tbl_Facturas (fac_tipo_idproveedor, fac_numero_idproveedor, fac_nombre_razon, fac_nombre_comercial, fac_numero_factura, fac_numero_autorizacion, " +
                        "fac_subtotal, fac_base_impuestos, fac_base_sin_impuestos, fac_descuento, fac_fecha_factura, fac_impuesto_verde, fac_iva, fac_total, fac_valor_iva, fac_nota_credito, fac_valor_ice, " +
                        "fac_fecha_registro, fac_tipo_proceso) SELECT tipo_idproveedor, numero_idproveedor, coalesce(@xmf_razon_social, nombre_razon), coalesce(@xmf_nombre_comercial, nombre_comercial), " +
                        "@xmf_numero_documento, @xmf_numero_autorizacion, @xmf_sub_total, @xmf_base12, @xmf_base0, @xmf_descuento, @xmf_fecha_factura, @xmf_impuesto_verde, @xmf_iva, @xmf_total, " +
                        "@xmf_valor_iva, coalesce(@tienenotacredito, 'N'), @xmf_ice, localtimestamp, coalesce(@tipo_proceso, 'XML') FROM dbo.Proveedor WHERE numero_idproveedor = @xmf_ruc", factura, transaccion);
                    // Dapper runs this insert once for each projected line; the supplier's green
                    // tax is written as 0 on every line.
                    conexion.Execute("INSERT INTO ppr.tbl_FacturaDetalleCuadre (fac_tipo_idproveedor, fac_numero_idproveedor, fdc_numero_ordencompra, fdc_codigo_articulo_local, fdc_cod_barras_local, " +
                        "fdc_configuracion_iva_local, fdc_descripcion_articulo_orden_compra, fdc_impuesto_verde_local, fdc_precio_orden_compra, fdc_cantidad_orden_compra, fdc_bonificacion_orden_compra, " +
                        "fdc_dsc1_orden_compra, fdc_dsc2_orden_compra, fdc_precio_total_orden_compra, fac_numero_factura, fdc_num_item_factura, fdc_codigo_barra_proveedor, fdc_descripcion_articulo_factura, " +
                        "fdc_configuracion_iva_factura, fdc_impuesto_verde_proveedor, fdc_precio_factura, fdc_cantidad_factura, fdc_bonificacion_factura, fdc_dsc1_factura, fdc_dsc2_factura, fdc_valor_iva_fact, " +
                        "fdc_total_factura, fdc_observacion) VALUES (@tipo, @ruc, @numero_ordencompra, @codigo_articulo_local, @cod_barras_local, @configuracion_iva_local, @descripcion_articulo_orden_compra, " +
                        "@impuesto_verde_local, @precio_orden_compra, @cantidad_pedida, @bonificacion_pedida, @dsc1_orden_compra, @dsc2_orden_compra, @precio_total_orden_compra, @factura, @num_item_factura, " +
                        "@codigo_barra_proveedor, @descripcion_articulo_factura, @configuracion_iva_factura, 0, @precio_factura, @cantidad_factura, @bonificacion_factura, @dsc1_factura, @dsc2_factura, " +
                        "@valorivafactura, @total_factura, @observacion)",
                        lineas.Select(l => new { tipo, ruc = factura.xmf_ruc, factura = factura.xmf_numero_documento, l.numero_ordencompra, l.codigo_articulo_local, l.cod_barras_local, l.configuracion_iva_local,
                            l.descripcion_articulo_orden_compra, l.impuesto_verde_local, l.precio_orden_compra, cantidad_pedida = (int)l.cantidad_pedido, bonificacion_pedida = (int)l.bonificacion_pedido,
                            l.dsc1_orden_compra, l.dsc2_orden_compra, l.precio_total_orden_compra, l.num_item_factura, l.codigo_barra_proveedor, l.descripcion_articulo_factura, l.configuracion_iva_factura,
                            l.precio_factura, l.cantidad_factura, l.bonificacion_factura, l.dsc1_factura, l.dsc2_factura, l.valorivafactura, l.total_factura, l.observacion }), transaccion);
                    // Each line's batches are stored under that line's order and article; lines
                    // without batches add no rows.
                    conexion.Execute("INSERT INTO ppr.tbl_FacturaDetalleLotes (fdc_numero_ordencompra, fdc_codigo_articulo_local, fac_numero_factura, fdl_registro_sanitario, fdl_fecha_elaboracion, " +
                        "fdl_fecha_caducidad, fdl_lote, fdl_cantidad, fdl_bonificacion) VALUES (@orden, @articulo, @factura, @rfl_registro_sanitario, @rfl_fecha_elaboracion, @rfl_fecha_cad, @rfl_lote, @rfl_cantidad, @rfl_bonificacion)",
                        lineas.Where(l => l.lstLotes != null).SelectMany(l => l.lstLotes.Select(lote => new { orden = l.numero_ordencompra, articulo = l.codigo_articulo_local, factura = factura.xmf_numero_documento,
                            lote.rfl_registro_sanitario, lote.rfl_fecha_elaboracion, lote.rfl_fecha_cad, lote.rfl_lote, lote.rfl_cantidad, lote.rfl_bonificacion })), transaccion);
                    // Must follow the header insert, since it updates that row; the extra
                    // condition limits it to this supplier's invoice of that number.
                    conexion.Execute(RetencionFactura + " AND f.fac_numero_idproveedor = @xmf_ruc", new { factura = factura.xmf_numero_documento, factura.xmf_ruc }, transaccion);
                    transaccion.Commit();
                    return "OK";
                }
            }
            catch (PostgresException ex) when (ex.SqlState == "23505")
            {
                return "La factura " + factura.xmf_numero_documento + " ya está registrada";
            }
            catch (Exception ex)
            {
                // Other failures return the exception text, and the uncommitted transaction keeps
                // nothing.
                return ex.Message;
            }
        }

        /// <summary>
        /// The end date includes its whole day through the added interval; an unparsable date
        /// removes its condition, and numerodocumento matches anywhere in the number.
        /// </summary>
        public List<Factura> BuscarFacturas(string numero_idproveedor, string tipo_documento, string fecha_inicio, string fecha_fin, string numerodocumento)
        {
            // tipo_documento: how the invoice came, XML (electronic) or MANUAL (pre-printed).
            return Facturas("fac_numero_idproveedor = @numero_idproveedor AND (@tipo_documento IS NULL OR fac_tipo_proceso = @tipo_documento) AND (@inicio::timestamp IS NULL OR fac_fecha_factura >= @inicio::timestamp) " +
                "AND (@fin::timestamp IS NULL OR fac_fecha_factura < @fin::timestamp + interval '1 day') AND (@numerodocumento IS NULL OR fac_numero_factura LIKE '%' || @numerodocumento || '%')",
                new { numero_idproveedor, tipo_documento = Opcional(tipo_documento), inicio = FechaOpcional(fecha_inicio), fin = FechaOpcional(fecha_fin), numerodocumento = Opcional(numerodocumento) });
        }

        /// <summary>
        /// 'S' is the flag GrabarFactura stores from tienenotacredito.
        /// </summary>
        public string FacturasPendientesNotasCredito(string numero_idproveedor)
        {
            // The supplier's invoices that charged more than their orders: their credit note is pending (as JSON).
            return JsonConvert.SerializeObject(Facturas("fac_numero_idproveedor = @numero_idproveedor AND fac_nota_credito = 'S'", new { numero_idproveedor }));
        }

        public string IngresarAutorizacion(string rangoinicial, string rangofinal, string nrofactura, string serie_factura, string fechacaducidad, string nroautorizacion, string tipo_iddocumetno, string rucproveedor)
        {
            // The SRI's authorisation to print the invoices rangoinicial..rangofinal of a series (001-001); the invoice being entered must be one of them.
            int inicial, final, secuencial;
            // An empty or unreadable expiry date is refused by the check below.
            DateTime? caducidad = FechaOpcional(fechacaducidad);
            // The sequence is the last dash-separated part of nrofactura: "001-001-000150" gives
            // 150.
            if (!int.TryParse(rangoinicial, out inicial) || !int.TryParse(rangofinal, out final) || !int.TryParse((nrofactura ?? "").Split('-').Last(), out secuencial) || caducidad == null)
                return "Los rangos, el número de factura y la fecha de caducidad deben ser válidos";
            // An authorisation that expires today is still accepted.
            if (caducidad < DateTime.Today)
                return "La autorización " + nroautorizacion + " está caducada";
            // With a range of 100 to 200, sequences 100, 150 and 200 pass and 201 is refused.
            if (secuencial < inicial || secuencial > final)
                return "La factura " + nrofactura + " está fuera del rango autorizado (" + inicial + " - " + final + ")";
            // Entering the same authorisation again updates its range and expiry instead of
            // failing; null is passed as the last argument here.
            return Conexion.Ejecutar("INSERT INTO ppr.tbl_AutorizacionFacturaProveedor (afp_tipo_idproveedor, afp_numero_idproveedor, afp_serie, afp_numero_autorizacion, afp_rango_inicial, afp_rango_final, afp_fecha_caducidad) " +
                "VALUES (@tipo_iddocumetno, @rucproveedor, @serie_factura, @nroautorizacion, @inicial, @final, @caducidad) ON CONFLICT (afp_tipo_idproveedor, afp_numero_idproveedor, afp_serie, afp_numero_autorizacion) " +
                "DO UPDATE SET afp_rango_inicial = excluded.afp_rango_inicial, afp_rango_final = excluded.afp_rango_final, afp_fecha_caducidad = excluded.afp_fecha_caducidad, afp_fecha_registro = localtimestamp",
                new { tipo_iddocumetno, rucproveedor, serie_factura, nroautorizacion, inicial, final, caducidad }, null);
        }

        public string Retornar_controlR(DetalleCuadre item, string codigo_local)
        {
            // The batches of an invoice line: they add up to its quantity and bonus, carry the article's sanitary registration in force,
            // and last at least the months its laboratory (class) asks for.
            DetalleCuadre articulo;
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // An empty meses_caducidad reads as 0 months, and the registration is the newest
                // active one by id, which may be null.
                articulo = conexion.QueryFirstOrDefault<DetalleCuadre>("SELECT a.codigo AS codigo_articulo_local, coalesce(nullif(cl.meses_caducidad, '')::int, 0) AS cantidad_meses_control, " +
                    "(SELECT r.ars_registro_sanitario FROM dbo.AI_RegistroSanitarioArticulo r WHERE r.ars_codigo = a.codigo AND r.ars_estado = 'A' ORDER BY r.ars_id DESC LIMIT 1) AS registro_sanitario_local " +
                    "FROM dbo.tbl_articulos a LEFT JOIN dbo.tbl_clases cl ON cl.Compania = a.Compania AND cl.clase = a.clase WHERE a.codigo = @codigo_local LIMIT 1", new { codigo_local });
            }
            if (articulo == null)
                return "No existe el artículo " + codigo_local;
            // A line with no batches is treated as an empty list, so any invoiced quantity makes
            // the sum check fail.
            List<Lotes> lotes = item.lstLotes ?? new List<Lotes>();
            // Paid and bonus units are compared together: batches of 30 + 0 and 15 + 5 total 50,
            // matching an invoice of 45 units plus 5 bonus.
            if (lotes.Sum(l => l.rfl_cantidad + l.rfl_bonificacion) != item.cantidad_factura + item.bonificacion_factura)
                return "Los lotes del artículo " + codigo_local + " suman " + lotes.Sum(l => l.rfl_cantidad + l.rfl_bonificacion) + " unidades y la factura " + (item.cantidad_factura + item.bonificacion_factura);
            foreach (Lotes lote in lotes)
            {
                DateTime caducidad;
                // Both ISO and day-first dates are accepted; the first unreadable one stops the
                // check.
                if (!DateTime.TryParseExact(lote.rfl_fecha_cad, new[] { "yyyy-MM-dd", "dd/MM/yyyy" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out caducidad))
                    return "La fecha de caducidad del lote " + lote.rfl_lote + " no es válida";
                // With 6 months required, a batch must expire no earlier than today plus 6 months;
                // 0 months accepts any batch not already expired.
                if (caducidad < DateTime.Today.AddMonths(articulo.cantidad_meses_control))
                    return "El lote " + lote.rfl_lote + " caduca antes de los " + articulo.cantidad_meses_control + " meses que exige el laboratorio";
                // When the article has no active registration, any registration on the batch is
                // accepted.
                if (articulo.registro_sanitario_local != null && lote.rfl_registro_sanitario != articulo.registro_sanitario_local)
                    return "El registro sanitario del lote " + lote.rfl_lote + " no es el del artículo (" + articulo.registro_sanitario_local + ")";
            }
            return "OK";
        }

        public List<DetalleCuadre> ObtenerDetalle(string numero_orden)
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // Rebuilds the matching result from stored lines: stored quantities fill both the
                // nominal and real fields, diftot treats a missing total as 0, and an empty
                // observation reads back as CUADRA.
                return conexion.Query<DetalleCuadre>("SELECT fdc_numero_ordencompra AS numero_ordencompra, fac_numero_factura AS NUM_FACT, fdc_codigo_articulo_local AS codigo_articulo_local, " +
                    "fdc_cod_barras_local AS cod_barras_local, fdc_configuracion_iva_local AS configuracion_iva_local, fdc_descripcion_articulo_orden_compra AS descripcion_articulo_orden_compra, " +
                    "fdc_impuesto_verde_local AS impuesto_verde_local, fdc_precio_orden_compra AS precio_orden_compra, fdc_cantidad_orden_compra AS cantidad_pedido, " +
                    "fdc_bonificacion_orden_compra AS bonificacion_pedido, fdc_dsc1_orden_compra AS dsc1_orden_compra, fdc_dsc2_orden_compra AS dsc2_orden_compra, " +
                    "fdc_precio_total_orden_compra AS precio_total_orden_compra, fdc_num_item_factura AS num_item_factura, fdc_codigo_barra_proveedor AS codigo_barra_proveedor, " +
                    "fdc_descripcion_articulo_factura AS descripcion_articulo_factura, fdc_configuracion_iva_factura AS configuracion_iva_factura, fdc_impuesto_verde_proveedor::text AS impuesto_verde_proveedor, " +
                    "fdc_precio_factura AS precio_factura, fdc_cantidad_factura AS cantidad_factura, fdc_cantidad_factura AS cantidad_factura_real, fdc_bonificacion_factura AS bonificacion_factura, " +
                    "fdc_bonificacion_factura AS bonificacion_factura_real, fdc_dsc1_factura AS dsc1_factura, fdc_dsc2_factura AS dsc2_factura, fdc_valor_iva_fact AS valorivafactura, " +
                    "fdc_total_factura AS total_factura, coalesce(fdc_total_factura, 0) - coalesce(fdc_precio_total_orden_compra, 0) AS diftot, fdc_observacion AS observacion, " +
                    "CASE WHEN coalesce(fdc_observacion, '') = '' THEN 'CUADRA' ELSE 'DIFERENCIA' END AS estado, fdc_configuracion_ice_local, fdc_configuracion_ice_factura, fdc_impuesto_verde_factura " +
                    "FROM ppr.tbl_FacturaDetalleCuadre WHERE fdc_numero_ordencompra = @numero_orden ORDER BY fac_numero_factura, fdc_num_item_factura", new { numero_orden }).ToList();
            }
        }

        public List<tbl_FacturaDetalleLotes> GetFacturaDetallesLotes(string ruc, string nroFactura)
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // The EXISTS test keeps only batches whose line belongs to this supplier's
                // invoice, since the batch table itself holds no supplier.
                return conexion.Query<tbl_FacturaDetalleLotes>("SELECT l.* FROM ppr.tbl_FacturaDetalleLotes l WHERE l.fac_numero_factura = @nroFactura AND EXISTS (SELECT 1 FROM ppr.tbl_FacturaDetalleCuadre d " +
                    "WHERE d.fac_numero_idproveedor = @ruc AND d.fac_numero_factura = l.fac_numero_factura AND d.fdc_numero_ordencompra = l.fdc_numero_ordencompra AND d.fdc_codigo_articulo_local = l.fdc_codigo_articulo_local) " +
                    "ORDER BY l.fdc_numero_ordencompra, l.fdc_codigo_articulo_local, l.fdl_lote", new { ruc, nroFactura }).ToList();
            }
        }

        public string ActualizarRetencionFactura(string factura)
        {
            // Without the supplier condition GrabarFactura adds, every invoice with this number is
            // updated, each from its own supplier's settings.
            return Conexion.Ejecutar(RetencionFactura, new { factura }, "No existe la factura " + factura);
        }

        /// <summary>
        /// Batches go first because they are found by joining on the lines about to be removed; the
        /// header is deleted only when none of its lines remain, so removing one order's lines
        /// keeps an invoice that still covers other orders.
        /// </summary>
        public string EliminarFacturaPortal(string numero_orden_compra, string numfactura, string ruc, string tipo)
        {
            // Takes the invoice's lines of that order (of all when no order is given) with their batches; the header goes with its last line.
            return Conexion.Ejecutar("DELETE FROM ppr.tbl_FacturaDetalleLotes l USING ppr.tbl_FacturaDetalleCuadre d WHERE d.fac_numero_factura = l.fac_numero_factura " +
                "AND d.fdc_numero_ordencompra = l.fdc_numero_ordencompra AND d.fdc_codigo_articulo_local = l.fdc_codigo_articulo_local AND d.fac_tipo_idproveedor = @tipo " +
                "AND d.fac_numero_idproveedor = @ruc AND d.fac_numero_factura = @numfactura AND (@orden IS NULL OR d.fdc_numero_ordencompra = @orden); " +
                "DELETE FROM ppr.tbl_FacturaDetalleCuadre WHERE fac_tipo_idproveedor = @tipo AND fac_numero_idproveedor = @ruc AND fac_numero_factura = @numfactura AND (@orden IS NULL OR fdc_numero_ordencompra = @orden); " +
                "DELETE FROM ppr.tbl_Facturas f WHERE fac_tipo_idproveedor = @tipo AND fac_numero_idproveedor = @ruc AND fac_numero_factura = @numfactura AND NOT EXISTS (SELECT 1 FROM ppr.tbl_FacturaDetalleCuadre d " +
                "WHERE d.fac_tipo_idproveedor = f.fac_tipo_idproveedor AND d.fac_numero_idproveedor = f.fac_numero_idproveedor AND d.fac_numero_factura = f.fac_numero_factura)",
                new { orden = Opcional(numero_orden_compra), numfactura, ruc, tipo }, "No existe la factura " + numfactura + " del proveedor " + ruc);
        }

        // Withholding of an invoice (@factura) from the supplier's attribute (the first that applies, in this order) and its settings.
        private const string RetencionFactura = "UPDATE ppr.tbl_Facturas f SET fac_contribuyente_especial = (p.contribuyente_especial = '1'), fac_codigo_atributo_proveedor = x.atributo, " +
            "fac_motivo_retencion_fuente = nullif(pcr.pcr_motivo_retencion_fuente, ''), fac_motivo_retencion_iva = nullif(pcr.pcr_motivo_retencion_iva, ''), " +
            "fac_retencion_fuente_porcentaje = mf.porcentaje, fac_retencion_iva_porcentaje = mi.porcentaje, " +
            "fac_retencion_fuente_valor = round(coalesce(f.fac_subtotal, 0) * coalesce(mf.porcentaje, 0) / 100, 2), fac_retencion_iva_valor = round(coalesce(f.fac_valor_iva, 0) * coalesce(mi.porcentaje, 0) / 100, 2) " +
            "FROM dbo.Proveedor p CROSS JOIN LATERAL (SELECT CASE WHEN p.prov_pago_tarjeta THEN 'tarjeta_credito' WHEN p.prov_exportador_habitual THEN 'expor_habitual' " +
            "WHEN p.prov_sin_fines_lucro THEN 'sin_lucro' WHEN p.prov_rimpe_negocios_populares THEN 'rimpe_negociopopular' WHEN p.prov_rimpe_emprendedores THEN 'rimpe_emprendedor' " +
            "WHEN p.contribuyente_especial = '1' THEN 'contr_especial' WHEN p.prov_gran_contribuyente THEN 'gran_contribuyente' ELSE 'contr_especial_no' END AS atributo) x " +
            "LEFT JOIN ppr.tbl_ParametrizadoCodRetencion pcr ON pcr.pcr_codigo_atributo_proveedor = x.atributo " +
            "LEFT JOIN dbo.tbl_motivoretencion mf ON mf.tipo = 'F' AND mf.motivo_retencion = pcr.pcr_motivo_retencion_fuente " +
            "LEFT JOIN dbo.tbl_motivoretencion mi ON mi.tipo = 'I' AND mi.motivo_retencion = pcr.pcr_motivo_retencion_iva " +
            "WHERE p.tipo_idproveedor = f.fac_tipo_idproveedor AND p.numero_idproveedor = f.fac_numero_idproveedor AND f.fac_numero_factura = @factura";

        private static List<Factura> Facturas(string condicion, object parametros)
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // The aliases map table columns onto Factura's xmf_ fields; callers supply the
                // WHERE text, whose values come in as @ parameters in parametros.
                return conexion.Query<Factura>("SELECT fac_numero_idproveedor AS xmf_ruc, fac_nombre_razon AS xmf_razon_social, fac_nombre_comercial AS xmf_nombre_comercial, fac_numero_factura AS xmf_numero_documento, " +
                    "fac_numero_autorizacion AS xmf_numero_autorizacion, fac_subtotal AS xmf_sub_total, fac_base_sin_impuestos AS xmf_base0, fac_base_impuestos AS xmf_base12, fac_descuento AS xmf_descuento, " +
                    "fac_fecha_factura AS xmf_fecha_factura, fac_impuesto_verde AS xmf_impuesto_verde, fac_valor_ice AS xmf_ice, fac_iva AS xmf_iva, fac_total AS xmf_total, fac_valor_iva AS xmf_valor_iva, " +
                    "fac_nota_credito AS tienenotacredito, fac_tipo_proceso AS tipo_proceso FROM ppr.tbl_Facturas WHERE " + condicion + " ORDER BY fac_fecha_factura DESC, fac_numero_factura", parametros).ToList();
            }
        }

        private static Factura Respuesta(Factura factura, string respuesta)
        {
            // Returns the same instance, so each early exit hands back whatever had been read so
            // far along with the message.
            factura.respuesta = respuesta;
            return factura;
        }
        #endregion

        #region ORDENES DE COMPRA
        public List<OrdenCompra> BuscarOrdenesCompraPendientes(string numero_idproveedor)
        {
            // The supplier's orders no invoice points at yet.
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // nro_facturas IS NULL is the test for an order that no invoice points at.
                return conexion.Query<OrdenCompra>(Orden + "WHERE numero_idproveedor = @numero_idproveedor AND nro_facturas IS NULL ORDER BY numero_orden_compra", new { numero_idproveedor }).ToList();
            }
        }

        public List<ConsultaOrdenCompra> BuscarOrdenesCompra(string fecha_desde, string fecha_hasta, string estado, string numeroorden, string ruc, List<string> clase)
        {
            // estado NUEVA, DESCARGADA or FACTURADA; clase: the laboratories to show (all when none or '-99').
            string[] clases = (clase ?? new List<string>()).Where(c => Opcional(c) != null).ToArray();
            // The clases list is already filtered, so a list holding only "-99" or blanks ends up
            // empty, and cardinality 0 lets every laboratory through.
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                return conexion.Query<ConsultaOrdenCompra>("SELECT *, total AS total_pedido FROM ppr.vta_OrdenCompra WHERE (@desde::timestamp IS NULL OR fecha_orden_compra >= @desde::timestamp) " +
                    "AND (@hasta::timestamp IS NULL OR fecha_orden_compra < @hasta::timestamp + interval '1 day') AND (@estado IS NULL OR estado = @estado) AND (@numeroorden IS NULL OR numero_orden_compra = @numeroorden) " +
                    "AND (@ruc IS NULL OR numero_idproveedor = @ruc) AND (cardinality(@clases) = 0 OR clase = ANY(@clases)) ORDER BY fecha_orden_compra DESC, numero_orden_compra",
                    new { desde = FechaOpcional(fecha_desde), hasta = FechaOpcional(fecha_hasta), estado = Opcional(estado), numeroorden = Opcional(numeroorden), ruc = Opcional(ruc), clases }).ToList();
            }
        }

        public string setCambioEstadoOrdenesCompra(string[] num_orden_compra)
        {
            // The supplier downloaded the orders: the new ones become DESCARGADA.
            string[] ordenes = (num_orden_compra ?? new string[0]).Where(n => Opcional(n) != null).ToArray();
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // Names the first requested number not found in the orders table.
                string falta = ordenes.Except(conexion.Query<string>("SELECT numero_orden_compra FROM dbo.tbl_OrdenCompra WHERE numero_orden_compra = ANY(@ordenes)", new { ordenes })).FirstOrDefault();
                if (ordenes.Length == 0 || falta != null)
                    return ordenes.Length == 0 ? "Indique las órdenes de compra" : "No existe la orden de compra " + falta;
                // Orders already DESCARGADA or FACTURADA are left unchanged, yet the answer is
                // still "OK".
                conexion.Execute("UPDATE dbo.tbl_OrdenCompra SET estado = 'DESCARGADA', fecha_modificacion = localtimestamp WHERE numero_orden_compra = ANY(@ordenes) AND estado = 'NUEVA'", new { ordenes });
                return "OK";
            }
        }

        public byte[] getOrdenCompraXLSX(string numero_orden_compra)
        {
            OrdenCompra orden;
            List<DetalleCuadre> lineas;
            // A missing order gives null instead of a file.
            if (!LeerOrden(numero_orden_compra, out orden, out lineas))
                return null;
            using (XLWorkbook libro = new XLWorkbook())
            using (MemoryStream memoria = new MemoryStream())
            {
                IXLWorksheet hoja = libro.Worksheets.Add("OC " + orden.numero_orden_compra);
                List<object[]> filas = EncabezadoOrden(orden);
                filas.Add(new object[0]);
                filas.Add(ColumnasOrden);
                // Five header rows, a blank row and the column names make 7, so this is the
                // 1-based sheet row of the column names that is set in bold below.
                int columnas = filas.Count;
                filas.AddRange(lineas.Select(FilaOrden));
                filas.Add(new object[0]);
                filas.AddRange(TotalesOrden(orden));
                for (int f = 0; f < filas.Count; f++)
                    for (int c = 0; c < filas[f].Length; c++)
                        hoja.Cell(f + 1, c + 1).Value = filas[f][c] is decimal ? (decimal)filas[f][c] : (XLCellValue)((string)filas[f][c] ?? "");
                hoja.Row(columnas).Style.Font.Bold = true;
                libro.SaveAs(memoria);
                return memoria.ToArray();
            }
        }

        public byte[] getOrdenCompraTXT(string numero_orden_compra)
        {
            // Tab-separated: the header, the lines under their column names, the totals.
            OrdenCompra orden;
            List<DetalleCuadre> lineas;
            if (!LeerOrden(numero_orden_compra, out orden, out lineas))
                return null;
            StringBuilder texto = new StringBuilder();
            // The same row layout as the Excel export, each row ending in CRLF and encoded as
            // UTF-8.
            foreach (object[] fila in EncabezadoOrden(orden).Concat(new[] { new object[0], ColumnasOrden }).Concat(lineas.Select(FilaOrden)).Concat(new[] { new object[0] }).Concat(TotalesOrden(orden)))
                texto.Append(string.Join("\t", fila.Select(TextoOrden))).Append("\r\n");
            return Encoding.UTF8.GetBytes(texto.ToString());
        }

        public byte[] getOrdenCompraPDF(string numero_orden_compra)
        {
            OrdenCompra orden;
            List<DetalleCuadre> lineas;
            if (!LeerOrden(numero_orden_compra, out orden, out lineas))
                return null;
            using (MemoryStream memoria = new MemoryStream())
            {
                // Landscape A4 with 25-point margins leaves room for the eleven columns.
                Document documento = new Document(PageSize.A4.Rotate(), 25, 25, 25, 25);
                // The writer sends the PDF into memoria as the document is built; it is complete
                // only after Close.
                PdfWriter.GetInstance(documento, memoria);
                documento.Open();
                Font letra = FontFactory.GetFont(FontFactory.HELVETICA, 8), negrita = FontFactory.GetFont(FontFactory.HELVETICA_BOLD, 8);
                foreach (object[] dato in EncabezadoOrden(orden))
                    documento.Add(new Paragraph(string.Join(" ", dato.Select(TextoOrden)), negrita));
                PdfPTable tabla = new PdfPTable(ColumnasOrden.Length) { WidthPercentage = 100, SpacingBefore = 10, SpacingAfter = 10 };
                foreach (object columna in ColumnasOrden)
                    tabla.AddCell(new Phrase(TextoOrden(columna), negrita));
                // Values are added cell by cell, and the table starts a new row after every 11
                // cells, one per column name.
                foreach (object valor in lineas.SelectMany(FilaOrden))
                    tabla.AddCell(new Phrase(TextoOrden(valor), letra));
                documento.Add(tabla);
                foreach (object[] total in TotalesOrden(orden))
                    documento.Add(new Paragraph(string.Join(" ", total.Select(TextoOrden)), letra) { Alignment = Element.ALIGN_RIGHT });
                // Close also finishes writing the file; MemoryStream.ToArray still works once the
                // stream is closed.
                documento.Close();
                return memoria.ToArray();
            }
        }

        public byte[] getPaqueteOrdenCompra(string ordenes_compra, bool ext_pdf, bool ext_txt, bool ext_excel)
        {
            // A zip with OC_<number>.pdf/.txt/.xlsx of each order, in the formats asked for; an order that does not exist is left out.
            using (MemoryStream memoria = new MemoryStream())
            {
                // leaveOpen true keeps memoria usable after the archive is disposed, which writes
                // the zip's closing records; that is why ToArray runs only after this block.
                using (ZipArchive zip = new ZipArchive(memoria, ZipArchiveMode.Create, true))
                {
                    foreach (string orden in Lista(ordenes_compra))
                    {
                        // Each requested format loads the order again; a missing order gives null
                        // for every format and adds no entry.
                        Dictionary<string, byte[]> archivos = new Dictionary<string, byte[]> { { ".pdf", ext_pdf ? getOrdenCompraPDF(orden) : null },
                            { ".txt", ext_txt ? getOrdenCompraTXT(orden) : null }, { ".xlsx", ext_excel ? getOrdenCompraXLSX(orden) : null } };
                        foreach (KeyValuePair<string, byte[]> a in archivos.Where(a => a.Value != null))
                            using (Stream entrada = zip.CreateEntry("OC_" + orden + a.Key).Open())
                                entrada.Write(a.Value, 0, a.Value.Length);
                    }
                }
                return memoria.ToArray();
            }
        }

        // An order's lines with the article's barcode, costs and controls, and how the supplier invoices it (DetalleCuadre's order side).
        private const string LineasOrden = "SELECT d.numero_orden_compra AS numero_ordencompra, d.codigo_articulo AS codigo_articulo_local, d.codigo_barra AS cod_barras_local, " +
            "d.descripcion AS descripcion_articulo_orden_compra, d.precio AS precio_orden_compra, d.costo AS costo_orden_compra, d.dsc1 AS dsc1_orden_compra, d.dsc2 AS dsc2_orden_compra, " +
            "d.dsc3 AS dsc3_orden_compra, d.dsc_bonificacion AS dsc_bonificacion_oc, d.total AS precio_total_orden_compra, d.cantidad_pedida AS cantidad_pedido, d.bonificacion_pedida AS bonificacion_pedido, " +
            "d.configuracion_iva AS configuracion_iva_local, d.impuesto_verde AS impuesto_verde_local, d.registro_sanitario AS registro_sanitario_local, d.meses_caducidad AS cantidad_meses_control, " +
            "CASE WHEN d.registro_sanitario IS NULL THEN 'N' ELSE 'S' END AS control_registro, u.aup_agrupa IS NOT NULL AS agrupa, coalesce(u.aup_cantidad, 1) AS agrupa_cantidad " +
            "FROM ppr.vta_OrdenCompraDetalle d JOIN dbo.tbl_OrdenCompra o ON o.numero_orden_compra = d.numero_orden_compra " +
            "LEFT JOIN ppr.tbl_ArticuloUnidadProveedor u ON u.aup_tipo_idproveedor = o.tipo_idproveedor AND u.aup_numero_idproveedor = o.numero_idproveedor AND u.aup_codigo = d.codigo_articulo AND u.aup_agrupa = 'S' " +
            "WHERE d.numero_orden_compra = ANY(@ordenes) ORDER BY d.numero_orden_compra, d.item";

        /// <summary>
        /// Ends in a space so that callers can append their WHERE clause directly.
        /// </summary>
        private const string Orden = "SELECT numero_orden_compra, to_char(fecha_modificacion, 'YYYY-MM-DD HH24:MI') AS fecha_modificacion, subtotal, descuento, base_iva, base_noiva, iva, total, comprador, " +
            "numero_idproveedor AS numero_iproveedor, proveedor, clase, nro_facturas, tipo, numero_documento_bonificacion, estado_bonificacion FROM ppr.vta_OrdenCompra ";

        /// <summary>
        /// Eleven headings in the same order as the values that FilaOrden returns.
        /// </summary>
        private static readonly object[] ColumnasOrden = { "Código", "Código de barras", "Descripción", "Cantidad", "Bonificación", "Precio", "Dsc1 %", "Dsc2 %", "Costo", "Total", "IVA" };

        /// <summary>
        /// The lines are read even when the order is not found; the false return is what stops the
        /// exports.
        /// </summary>
        private static bool LeerOrden(string numero_orden_compra, out OrdenCompra orden, out List<DetalleCuadre> lineas)
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                orden = conexion.QueryFirstOrDefault<OrdenCompra>(Orden + "WHERE numero_orden_compra = @numero_orden_compra", new { numero_orden_compra });
                lineas = conexion.Query<DetalleCuadre>(LineasOrden, new { ordenes = new[] { numero_orden_compra } }).ToList();
                return orden != null;
            }
        }

        private static List<object[]> EncabezadoOrden(OrdenCompra o)
        {
            // Five rows of label and value; the supplier row also carries the supplier's name.
            return new List<object[]> { new object[] { "ORDEN DE COMPRA", o.numero_orden_compra }, new object[] { "FECHA", o.fecha_modificacion },
                new object[] { "PROVEEDOR", o.numero_iproveedor, o.proveedor }, new object[] { "CLASE", o.clase }, new object[] { "COMPRADOR", o.comprador } };
        }

        private static object[] FilaOrden(DetalleCuadre l)
        {
            // The IVA column shows "0%" for code "0" and "SÍ" for any other code.
            return new object[] { l.codigo_articulo_local, l.cod_barras_local, l.descripcion_articulo_orden_compra, l.cantidad_pedido, l.bonificacion_pedido, l.precio_orden_compra,
                l.dsc1_orden_compra, l.dsc2_orden_compra, l.costo_orden_compra, l.precio_total_orden_compra, l.configuracion_iva_local == "0" ? "0%" : "SÍ" };
        }

        private static List<object[]> TotalesOrden(OrdenCompra o)
        {
            return new List<object[]> { new object[] { "SUBTOTAL", o.subtotal }, new object[] { "DESCUENTO", o.descuento }, new object[] { "BASE IVA", o.base_iva },
                new object[] { "BASE 0%", o.base_noiva }, new object[] { "IVA", o.iva }, new object[] { "TOTAL", o.total } };
        }

        private static string TextoOrden(object valor)
        {
            // Decimals keep 2 to 4 places: 2.5 becomes "2.50" and 1.23456 becomes "1.2346"; null
            // stays null, which string.Join prints as empty.
            return valor is decimal ? ((decimal)valor).ToString("0.00##", CultureInfo.InvariantCulture) : (string)valor;
        }
        #endregion

        #region ARTICULOS PROVEEDOR
        public List<ArticuloUnidadProveedor> obtenerArticuloUnidadesP(string tipo, string ruc, string clase, string codigo_barra, string descripcion)
        {
            // The supplier's articles and how it invoices each: unidad_fact order units (unidad_oc) an invoiced unit when agrupa is 'S'.
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // Only the principal barcode is joined; an article with no pack setting shows unit
                // 'UNIDAD', quantity 1 and agrupa 'N'.
                return conexion.Query<ArticuloUnidadProveedor>("SELECT a.codigo, cb.codigo_barra, a.descripcion, a.status AS estado, coalesce(u.aup_unidad_oc, 'UNIDAD') AS unidad_oc, " +
                    "coalesce(u.aup_cantidad, 1) AS unidad_fact, coalesce(u.aup_agrupa, 'N') AS agrupa FROM dbo.tbl_articulos a " +
                    "LEFT JOIN dbo.tbl_articulos_codigosbarra cb ON cb.Compania = a.Compania AND cb.codigo = a.codigo AND cb.es_principal = 'S' " +
                    "LEFT JOIN ppr.tbl_ArticuloUnidadProveedor u ON u.aup_tipo_idproveedor = a.tipo_idproveedor AND u.aup_numero_idproveedor = a.numero_idproveedor AND u.aup_codigo = a.codigo " +
                    "WHERE (@tipo IS NULL OR a.tipo_idproveedor = @tipo) AND a.numero_idproveedor = @ruc AND (@clase IS NULL OR a.clase = @clase) " +
                    "AND (@codigo_barra IS NULL OR cb.codigo_barra LIKE @codigo_barra || '%') AND (@descripcion IS NULL OR a.descripcion ILIKE '%' || @descripcion || '%') ORDER BY a.descripcion",
                    new { tipo = Opcional(tipo), ruc, clase = Opcional(clase), codigo_barra = Opcional(codigo_barra), descripcion = Opcional(descripcion) }).ToList();
            }
        }

        public string ingresarArtUnidadProveedor(string tipo, string ruc, string codigo, string agrupa, int cantidad)
        {
            // agrupa 'S': the supplier invoices the article in packs of cantidad units; 'N': unit by unit.
            agrupa = (agrupa ?? "").Trim().ToUpperInvariant();
            // && binds tighter than ||, so the message appears for anything but S or N, or for S
            // with fewer than 2 units: ("s", 1) is refused after upper-casing.
            if (agrupa != "S" && agrupa != "N" || agrupa == "S" && cantidad < 2)
                return "Agrupa es S o N, y un artículo agrupado lleva al menos 2 unidades (artículo " + codigo + ")";
            // Selecting from tbl_articulos means an article of another supplier inserts nothing;
            // saving again replaces the setting, and N always stores 1.
            return Conexion.Ejecutar("INSERT INTO ppr.tbl_ArticuloUnidadProveedor (aup_tipo_idproveedor, aup_numero_idproveedor, aup_codigo, aup_agrupa, aup_cantidad) " +
                "SELECT a.tipo_idproveedor, a.numero_idproveedor, a.codigo, @agrupa, @cantidad FROM dbo.tbl_articulos a WHERE a.tipo_idproveedor = @tipo AND a.numero_idproveedor = @ruc AND a.codigo = @codigo LIMIT 1 " +
                "ON CONFLICT (aup_tipo_idproveedor, aup_numero_idproveedor, aup_codigo) DO UPDATE SET aup_agrupa = excluded.aup_agrupa, aup_cantidad = excluded.aup_cantidad, aup_fecha_registro = localtimestamp",
                new { tipo, ruc, codigo, agrupa, cantidad = agrupa == "S" ? cantidad : 1 }, "El artículo " + codigo + " no es del proveedor " + ruc);
        }

        public string setCargaMasivaGrupoArticulo(string json, string tipo_idproveedor, string numero_idproveedor)
        {
            // A list of ArticuloUnidadProveedor (codigo, agrupa, unidad_fact): "OK", or the rows that could not be saved.
            List<string> errores = JsonConvert.DeserializeObject<List<ArticuloUnidadProveedor>>(json)
                .Select(a => ingresarArtUnidadProveedor(tipo_idproveedor, numero_idproveedor, a.codigo, a.agrupa, a.unidad_fact)).Where(r => r != "OK").ToList();
            // Each row is saved on its own call, so rows that succeeded stay saved when others
            // fail; the failures come back one per line.
            return errores.Count == 0 ? "OK" : string.Join("\n", errores);
        }

        public DataTable getArticulosProveedorLaboratorio(string id_proveedor, string clase)
        {
            // Only the principal barcode is joined, so an article without one still appears, with
            // a null barcode.
            return Conexion.Tabla("tbl_articulos", "SELECT a.codigo, cb.codigo_barra, a.descripcion, a.marca, a.linea, a.clase, a.status FROM dbo.tbl_articulos a " +
                "LEFT JOIN dbo.tbl_articulos_codigosbarra cb ON cb.Compania = a.Compania AND cb.codigo = a.codigo AND cb.es_principal = 'S' " +
                "WHERE a.numero_idproveedor = @id_proveedor AND (@clase IS NULL OR a.clase = @clase) ORDER BY a.descripcion", new { id_proveedor, clase = Opcional(clase) });
        }
        #endregion

        #region DEUDAS PROVEEDOR
        public List<vta_DetalleDeudaCDP> getvta_DetalleDeudaCDPByOC(string oc)
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                return conexion.Query<vta_DetalleDeudaCDP>("SELECT * FROM ppr.vta_DetalleDeudaCDP WHERE ordc_num_orden_compra = @oc ORDER BY detc_num_factura, detc_codigo_articulo", new { oc }).ToList();
            }
        }

        public List<MC_PosiblesDeudasProveedor> getDeudasPendientesCorreo()
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // A null flag counts as not sent, like 'N'.
                return conexion.Query<MC_PosiblesDeudasProveedor>("SELECT * FROM dbo.MC_PosiblesDeudasProveedor WHERE coalesce(pdp_correo_enviado, 'N') <> 'S' ORDER BY pdp_orden_compra, pdp_id").ToList();
            }
        }

        public string updateCorreoEnviadoMC_PosiblesDeudasProveedor(string oc)
        {
            // Marks every possible debt of the order at once.
            return Conexion.Ejecutar("UPDATE dbo.MC_PosiblesDeudasProveedor SET pdp_correo_enviado = 'S' WHERE pdp_orden_compra = @oc", new { oc }, "No hay posibles deudas de la orden de compra " + oc);
        }
        #endregion

        /// <summary>
        /// A filter left unset: empty, or the generic laboratory '-99' of the portal's main user; null then.
        /// </summary>
        private static string Opcional(string valor)
        {
            // " -99 " and "   " give null, while " 12 " gives "12".
            return string.IsNullOrWhiteSpace(valor) || valor.Trim() == "-99" ? null : valor.Trim();
        }

        private static DateTime? FechaOpcional(string valor)
        {
            DateTime fecha;
            // Parsed with invariant culture, so "yyyy-MM-dd" text works on any server; unreadable
            // text gives null, which the queries treat as no filter.
            return DateTime.TryParse(valor, CultureInfo.InvariantCulture, DateTimeStyles.None, out fecha) ? fecha : (DateTime?)null;
        }

        // Several numbers in one text, separated by commas or semicolons.
        private static string[] Lista(string valores)
        {
            // "OC1; OC2,OC1, " becomes { "OC1", "OC2" }: trimmed, blanks dropped, duplicates
            // removed in first-seen order.
            return (valores ?? "").Split(',', ';').Select(v => v.Trim()).Where(v => v.Length > 0).Distinct().ToArray();
        }

        private static decimal Numero(XElement elemento)
        {
            // A missing element counts as 0; text that is not an invariant-culture decimal throws,
            // which ProcesarFacturas reports through its catch.
            return elemento == null ? 0 : decimal.Parse(elemento.Value, CultureInfo.InvariantCulture);
        }
    }
}
