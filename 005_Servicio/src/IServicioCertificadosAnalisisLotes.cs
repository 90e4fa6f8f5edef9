using System.Collections.Generic;
using System.Data;
using Entidades;

namespace IServicio
{
    /// <summary>
    /// Certificates of analysis of batches (tbl_CertificadoAnalisisLote) and the data around them.
    /// </summary>
    public interface IServicioCertificadosAnalisisLotes
    {
        string UpdateLoteOFTbl_CertificadoAnalisisLotes(string codigo, string codigo_ean, string lote);
        List<tbl_CertificadoAnalisisLote> FindCertificadoAnalisisLotesByOC(string oc);
        List<tbl_CertificadoAnalisisLote> FindCertificadoAnalisisLotesByArticulosRuc(List<string> codigo_articulos, string ruc);
        List<tbl_CertificadoAnalisisLote> FindCertificadoAnalisisLotesNODigitalizados();
        // The distinct laboratories (id and name) of the certificates, as rows.
        DataTable SelectDistinctLaboratorios();
        string getClaseByOC(string oc);
        tbl_clientes getClienteByRucAndTipo(string ruc);
    }
}
