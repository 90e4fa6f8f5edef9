using System;
using System.Collections.Generic;
using AccesoZALNETRA_API;
using Entidades.Digitalizar;
using Xunit;

namespace AccesoZALNETRAAPI.Tests
{
    // 002's job against the digitalisation API stand-in (./start.sh): fill template 581 and send it,
    // then find it again through the filtered search and the look-up by codigo documental.
    public class DigitalizarDocumentoPruebas
    {
        [Fact]
        public void DocumentoEnviadoSeEncuentraPorFiltroYPorCodigo()
        {
            // The stand-in keeps earlier runs' documents, so the product code is new on each run.
            string producto = "P" + DateTime.Now.Ticks;
            string ruc = "0991234567001";
            D_581_Propiedades datos = new D_581_Propiedades();
            datos.Codigo_producto = producto;
            datos.Descripcion_articulo = "PARACETAMOL 500 MG";
            datos.Proveedor = "LABORATORIOS ANDINOS";
            datos.Proveedor_linea = "ANALGESICOS";
            D_581 documento = new D_581 { propiedades = datos.GetPropiedades, usuarioRegistra = "prueba", origen = "PORTAL" };
            documento.propietario.ciPasRuc = ruc;
            DigitalizarDocumento581 digitalizar = new DigitalizarDocumento581();

            Mensaje mensaje = digitalizar.DigitalizarDocumento_581(documento);

            Assert.Equal(200, mensaje.status_code);
            List<D_581_Consulta> filas = digitalizar.getDocumento581ByFiltro(producto, "", ruc);
            D_581_Consulta fila = Assert.Single(filas);
            Assert.Equal(mensaje.mensaje, fila.CODIGO_DOCUMENTAL);
            Assert.Equal("LABORATORIOS ANDINOS", fila.PROVEEDOR);
            Assert.Equal("ANALGESICOS", fila.PROVEEDOR_LINEA);
            D_581_ConsultarDigitalizado guardado = digitalizar.getDocumento581(mensaje.mensaje);
            Assert.Equal("PARACETAMOL 500 MG", guardado.propiedades.Find(p => p.propiedadNombre == "DESCRIPCION DEL ARTICULO").documentoDatos);
        }
    }
}
