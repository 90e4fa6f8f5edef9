-- 02_vistas.sql: the views (vta_*, VSucursal) and the two procedures of the original database, here
-- PostgreSQL views and SQL functions. Each view has the columns of its entity class in 001_Entidades
-- (lower-cased, since names are unquoted), sometimes followed by the columns the services filter on.
-- Call a function as a table:  SELECT * FROM ppr.pa_CompradoresProveedor(@numero_idproveedor)

SET search_path = ppr, dbo, public;

-- Active branches (getVSucursal; the restrictions of a request point at Compania + Sucursal).
CREATE VIEW dbo.VSucursal AS
SELECT s.Compania, s.Sucursal, s.Nombre
FROM dbo.tbl_sucursal s
WHERE s.estado = 'A';

-- One row per product request, with its product type, supplier, laboratory (descripcion, the class
-- named by sa_laboratorio) and buyer (the employee whose Cedula is sa_numero_idcomprador).
-- sa_fecha_autorizacion_comite is the time of the last APROBADO COMITE in the state log.
-- Extra filter columns: sa_tipoproducto, nombre_razon, li_clase.
CREATE VIEW ppr.vta_CreacionProductos AS
SELECT s.sa_idsolicitud,
       s.sa_laboratorio,
       s.sa_numero_idproveedor,
       s.sa_fecha_solicitud,
       s.sa_descripcion,
       tp.tp_descripcion,
       s.sa_estado,
       p.nombre_comercial,
       (SELECT c.descripcion FROM dbo.tbl_clases c
         WHERE c.clase = s.sa_laboratorio ORDER BY c.Compania LIMIT 1) AS descripcion,
       s.sa_numero_idcomprador,
       s.sa_estado_administrador,
       s.sa_codigo,
       u.Nombre || ' ' || u.Apellido AS nombre_comprador,
       (SELECT max(l.esa_fecha_cambio) FROM ppr.tbl_log_Estado_SolicitudArticulo l
         WHERE l.esa_idsolicitud = s.sa_idsolicitud
           AND l.esa_estado_administrador = 'APROBADO COMITE') AS sa_fecha_autorizacion_comite,
       s.sa_codigoBarra,
       s.sa_costo,
       s.sa_pvf,
       s.sa_pvp,
       s.sa_descuento_producto_nuevo,
       s.sa_descuento_compra,
       s.sa_bonificacion_compra,
       s.sa_tipoProducto,
       p.nombre_razon,
       s.li_clase
FROM ppr.tbl_SolicitudArticulos s
LEFT JOIN ppr.tbl_TipoProducto tp ON tp.tp_id = s.sa_tipoProducto
LEFT JOIN dbo.Proveedor p ON p.numero_idproveedor = s.sa_numero_idproveedor
LEFT JOIN dbo.Usuario u ON u.Cedula = s.sa_numero_idcomprador;

CREATE VIEW ppr.vta_CreacionProductosAdmin AS
SELECT v.sa_idsolicitud, v.sa_laboratorio, v.sa_numero_idproveedor, v.sa_fecha_solicitud, v.sa_descripcion,
       v.tp_descripcion, v.sa_estado, v.nombre_comercial, v.descripcion, v.sa_numero_idcomprador,
       v.sa_estado_administrador, v.sa_codigo, v.nombre_comprador, v.sa_fecha_autorizacion_comite,
       v.sa_tipoProducto, v.nombre_razon, v.li_clase
FROM ppr.vta_CreacionProductos v;

-- Barcodes of exhausted or discontinued articles (status other than G, V, D, I, R): the request form
-- lets a new request reuse them (FormularioProducto.Aprobacion).
CREATE VIEW ppr.vta_codigoBarras_Agotados AS
SELECT cb.codigo_barra, a.codigo, a.descripcion, a.status
FROM dbo.tbl_articulos a
JOIN dbo.tbl_articulos_codigosbarra cb ON cb.Compania = a.Compania AND cb.codigo = a.codigo
WHERE a.status NOT IN ('G', 'V', 'D', 'I', 'R');

-- Laboratories (agreement classes) a supplier's portal users work with: the service filters by
-- numero_idproveedor and by clase (a user's usrpc_clase, or all of them for the generic '-99').
CREATE VIEW ppr.vta_ConveniosUsuariosNoAdministrativos AS
SELECT DISTINCT c.numero_idproveedor, c.tipo_idproveedor, c.clase, c.nombre_corto, c.laboratorio
FROM dbo.Convenios c
WHERE c.estado = 'A';

-- Portal users with their laboratory name and their granted accesses (codes and names, comma-separated).
CREATE VIEW ppr.vta_UsuariosPortalProveedoresNoAdministrativo AS
SELECT u.usrpc_id,
       u.usrpc_numero_idproveedor,
       u.usrpc_tipo_idproveedor,
       u.usrpc_clase,
       coalesce((SELECT c.descripcion FROM dbo.tbl_clases c
                  WHERE c.clase = u.usrpc_clase ORDER BY c.Compania LIMIT 1), u.usrpc_laboratorio) AS laboratorio,
       u.usrpc_nombres_contacto,
       u.usrpc_apellidos_contacto,
       u.usrpc_correo_contacto,
       u.usrpc_telefono_contacto,
       u.usrpc_usuario,
       u.usrpc_clave,
       u.usrpc_estado,
       u.usrpc_usuario_ingreso,
       u.usrpc_usuario_modifico,
       u.usrpc_fecha_ingreso,
       u.usrpc_fecha_modificacion,
       u.usrpc_cambio_clave,
       acc.accesos_descripcion,
       acc.accesos_codigo
FROM ppr.tbl_UsuarioProveedorComprador u
LEFT JOIN LATERAL (
    SELECT string_agg(pa.ppa_descripcion, ', ' ORDER BY aa.aapp_codigo_acceso) AS accesos_descripcion,
           string_agg(aa.aapp_codigo_acceso, ',' ORDER BY aa.aapp_codigo_acceso) AS accesos_codigo
    FROM ppr.tbl_AsignacionAccesosPortalProveedores aa
    LEFT JOIN ppr.tbl_PortalProveedoresAccesos pa ON pa.ppa_codigo_acceso = aa.aapp_codigo_acceso
    WHERE aa.aapp_usuario = u.usrpc_usuario AND coalesce(aa.aapp_estado, true)) acc ON true;

-- Laboratories of a supplier (from its agreements); clase_usuario is the "clase-NOMBRE" label.
CREATE VIEW ppr.vta_ProveedorLaboratorio AS
SELECT DISTINCT c.numero_idproveedor, c.clase, cl.descripcion, c.nombre_corto AS clase_usuario
FROM dbo.Convenios c
LEFT JOIN dbo.tbl_clases cl ON cl.Compania = c.compania AND cl.clase = c.clase
WHERE c.estado = 'A';

-- Articles with their main barcode and the document update requests made for them.
CREATE VIEW ppr.vta_DocumentosArticulos AS
SELECT a.Compania, a.codigo, a.descripcion, a.marca, a.linea, a.clase, a.tipo_idproveedor, a.numero_idproveedor,
       cb.codigo_barra,
       ad.ad_estado AS estado_revision,
       ad.ad_tipo_documento AS tipo_documento,
       coalesce(ad.ad_id, 0) AS id_documento_revision
FROM dbo.tbl_articulos a
LEFT JOIN dbo.tbl_articulos_codigosbarra cb
       ON cb.Compania = a.Compania AND cb.codigo = a.codigo AND cb.es_principal = 'S'
LEFT JOIN ppr.tbl_ActualizacionDocumentos ad ON ad.ad_codigo_producto = a.codigo;

-- Dated documents (td_tipo 'D') of the requests, with the days left until the later of end and
-- extension date; estado VENCIDO (< 0), POR VENCER (<= 30) or VIGENTE. Documents whose dates were not
-- asked for (stored as 2000-01-01) are left out.
CREATE VIEW ppr.vta_DocumentosPorVencer AS
SELECT s.sa_idsolicitud,
       d.dsa_idtipodocumento,
       d.dsa_idtipoproducto,
       d.dsa_iddocumento,
       s.sa_numero_idproveedor,
       s.sa_codigoBarra,
       td.td_descripcion,
       s.sa_descripcion,
       d.dsa_codigodocumento,
       d.dsa_fechainicio,
       d.dsa_fechafin,
       d.dsa_fechaextension,
       d.dsa_tipoarchivo,
       CASE WHEN x.dias < 0 THEN 'VENCIDO' WHEN x.dias <= 30 THEN 'POR VENCER' ELSE 'VIGENTE' END AS estado,
       x.dias AS diferencia_dias
FROM ppr.tbl_DocumentosSolicitudArticulos d
JOIN ppr.tbl_SolicitudArticulos s ON s.sa_idsolicitud = d.dsa_idsolicitud
JOIN ppr.tbl_TipoDocumento td ON td.td_id = d.dsa_idtipodocumento
CROSS JOIN LATERAL (SELECT greatest(d.dsa_fechafin, d.dsa_fechaextension)::date - current_date AS dias) x
WHERE td.td_tipo = 'D' AND d.dsa_fechafin > DATE '2000-01-01';

-- Active technical documents (sanitary registrations ...) of articles that expire within 30 days or
-- have expired; dias = days left until the later of end and extension date.
CREATE VIEW ppr.vta_DocumentosTecnicosPorVencer AS
SELECT t.ars_codigo, t.ars_id, t.ars_registro_sanitario, t.numero_idproveedor, t.nombre_razon,
       t.ars_tipo_documento, t.codigo_barra, t.descripcion, t.ars_fecha_extension, t.ars_fecha_fin, t.dias
FROM (
    SELECT r.ars_codigo, r.ars_id, r.ars_registro_sanitario, a.numero_idproveedor, p.nombre_razon,
           r.ars_tipo_documento, cb.codigo_barra, a.descripcion, r.ars_fecha_extension, r.ars_fecha_fin,
           greatest(r.ars_fecha_fin, r.ars_fecha_extension)::date - current_date AS dias
    FROM dbo.AI_RegistroSanitarioArticulo r
    JOIN dbo.tbl_articulos a ON a.codigo = r.ars_codigo
    LEFT JOIN dbo.Proveedor p ON p.tipo_idproveedor = a.tipo_idproveedor AND p.numero_idproveedor = a.numero_idproveedor
    LEFT JOIN dbo.tbl_articulos_codigosbarra cb
           ON cb.Compania = a.Compania AND cb.codigo = a.codigo AND cb.es_principal = 'S'
    WHERE r.ars_estado = 'A') t
WHERE t.dias <= 30;

-- Document update requests for the report of RevisionDocumentos: ad_codigo is the article code,
-- descripcion the laboratory, ad_dias the days left, estado_articulo the article's status.
-- Extra filter columns: numero_idproveedor, clase, ad_id.
CREATE VIEW ppr.vta_ReporteDocumentos AS
SELECT ad.ad_codigo_producto AS ad_codigo,
       p.nombre_razon,
       cl.descripcion,
       ad.ad_codigo_ean,
       ad.ad_tipo_documento,
       ad.ad_nombre_producto,
       ad.ad_codigo_documento,
       ad.ad_fecha_inicio,
       ad.ad_fecha_fin,
       ad.ad_fecha_extension,
       ad.ad_estado,
       greatest(ad.ad_fecha_fin, ad.ad_fecha_extension)::date - current_date AS ad_dias,
       a.status AS estado_articulo,
       a.numero_idproveedor,
       a.clase,
       ad.ad_id
FROM ppr.tbl_ActualizacionDocumentos ad
LEFT JOIN dbo.tbl_articulos a ON a.codigo = ad.ad_codigo_producto
LEFT JOIN dbo.Proveedor p ON p.tipo_idproveedor = a.tipo_idproveedor AND p.numero_idproveedor = a.numero_idproveedor
LEFT JOIN dbo.tbl_clases cl ON cl.Compania = a.Compania AND cl.clase = a.clase;

-- Invoice lines whose price differs from the purchase order's (the supplier's possible debt).
CREATE VIEW ppr.vta_DetalleDeudaCDP AS
SELECT f.fdc_numero_ordencompra AS ordc_num_orden_compra,
       f.fdc_codigo_articulo_local AS detc_codigo_articulo,
       f.fdc_descripcion_articulo_factura AS detc_nombre_articulo,
       f.fdc_precio_factura AS detc_precio_unitario,
       f.fdc_cantidad_factura AS detc_cantidad,
       f.fdc_bonificacion_factura AS detc_bonificacion,
       coalesce(f.fdc_dsc1_factura, 0) + coalesce(f.fdc_dsc2_factura, 0) AS detc_descuento,
       f.fdc_total_factura AS detc_valor_total,
       coalesce(f.fdc_precio_factura, 0) - coalesce(f.fdc_precio_orden_compra, 0) AS detc_diff_unitaria,
       f.fac_numero_factura AS detc_num_factura,
       f.fac_numero_idproveedor AS dpr_id_proveedor
FROM ppr.tbl_FacturaDetalleCuadre f
WHERE coalesce(f.fdc_precio_factura, 0) <> coalesce(f.fdc_precio_orden_compra, 0);

-- pa_CompradoresProveedor(numero_idproveedor): every active buyer (rol COMPRADOR), whether it buys for
-- that supplier (es_comprador, with tipo_comprador Principal/Alterno), its name and the name of its
-- assigned assistant (comprador_asignado). With '' every buyer comes back with es_comprador false.
CREATE FUNCTION ppr.pa_CompradoresProveedor(numero_idproveedor varchar)
RETURNS TABLE (numero_idcomprador varchar, tipo_comprador varchar, es_comprador boolean,
               comprador_asignado varchar, nombre_completo varchar, nombre_completo_comasignado varchar,
               tipo_idcomprador varchar)
LANGUAGE sql STABLE AS $$
    SELECT c.numero_idcomprador,
           coalesce(pc.tipo_comprador, 'Ninguno'),
           pc.numero_idcomprador IS NOT NULL,
           coalesce(c.comprador_asignado, ''),
           coalesce(u.Nombre || ' ' || u.Apellido, c.numero_idcomprador) AS nombre,
           coalesce(ua.Nombre || ' ' || ua.Apellido, ''),
           c.tipo_idcomprador
    FROM dbo.tbl_compradores c
    LEFT JOIN dbo.Usuario u ON u.Cedula = c.numero_idcomprador
    LEFT JOIN dbo.Usuario ua ON ua.Cedula = c.comprador_asignado
    LEFT JOIN dbo.proveedores_compradores pc
           ON pc.compania = c.compania AND pc.tipo_idcomprador = c.tipo_idcomprador
          AND pc.numero_idcomprador = c.numero_idcomprador AND pc.numero_idproveedor = $1
    WHERE c.estado = 'A' AND c.rol = 'COMPRADOR'
    ORDER BY nombre
$$;

-- pa_VerificarExistenciaCodigoBarra(codigo_barra): the barcode, once, when an existing article
-- (status G, V, D, I or R) carries it; no row otherwise. Same test as the site's inline SQL
-- (frmCreacionSolicitudNueva.Carga, IngresoInformacionSolicitud.Controles).
CREATE FUNCTION ppr.pa_VerificarExistenciaCodigoBarra(codigo_barra varchar)
RETURNS TABLE (codigoBarra varchar)
LANGUAGE sql STABLE AS $$
    SELECT DISTINCT cb.codigo_barra
    FROM dbo.tbl_articulos a
    JOIN dbo.tbl_articulos_codigosbarra cb ON cb.Compania = a.Compania AND cb.codigo = a.codigo
    WHERE a.status IN ('G', 'V', 'D', 'I', 'R') AND cb.codigo_barra = $1
$$;
