/*
 * Checks the supplier's request list and the pages it leads to. Each test works on a fresh copy
 * made by SolicitudPrueba.Copiar, which its finally block removes. The tests cover which copies
 * appear for beta.lab, the date, state and type filters, and the redirect to Login.aspx without a
 * valid session. They also cover the returned-request message dialog, the Editar link into the
 * form and the new-request button that reserves a number.
 */
using System;
using System.Collections.Generic;
using Dapper;
using Npgsql;
using Xunit;

namespace Sitio.Tests
{
    // The supplier's list of requests over HTTP (?user=beta.lab), on copies of 1006 (BETA, ALIMENTOS, returned by acquisitions).
    public class EstadoSolicitudesTests
    {
        /// <summary>
        /// The user in the query string must match the supplier who is signed in, otherwise the
        /// page sends the browser to Login.aspx.
        /// </summary>
        private const string Pagina = "EstadoSolicitudes.aspx?user=beta.lab";

        [Fact]
        public void ListaLasSolicitudesDelProveedorYLasFiltra()
        {
            string devuelta = SolicitudPrueba.Copiar("1006", "DEVUELTO", "DEVUELTO ADQUISICION");
            // A copy of 1002 in the same state must still stay out of beta.lab's list.
            string ajena = SolicitudPrueba.Copiar("1002", "DEVUELTO", "DEVUELTO ADQUISICION");
            try
            {
                // Opens a session through the supplier login with beta.lab's credentials before
                // the list is requested.
                Navegador navegador = Navegador.ConSesion("beta.lab", "Beta.2024", "loguin1.aspx");
                navegador.Abrir(Pagina);
                Assert.NotNull(Grilla.Fila(navegador.Html, devuelta));
                Assert.Null(Grilla.Fila(navegador.Html, ajena));

                // The range runs from yesterday to today so that the copy just made falls inside
                // it; state RECHAZADO differs from the copy's DEVUELTO, so the copy is filtered
                // out first.
                Dictionary<string, string> filtro = new Dictionary<string, string> { { "txtFechaDesde", DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd") },
                    { "txtFechaHasta", DateTime.Today.ToString("yyyy-MM-dd") }, { "ddlEstado", "RECHAZADO" }, { "ddlTipoProducto", "3" } };
                navegador.Enviar("btnBuscar", filtro);
                Assert.Null(Grilla.Fila(navegador.Html, devuelta));
                // Only the state changes, so the copy reappearing shows that the state filter
                // alone decided it.
                filtro["ddlEstado"] = "DEVUELTO";
                navegador.Enviar("btnBuscar", filtro);
                Assert.NotNull(Grilla.Fila(navegador.Html, devuelta));
                Assert.Contains("success('Filtro Aplicado')", navegador.Html);
                // A month and a day that cannot exist, so the page rejects the date with the
                // message beside the From field.
                filtro["txtFechaDesde"] = "2024-13-45";
                navegador.Enviar("btnBuscar", filtro);
                Assert.Matches("id=\"[^\"]*mensajeFechaDesde\"[^>]*>Fecha Incorrecta o Futura.<", navegador.Html);
            }
            finally
            {
                SolicitudPrueba.Borrar(devuelta);
                SolicitudPrueba.Borrar(ajena);
            }
        }

        [Fact]
        public void UnUsuarioInactivoLlevaAlIngreso()
        {
            Navegador navegador = new Navegador();
            navegador.Abrir("EstadoSolicitudes.aspx?user=beta.inactivo");
            Assert.EndsWith("Login.aspx", navegador.Url);
        }

        // The supplier pages open by user name only for the supplier signed in on the session.
        [Fact]
        public void SinSesionOConOtroProveedorLlevaAlIngreso()
        {
            Navegador navegador = new Navegador();
            // Each of the three supplier pages redirects when no one is signed in.
            foreach (string pagina in new[] { Pagina, "IngresoInformacionSolicitud.aspx?user=beta.lab&id=1006", "frmCreacionSolicitudNueva.aspx?user=beta.lab&id=1006" })
            {
                navegador.Abrir(pagina);
                Assert.EndsWith("Login.aspx", navegador.Url);
            }
            // Signed in as alfa.lab, beta.lab's list is refused as well.
            navegador = Navegador.ConSesion("alfa.lab", "Alfa.2024", "loguin1.aspx");
            navegador.Abrir(Pagina);
            Assert.EndsWith("Login.aspx", navegador.Url);
        }

        [Fact]
        public void MuestraElMensajeDeLaDevolucion()
        {
            string id = SolicitudPrueba.Copiar("1006", "DEVUELTO", "DEVUELTO ADQUISICION");
            try
            {
                // The message includes the copy's number, so text found in the dialog can only
                // come from this request.
                using (NpgsqlConnection conexion = Navegador.Conexion())
                    conexion.Execute("UPDATE ppr.tbl_SolicitudArticulos SET sa_mensajeDevuelto = @mensaje WHERE sa_idsolicitud = @id", new { id, mensaje = "Falta la ficha " + id });
                Navegador navegador = Navegador.ConSesion("beta.lab", "Beta.2024", "loguin1.aspx");
                navegador.Abrir(Pagina);
                // Grilla.Imagen picks the row's Mensaje image button, whose post opens the modal
                // with the stored message.
                navegador.Enviar(Grilla.Imagen(Grilla.Fila(navegador.Html, id), "Mensaje"));
                Assert.Contains("Falta la ficha " + id, navegador.Html);
                Assert.Contains("$('#exampleModalCenter').modal('show')", navegador.Html);
            }
            finally
            {
                SolicitudPrueba.Borrar(id);
            }
        }

        [Fact]
        public void EditarAbreLaSolicitudEnElFormulario()
        {
            string id = SolicitudPrueba.Copiar("1006", "DEVUELTO", "DEVUELTO ADQUISICION");
            try
            {
                Navegador navegador = Navegador.ConSesion("beta.lab", "Beta.2024", "loguin1.aspx");
                navegador.Abrir(Pagina);
                // The Editar image of the copy's row posts back and lands on the form for that
                // number.
                navegador.Enviar(Grilla.Imagen(Grilla.Fila(navegador.Html, id), "Editar"));
                Assert.EndsWith("IngresoInformacionSolicitud.aspx?user=beta.lab&id=" + id, navegador.Url);
                // The form shows the same number as the list row, so it loaded the copy and not a
                // new request.
                Assert.Equal(id, FormularioSolicitud.Numero(navegador));
            }
            finally
            {
                SolicitudPrueba.Borrar(id);
            }
        }

        [Fact]
        public void NuevaSolicitudAbreElFormularioConUnNumeroReservado()
        {
            Navegador navegador = Navegador.ConSesion("beta.lab", "Beta.2024", "loguin1.aspx");
            navegador.Abrir(Pagina);
            navegador.Enviar("btnNuevaSolicitud");
            // Read before the try so that the finally block can free the number whatever fails
            // afterwards.
            string id = FormularioSolicitud.Numero(navegador);
            try
            {
                // id=-1 marks a new request, yet its number is reserved, exactly once, in
                // tbl_IdSolicitudes.
                Assert.EndsWith("IngresoInformacionSolicitud.aspx?user=beta.lab&id=-1", navegador.Url);
                using (NpgsqlConnection conexion = Navegador.Conexion())
                    Assert.Equal(1, conexion.QuerySingle<int>("SELECT count(*) FROM ppr.tbl_IdSolicitudes WHERE sa_idsolicitud = @id", new { id }));
            }
            finally
            {
                // FormularioSolicitud.Borrar also deletes the number's row in tbl_IdSolicitudes.
                FormularioSolicitud.Borrar(id);
            }
        }
    }
}
