using Entidades;
using System.Collections.Generic;
using System;

namespace Servicio
{
    // Methods of IServicioDigitalizacion not written yet: each moves to ServicioDigitalizacion.cs when it is written, and this file goes.
    public partial class ServicioDigitalizacion
    {
        public List<tbl_CertificadoAnalisisLote> FindCertificadoAnalisisLotesPendientesRechazados(string ruc, string clase)
        {
            throw new NotImplementedException();
        }

        public List<tbl_CertificadoAnalisisLote> FindCertificadoAnalisisLotesByFiltro(string codigoBarras, string lote, DateTime fechaIniCarga, DateTime fechaFinCarga, DateTime fechaIniAprobacion, DateTime fechaFinAprobacion, string ruc, string clase)
        {
            throw new NotImplementedException();
        }

        public List<tbl_CertificadoAnalisisLote> FindCertificadoAnalisisLotesByRucAndClase(string ruc, string clase)
        {
            throw new NotImplementedException();
        }

        public tbl_CertificadoAnalisisLote Findtbl_CertificadoAnalisisLoteByID(string id)
        {
            throw new NotImplementedException();
        }

        public List<tbl_CertificadoAnalisisLote> FindCALByProveedorAndEstado(string ruc, string estado)
        {
            throw new NotImplementedException();
        }

        public int FindCALByLoteAndProducto(string ruc, string IDproducto, string IDlote)
        {
            throw new NotImplementedException();
        }

        public string CreateCertificadoAnalisisLote(tbl_CertificadoAnalisisLote cal)
        {
            throw new NotImplementedException();
        }

        public string GuardarArchivoServer(string fileName, byte[] arrayBytes)
        {
            throw new NotImplementedException();
        }

        public void EliminarArchivoServer(string fileName)
        {
            throw new NotImplementedException();
        }

        public void IniciarDigitalizacionCAL(string listgenerica)
        {
            throw new NotImplementedException();
        }

        public string DigitalizarDocumento(string listgenerica)
        {
            throw new NotImplementedException();
        }
    }
}
