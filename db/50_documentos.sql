-- 50_documentos.sql: what the document, Excel-load and certificate services (ServicioActualizacionDocumentos,
-- ServicioExcel, ServicioCertificadosAnalisisLotes, ServicioDigitalizacion) need beyond 01-03.

SET search_path = ppr, dbo, public;

-- Barcodes with their article (GetVta_CodigosBarraDescripcionByCodigoNombre looks up by code, barcode or name).
CREATE OR REPLACE VIEW ppr.vta_CodigosBarraDescripcion AS
SELECT cb.Compania, cb.codigo, cb.codigo_barra, cb.es_principal, cb.es_caja, a.descripcion, a.marca, a.clase,
       a.numero_idproveedor, a.status
FROM dbo.tbl_articulos_codigosbarra cb
JOIN dbo.tbl_articulos a ON a.Compania = cb.Compania AND a.codigo = cb.codigo;
