/*
 * Calls the deployed service over HTTP through the site's generated client, checking that product
 * types can be read and that a new one can be saved and then read back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Entidades;
using Newtonsoft.Json;
using SitioPortalProveedoresAdmin.wcfProveedor;
using Xunit;

using static Servicio.Tests.BaseDatos;

namespace Servicio.Tests
{
    /// <summary>
    /// The running WCF service (./start.sh: nginx and fastcgi-mono-server4 on 127.0.0.1:8081) through the
    /// site's generated client, as the site's pages call it.
    /// </summary>
    public class ServicioHttpTests
    {
        [Fact]
        public void ElClienteDelSitioLeeYGuardaTiposDeProductoPorHttp()
        {
            // The default WCF message limit is 65536 bytes; raising it to int.MaxValue keeps large
            // JSON list answers from being rejected.
            IwcfProveedorClient cliente = new IwcfProveedorClient(new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue }, new EndpointAddress("http://127.0.0.1:8081/wcfProveedor.svc"));
            // Eight uppercase hex characters from a new Guid give a description no other row
            // should share, which keeps the Single check and the cleanup exact.
            string nombre = "HTTP " + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
            try
            {
                // Expects the existing type "MEDICAMENTOS" in the list, so the read works before
                // anything is written.
                Assert.Contains(JsonConvert.DeserializeObject<List<tbl_TipoProducto>>(cliente.cargarProductos(true)), t => t.tp_descripcion == "MEDICAMENTOS");
                Assert.Equal("OK", cliente.GuardarProductos(new tbl_TipoProducto { tp_descripcion = nombre, tp_estado = "ACTIVO", tp_usuario_creacion = "usuario.demo" }));
                // Exactly one row with the new description proves the save went through once.
                Assert.Single(JsonConvert.DeserializeObject<List<tbl_TipoProducto>>(cliente.cargarProductos(true)).Where(t => t.tp_descripcion == nombre));
            }
            finally
            {
                // Runs even when an assertion fails, so the inserted type never outlives the test.
                Sql("DELETE FROM ppr.tbl_TipoProducto WHERE tp_descripcion = @nombre", new { nombre });
            }
        }
    }
}
