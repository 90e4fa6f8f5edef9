/*
 * Exercises the coding queue, which lists requests approved by committee or by quality. Its date
 * filter flags empty dates and narrows by buyer. Returning a request needs a reason, sets DEVUELTO
 * / DEVUELTO COMITE and sends one mail. Approving only opens the coding form and changes no state.
 * Tests that check mail take a CorreosActuales snapshot before acting, so Correos returns only
 * what the action produced.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace Sitio.Tests
{
    // The coding queue over HTTP, on copies of request 1004 (BETA, buyer comprador.uno, user beta.lab) and 1005.
    public class CodificacionProductosPendientesTests
    {
        [Fact]
        public void LaColaTraeLasAprobadasPorComiteYCalidadYElFiltroValidaLasFechas()
        {
            string comite = SolicitudPrueba.Copiar("1004", "EN REVISION", "APROBADO COMITE");
            string calidad = SolicitudPrueba.Copiar("1005", "EN REVISION", "APROBADO CALIDAD");
            try
            {
                Navegador navegador = Navegador.ConSesion();
                navegador.Abrir("CodificacionProductosPendientes.aspx");
                Assert.NotNull(Grilla.Fila(navegador.Html, comite));
                Assert.NotNull(Grilla.Fila(navegador.Html, calidad));

                // With both dates empty, the page marks the start date as wrong; the regex ties
                // the message to the mensajeFechaDesde element.
                navegador.Enviar("btnBuscar", new Dictionary<string, string> { { "txtFechaDesde", "" }, { "txtFechaHasta", "" } });
                Assert.Matches("id=\"[^\"]*mensajeFechaDesde\"[^>]*>Fecha Incorrecta.<", navegador.Html);

                string hoy = DateTime.Today.ToString("yyyy-MM-dd");
                // A range of today only still holds the fresh copies. The buyer filter then keeps
                // the committee copy of 1004 and drops the quality copy of 1005, so the two seeds
                // need different buyers.
                navegador.Enviar("btnBuscar", new Dictionary<string, string> { { "txtFechaDesde", hoy }, { "txtFechaHasta", hoy }, { "dlComprador", "0910000003" } });
                Assert.Contains("success('Filtro aplicado.')", navegador.Html);
                Assert.NotNull(Grilla.Fila(navegador.Html, comite));
                Assert.Null(Grilla.Fila(navegador.Html, calidad));
            }
            finally
            {
                SolicitudPrueba.Borrar(comite);
                SolicitudPrueba.Borrar(calidad);
            }
        }

        // The dialog finds a supplier by its business name, punctuation and all; the supplier another user picks there
        // does not filter this user's queue.
        [Fact]
        public void ElProveedorElegidoPorOtroUsuarioNoFiltraLaCola()
        {
            // The shared helper runs the whole check for this page with the given seed, supplier
            // business name and RUC.
            SolicitudPrueba.ProveedorElegidoPorOtroUsuario("CodificacionProductosPendientes.aspx", "1004", "LABORATORIOS ALFA S.A.", "1790000001001");
        }

        [Fact]
        public void DevolverPideElMotivoYAvisaAlProveedorYAlComprador()
        {
            string id = SolicitudPrueba.Copiar("1004", "EN REVISION", "APROBADO COMITE");
            string[] correos = SolicitudPrueba.CorreosActuales();
            try
            {
                Navegador navegador = Navegador.ConSesion();
                navegador.Abrir("CodificacionProductosPendientes.aspx");
                // Fila finds the row by request id and Campo gives its Devolver button's name;
                // posting it opens the return dialog.
                navegador.Enviar(Grilla.Campo(Grilla.Fila(navegador.Html, id), "$btnDevolver"));
                // An empty reason is refused and the request keeps its state, as the next two
                // asserts check.
                navegador.Enviar("btnConfirmarDevolver", new Dictionary<string, string> { { "txtMensajeDevolver", "" } }, evento: true);
                Assert.Contains("Debe ingresar un motivo por el cual se devuelve la solicitud.", navegador.Html);
                Assert.Equal("EN REVISION|APROBADO COMITE", SolicitudPrueba.Estado(id));

                navegador.Enviar("btnConfirmarDevolver", new Dictionary<string, string> { { "txtMensajeDevolver", "El EAN de la caja no corresponde." } }, evento: true);
                Assert.Contains("La Solicitud #" + id + " ha sido devuelta con éxito", navegador.Html);
                Assert.Null(Grilla.Fila(navegador.Html, id));
                Assert.Equal("DEVUELTO|DEVUELTO COMITE", SolicitudPrueba.Estado(id));
                // Assert.Single checks that exactly one new mail names the id, and returns it for
                // the header checks.
                string correo = Assert.Single(SolicitudPrueba.Correos(correos, id));
                Assert.Contains("To: jorge.benitez@proveedores.example", correo);
                Assert.Contains("Cc: comprador.uno@distribuidora.example", correo);
                Assert.Contains("El EAN de la caja no corresponde.", correo);
            }
            finally
            {
                SolicitudPrueba.Borrar(id);
            }
        }

        [Fact]
        public void AprobarLlevaAlFormularioDeCodificacionSinGuardar()
        {
            string id = SolicitudPrueba.Copiar("1004", "EN REVISION", "APROBADO COMITE");
            try
            {
                Navegador navegador = Navegador.ConSesion();
                navegador.Abrir("CodificacionProductosPendientes.aspx");
                navegador.Enviar(Grilla.Campo(Grilla.Fila(navegador.Html, id), "$btnAprobar"));
                Assert.Contains("$('#modalAprobar').modal('show')", navegador.Html);
                // Confirming lands on the form showing this request number, yet the state is still
                // EN REVISION / APROBADO COMITE: approval here only navigates.
                navegador.Enviar("btnConfirmarAprobar", null, evento: true);
                Assert.EndsWith("FormularioProducto.aspx", navegador.Url);
                Assert.Matches("lblNrosolicitud\"[^>]*>" + id + "<", navegador.Html);
                Assert.Equal("EN REVISION|APROBADO COMITE", SolicitudPrueba.Estado(id));
            }
            finally
            {
                SolicitudPrueba.Borrar(id);
            }
        }
    }
}
