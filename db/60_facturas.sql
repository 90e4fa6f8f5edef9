-- 60_facturas.sql: what the invoice, purchase-order, supplier-article and document-expiry services
-- (ServicioFacturas.Facturacion.cs) need beyond 01-03, and its seed.
--
-- PURCHASE ORDERS (dbo.tbl_OrdenCompra + dbo.tbl_OrdenCompraDetalle; totals in ppr.vta_OrdenCompra):
--   4500001 ALFA class 101  PARACETAMOL 100 + 10 bonus at 2.00            invoiced by the seeded 001-001-000012345
--   4500002 ALFA class 101  PARACETAMOL 200 at 2.00, IBUPROFENO 50 at 3.00 -10% (IVA 15%), JARABE 24 at 2.50,
--                           LORATADINA 30 at 1.50 (ALFA invoices it in boxes of 10)           pending, NUEVA
--   4500003 BETA  class 201  LECHE 40 + 4 bonus at 12.00                                       pending, NUEVA
-- An order's estado is NUEVA until the supplier downloads it (DESCARGADA, setCambioEstadoOrdenesCompra);
-- the views show FACTURADA once an invoice line points at it.

SET search_path = ppr, dbo, public;

CREATE TABLE dbo.tbl_OrdenCompra (
    numero_orden_compra varchar(20) PRIMARY KEY,
    compania varchar(10) NOT NULL DEFAULT '002',
    sucursal varchar(10),
    tipo_idproveedor varchar(2) NOT NULL,
    numero_idproveedor varchar(20) NOT NULL,
    clase varchar(10),
    numero_idcomprador varchar(20),
    usuario_ingreso_oc varchar,
    fecha_orden_compra timestamp NOT NULL DEFAULT localtimestamp,
    fecha_ingreso_mercaderia timestamp,
    fecha_modificacion timestamp,
    tipo varchar(20) NOT NULL DEFAULT 'NORMAL',
    estado varchar(20) NOT NULL DEFAULT 'NUEVA',
    numero_documento_bonificacion varchar(20),
    estado_bonificacion varchar(20)
);

-- Discounts are percentages applied one after the other; configuracion_iva is the SRI IVA code (0 = 0%, 4 = 15%).
CREATE TABLE dbo.tbl_OrdenCompraDetalle (
    numero_orden_compra varchar(20) NOT NULL,
    item integer NOT NULL,
    codigo_articulo varchar(20) NOT NULL,
    cantidad_pedida numeric(18,4) NOT NULL,
    bonificacion_pedida numeric(18,4) NOT NULL DEFAULT 0,
    precio numeric(18,4) NOT NULL,
    dsc1 numeric(9,4) NOT NULL DEFAULT 0,
    dsc2 numeric(9,4) NOT NULL DEFAULT 0,
    dsc3 numeric(9,4) NOT NULL DEFAULT 0,
    configuracion_iva varchar(2) NOT NULL DEFAULT '0',
    impuesto_verde varchar(1) NOT NULL DEFAULT 'N',
    cantidad_recibida numeric(18,4) NOT NULL DEFAULT 0,
    bonificacion_recibida numeric(18,4) NOT NULL DEFAULT 0,
    PRIMARY KEY (numero_orden_compra, item)
);

-- How a supplier invoices an article: agrupa 'S' = in packs of cantidad order units (unidad_oc).
CREATE TABLE ppr.tbl_ArticuloUnidadProveedor (
    aup_tipo_idproveedor varchar(2) NOT NULL,
    aup_numero_idproveedor varchar(20) NOT NULL,
    aup_codigo varchar(20) NOT NULL,
    aup_agrupa varchar(1) NOT NULL DEFAULT 'N',
    aup_cantidad integer NOT NULL DEFAULT 1,
    aup_unidad_oc varchar NOT NULL DEFAULT 'UNIDAD',
    aup_fecha_registro timestamp NOT NULL DEFAULT localtimestamp,
    PRIMARY KEY (aup_tipo_idproveedor, aup_numero_idproveedor, aup_codigo)
);

-- SRI printing authorisations of a supplier's pre-printed invoices (IngresarAutorizacion).
CREATE TABLE ppr.tbl_AutorizacionFacturaProveedor (
    afp_tipo_idproveedor varchar(2) NOT NULL,
    afp_numero_idproveedor varchar(20) NOT NULL,
    afp_serie varchar(10) NOT NULL,
    afp_numero_autorizacion varchar(60) NOT NULL,
    afp_rango_inicial integer NOT NULL,
    afp_rango_final integer NOT NULL,
    afp_fecha_caducidad date NOT NULL,
    afp_fecha_registro timestamp NOT NULL DEFAULT localtimestamp,
    PRIMARY KEY (afp_tipo_idproveedor, afp_numero_idproveedor, afp_serie, afp_numero_autorizacion)
);

-- Order lines with the article's main barcode, unit cost after discounts, line total, the bonus as a
-- discount, the article's active sanitary registration and its class's months of shelf life required.
CREATE VIEW ppr.vta_OrdenCompraDetalle AS
SELECT d.numero_orden_compra, d.item, d.codigo_articulo, cb.codigo_barra, a.descripcion,
       d.cantidad_pedida, d.bonificacion_pedida, d.precio, d.dsc1, d.dsc2, d.dsc3,
       round(d.precio * (1 - d.dsc1 / 100) * (1 - d.dsc2 / 100) * (1 - d.dsc3 / 100), 4) AS costo,
       round(d.cantidad_pedida * d.precio * (1 - d.dsc1 / 100) * (1 - d.dsc2 / 100) * (1 - d.dsc3 / 100), 2) AS total,
       round(100 * d.bonificacion_pedida / nullif(d.cantidad_pedida + d.bonificacion_pedida, 0), 4) AS dsc_bonificacion,
       d.configuracion_iva, d.impuesto_verde, d.cantidad_recibida, d.bonificacion_recibida,
       (SELECT r.ars_registro_sanitario FROM dbo.AI_RegistroSanitarioArticulo r
         WHERE r.ars_codigo = d.codigo_articulo AND r.ars_estado = 'A' ORDER BY r.ars_id DESC LIMIT 1) AS registro_sanitario,
       coalesce(nullif(cl.meses_caducidad, '')::int, 0) AS meses_caducidad
FROM dbo.tbl_OrdenCompraDetalle d
JOIN dbo.tbl_OrdenCompra o ON o.numero_orden_compra = d.numero_orden_compra
LEFT JOIN dbo.tbl_articulos a ON a.Compania = o.compania AND a.codigo = d.codigo_articulo
LEFT JOIN dbo.tbl_clases cl ON cl.Compania = a.Compania AND cl.clase = a.clase
LEFT JOIN dbo.tbl_articulos_codigosbarra cb ON cb.Compania = a.Compania AND cb.codigo = a.codigo AND cb.es_principal = 'S';

-- One row per order with its totals (IVA at the company's rate on the lines that carry it), supplier,
-- buyer, laboratory, office and the invoices that point at it.
CREATE VIEW ppr.vta_OrdenCompra AS
SELECT o.numero_orden_compra, o.fecha_orden_compra, o.fecha_ingreso_mercaderia, o.fecha_modificacion,
       o.tipo_idproveedor, o.numero_idproveedor, p.nombre_razon AS proveedor, o.clase, cl.descripcion AS laboratorio,
       coalesce(u.Nombre || ' ' || u.Apellido, o.numero_idcomprador) AS comprador, o.usuario_ingreso_oc,
       s.Nombre AS nombre_oficina, o.tipo, o.numero_documento_bonificacion, o.estado_bonificacion,
       CASE WHEN f.nro_facturas IS NULL THEN o.estado ELSE 'FACTURADA' END AS estado, f.nro_facturas,
       t.subtotal, t.subtotal - t.base_iva - t.base_noiva AS descuento, t.base_iva, t.base_noiva,
       round(t.base_iva * c.iva / 100, 2) AS iva, t.base_iva + t.base_noiva + round(t.base_iva * c.iva / 100, 2) AS total,
       t.total_cantidad_pedida, t.total_cant_bonif_pedida, t.cantidad_recibido, t.bonificacion_recibido, t.total_recibido
FROM dbo.tbl_OrdenCompra o
JOIN dbo.Companias c ON c.Compania = o.compania
LEFT JOIN dbo.Proveedor p ON p.tipo_idproveedor = o.tipo_idproveedor AND p.numero_idproveedor = o.numero_idproveedor
LEFT JOIN dbo.tbl_clases cl ON cl.Compania = o.compania AND cl.clase = o.clase
LEFT JOIN dbo.Usuario u ON u.Cedula = o.numero_idcomprador
LEFT JOIN dbo.tbl_sucursal s ON s.Compania = o.compania AND s.Sucursal = o.sucursal
LEFT JOIN LATERAL (SELECT string_agg(DISTINCT fdc.fac_numero_factura, ',') AS nro_facturas FROM ppr.tbl_FacturaDetalleCuadre fdc
                    WHERE fdc.fdc_numero_ordencompra = o.numero_orden_compra) f ON true
CROSS JOIN LATERAL (
    SELECT coalesce(sum(round(d.cantidad_pedida * d.precio, 2)), 0) AS subtotal,
           coalesce(sum(d.total) FILTER (WHERE d.configuracion_iva <> '0'), 0) AS base_iva,
           coalesce(sum(d.total) FILTER (WHERE d.configuracion_iva = '0'), 0) AS base_noiva,
           coalesce(sum(d.cantidad_pedida), 0)::int AS total_cantidad_pedida,
           coalesce(sum(d.bonificacion_pedida), 0)::int AS total_cant_bonif_pedida,
           coalesce(sum(d.cantidad_recibida), 0)::int AS cantidad_recibido,
           coalesce(sum(d.bonificacion_recibida), 0) AS bonificacion_recibido,
           coalesce(sum(round(d.cantidad_recibida * d.costo, 2)), 0) AS total_recibido
    FROM ppr.vta_OrdenCompraDetalle d WHERE d.numero_orden_compra = o.numero_orden_compra) t;

-- Technical documents (sanitary registrations ...) of the articles in force, with the days left until the
-- later of end and extension date and the state of the last update request the supplier made for it.
-- tipo_producto is the product type of the request that created the article, when there was one.
CREATE VIEW ppr.vta_ActualizacionDocumentos AS
SELECT a.codigo AS codigo_producto, cb.codigo_barra AS codigo_ean, a.descripcion AS nombre_producto,
       tp.tp_id AS id_tipo_producto, tp.tp_descripcion AS tipo_producto,
       a.tipo_idproveedor, a.numero_idproveedor, a.clase, cl.descripcion AS laboratorio,
       r.ars_id, r.ars_tipo_documento AS tipo_documento, r.ars_registro_sanitario AS codigo_documento,
       r.ars_fecha_inicio AS fecha_inicio, r.ars_fecha_fin AS fecha_fin, r.ars_fecha_extension AS fecha_extension,
       greatest(r.ars_fecha_fin, r.ars_fecha_extension)::date - current_date AS dias,
       (SELECT ad.ad_estado FROM ppr.tbl_ActualizacionDocumentos ad WHERE ad.ad_codigo_producto = a.codigo
           AND ad.ad_tipo_documento = r.ars_tipo_documento ORDER BY ad.ad_id DESC LIMIT 1) AS estado_actualizacion
FROM dbo.AI_RegistroSanitarioArticulo r
JOIN dbo.tbl_articulos a ON a.codigo = r.ars_codigo
LEFT JOIN dbo.tbl_clases cl ON cl.Compania = a.Compania AND cl.clase = a.clase
LEFT JOIN dbo.tbl_articulos_codigosbarra cb ON cb.Compania = a.Compania AND cb.codigo = a.codigo AND cb.es_principal = 'S'
LEFT JOIN ppr.tbl_SolicitudArticulos s ON s.sa_codigo = a.codigo
LEFT JOIN ppr.tbl_TipoProducto tp ON tp.tp_id = s.sa_tipoProducto
WHERE r.ars_estado = 'A';

------------------------------------------------------------------------------------------------------
-- Seed
------------------------------------------------------------------------------------------------------

INSERT INTO dbo.tbl_OrdenCompra (numero_orden_compra, sucursal, tipo_idproveedor, numero_idproveedor, clase, numero_idcomprador,
    usuario_ingreso_oc, fecha_orden_compra, fecha_ingreso_mercaderia, fecha_modificacion, estado) VALUES
('4500001', '004', 'R', '1790000001001', '101', '0910000001', 'usuario.demo', date_trunc('day', localtimestamp) - interval '12 days',
 date_trunc('day', localtimestamp) - interval '7 days', date_trunc('day', localtimestamp) - interval '7 days', 'DESCARGADA'),
('4500002', '004', 'R', '1790000001001', '101', '0910000001', 'usuario.demo', date_trunc('day', localtimestamp) - interval '2 days',
 NULL, date_trunc('day', localtimestamp) - interval '2 days', 'NUEVA'),
('4500003', '001', 'R', '1790000002001', '201', '0910000003', 'comprador.uno', date_trunc('day', localtimestamp) - interval '1 day',
 NULL, date_trunc('day', localtimestamp) - interval '1 day', 'NUEVA');

INSERT INTO dbo.tbl_OrdenCompraDetalle (numero_orden_compra, item, codigo_articulo, cantidad_pedida, bonificacion_pedida, precio, dsc1,
    configuracion_iva, cantidad_recibida, bonificacion_recibida) VALUES
('4500001', 1, '100001', 100, 10, 2.00,  0, '0', 100, 10),
('4500002', 1, '100001', 200,  0, 2.00,  0, '0',   0,  0),
('4500002', 2, '100002',  50,  0, 3.00, 10, '4',   0,  0),
('4500002', 3, '100003',  24,  0, 2.50,  0, '0',   0,  0),
('4500002', 4, '100004',  30,  0, 1.50,  0, '0',   0,  0),
('4500003', 1, '200001',  40,  4, 12.00, 0, '0',   0,  0);

INSERT INTO ppr.tbl_ArticuloUnidadProveedor (aup_tipo_idproveedor, aup_numero_idproveedor, aup_codigo, aup_agrupa, aup_cantidad) VALUES
('R', '1790000001001', '100004', 'S', 10);
