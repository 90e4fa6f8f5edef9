/*
 * Reads and updates analysis certificates of batches in ppr.tbl_CertificadoAnalisisLote, and
 * answers the lookups that go with them: laboratories, the class of a purchase order, and a
 * customer by RUC. Each method opens and closes its own connection. The only write reports success
 * or failure as a string rather than throwing.
 */
using Entidades;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dapper;
using IServicio;
using Npgsql;

namespace Servicio
{
    public partial class ServicioCertificadosAnalisisLotes : IServicioCertificadosAnalisisLotes
    {
        public string UpdateLoteOFTbl_CertificadoAnalisisLotes(string codigo, string codigo_ean, string lote)
        {
            // codigo is the certificate's id, codigo_ean the barcode of its product.
            try
            {
                using (NpgsqlConnection conexion = Conexion.Abrir())
                {
                    // Both the id, compared as text, and the barcode must match. A wrong barcode
                    // for an existing id gives the "No existe" text, not an error.
                    return conexion.Execute("UPDATE ppr.tbl_CertificadoAnalisisLote SET cal_lote = @lote WHERE cal_id::varchar = @codigo AND cal_cod_barras_articulo = @codigo_ean",
                        new { codigo, codigo_ean, lote }) > 0 ? "OK" : "No existe el certificado " + codigo + " del producto " + codigo_ean;
                }
            }
            catch (System.Exception ex)
            {
                return ex.Message;
            }
        }

        public List<tbl_CertificadoAnalisisLote> FindCertificadoAnalisisLotesByOC(string oc)
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                return conexion.Query<tbl_CertificadoAnalisisLote>("SELECT * FROM ppr.tbl_CertificadoAnalisisLote WHERE cal_orden_compra = @oc ORDER BY cal_id", new { oc }).ToList();
            }
        }

        public List<tbl_CertificadoAnalisisLote> FindCertificadoAnalisisLotesByArticulosRuc(List<string> codigo_articulos, string ruc)
        {
            // An article by its internal code or its barcode.
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // A null list becomes an empty array, and ANY over it matches nothing, so the
                // result is empty.
                return conexion.Query<tbl_CertificadoAnalisisLote>(@"SELECT * FROM ppr.tbl_CertificadoAnalisisLote WHERE cal_ruc_proveeedor = @ruc
                    AND (cal_cod_interno_documento = ANY(@codigos) OR cal_cod_barras_articulo = ANY(@codigos)) ORDER BY cal_id",
                    new { ruc, codigos = (codigo_articulos ?? new List<string>()).ToArray() }).ToList();
            }
        }

        public List<tbl_CertificadoAnalisisLote> FindCertificadoAnalisisLotesNODigitalizados()
        {
            // Certificates with no codigo documental yet, rejected ones left out.
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // coalesce treats null and empty alike. A certificate with a null state counts as
                // not rejected.
                return conexion.Query<tbl_CertificadoAnalisisLote>(@"SELECT * FROM ppr.tbl_CertificadoAnalisisLote
                    WHERE coalesce(cal_codigo_documental, '') = '' AND coalesce(cal_estado, '') <> 'RECHAZADO' ORDER BY cal_id").ToList();
            }
        }

        public DataTable SelectDistinctLaboratorios()
        {
            // DISTINCT works on the id-name pair, so one laboratory id stored with two names gives
            // two rows.
            return Conexion.Tabla("Laboratorios", "SELECT DISTINCT cal_id_laboratorio, cal_nombre_laboratorio FROM ppr.tbl_CertificadoAnalisisLote ORDER BY cal_nombre_laboratorio, cal_id_laboratorio");
        }

        public string getClaseByOC(string oc)
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // Null when no purchase order has that number.
                return conexion.QueryFirstOrDefault<string>("SELECT clase FROM dbo.tbl_OrdenCompra WHERE numero_orden_compra = @oc", new { oc });
            }
        }

        public tbl_clientes getClienteByRucAndTipo(string ruc)
        {
            // The customer identified by RUC (tipo_idcliente 'R').
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // With several companies holding the customer, the lowest compania is returned;
                // null when none.
                return conexion.QueryFirstOrDefault<tbl_clientes>("SELECT * FROM dbo.tbl_clientes WHERE tipo_idcliente = 'R' AND numero_idcliente = @ruc ORDER BY compania", new { ruc });
            }
        }
    }
}
