-- 03_datos.sql: seed data, the plainest that lets each job of the site and the services be tried.
-- Dates are relative to the day of loading (now()), so "expiring" stays expiring.
--
-- WHO SIGNS IN
--   Employees (dbo.Usuario; passwords live in the EasyLogin stand-in, stubs/EasyLogin/App.config):
--     NombreCorto     Cedula      Name            Password     Modules of application "PPRA"
--     usuario.demo    0910000001  Ana Demo        Demo.2024    all 13: CatalogoCaracteristicas, CatalogoDocumento,
--                                                             CatalogoMedicina, CatalogoProducto, ParametrizadoAtributos,
--                                                             ParametrizadoRetencion, PendientesAdquisiciones,
--                                                             PendientesCodificacion, PendientesComite,
--                                                             PendientesControlados, PendientesInventario, Reporte,
--                                                             CrearUsuario
--     usuario.prueba  0910000002  Pedro Prueba    Prueba.2024  CatalogoProducto, CatalogoMedicina, Reporte only
--                                                             (+ PendientesCodificacion with Habilitado = false and
--                                                             PendientesComite under application "MESA": neither
--                                                             may open those pages)
--     comprador.uno   0910000003  Carla Compras   (none)       buyer only
--     comprador.dos   0910000004  Diego Negocios  (none)       buyer only
--     asistente.compras 0910000005 Elena Asistente (none)      assistant of comprador.uno (getCorreoAsistente)
--   Buyers (dbo.tbl_compradores, compania '002', tipo 'C'): usuario.demo, comprador.uno, comprador.dos.
--   Suppliers (dbo.Proveedor, tipo 'R') and their buyers (dbo.proveedores_compradores):
--     1790000001001 LABORATORIOS ALFA S.A. (ALFA FARMA)    classes 101, 102  Principal usuario.demo, Alterno comprador.uno
--     1790000002001 DISTRIBUIDORA BETA CIA. LTDA. (BETA SALUD) class 201      Principal comprador.uno
--     0990000003001 COSMETICOS GAMMA S.A. (GAMMA BEAUTY)    class 301         Principal comprador.dos, Alterno usuario.demo
--   Supplier portal users (ppr.tbl_UsuarioProveedorComprador; usrpc_clave is the password):
--     usrpc_id usuario        password        supplier       clase estado    cambio_clave
--     1        alfa.admin     1790000001001   ALFA           -99   Activo    S  (generic user, all accesses)
--     2        alfa.lab       Alfa.2024       ALFA           101   Activo    N
--     3        alfa.genericos Alfa.2024       ALFA           102   Activo    N
--     4        beta.lab       Beta.2024       BETA           201   Activo    N
--     5        gamma.lab      Gamma.2024      GAMMA          301   Activo    N
--     6        beta.inactivo  1790000002001   BETA           201   Inactivo  S
--
-- PRODUCT REQUESTS (ppr.tbl_SolicitudArticulos; sa_estado / sa_estado_administrador), each with its barcode
-- (tbl_SolicitudCodigoBarras), its state log and, once sent, its documents:
--   1001 CREADO/CREADO                          ALFA  MEDICAMENTOS             draft
--   1002 EN REVISION/PENDIENTE                  ALFA  MEDICAMENTOS             waits for Adquisiciones
--   1003 EN REVISION/APROBADO ADQUISICION       ALFA  MEDICAMENTOS             Comite and Inventario queues
--   1004 EN REVISION/APROBADO COMITE            BETA  ALIMENTOS                Codificacion, Controlados, Inventario
--   1005 EN REVISION/APROBADO CALIDAD           ALFA  MEDICAMENTOS CONTROLADOS Codificacion queue
--   1006 DEVUELTO/DEVUELTO ADQUISICION          BETA  ALIMENTOS
--   1007 DEVUELTO/DEVUELTO COMITE               GAMMA COSMÉTICOS
--   1008 DEVUELTO/DEVUELTO CODIFICACION         ALFA  MEDICAMENTOS
--   1009 DEVUELTO/DEVUELTO CALIDAD              ALFA  MEDICAMENTOS CONTROLADOS
--   1010 RECHAZADO/RECHAZADO ADQUISICION        GAMMA COSMÉTICOS
--   1011 RECHAZADO/RECHAZADO COMITE             BETA  ALIMENTOS
--   1012 APROBADO/APROBADO CODIFICACION         ALFA  MEDICAMENTOS             coded as article 100004
--   1013 EN REVISION/PENDIENTE                  GAMMA COSMÉTICOS
--   1014 CREADO/CREADO                          BETA  ALIMENTOS                draft
--   1015 EN REVISION/APROBADO COMITE            ALFA  MEDICAMENTOS CONTROLADOS Controlados queue
--   tbl_IdSolicitudes holds 1001..1015 (next id 1016). Templates are documents of request '000000'.
--
-- ARTICLES (dbo.tbl_articulos, compania '002') and barcodes: 100001 V 7861000000011 (+ box 17861000000018),
--   100002 G 7861000000028, 100003 A 7861000000035 (exhausted), 100004 V 7861000010078 (request 1012),
--   200001 V 7862000000017, 300001 D 7863000000013, 300002 X 7863000000020 (discontinued).
-- DOCUMENT UPDATE REQUESTS (ppr.tbl_ActualizacionDocumentos): 1 PENDIENTE (100001 Registro Sanitario),
--   2 PENDIENTE (200001 Notificación Sanitaria), 3 APROBADO (300001 Hoja de seguridad),
--   4 RECHAZADO (100002 BPM), 5 PENDIENTE (300001 Notificación de precios).

SET search_path = ppr, dbo, public;

-- Small sample files for the document columns.
CREATE TEMP TABLE archivo (tipo varchar PRIMARY KEY, datos bytea);
INSERT INTO archivo VALUES
('.pdf', convert_to(E'%PDF-1.4\n1 0 obj <</Type /Catalog /Pages 2 0 R>> endobj\n2 0 obj <</Type /Pages /Kids [3 0 R] /Count 1>> endobj\n3 0 obj <</Type /Page /Parent 2 0 R /MediaBox [0 0 200 100]>> endobj\ntrailer <</Root 1 0 R>>\n%%EOF\n', 'UTF8')),
('.png', decode('iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8z8BQDwAEhQGAhKmMIQAAAABJRU5ErkJggg==', 'base64'));

------------------------------------------------------------------------------------------------------
-- Employees, permissions, company, branches
------------------------------------------------------------------------------------------------------

INSERT INTO dbo.Usuario (NombreCorto, Cedula, Nombre, Apellido, Email, Perfil_Referencia) VALUES
('usuario.demo',      '0910000001', 'Ana',   'Demo',      'usuario.demo@distribuidora.example',      'ADMINISTRADOR'),
('usuario.prueba',    '0910000002', 'Pedro', 'Prueba',    'usuario.prueba@distribuidora.example',    'CONSULTA'),
('comprador.uno',     '0910000003', 'Carla', 'Compras',   'comprador.uno@distribuidora.example',     'COMPRADOR'),
('comprador.dos',     '0910000004', 'Diego', 'Negocios',  'comprador.dos@distribuidora.example',     'COMPRADOR'),
('asistente.compras', '0910000005', 'Elena', 'Asistente', 'asistente.compras@distribuidora.example', 'ASISTENTE');

INSERT INTO dbo.Atribuciones (NombreCorto, Aplicacion, Modulo, Transaccion, Habilitado, ENVIO_POS, rol_id)
SELECT 'usuario.demo', 'PPRA', m, 'ACCESO', true, 'N', 1
FROM unnest(ARRAY['CatalogoCaracteristicas', 'CatalogoDocumento', 'CatalogoMedicina', 'CatalogoProducto',
                  'ParametrizadoAtributos', 'ParametrizadoRetencion', 'PendientesAdquisiciones', 'PendientesCodificacion', 'PendientesComite',
                  'PendientesControlados', 'PendientesInventario', 'Reporte', 'CrearUsuario']) AS m;
INSERT INTO dbo.Atribuciones (NombreCorto, Aplicacion, Modulo, Transaccion, Habilitado, ENVIO_POS, rol_id) VALUES
('usuario.prueba', 'PPRA', 'CatalogoProducto',       'ACCESO', true,  'N', 2),
('usuario.prueba', 'PPRA', 'CatalogoMedicina',       'ACCESO', true,  'N', 2),
('usuario.prueba', 'PPRA', 'Reporte',                'ACCESO', true,  'N', 2),
('usuario.prueba', 'PPRA', 'PendientesCodificacion', 'ACCESO', false, 'N', 2),
('usuario.prueba', 'MESA', 'PendientesComite',       'ACCESO', true,  'N', 2);

INSERT INTO dbo.Companias (Compania, nombre_compania, direccion, RucEmpresa, TelefonoEmpresa, iva) VALUES
('002', 'DISTRIBUIDORA EJEMPLO S.A.', 'AV. PRINCIPAL 100, GUAYAQUIL', '0990000000001', '042000000', 15.00);

INSERT INTO dbo.tbl_sucursal (Compania, Sucursal, Nombre, estado) VALUES
('002', '001', 'MATRIZ GUAYAQUIL', 'A'),
('002', '002', 'QUITO NORTE',      'A'),
('002', '003', 'CUENCA CENTRO',    'A'),
('002', '004', 'BODEGA CENTRAL',   'A'),
('002', '099', 'LOCAL CERRADO',    'I');

------------------------------------------------------------------------------------------------------
-- Suppliers, agreements, contacts, buyers
------------------------------------------------------------------------------------------------------

INSERT INTO dbo.Proveedor (tipo_idproveedor, numero_idproveedor, nombre_razon, nombre_comercial, tipo_proveedor, estatus,
    industria_proveedor, cupo_credito, saldo_actual, ciudad, contacto, pais, contribuyente_especial, plazo_credito,
    excento_iva, convertibilidad, grupo_pertenece, Retiene_fuente, prov_origen, prov_origen_pais,
    prov_pago_tarjeta, prov_exportador_habitual, prov_sin_fines_lucro, prov_rimpe_emprendedores,
    prov_rimpe_negocios_populares, prov_gran_contribuyente) VALUES
('R', '1790000001001', 'LABORATORIOS ALFA S.A.',       'ALFA FARMA',   1, 1, 'FARMACEUTICA', 50000, 12000, 'QUITO',     'MARIO LÓPEZ',    'ECUADOR', '1', 60, 0, 0, 0, 'S', 'LOCAL',   'ECUADOR', false, false, false, false, false, true),
('R', '1790000002001', 'DISTRIBUIDORA BETA CIA. LTDA.', 'BETA SALUD',  1, 1, 'ALIMENTOS',    20000,  3500, 'QUITO',     'JORGE BENÍTEZ',  'ECUADOR', '0', 45, 0, 0, 0, 'S', 'LOCAL',   'ECUADOR', true,  false, false, true,  false, false),
('R', '0990000003001', 'COSMETICOS GAMMA S.A.',        'GAMMA BEAUTY', 1, 1, 'COSMETICA',    15000,     0, 'GUAYAQUIL', 'CARMEN GÁLVEZ',  'ECUADOR', '0', 30, 0, 0, 0, 'S', 'EXTERIOR', 'ESPAÑA', false, true,  false, false, false, false);

INSERT INTO dbo.tbl_clases (Compania, clase, descripcion, meses_caducidad, ENVIO_POS) VALUES
('002', '101', 'LABORATORIO ALFA', '6', 'N'),
('002', '102', 'ALFA GENÉRICOS',   '6', 'N'),
('002', '201', 'BETA NUTRICIÓN',   '3', 'N'),
('002', '301', 'GAMMA COSMÉTICA',  '6', 'N');

INSERT INTO dbo.tbl_lineas (Compania, linea, clase, descripcion) VALUES
('002', '10', '101', 'ALFA - LÍNEA ÉTICA'),
('002', '20', '101', 'ALFA - LÍNEA OTC'),
('002', '10', '102', 'ALFA GENÉRICOS - LÍNEA ÉTICA'),
('002', '30', '201', 'BETA - NUTRICIÓN'),
('002', '40', '301', 'GAMMA - CUIDADO PERSONAL');

INSERT INTO dbo.Convenios (id_convenio, nombre_corto, descripcion, estado, compania, tipo_idproveedor, numero_idproveedor,
    fecha_inicio_convenio, fecha_fin_convenio, periocidad_convenio, id_linea, clase, laboratorio) VALUES
('CV-001', '101-LABORATORIO ALFA', 'CONVENIO ANUAL LABORATORIO ALFA', 'A', '002', 'R', '1790000001001', '2024-01-01', '2027-12-31', 'ANUAL', '10', '101', 'LABORATORIO ALFA'),
('CV-002', '102-ALFA GENÉRICOS',   'CONVENIO ANUAL ALFA GENÉRICOS',   'A', '002', 'R', '1790000001001', '2024-01-01', '2027-12-31', 'ANUAL', '10', '102', 'ALFA GENÉRICOS'),
('CV-003', '201-BETA NUTRICIÓN',   'CONVENIO SEMESTRAL BETA',         'A', '002', 'R', '1790000002001', '2024-07-01', '2027-06-30', 'SEMESTRAL', '30', '201', 'BETA NUTRICIÓN'),
('CV-004', '301-GAMMA COSMÉTICA',  'CONVENIO ANUAL GAMMA',            'A', '002', 'R', '0990000003001', '2024-01-01', '2027-12-31', 'ANUAL', '40', '301', 'GAMMA COSMÉTICA'),
('CV-005', '201-BETA NUTRICIÓN',   'CONVENIO VENCIDO BETA',           'I', '002', 'R', '1790000002001', '2022-01-01', '2023-12-31', 'ANUAL', '30', '201', 'BETA NUTRICIÓN');

INSERT INTO dbo.tbl_contactos (id_contactos, tipo_idproveedor, numero_idproveedor, cedula_contacto, nombre_contacto, descripcion, tipo_contacto, estado_contacto) VALUES
(1, 'R', '1790000001001', '1710000001', 'MARIO LÓPEZ',   'JEFE DE PRODUCTO',  'COMERCIAL', 'A'),
(1, 'R', '1790000002001', '1710000002', 'JORGE BENÍTEZ', 'GERENTE COMERCIAL', 'COMERCIAL', 'A'),
(1, 'R', '0990000003001', '0910000010', 'CARMEN GÁLVEZ', 'JEFA DE MARCA',     'COMERCIAL', 'A');

INSERT INTO dbo.tbl_clientes (compania, tipo_idcliente, numero_idcliente, nombre_razon, nombre_comercial, tipo_cliente) VALUES
('002', 'R', '1790000001001', 'LABORATORIOS ALFA S.A.', 'ALFA FARMA', 1);

-- Buyers: comprador_asignado is the buyer's assistant (an employee's Cedula).
INSERT INTO dbo.tbl_compradores (compania, tipo_idcomprador, numero_idcomprador, rol, comprador_asignado, estado, tipo) VALUES
('002', 'C', '0910000001', 'COMPRADOR', '',           'A', 'NEGOCIADOR'),
('002', 'C', '0910000003', 'COMPRADOR', '0910000005', 'A', 'NEGOCIADOR'),
('002', 'C', '0910000004', 'COMPRADOR', '',           'A', 'NEGOCIADOR');

INSERT INTO dbo.proveedores_compradores (compania, tipo_idproveedor, numero_idproveedor, tipo_idcomprador, numero_idcomprador, empleadoid, tipo_comprador) VALUES
('002', 'R', '1790000001001', 'C', '0910000001', 'usuario.demo',  'Principal'),
('002', 'R', '1790000001001', 'C', '0910000003', 'comprador.uno', 'Alterno'),
('002', 'R', '1790000002001', 'C', '0910000003', 'comprador.uno', 'Principal'),
('002', 'R', '0990000003001', 'C', '0910000004', 'comprador.dos', 'Principal'),
('002', 'R', '0990000003001', 'C', '0910000001', 'usuario.demo',  'Alterno');

------------------------------------------------------------------------------------------------------
-- Supplier portal users, accesses, laboratories, logo
------------------------------------------------------------------------------------------------------

INSERT INTO ppr.tbl_UsuarioProveedorComprador (usrpc_id, usrpc_numero_idproveedor, usrpc_tipo_idproveedor, usrpc_clase,
    usrpc_laboratorio, usrpc_nombres_contacto, usrpc_apellidos_contacto, usrpc_correo_contacto, usrpc_telefono_contacto,
    usrpc_usuario, usrpc_clave, usrpc_estado, usrpc_cambio_clave, usrpc_usuario_ingreso, usrpc_fecha_ingreso) VALUES
(1, '1790000001001', 'R', '-99', 'GENÉRICO',         'Rosa',   'Alfaro',  'rosa.alfaro@proveedores.example',   '0991000001', 'alfa.admin',     '1790000001001', 'Activo',   'S', 'usuario.demo', now() - interval '200 days'),
(2, '1790000001001', 'R', '101', 'LABORATORIO ALFA', 'Mario',  'López',   'mario.lopez@proveedores.example',   '0991000002', 'alfa.lab',       'Alfa.2024',     'Activo',   'N', 'usuario.demo', now() - interval '190 days'),
(3, '1790000001001', 'R', '102', 'ALFA GENÉRICOS',   'Lucía',  'Torres',  'lucia.torres@proveedores.example',  '0991000003', 'alfa.genericos', 'Alfa.2024',     'Activo',   'N', 'usuario.demo', now() - interval '150 days'),
(4, '1790000002001', 'R', '201', 'BETA NUTRICIÓN',   'Jorge',  'Benítez', 'jorge.benitez@proveedores.example', '0991000004', 'beta.lab',       'Beta.2024',     'Activo',   'N', 'usuario.demo', now() - interval '180 days'),
(5, '0990000003001', 'R', '301', 'GAMMA COSMÉTICA',  'Carmen', 'Gálvez',  'carmen.galvez@proveedores.example', '0991000005', 'gamma.lab',      'Gamma.2024',    'Activo',   'N', 'usuario.demo', now() - interval '170 days'),
(6, '1790000002001', 'R', '201', 'BETA NUTRICIÓN',   'Raúl',   'Vera',    'raul.vera@proveedores.example',     '0991000006', 'beta.inactivo',  '1790000002001', 'Inactivo', 'S', 'usuario.demo', now() - interval '300 days');

INSERT INTO ppr.tbl_PortalProveedoresAccesos (ppa_codigo_acceso, ppa_descripcion, ppa_estado) VALUES
('admport',    'Administración del portal',          true),
('carglot',    'Carga de lotes',                     true),
('confunimed', 'Configuración de unidades de medida', true),
('consordcom', 'Consulta de órdenes de compra',      true),
('regfact',    'Registro de facturas',               true),
('creaprod',   'Creación de productos',              true),
('cal',        'Certificados de análisis',           true),
('tecnicos',   'Documentos técnicos',                true),
('otros',      'Otros documentos',                   true);

INSERT INTO ppr.tbl_AsignacionAccesosPortalProveedores (aapp_usuario, aapp_codigo_acceso, aapp_estado)
SELECT 'alfa.admin', ppa_codigo_acceso, true FROM ppr.tbl_PortalProveedoresAccesos ORDER BY ppa_codigo_acceso;
INSERT INTO ppr.tbl_AsignacionAccesosPortalProveedores (aapp_usuario, aapp_codigo_acceso, aapp_estado) VALUES
('alfa.lab', 'creaprod', true), ('alfa.lab', 'tecnicos', true), ('alfa.lab', 'cal', true),
('alfa.genericos', 'creaprod', true),
('beta.lab', 'creaprod', true), ('beta.lab', 'consordcom', true), ('beta.lab', 'regfact', true),
('gamma.lab', 'creaprod', true), ('gamma.lab', 'otros', false);

INSERT INTO ppr.tbl_LaboratorioProveedorComprador (numero_idproveedor, tipo_idproveedor, clase, id_contactos, lab_comprador_cdp,
    lab_usuario_proveeedor, lab_clave_proveedor, lab_estado_usuario, lab_usuario_ingreso, lab_fecha_ingreso, lab_cambio_clave) VALUES
('1790000001001', 'R', '101', 1, '0910000001', 'alfa.lab',  'Alfa.2024',  'Activo', 'usuario.demo', now() - interval '190 days', 'N'),
('1790000002001', 'R', '201', 1, '0910000003', 'beta.lab',  'Beta.2024',  'Activo', 'usuario.demo', now() - interval '180 days', 'N'),
('0990000003001', 'R', '301', 1, '0910000004', 'gamma.lab', 'Gamma.2024', 'Activo', 'usuario.demo', now() - interval '170 days', 'N');

INSERT INTO ppr.tbl_PortalProveedoresLogo (ppl_id_proveedor, ppl_nombre_archivo, ppl_logo)
SELECT '1790000001001', 'logo_alfa.png', datos FROM archivo WHERE tipo = '.png';

------------------------------------------------------------------------------------------------------
-- Catalogues of the request form
------------------------------------------------------------------------------------------------------

-- Ids 1-11 are the ones the pages map the names to (IngresoInformacionSolicitud.Controles, frmCreacionSolicitudNueva.Carga).
INSERT INTO ppr.tbl_TipoProducto (tp_id, tp_descripcion, tp_estado, tp_usuario_creacion) VALUES
(1,  'MEDICAMENTOS',                    'ACTIVO',   'usuario.demo'),
(2,  'COSMÉTICOS',                      'ACTIVO',   'usuario.demo'),
(3,  'ALIMENTOS',                       'ACTIVO',   'usuario.demo'),
(4,  'DISPOSITIVOS MÉDICOS-REACTIVOS',  'ACTIVO',   'usuario.demo'),
(5,  'MEDICAMENTOS NATURALES',          'ACTIVO',   'usuario.demo'),
(6,  'MEDICAMENTOS HOMEOPÁTICOS',       'ACTIVO',   'usuario.demo'),
(7,  'BAZAR',                           'ACTIVO',   'usuario.demo'),
(8,  'HIGIENE DOMÉSTICA',               'ACTIVO',   'usuario.demo'),
(9,  'ABSORBENTES DE HIGIENE PERSONAL', 'ACTIVO',   'usuario.demo'),
(10, 'MEDICAMENTOS CONTROLADOS',        'ACTIVO',   'usuario.demo'),
(11, 'ALIMENTOS MASCOTAS',              'ACTIVO',   'usuario.demo'),
(12, 'SUPLEMENTOS DEPORTIVOS',          'INACTIVO', 'usuario.demo');

INSERT INTO ppr.tbl_TipoMedicina (tm_id, tm_descripcion, tm_estado, tm_usuario_creacion) VALUES
(1, 'VENTA LIBRE',       'ACTIVO',   'usuario.demo'),
(2, 'BAJO PRESCRIPCIÓN', 'ACTIVO',   'usuario.demo'),
(3, 'PSICOTRÓPICO',      'ACTIVO',   'usuario.demo'),
(4, 'ESTUPEFACIENTE',    'ACTIVO',   'usuario.demo'),
(5, 'BIOLÓGICO',         'ACTIVO',   'usuario.demo'),
(6, 'MAGISTRAL',         'INACTIVO', 'usuario.demo');

-- 'D' documents; 'P' the screens of the form (CreacionProducto enables a tab by these names). The ids the
-- pages ask for by number: 1, 2, 3, 5, 6, 7, 15, 18, 19 (cargaDocumentos2); those have a template.
INSERT INTO ppr.tbl_TipoDocumento (td_id, td_descripcion, td_estado, td_plantilla, td_tipo, td_usuario_creacion) VALUES
(1,  'CERTIFICADO DE REGISTRO SANITARIO',              'ACTIVO',   true,  'D', 'usuario.demo'),
(2,  'NOTIFICACIÓN SANITARIA COMPLEMENTARIA',          'ACTIVO',   true,  'D', 'usuario.demo'),
(3,  'NOTIFICACIÓN SANITARIA OBLIGATORIA',             'ACTIVO',   true,  'D', 'usuario.demo'),
(4,  'CERTIFICADO DE BUENAS PRÁCTICAS DE MANUFACTURA', 'ACTIVO',   false, 'D', 'usuario.demo'),
(5,  'HOJA DE SEGURIDAD',                              'ACTIVO',   true,  'D', 'usuario.demo'),
(6,  'NOTIFICACIÓN DE PRECIOS',                        'ACTIVO',   true,  'D', 'usuario.demo'),
(7,  'LICENCIA',                                       'ACTIVO',   true,  'D', 'usuario.demo'),
(8,  'DESCRIPCIÓN ARTÍCULO',                           'ACTIVO',   false, 'P', 'usuario.demo'),
(9,  'MEDICINA',                                       'ACTIVO',   false, 'P', 'usuario.demo'),
(10, 'OTROS',                                          'ACTIVO',   false, 'P', 'usuario.demo'),
(11, 'DESCRIPCIONES COMERCIALES',                      'ACTIVO',   false, 'P', 'usuario.demo'),
(12, 'CARGA ARCHIVOS',                                 'ACTIVO',   false, 'P', 'usuario.demo'),
(13, 'DATOS COMERCIALIZACIÓN',                         'ACTIVO',   false, 'P', 'usuario.demo'),
(14, 'CARGA MASIVA',                                   'ACTIVO',   false, 'P', 'usuario.demo'),
(15, 'CARGA DE IMÁGENES',                              'ACTIVO',   true,  'D', 'usuario.demo'),
(16, 'FICHA TÉCNICA',                                  'ACTIVO',   false, 'D', 'usuario.demo'),
(17, 'CERTIFICADO DE ANÁLISIS',                        'ACTIVO',   false, 'D', 'usuario.demo'),
(18, 'PROYECCIÓN DE CONTROLADOS',                      'ACTIVO',   true,  'D', 'usuario.demo'),
(19, 'POSIBLES CLIENTES DE CONTROLADOS',               'ACTIVO',   true,  'D', 'usuario.demo'),
(20, 'CERTIFICADO DE LIBRE VENTA',                     'INACTIVO', false, 'D', 'usuario.demo');

-- One rule for every product type and document/screen; ptp_estado says whether it applies.
INSERT INTO ppr.tbl_ParametrizadoTipoProducto (ptp_id_tipo_producto, ptp_id_documento, ptp_estado,
    ptp_codigo_documento, ptp_fechas_documento, ptp_obligatoriedad)
SELECT tp.tp_id, td.td_id,
       CASE td.td_id
           WHEN 1  THEN tp.tp_id IN (1, 3, 5, 6, 10, 11)
           WHEN 2  THEN tp.tp_id IN (2, 3)
           WHEN 3  THEN tp.tp_id IN (2, 8, 9)
           WHEN 4  THEN tp.tp_id IN (1, 4, 10)
           WHEN 5  THEN tp.tp_id IN (2, 8)
           WHEN 6  THEN tp.tp_id IN (1, 10)
           WHEN 7  THEN tp.tp_id IN (10)
           WHEN 9  THEN tp.tp_id IN (1, 5, 6, 10)
           WHEN 14 THEN tp.tp_id IN (2, 7, 8)
           WHEN 16 THEN tp.tp_id IN (4, 7)
           WHEN 17 THEN tp.tp_id IN (1, 10)
           WHEN 18 THEN tp.tp_id IN (10)
           WHEN 19 THEN tp.tp_id IN (10)
           WHEN 20 THEN false
           ELSE true                                   -- 8, 10, 11, 12, 13 (screens) and 15 (images)
       END,
       td.td_id IN (1, 2, 3, 4, 7),
       td.td_id IN (1, 2, 3, 4, 7),
       td.td_id IN (1, 3, 15, 18)
FROM ppr.tbl_TipoProducto tp CROSS JOIN ppr.tbl_TipoDocumento td
WHERE tp.tp_id <= 11;

INSERT INTO ppr.tbl_TipoUnidadMedida (tu_id, tu_descripcion, tu_estado, tu_usuario_creacion) VALUES
(1, 'UNIDAD', 'Activo', 'usuario.demo'), (2, 'CAJA', 'Activo', 'usuario.demo'), (3, 'FRASCO', 'Activo', 'usuario.demo'),
(4, 'SOBRE', 'Activo', 'usuario.demo'), (5, 'BLÍSTER', 'Activo', 'usuario.demo'), (6, 'GRUESA', 'Inactivo', 'usuario.demo');
INSERT INTO ppr.tbl_TipoEmbalajePrimario (tep_id, tep_descripcion, tep_estado, tep_usuario_creacion) VALUES
(1, 'BLÍSTER', 'Activo', 'usuario.demo'), (2, 'FRASCO DE VIDRIO', 'Activo', 'usuario.demo'), (3, 'FRASCO PLÁSTICO', 'Activo', 'usuario.demo'),
(4, 'TUBO', 'Activo', 'usuario.demo'), (5, 'SOBRE', 'Activo', 'usuario.demo');
INSERT INTO ppr.tbl_TipoEmbalajeSecundario (tes_id, tes_descripcion, tes_estado, tes_usuario_creacion) VALUES
(1, 'CAJA DE CARTÓN', 'Activo', 'usuario.demo'), (2, 'ESTUCHE', 'Activo', 'usuario.demo'), (3, 'FUNDA', 'Activo', 'usuario.demo'),
(4, 'DISPLAY', 'Activo', 'usuario.demo');

-- ATC: level n+1 is found by the first word of the level-n text ('N' -> 'N%' -> N02 ...).
INSERT INTO ppr.tbl_ClasificacionAtc (ca_id, ca_abreviatura, ca_descripcion, ca_clasificacion) VALUES
(1,  'A',       'A TRACTO ALIMENTARIO Y METABOLISMO', 1),
(2,  'N',       'N SISTEMA NERVIOSO', 1),
(3,  'R',       'R SISTEMA RESPIRATORIO', 1),
(4,  'A02',     'A02 AGENTES PARA ALTERACIONES DE LA ACIDEZ', 2),
(5,  'A11',     'A11 VITAMINAS', 2),
(6,  'N02',     'N02 ANALGÉSICOS', 2),
(7,  'N05',     'N05 PSICOLÉPTICOS', 2),
(8,  'R06',     'R06 ANTIHISTAMÍNICOS PARA USO SISTÉMICO', 2),
(9,  'A02B',    'A02B AGENTES CONTRA LA ÚLCERA PÉPTICA', 3),
(10, 'A11G',    'A11G ÁCIDO ASCÓRBICO', 3),
(11, 'N02B',    'N02B OTROS ANALGÉSICOS Y ANTIPIRÉTICOS', 3),
(12, 'N05B',    'N05B ANSIOLÍTICOS', 3),
(13, 'R06A',    'R06A ANTIHISTAMÍNICOS PARA USO SISTÉMICO', 3),
(14, 'A02BC',   'A02BC INHIBIDORES DE LA BOMBA DE PROTONES', 4),
(15, 'A11GA',   'A11GA ÁCIDO ASCÓRBICO SOLO', 4),
(16, 'N02BE',   'N02BE ANILIDAS', 4),
(17, 'N05BA',   'N05BA DERIVADOS DE LA BENZODIAZEPINA', 4),
(18, 'R06AX',   'R06AX OTROS ANTIHISTAMÍNICOS', 4),
(19, 'A02BC01', 'A02BC01 OMEPRAZOL', 5),
(20, 'A11GA01', 'A11GA01 ÁCIDO ASCÓRBICO', 5),
(21, 'N02BE01', 'N02BE01 PARACETAMOL', 5),
(22, 'N05BA12', 'N05BA12 ALPRAZOLAM', 5),
(23, 'R06AX13', 'R06AX13 LORATADINA', 5);

-- Origin 0 is the first row the pages drop; 2-7 filter the countries (tbl_pais_articulo.id_origen);
-- 7 (NO DEFINIDO) has no countries (tests/ServidorSql.Tests adds its own under it).
INSERT INTO ppr.tbl_origen_articulo (id_origen, descripcion, estado) VALUES
(0, 'SIN ORIGEN', 'A'), (1, 'NACIONAL', 'A'), (2, 'AMÉRICA', 'A'), (3, 'ASIA', 'A'), (4, 'ÁFRICA', 'A'),
(5, 'EUROPA', 'A'), (6, 'OCEANÍA', 'A'), (7, 'NO DEFINIDO', 'A');

INSERT INTO ppr.tbl_pais_articulo (id_pais, pais, id_origen) VALUES
(1, 'ECUADOR', 1), (2, 'COLOMBIA', 2), (3, 'ESTADOS UNIDOS', 2), (4, 'MÉXICO', 2), (5, 'CHINA', 3), (6, 'INDIA', 3),
(7, 'SUDÁFRICA', 4), (8, 'EGIPTO', 4), (9, 'ALEMANIA', 5), (10, 'ESPAÑA', 5), (11, 'AUSTRALIA', 6),
(12, 'NUEVA ZELANDA', 6);

-- Article catalogues (id 0 = the first row the pages drop, where they drop one).
INSERT INTO dbo.tbl_unidadmedida (idunidadmedida, descripcion, abreviatura, estado) VALUES
(0, 'NO APLICA', 'N/A', 'A'), (1, 'UNIDAD', 'UND', 'A'), (2, 'CAJA', 'CJA', 'A'), (3, 'DISPLAY', 'DSP', 'A'),
(4, 'PAQUETE', 'PQT', 'A'), (5, 'FRASCO', 'FCO', 'A');
INSERT INTO dbo.tbl_presentacion (idpresentacion, descripcion, abreviatura, estado) VALUES
(0, 'NO APLICA', 'N/A', 'A'), (1, 'TABLETA', 'TAB', 'A'), (2, 'CÁPSULA', 'CAP', 'A'), (3, 'JARABE', 'JBE', 'A'),
(4, 'SUSPENSIÓN', 'SUS', 'A'), (5, 'CREMA', 'CRM', 'A'), (6, 'SOLUCIÓN INYECTABLE', 'INY', 'A'), (7, 'TABLETA EFERVESCENTE', 'TEF', 'A');
INSERT INTO dbo.tbl_concentracion (idconcentracion, descripcion, estado, ENVIO_POS) VALUES
(0, 'NO APLICA', 'A', 'N'), (1, '500 MG', 'A', 'N'), (2, '1 G', 'A', 'N'), (3, '20 MG', 'A', 'N'), (4, '600 MG', 'A', 'N'),
(5, '2 MG', 'A', 'N'), (6, '50 MG', 'A', 'N'), (7, '10 MG', 'A', 'N'), (8, '0.5 MG', 'A', 'N');
INSERT INTO dbo.SI_Condicion_Almacenamiento (coa_id_Condicion, coa_descripcion, coa_estado, ENVIO_POS) VALUES
(0, 'NO APLICA', 'A', 'N'), (1, 'TEMPERATURA AMBIENTE (15-30 °C)', 'A', 'N'), (2, 'REFRIGERACIÓN (2-8 °C)', 'A', 'N'),
(3, 'CONGELACIÓN', 'A', 'N'), (4, 'LUGAR SECO Y FRESCO', 'A', 'N');
INSERT INTO dbo.SI_Via_Administracion (via_id_administracion, via_descripcion, via_abreviatura, via_estado, ENVIO_POS) VALUES
(1, 'ORAL', 'VO', 'A', 'N'), (2, 'TÓPICA', 'TOP', 'A', 'N'), (3, 'INTRAVENOSA', 'IV', 'A', 'N'),
(4, 'INTRAMUSCULAR', 'IM', 'A', 'N'), (5, 'OFTÁLMICA', 'OFT', 'A', 'N');
INSERT INTO dbo.SI_Responsable_Articulo (rea_id_responsable, rea_descripcion, rea_estado, ENVIO_POS) VALUES
(1, 'COMPRAS', 'A', 'N'), (2, 'CALIDAD', 'A', 'N'), (3, 'CODIFICACIÓN', 'A', 'N'), (4, 'COMERCIAL', 'A', 'N');
INSERT INTO dbo.tbl_articulo_consumidor (id_consumidor, descripcion, estado, ENVIO_POS) VALUES
(1, 'ADULTO', 'A', 'N'), (2, 'PEDIÁTRICO', 'A', 'N'), (3, 'GERIÁTRICO', 'A', 'N'), (4, 'MASCOTAS', 'A', 'N'), (5, 'GENERAL', 'A', 'N');
INSERT INTO dbo.tbl_tipo_articulo (id_tipo, descripcion, estado) VALUES
(1, 'MERCADERÍA', 'A'), (2, 'SERVICIO', 'A'), (3, 'VIRTUAL', 'A'), (4, 'PROMOCIONAL', 'A');
INSERT INTO dbo.tbl_familia (idfamilia, descripcion, estado, ENVIO_POS, fla_abreviatura) VALUES
(1, 'ANALGÉSICOS', 'A', 'N', 'ANL'), (2, 'ANTIBIÓTICOS', 'A', 'N', 'ATB'), (3, 'VITAMINAS', 'A', 'N', 'VIT'),
(4, 'DERMOCOSMÉTICA', 'A', 'N', 'DER'), (5, 'NUTRICIÓN', 'A', 'N', 'NUT'), (6, 'CUIDADO PERSONAL', 'A', 'N', 'CPE'),
(7, 'SISTEMA NERVIOSO', 'A', 'N', 'SNC'), (8, 'ANTIALÉRGICOS', 'A', 'N', 'ALG');
INSERT INTO dbo.tbl_marca (idmarca, descripcion, estado) VALUES
(1, 'ALFA', 'A'), (2, 'ALFA GEN', 'A'), (3, 'BETA NUTRI', 'A'), (4, 'GAMMA BEAUTY', 'A'), (5, 'GENÉRICO', 'A');

-- Category tree: one root (cna_codPadre 0).
INSERT INTO dbo.AI_CategoriaNivel2Articulo (cna_codNivel, cna_codPadre, cna_numeroNivel, cna_profundidad, cna_descripcion, cna_criterio, ENVIO_POS) VALUES
(1, 0, 1, 1, 'NIVELES', '', 'N'),
(2, 1, 1, 2, 'FARMACIA', '', 'N'),
(3, 1, 2, 2, 'CONSUMO', '', 'N'),
(4, 2, 1, 3, 'MEDICAMENTOS ÉTICOS', '', 'N'),
(5, 2, 2, 3, 'MEDICAMENTOS DE VENTA LIBRE', '', 'N'),
(6, 3, 1, 3, 'CUIDADO PERSONAL', '', 'N'),
(7, 3, 2, 3, 'ALIMENTOS Y BEBIDAS', '', 'N');

------------------------------------------------------------------------------------------------------
-- Withholding
------------------------------------------------------------------------------------------------------

INSERT INTO dbo.tbl_motivoretencion (motivo_retencion, tipo, descripcion, porcentaje) VALUES
('303', 'F', 'HONORARIOS PROFESIONALES', 10.00),
('312', 'F', 'TRANSFERENCIA DE BIENES MUEBLES DE NATURALEZA CORPORAL', 1.75),
('332', 'F', 'PAGOS NO SUJETOS A RETENCIÓN', 0.00),
('343', 'F', 'OTRAS RETENCIONES APLICABLES EL 1%', 1.00),
('721', 'I', 'RETENCIÓN DEL 10% DEL IVA', 10.00),
('723', 'I', 'RETENCIÓN DEL 20% DEL IVA', 20.00),
('725', 'I', 'RETENCIÓN DEL 30% DEL IVA', 30.00),
('727', 'I', 'RETENCIÓN DEL 70% DEL IVA', 70.00),
('729', 'I', 'RETENCIÓN DEL 100% DEL IVA', 100.00),
('731', 'I', 'RETENCIÓN EN CERO DEL IVA', 0.00);

INSERT INTO ppr.tbl_ParametrizadoCodRetencion (pcr_codigo_atributo_proveedor, pcr_atributo_proveedor, pcr_motivo_retencion_fuente,
    pcr_motivo_retencion_iva, pcr_usuario_actualizacion, pcr_fecha_actualizacion) VALUES
('contr_especial',       'CONTRIBUYENTE ESPECIAL',             '312', '725', 'usuario.demo', now() - interval '30 days'),
('contr_especial_no',    'NO CONTRIBUYENTE ESPECIAL',          '312', '729', 'usuario.demo', now() - interval '30 days'),
('sin_lucro',            'SIN FINES DE LUCRO',                 '332', '',    'usuario.demo', now() - interval '30 days'),
('tarjeta_credito',      'PAGO CON TARJETA DE CRÉDITO',        '332', '0',   'usuario.demo', now() - interval '30 days'),
('expor_habitual',       'EXPORTADOR HABITUAL',                '',    '731', 'usuario.demo', now() - interval '30 days'),
('ice',                  'ICE',                                '312', '',    'usuario.demo', now() - interval '30 days'),
('rimpe_emprendedor',    'RIMPE EMPRENDEDORES',                '343', '729', 'usuario.demo', now() - interval '30 days'),
('rimpe_negociopopular', 'RIMPE NEGOCIOS POPULARES',           '332', '',    'usuario.demo', now() - interval '30 days'),
('gran_contribuyente',   'GRAN CONTRIBUYENTE',                 '312', '0',   'usuario.demo', now() - interval '30 days');

INSERT INTO ppr.tbl_log_ParametrizadoCodRetencion (pcr_codigo_atributo_proveedor, pcr_atributo_proveedor, pcr_motivo_retencion_fuente,
    pcr_motivo_retencion_iva, pcr_usuario_actualizacion, pcr_fecha_actualizacion) VALUES
('contr_especial', 'CONTRIBUYENTE ESPECIAL', '312', '725', 'usuario.demo', now() - interval '30 days');

------------------------------------------------------------------------------------------------------
-- Articles, barcodes, technical documents
------------------------------------------------------------------------------------------------------

INSERT INTO dbo.tbl_articulos (Compania, codigo, descripcion, marca, linea, clase, nombre_corto, tipo_idproveedor, numero_idproveedor, status) VALUES
('002', '100001', 'PARACETAMOL ALFA 500MG TABLETAS X 20', 'ALFA',         '10', '101', 'PARACETAMOL ALFA', 'R', '1790000001001', 'V'),
('002', '100002', 'IBUPROFENO ALFA 400MG TABLETAS X 10',  'ALFA',         '20', '101', 'IBUPROFENO ALFA',  'R', '1790000001001', 'G'),
('002', '100003', 'JARABE ALFA TOS 120ML',                'ALFA',         '20', '101', 'JARABE ALFA',      'R', '1790000001001', 'A'),
('002', '100004', 'LORATADINA ALFA 10MG TABLETAS X 10',   'ALFA',         '20', '101', 'LORATADINA ALFA',  'R', '1790000001001', 'V'),
('002', '200001', 'LECHE BETA NUTRI ORIGINAL 800G',       'BETA NUTRI',   '30', '201', 'LECHE BETA',       'R', '1790000002001', 'V'),
('002', '300001', 'CREMA GAMMA HIDRATANTE 200ML',         'GAMMA BEAUTY', '40', '301', 'CREMA GAMMA',      'R', '0990000003001', 'D'),
('002', '300002', 'SHAMPOO GAMMA CLÁSICO 400ML',          'GAMMA BEAUTY', '40', '301', 'SHAMPOO GAMMA',    'R', '0990000003001', 'X');

INSERT INTO dbo.tbl_articulos_codigosbarra (Compania, codigo, codigo_barra, estado, es_principal, es_caja, ENVIO_POS) VALUES
('002', '100001', '7861000000011',  'A', 'S', 'N', 'N'),
('002', '100001', '17861000000018', 'A', 'N', 'S', 'N'),
('002', '100002', '7861000000028',  'A', 'S', 'N', 'N'),
('002', '100003', '7861000000035',  'A', 'S', 'N', 'N'),
('002', '100004', '7861000010078',  'A', 'S', 'N', 'N'),
('002', '200001', '7862000000017',  'A', 'S', 'N', 'N'),
('002', '300001', '7863000000013',  'A', 'S', 'N', 'N'),
('002', '300002', '7863000000020',  'A', 'S', 'N', 'N');

-- 100001 expires in 20 days, 200001 expired 10 days ago, 300001 in 15 days: the three "por vencer" rows.
INSERT INTO dbo.AI_RegistroSanitarioArticulo (ars_codigo, ars_id, ars_registro_sanitario, ars_fecha_inicio, ars_fecha_fin, ars_estado, ars_tipo_documento, ars_fecha_extension) VALUES
('100001', 1, '1234-MEE-0821',  date_trunc('day', now()) - interval '1800 days', date_trunc('day', now()) + interval '20 days',  'A', 'Registro Sanitario', date_trunc('day', now()) + interval '20 days'),
('100002', 2, '2345-MEE-0922',  date_trunc('day', now()) - interval '400 days',  date_trunc('day', now()) + interval '1400 days', 'A', 'Registro Sanitario', date_trunc('day', now()) + interval '1400 days'),
('200001', 3, '3456-ALN-1022',  date_trunc('day', now()) - interval '1800 days', date_trunc('day', now()) - interval '10 days',  'A', 'Registro Sanitario', date_trunc('day', now()) - interval '10 days'),
('300001', 4, 'NSOC12345-22EC', date_trunc('day', now()) - interval '700 days',  date_trunc('day', now()) + interval '15 days',  'A', 'Notificación Sanitaria Obligatoria', date_trunc('day', now()) + interval '15 days'),
('100004', 5, '4567-MEE-0323',  date_trunc('day', now()) - interval '60 days',   date_trunc('day', now()) + interval '1700 days', 'A', 'Registro Sanitario', date_trunc('day', now()) + interval '1700 days');

INSERT INTO ppr.tbl_EstadoNotificacionDocumento (end_ars_codigo, end_ars_id, end_ars_registro_sanitario, end_estado_vencido, end_estado_caducado, end_fecha_envio, end_destinatario) VALUES
('200001', 3, '3456-ALN-1022', 'S', 'N', now() - interval '2 days', 'jorge.benitez@proveedores.example');

INSERT INTO ppr.tbl_ActualizacionDocumentos (ad_id, ad_codigo_producto, ad_codigo_ean, ad_codigo_documento, ad_tipo_documento, ad_nombre_producto,
    ad_fecha_inicio, ad_fecha_fin, ad_fecha_extension, ad_tipo_archivo, ad_nombre_archivo, ad_data_archivo, ad_modulo,
    ad_fecha_carga, ad_usuario_carga, ad_fecha_modificacion, ad_usuario_modificacion, ad_estado, ad_tipo_actualizacion, ad_razon_rechazo)
SELECT v.id, v.codigo, v.ean, v.coddoc, v.tipodoc, v.nombre,
       date_trunc('day', now()) - v.ini * interval '1 day', date_trunc('day', now()) + v.fin * interval '1 day',
       date_trunc('day', now()) + v.fin * interval '1 day', '.pdf', v.archivo, a.datos, 'DOCUMENTOS',
       now() - v.carga * interval '1 day', v.usuario,
       CASE WHEN v.estado = 'PENDIENTE' THEN NULL ELSE now() - interval '1 day' END,
       CASE WHEN v.estado = 'PENDIENTE' THEN NULL ELSE 'usuario.demo' END,
       v.estado, 'ACTUALIZACION', v.razon
FROM (VALUES
    (1, '100001', '7861000000011', '1234-MEE-0821-R', 'Registro Sanitario',      'PARACETAMOL ALFA 500MG TABLETAS X 20', 5,  1825, 'registro_sanitario_100001.pdf', 3, 'alfa.lab',  'PENDIENTE', NULL),
    (2, '200001', '7862000000017', '3456-ALN-1022-R', 'Notificación Sanitaria',  'LECHE BETA NUTRI ORIGINAL 800G',       2,  1825, 'notificacion_200001.pdf',       2, 'beta.lab',  'PENDIENTE', NULL),
    (3, '300001', '7863000000013', 'HS-300001',       'Hoja de seguridad',       'CREMA GAMMA HIDRATANTE 200ML',         30, 700,  'hoja_seguridad_300001.pdf',     20, 'gamma.lab', 'APROBADO',  NULL),
    (4, '100002', '7861000000028', 'BPM-ALFA-2024',   'BPM',                     'IBUPROFENO ALFA 400MG TABLETAS X 10',  400, 10,  'bpm_alfa.pdf',                  8, 'alfa.lab',  'RECHAZADO', 'El certificado de BPM vence en menos de 30 días.'),
    (5, '300001', '7863000000013', 'NP-300001',       'Notificación de precios', 'CREMA GAMMA HIDRATANTE 200ML',         1,  365,  'precios_300001.pdf',            1, 'gamma.lab', 'PENDIENTE', NULL)
) AS v(id, codigo, ean, coddoc, tipodoc, nombre, ini, fin, archivo, carga, usuario, estado, razon)
JOIN archivo a ON a.tipo = '.pdf';

------------------------------------------------------------------------------------------------------
-- Product requests
------------------------------------------------------------------------------------------------------

-- Per request: id, supplier, product type, buyer, class, line, name, presentation, barcode, brand id,
-- brand, family, form, concentration, active ingredient, ATC ids (levels 1-5), origin, country,
-- cost, pvf, pvp, states, days since it was created, portal user, returned/rejected message, article code.
CREATE TEMP TABLE solicitud_semilla AS
SELECT * FROM (VALUES
 ('1001','1790000001001', 1,'0910000001','101','10','PARACETAMOL ALFA 1G TABLETAS',        'CAJA X 10 TABLETAS', '7861000010016',1,'ALFA',        1,1,2,'PARACETAMOL',     '2','6','11','16','21',1,1,  2.10, 3.00, 3.60,'CREADO',     'CREADO',                 1,'alfa.lab',      '',                                              '',                                     ''),
 ('1002','1790000001001', 1,'0910000001','101','10','IBUPROFENO ALFA 600MG TABLETAS',      'CAJA X 20 TABLETAS', '7861000010023',1,'ALFA',        1,1,4,'IBUPROFENO',      '2','6','11','','',  1,1,  3.20, 4.50, 5.40,'EN REVISION','PENDIENTE',             12,'alfa.lab',      '',                                              '',                                     ''),
 ('1003','1790000001001', 1,'0910000001','102','10','OMEPRAZOL ALFA GEN 20MG CÁPSULAS',    'CAJA X 14 CÁPSULAS', '7861000010030',2,'ALFA GEN',    2,2,3,'OMEPRAZOL',       '1','4','9','14','19',1,1,  1.80, 2.60, 3.10,'EN REVISION','APROBADO ADQUISICION',  20,'alfa.genericos','',                                              '',                                     ''),
 ('1004','1790000002001', 3,'0910000003','201','30','LECHE BETA NUTRI VAINILLA 400G',      'TARRO 400 G',        '7862000010015',3,'BETA NUTRI',  5,0,0,'',                '','','','','',       1,1,  6.50, 8.20, 9.90,'EN REVISION','APROBADO COMITE',       30,'beta.lab',      '',                                              '',                                     ''),
 ('1005','1790000001001',10,'0910000001','101','10','CLONAZEPAM ALFA 2MG TABLETAS',        'CAJA X 30 TABLETAS', '7861000010047',1,'ALFA',        7,1,5,'CLONAZEPAM',      '2','7','12','17','',1,1,  4.00, 5.60, 6.70,'EN REVISION','APROBADO CALIDAD',      40,'alfa.lab',      '',                                              '',                                     ''),
 ('1006','1790000002001', 3,'0910000003','201','30','CEREAL BETA NUTRI INFANTIL 300G',     'CAJA 300 G',         '7862000010022',3,'BETA NUTRI',  5,0,0,'',                '','','','','',       1,1,  3.10, 4.00, 4.80,'DEVUELTO',   'DEVUELTO ADQUISICION',  25,'beta.lab',      'Falta la ficha técnica del producto.',          '',                                     ''),
 ('1007','0990000003001', 2,'0910000004','301','40','CREMA GAMMA FACIAL NOCHE 50ML',       'FRASCO 50 ML',       '7863000010014',4,'GAMMA BEAUTY',4,5,0,'',                '','','','','',       5,10, 9.00,12.50,15.00,'DEVUELTO',   'DEVUELTO COMITE',       35,'gamma.lab',     'El comité pide revisar el precio de venta.',    '',                                     ''),
 ('1008','1790000001001', 1,'0910000001','101','20','VITAMINA C ALFA 1G EFERVESCENTE',     'TUBO X 10 TABLETAS', '7861000010054',1,'ALFA',        3,7,2,'ÁCIDO ASCÓRBICO', '1','5','10','15','20',1,1,  2.40, 3.30, 4.00,'DEVUELTO',   'DEVUELTO CODIFICACION', 45,'alfa.lab',      'Corrija el código de barras de la caja.',       '',                                     ''),
 ('1009','1790000001001',10,'0910000001','101','10','TRAMADOL ALFA 50MG CÁPSULAS',         'CAJA X 10 CÁPSULAS', '7861000010061',1,'ALFA',        1,2,6,'TRAMADOL',        '2','6','','','',    1,1,  3.90, 5.20, 6.20,'DEVUELTO',   'DEVUELTO CALIDAD',      50,'alfa.lab',      'Adjunte el certificado de análisis vigente.',   '',                                     ''),
 ('1010','0990000003001', 2,'0910000004','301','40','SHAMPOO GAMMA ANTICASPA 400ML',       'FRASCO 400 ML',      '7863000010021',4,'GAMMA BEAUTY',6,0,0,'',                '','','','','',       5,10, 4.50, 6.00, 7.20,'RECHAZADO',  'RECHAZADO ADQUISICION', 60,'gamma.lab',     '',                                              'Producto duplicado en el catálogo.',   ''),
 ('1011','1790000002001', 3,'0910000003','201','30','BEBIDA BETA PROTEICA 1L',             'BOTELLA 1 L',        '7862000010039',3,'BETA NUTRI',  5,0,0,'',                '','','','','',       1,1,  2.80, 3.60, 4.30,'RECHAZADO',  'RECHAZADO COMITE',      55,'beta.lab',      '',                                              'No se ajusta a la política de surtido.',''),
 ('1012','1790000001001', 1,'0910000001','101','20','LORATADINA ALFA 10MG TABLETAS',       'CAJA X 10 TABLETAS', '7861000010078',1,'ALFA',        8,1,7,'LORATADINA',      '3','8','13','18','23',1,1,  1.50, 2.20, 2.60,'APROBADO',   'APROBADO CODIFICACION', 70,'alfa.lab',      '',                                              '',                                     '100004'),
 ('1013','0990000003001', 2,'0910000004','301','40','PROTECTOR SOLAR GAMMA FPS50 120ML',   'FRASCO 120 ML',      '7863000010038',4,'GAMMA BEAUTY',4,5,0,'',                '','','','','',       5,10,11.00,15.00,18.00,'EN REVISION','PENDIENTE',              5,'gamma.lab',     '',                                              '',                                     ''),
 ('1014','1790000002001', 3,'0910000003','201','30','GALLETAS BETA INTEGRALES 200G',       'PAQUETE 200 G',      '7862000010046',3,'BETA NUTRI',  5,0,0,'',                '','','','','',       1,1,  1.10, 1.50, 1.80,'CREADO',     'CREADO',                 2,'beta.lab',      '',                                              '',                                     ''),
 ('1015','1790000001001',10,'0910000001','101','10','ALPRAZOLAM ALFA 0.5MG TABLETAS',      'CAJA X 30 TABLETAS', '7861000010085',1,'ALFA',        7,1,8,'ALPRAZOLAM',      '2','7','12','17','22',1,1,  3.60, 5.00, 6.00,'EN REVISION','APROBADO COMITE',       15,'alfa.lab',      '',                                              '',                                     '')
) AS v(id, ruc, tipo, comprador, clase, linea, descripcion, presentacion, ean, idmarca, marca, familia, forma, conc, principio,
       cat1, cat2, cat3, cat4, cat5, origen, pais, costo, pvf, pvp, estado, estado_adm, dias, usuario, devuelto, rechazado, codigo);

INSERT INTO ppr.tbl_SolicitudArticulos (sa_idsolicitud, sa_numero_idproveedor, sa_tipoProducto, sa_numero_idcomprador, sa_laboratorio, sa_origen, sa_descripcion, sa_presentacion, sa_codigoBarraCaja, sa_marca, sa_codigoBarra, sa_masterPack, sa_cantidadMasterPack, sa_condicionAlmacenamiento, sa_tipoMedicamento, sa_clasificacionMedicamento, sa_principioActivo, sa_formaFarmaceutica, sa_concentracion, sa_indicaciones, sa_posologia, sa_contraindicaciones, sa_regimenPrecios, sa_clasificacion1, sa_clasificacion2, sa_clasificacion3, sa_clasificacion4, sa_clasificacion5, sa_cadenaFrio, sa_minCadenaFrio, sa_maxCadenaFrio, sa_recomendaciones, sa_ProductoSimilar, sa_peso, sa_alto, sa_ancho, sa_profundidad, sa_tiempoVidaUtil, sa_grabaIva, sa_grabaIce, sa_impuestoVerde, sa_restringidoDescuento, sa_costo, sa_pvf, sa_pvp, sa_politicaDevolucion, sa_usuario_solicitud, sa_fecha_solicitud, sa_usuario_modificacion, sa_fecha_modificacion, sa_estado, sa_otraMarcaDescripcion, sa_producto_nuevo, sa_reactivacion_producto, sa_codigo, sa_division, sa_adquisicion, sa_venta_fraccion, sa_mensajeDevuelto, sa_mensajeRechazado, li_compania, li_linea, li_clase, sa_estado_administrador, sa_id_familia, sa_modelo, sa_empaque, sa_cantidad_empaque, sa_id_tipo, sa_id_consumidor, sa_deducible, sa_id_via_administracion, sa_codigo_msp, sa_descripcion_cum_msp, sa_cum_rs, sa_autorizacion_distribucion, sa_caducidad_distribucion, sa_vadecum, sa_id_nivel, sa_es_virtual, sa_es_servicio, sa_fac_venta_pos, sa_cantidad_fac_venta_pos, sa_fac_distribucion, sa_cantidad_fac_distribucion, sa_forma_farmaceutica_otra, sa_concentracion_otra, sa_marca_descripcion, sa_responsable_linea, sa_codigoCodificacion, sa_descuento_producto_nuevo, sa_descuento_compra, sa_bonificacion_compra, sa_bd_cantidad, sa_bd_bonificacion, sa_nombre_laboratorio_fabricante, sa_fotosensible, sa_inflamable, sa_efectos_secundarios, sa_id_tipo_unidad_medida, sa_id_tipo_embalaje_primario, sa_id_tipo_embalaje_secundario, sa_cant_embalaje_primario, sa_cant_embalaje_secundario, sa_sabor, sa_aroma, sa_talla, sa_modo_empleo, sa_reemplazo_herencia, sa_codigo_reemplazo, sa_maxTemperatura, id_pais, sa_certificado, sa_itemSftp, sa_formaAgrupada, sa_precioTechoStfp, sa_precioPresentacion, sa_fechaFijacion, sa_envio_muestra, sa_bd_cantidadb, sa_bd_bonificacionb, sa_bd_cantidadc, sa_bd_bonificacionc)
SELECT v.id, v.ruc, v.tipo, v.comprador, v.clase, v.origen, v.descripcion, v.presentacion, '1' || v.ean, v.idmarca, v.ean, 2, 24,
       CASE WHEN v.tipo = 3 THEN 4 ELSE 1 END,
       CASE v.tipo WHEN 1 THEN '2' WHEN 10 THEN '3' ELSE '' END,
       CASE WHEN v.tipo IN (1, 10) THEN 'MARCA' ELSE '' END,
       v.principio, v.forma, v.conc,
       CASE WHEN v.tipo IN (1, 10) THEN 'SEGÚN PRESCRIPCIÓN MÉDICA' ELSE '' END,
       CASE WHEN v.tipo IN (1, 10) THEN 'UNA TABLETA CADA 8 HORAS' ELSE '' END,
       CASE WHEN v.tipo IN (1, 10) THEN 'HIPERSENSIBILIDAD AL PRINCIPIO ACTIVO' ELSE '' END,
       CASE WHEN v.tipo IN (1, 10) THEN 'REGULADO' ELSE 'LIBRE' END,
       v.cat1, v.cat2, v.cat3, v.cat4, v.cat5,
       false, 0, 0, '', '', 0.250, 10.00, 5.00, 3.00, 24,
       v.tipo NOT IN (1, 10), false, false, false, v.costo, v.pvf, v.pvp, 30,
       v.usuario, date_trunc('second', localtimestamp) - v.dias * interval '1 day',
       v.usuario, date_trunc('second', localtimestamp) - v.dias * interval '1 day',
       v.estado, '', true, false, v.codigo, '002-' || v.linea || '-' || v.clase, '', false, v.devuelto, v.rechazado,
       '002', v.linea, v.clase, v.estado_adm,
       v.familia, '', 1, 1, 1, CASE WHEN v.tipo IN (1, 10) THEN 1 ELSE 5 END,
       CASE v.tipo WHEN 3 THEN 'ALIMENTACIÓN' WHEN 2 THEN '' ELSE 'SALUD' END,
       CASE WHEN v.tipo IN (1, 10) THEN 1 ELSE 0 END,
       CASE WHEN v.cat5 <> '' THEN (SELECT ca_abreviatura FROM ppr.tbl_ClasificacionAtc WHERE ca_id = v.cat5::bigint) ELSE '' END,
       '', '', '', NULL, false,
       CASE WHEN v.tipo IN (1, 10) THEN 4 WHEN v.tipo = 3 THEN 7 ELSE 6 END,
       false, false, 0, 0, 0, 0, '', '', v.marca, 1, v.codigo, 0, 0, 0, 0, 0,
       (SELECT p.nombre_razon FROM dbo.Proveedor p WHERE p.numero_idproveedor = v.ruc),
       false, false, '', 2, 1, 1, 10, 1, '', '', '', '', false, '', 30, v.pais, false, 0, '', 0, 0, NULL, false, 0, 0, 0, 0
FROM solicitud_semilla v;

INSERT INTO ppr.tbl_IdSolicitudes (sa_idsolicitud, estado)
SELECT id, 'A' FROM solicitud_semilla ORDER BY id;

INSERT INTO ppr.tbl_SolicitudCodigoBarras (sa_idsolicitud, sca_ean13)
SELECT id, ean FROM solicitud_semilla
UNION ALL SELECT '1002', '7861000010092';

INSERT INTO ppr.tbl_OtraConcentracion (sa_idsolicitud, sa_principioActivo, sa_concentracion) VALUES
('1002', 'CAFEÍNA', '65 MG'),
('1008', 'ZINC', '10 MG');

INSERT INTO ppr.tbl_NivelBonificacion (sa_idsolicitud, sa_nivel, sa_cantidadB, sa_bonificacionB)
SELECT s.id, n.nivel, n.cantidad, n.bonificacion
FROM (VALUES ('1002'), ('1003'), ('1004')) AS s(id)
CROSS JOIN (VALUES ('A', 10, 1), ('B', 20, 3), ('C', 50, 10)) AS n(nivel, cantidad, bonificacion);

INSERT INTO ppr.tbl_SolicitudArticulosRestricciones (sar_idsolicitud, sar_compania, sar_sucursal) VALUES
('1004', '002', '003'),
('1005', '002', '002'),
('1005', '002', '003'),
('1015', '002', '004');

-- State log: the steps each request went through, two days apart from its creation on.
INSERT INTO ppr.tbl_log_Estado_SolicitudArticulo (esa_idsolicitud, esa_estado_proveedor, esa_estado_administrador, esa_usuario_cambio, esa_motivo, esa_fecha_cambio)
SELECT s.id, p.estado, p.estado_adm, CASE WHEN p.paso = 1 THEN s.usuario ELSE 'Ana Demo' END,
       CASE WHEN p.paso = p.ultimo AND s.devuelto <> '' THEN s.devuelto
            WHEN p.paso = p.ultimo AND s.rechazado <> '' THEN s.rechazado
            ELSE p.motivo END,
       date_trunc('second', localtimestamp) - s.dias * interval '1 day' + (2 * p.paso - 1) * interval '1 day'
FROM solicitud_semilla s
JOIN (VALUES
    ('1002', 1, 1, 'EN REVISION', 'PENDIENTE', 'Envío de la solicitud'),
    ('1003', 1, 2, 'EN REVISION', 'PENDIENTE', 'Envío de la solicitud'),
    ('1003', 2, 2, 'EN REVISION', 'APROBADO ADQUISICION', 'Aprobado por Adquisiciones'),
    ('1004', 1, 3, 'EN REVISION', 'PENDIENTE', 'Envío de la solicitud'),
    ('1004', 2, 3, 'EN REVISION', 'APROBADO ADQUISICION', 'Aprobado por Adquisiciones'),
    ('1004', 3, 3, 'EN REVISION', 'APROBADO COMITE', 'Aprobado por el Comité'),
    ('1005', 1, 4, 'EN REVISION', 'PENDIENTE', 'Envío de la solicitud'),
    ('1005', 2, 4, 'EN REVISION', 'APROBADO ADQUISICION', 'Aprobado por Adquisiciones'),
    ('1005', 3, 4, 'EN REVISION', 'APROBADO COMITE', 'Aprobado por el Comité'),
    ('1005', 4, 4, 'EN REVISION', 'APROBADO CALIDAD', 'Aprobado por Calidad'),
    ('1006', 1, 2, 'EN REVISION', 'PENDIENTE', 'Envío de la solicitud'),
    ('1006', 2, 2, 'DEVUELTO', 'DEVUELTO ADQUISICION', ''),
    ('1007', 1, 3, 'EN REVISION', 'PENDIENTE', 'Envío de la solicitud'),
    ('1007', 2, 3, 'EN REVISION', 'APROBADO ADQUISICION', 'Aprobado por Adquisiciones'),
    ('1007', 3, 3, 'DEVUELTO', 'DEVUELTO COMITE', ''),
    ('1008', 1, 4, 'EN REVISION', 'PENDIENTE', 'Envío de la solicitud'),
    ('1008', 2, 4, 'EN REVISION', 'APROBADO ADQUISICION', 'Aprobado por Adquisiciones'),
    ('1008', 3, 4, 'EN REVISION', 'APROBADO COMITE', 'Aprobado por el Comité'),
    ('1008', 4, 4, 'DEVUELTO', 'DEVUELTO CODIFICACION', ''),
    ('1009', 1, 4, 'EN REVISION', 'PENDIENTE', 'Envío de la solicitud'),
    ('1009', 2, 4, 'EN REVISION', 'APROBADO ADQUISICION', 'Aprobado por Adquisiciones'),
    ('1009', 3, 4, 'EN REVISION', 'APROBADO COMITE', 'Aprobado por el Comité'),
    ('1009', 4, 4, 'DEVUELTO', 'DEVUELTO CALIDAD', ''),
    ('1010', 1, 2, 'EN REVISION', 'PENDIENTE', 'Envío de la solicitud'),
    ('1010', 2, 2, 'RECHAZADO', 'RECHAZADO ADQUISICION', ''),
    ('1011', 1, 3, 'EN REVISION', 'PENDIENTE', 'Envío de la solicitud'),
    ('1011', 2, 3, 'EN REVISION', 'APROBADO ADQUISICION', 'Aprobado por Adquisiciones'),
    ('1011', 3, 3, 'RECHAZADO', 'RECHAZADO COMITE', ''),
    ('1012', 1, 4, 'EN REVISION', 'PENDIENTE', 'Envío de la solicitud'),
    ('1012', 2, 4, 'EN REVISION', 'APROBADO ADQUISICION', 'Aprobado por Adquisiciones'),
    ('1012', 3, 4, 'EN REVISION', 'APROBADO COMITE', 'Aprobado por el Comité'),
    ('1012', 4, 4, 'APROBADO', 'APROBADO CODIFICACION', 'Codificado como artículo 100004'),
    ('1013', 1, 1, 'EN REVISION', 'PENDIENTE', 'Envío de la solicitud'),
    ('1015', 1, 3, 'EN REVISION', 'PENDIENTE', 'Envío de la solicitud'),
    ('1015', 2, 3, 'EN REVISION', 'APROBADO ADQUISICION', 'Aprobado por Adquisiciones'),
    ('1015', 3, 3, 'EN REVISION', 'APROBADO COMITE', 'Aprobado por el Comité')
) AS p(id, paso, ultimo, estado, estado_adm, motivo) ON p.id = s.id;

-- Documents of the requests (module CREACION): every sent request has its registration-type document
-- (with code and dates) and a product image; drafts have only an image. Requests in APROBADO ADQUISICION
-- or APROBADO COMITE also have the inventory analysis (module INVENTARIO); controlled ones the projection.
INSERT INTO ppr.tbl_DocumentosSolicitudArticulos (dsa_idtipoproducto, dsa_idsolicitud, dsa_codigodocumento, dsa_fechainicio,
    dsa_fechafin, dsa_fechaextension, dsa_nombrearchivo, dsa_tipoarchivo, dsa_dataarchivo, dsa_modulo, dsa_idtipodocumento)
SELECT d.tipo_producto, d.id, d.codigo, d.inicio, d.fin, d.extension, d.nombre, d.ext, a.datos, d.modulo, d.tipo_documento
FROM (
    SELECT s.tipo AS tipo_producto, s.id,
           'RS-' || s.id AS codigo,
           date_trunc('day', localtimestamp) - interval '300 days' AS inicio,
           date_trunc('day', localtimestamp) + (CASE s.id WHEN '1002' THEN 20 WHEN '1004' THEN -5 ELSE 700 END) * interval '1 day' AS fin,
           date_trunc('day', localtimestamp) + (CASE s.id WHEN '1002' THEN 20 WHEN '1004' THEN -5 ELSE 700 END) * interval '1 day' AS extension,
           'registro_' || s.id || '.pdf' AS nombre, '.pdf' AS ext, 'CREACION' AS modulo,
           CASE WHEN s.tipo = 2 THEN 3 ELSE 1 END AS tipo_documento
    FROM solicitud_semilla s WHERE s.estado <> 'CREADO'
    UNION ALL
    SELECT s.tipo, s.id, '', date_trunc('day', localtimestamp), date_trunc('day', localtimestamp), date_trunc('day', localtimestamp),
           'imagen_' || s.id || '.png', '.png', 'CREACION', -1
    FROM solicitud_semilla s
    UNION ALL
    SELECT s.tipo, s.id, '', date_trunc('day', localtimestamp), date_trunc('day', localtimestamp), date_trunc('day', localtimestamp),
           'analisis_inventario_' || s.id || '.pdf', '.pdf', 'INVENTARIO', -1
    FROM solicitud_semilla s WHERE s.estado_adm IN ('APROBADO ADQUISICION', 'APROBADO COMITE')
    UNION ALL
    SELECT s.tipo, s.id, '', DATE '2000-01-01', DATE '2000-01-01', DATE '2000-01-01',
           'proyeccion_' || s.id || '.pdf', '.pdf', 'CREACION', 18
    FROM solicitud_semilla s WHERE s.tipo = 10
    UNION ALL
    -- Templates: request '000000', module = the document type id (getDocumentoBySolicitudAndModulo("000000", "1")).
    SELECT 0, '000000', '', DATE '2000-01-01', DATE '2000-01-01', DATE '2000-01-01',
           'plantilla_' || td.td_id || '.pdf', '.pdf', td.td_id::varchar, td.td_id
    FROM ppr.tbl_TipoDocumento td WHERE td.td_plantilla
) d
JOIN archivo a ON a.tipo = d.ext
ORDER BY d.id, d.modulo, d.tipo_documento;

------------------------------------------------------------------------------------------------------
-- An invoice with a price difference, its batch, certificate of analysis and possible debt
------------------------------------------------------------------------------------------------------

INSERT INTO ppr.tbl_Facturas (fac_tipo_idproveedor, fac_numero_idproveedor, fac_nombre_razon, fac_nombre_comercial, fac_numero_factura,
    fac_numero_autorizacion, fac_subtotal, fac_base_impuestos, fac_base_sin_impuestos, fac_descuento, fac_fecha_factura,
    fac_impuesto_verde, fac_iva, fac_total, fac_valor_iva, fac_nota_credito, fac_valor_ice, fac_contribuyente_especial,
    fac_codigo_atributo_proveedor, fac_motivo_retencion_fuente, fac_motivo_retencion_iva, fac_fecha_registro, fac_tipo_proceso) VALUES
('R', '1790000001001', 'LABORATORIOS ALFA S.A.', 'ALFA FARMA', '001-001-000012345', '1234567890123456789012345678901234567890123456789',
 210.00, 0.00, 210.00, 0.00, date_trunc('day', localtimestamp) - interval '7 days', 0.00, 0.00, 210.00, 0.00, 'N', 0.00, true,
 'contr_especial', '312', '725', localtimestamp - interval '6 days', 'XML');

INSERT INTO ppr.tbl_FacturaDetalleCuadre (fac_tipo_idproveedor, fac_numero_idproveedor, fdc_numero_ordencompra, fdc_codigo_articulo_local,
    fdc_cod_barras_local, fdc_configuracion_iva_local, fdc_descripcion_articulo_orden_compra, fdc_precio_orden_compra,
    fdc_cantidad_orden_compra, fdc_bonificacion_orden_compra, fdc_dsc1_orden_compra, fdc_dsc2_orden_compra, fdc_precio_total_orden_compra,
    fac_numero_factura, fdc_num_item_factura, fdc_codigo_barra_proveedor, fdc_descripcion_articulo_factura, fdc_configuracion_iva_factura,
    fdc_impuesto_verde_proveedor, fdc_precio_factura, fdc_cantidad_factura, fdc_bonificacion_factura, fdc_dsc1_factura, fdc_dsc2_factura,
    fdc_valor_iva_fact, fdc_total_factura, fdc_observacion) VALUES
('R', '1790000001001', '4500001', '100001', '7861000000011', '0', 'PARACETAMOL ALFA 500MG TABLETAS X 20', 2.00, 100, 10, 0, 0, 200.00,
 '001-001-000012345', 1, '7861000000011', 'PARACETAMOL 500MG X 20', '0', 0, 2.10, 100, 10, 0, 0, 0, 210.00, 'Precio mayor al de la orden');

INSERT INTO ppr.tbl_FacturaDetalleLotes (fdc_numero_ordencompra, fdc_codigo_articulo_local, fac_numero_factura, fdl_registro_sanitario,
    fdl_fecha_elaboracion, fdl_fecha_caducidad, fdl_lote, fdl_cantidad, fdl_bonificacion) VALUES
('4500001', '100001', '001-001-000012345', '1234-MEE-0821', '2024-01-15', '2027-01-15', 'L2401', 110, 0);

INSERT INTO ppr.tbl_CertificadoAnalisisLote (cal_lote, cal_id_laboratorio, cal_nombre_laboratorio, cal_orden_compra, cal_fecha_elaboracion,
    cal_fecha_caducidad, cal_fecha_carga_archivo, cal_cod_interno_documento, cal_cod_barras_articulo, cal_descripcion_prod,
    cal_registro_sanitario, cal_ruc_proveeedor, cal_usuario_proveedor, cal_nombre_proveedor, cal_nombre_documento, cal_tipo_documento,
    cal_estado, cal_mensaje, cal_codigo_documental, cal_fecha_aprobacion, cal_motivo, cal_numero_factura) VALUES
('L2401', '101', 'LABORATORIO ALFA', '4500001', '2024-01-15', '2027-01-15', localtimestamp - interval '5 days', '100001', '7861000000011',
 'PARACETAMOL ALFA 500MG TABLETAS X 20', '1234-MEE-0821', '1790000001001', 'alfa.lab', 'LABORATORIOS ALFA S.A.', 'cal_L2401.pdf', 'CAL',
 'PENDIENTE', '', '', NULL, '', '001-001-000012345');

INSERT INTO dbo.MC_PosiblesDeudasProveedor (pdp_orden_compra, pdp_convenio, pdp_cod_articulo, pdp_nombre_articulo, pdp_conv_precio_compra,
    pdp_conv_costo, pdp_descuento1, pdp_descuento2, pdp_descuento3, pdp_porcentaje_bonificacion, pdp_oc_descuento1, pdp_oc_descuento2,
    pdp_oc_descuento3, pdp_oc_cantidad_bonificacion, pdp_oc_cantidad_solicitada, pdp_oc_precio_compra, pdp_oc_costo, pdp_oc_total_linea,
    pdp_diferencia_conv_oc, pdp_enviado, pdp_cantidad_bonificacion, pdp_oc_porcentaje_bonificacion, pdp_deuda_estimada, pdp_id_motivo,
    pdp_correo_enviado) VALUES
('4500001', 1, '100001', 'PARACETAMOL ALFA 500MG TABLETAS X 20', 2.00, 2.00, 0, 0, 0, 10, 0, 0, 0, 10, 100, 2.10, 2.10, 210.00,
 0.10, 'N', 10, 10, 10.00, 'PRECIO', 'N');

------------------------------------------------------------------------------------------------------
-- Move every identity past the ids seeded above, so an INSERT that leaves the id out gets a new one.
------------------------------------------------------------------------------------------------------
DO $$
DECLARE c record;
BEGIN
    FOR c IN SELECT table_schema, table_name, column_name FROM information_schema.columns
             WHERE is_identity = 'YES' AND table_schema IN ('ppr', 'dbo') LOOP
        EXECUTE format('SELECT setval(pg_get_serial_sequence(%L, %L), coalesce((SELECT max(%I) FROM %I.%I), 0) + 1, false)',
                       quote_ident(c.table_schema) || '.' || quote_ident(c.table_name), c.column_name,
                       c.column_name, c.table_schema, c.table_name);
    END LOOP;
END $$;
