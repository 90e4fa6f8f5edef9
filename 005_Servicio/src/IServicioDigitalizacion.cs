/*
 * Certificate lookups pair the supplier ruc with either clase or estado. The file members take a
 * file name, plus a byte array when saving. Each digitalisation member takes one string,
 * listgenerica, instead of typed arguments.
 */
using System;
using System.Collections.Generic;
using Entidades;

namespace IServicio
{
    /// <summary>
    /// Certificates of analysis sent to the document digitalisation system, and their files on the server.
    /// </summary>
    public interface IServicioDigitalizacion
    {
        List<tbl_CertificadoAnalisisLote> FindCertificadoAnalisisLotesPendientesRechazados(string ruc, string clase);
        /// <summary>
        /// Takes two date ranges, load and approval, as four non-nullable DateTime values, so every
        /// call must supply all four bounds.
        /// </summary>
        List<tbl_CertificadoAnalisisLote> FindCertificadoAnalisisLotesByFiltro(string codigoBarras, string lote, DateTime fechaIniCarga, DateTime fechaFinCarga, DateTime fechaIniAprobacion, DateTime fechaFinAprobacion, string ruc, string clase);
        List<tbl_CertificadoAnalisisLote> FindCertificadoAnalisisLotesByRucAndClase(string ruc, string clase);
        tbl_CertificadoAnalisisLote Findtbl_CertificadoAnalisisLoteByID(string id);
        List<tbl_CertificadoAnalisisLote> FindCALByProveedorAndEstado(string ruc, string estado);
        /// <summary>
        /// Returns an int instead of a list, unlike the other certificate lookups here.
        /// </summary>
        int FindCALByLoteAndProducto(string ruc, string IDproducto, string IDlote);
        string CreateCertificadoAnalisisLote(tbl_CertificadoAnalisisLote cal);
        string GuardarArchivoServer(string fileName, byte[] arrayBytes);
        void EliminarArchivoServer(string fileName);
        void IniciarDigitalizacionCAL(string listgenerica);
        string DigitalizarDocumento(string listgenerica);
    }
}
