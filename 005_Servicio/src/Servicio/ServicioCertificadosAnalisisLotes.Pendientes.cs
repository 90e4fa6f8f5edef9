using Entidades;
using System.Collections.Generic;
using System.Data;
using System;

namespace Servicio
{
    // Methods of IServicioCertificadosAnalisisLotes not written yet: each moves to ServicioCertificadosAnalisisLotes.cs when it is written, and this file goes.
    public partial class ServicioCertificadosAnalisisLotes
    {
        public string UpdateLoteOFTbl_CertificadoAnalisisLotes(string codigo, string codigo_ean, string lote)
        {
            throw new NotImplementedException();
        }

        public List<tbl_CertificadoAnalisisLote> FindCertificadoAnalisisLotesByOC(string oc)
        {
            throw new NotImplementedException();
        }

        public List<tbl_CertificadoAnalisisLote> FindCertificadoAnalisisLotesByArticulosRuc(List<string> codigo_articulos, string ruc)
        {
            throw new NotImplementedException();
        }

        public List<tbl_CertificadoAnalisisLote> FindCertificadoAnalisisLotesNODigitalizados()
        {
            throw new NotImplementedException();
        }

        public DataTable SelectDistinctLaboratorios()
        {
            throw new NotImplementedException();
        }

        public string getClaseByOC(string oc)
        {
            throw new NotImplementedException();
        }

        public tbl_clientes getClienteByRucAndTipo(string ruc)
        {
            throw new NotImplementedException();
        }
    }
}
