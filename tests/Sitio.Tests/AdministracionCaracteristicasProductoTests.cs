/*
 * These tests drive AdministracionCaracteristicasProducto.aspx through the Navegador and Grilla
 * helpers. They check the returned HTML, and they read PostgreSQL directly through Dapper. One
 * theory runs the same add-then-edit flow for three catalogs, and each data row supplies the text
 * box, save button, grid, table, column prefix and message stem of one catalog. The other tests
 * check that an empty name leaves the unit table unchanged, and that the page sends both a
 * session-less browser and the second user to Login.aspx.
 */
using System;
using System.Collections.Generic;
using Dapper;
using Npgsql;
using Xunit;

namespace Sitio.Tests
{
    public class AdministracionCaracteristicasProductoTests
    {
        [Theory]
        [InlineData("txtNombreUnidadMedida", "btnGuardarUnidadMedida", "gvUnidadMedida", "tbl_TipoUnidadMedida", "tu", "La unidad de medida se")]
        [InlineData("txtEmbalajePrimario", "btnGuardarEmbalajePrimario", "gvEmbalajePrimario", "tbl_TipoEmbalajePrimario", "tep", "El tipo de embalaje primario se")]
        [InlineData("txtEmbalajeSecundario", "btnGuardarEmbalajeSecundario", "gvEmbalajeSecundario", "tbl_TipoEmbalajeSecundario", "tes", "El tipo de embalaje secundario se")]
        public void UnaUnidadOUnEmbalajeSeAgregaYSeEditaEnSuGrilla(string caja, string boton, string grilla, string tabla, string prefijo, string mensaje)
        {
            // An eight-hex-character random suffix keeps the name unique across runs, and the
            // finally block deletes by this name as a prefix, which also covers the edited name.
            string nombre = "Prueba " + Guid.NewGuid().ToString("N").Substring(0, 8);
            Navegador navegador = Navegador.ConSesion();
            try
            {
                navegador.Abrir("AdministracionCaracteristicasProducto.aspx");
                navegador.Enviar(boton, new Dictionary<string, string> { { caja, nombre } });
                Assert.Contains(mensaje + " ingresó correctamente.", navegador.Html);

                // The grid row is looked up by the upper-cased name.
                string fila = Grilla.Fila(navegador.Html, nombre.ToUpper());
                // The Edit command is posted as an event of the grid control itself, with no form
                // fields.
                navegador.Enviar(grilla, null, Grilla.Comando(fila, "Edit"), evento: true);
                // After the edit postback, the row in edit mode is the one that shows a Cancelar
                // link.
                fila = Grilla.Fila(navegador.Html, "Cancelar");
                // This saves through the row's Guardar link, posting the new name in the row's
                // text box and Inactivo in its state drop-down.
                navegador.Enviar(Grilla.Enlace(fila, "Guardar"), new Dictionary<string, string>
                    { { Grilla.Texto(fila), nombre + " editado" }, { Grilla.Campo(fila, "$ddlEstado"), "Inactivo" } }, evento: true);
                Assert.Contains(mensaje + " actualizó correctamente.", navegador.Html);

                // The table prefix builds the column names, and the test expects the state plus
                // usuario.demo as both creator and modifier, the user the default session writes
                // as.
                using (NpgsqlConnection conexion = Navegador.Conexion())
                    Assert.Equal("Inactivo|usuario.demo|usuario.demo", conexion.QuerySingle<string>(
                        $"SELECT concat_ws('|', {prefijo}_estado, {prefijo}_usuario_creacion, {prefijo}_usuario_modificacion) FROM ppr.{tabla} WHERE {prefijo}_descripcion = @d", new { d = nombre + " editado" }));
            }
            finally
            {
                // The delete compares in upper case, so it removes the row whether or not the edit
                // ran and whatever case the row was stored in.
                using (NpgsqlConnection conexion = Navegador.Conexion())
                    conexion.Execute($"DELETE FROM ppr.{tabla} WHERE upper({prefijo}_descripcion) LIKE upper(@nombre) || '%'", new { nombre });
            }
        }

        [Fact]
        public void UnNombreVacioNoSeGuarda()
        {
            Navegador navegador = Navegador.ConSesion();
            navegador.Abrir("AdministracionCaracteristicasProducto.aspx");
            using (NpgsqlConnection conexion = Navegador.Conexion())
            {
                // Counting rows before and after proves that the empty save inserted nothing.
                int antes = conexion.ExecuteScalar<int>("SELECT count(*) FROM ppr.tbl_TipoUnidadMedida");
                navegador.Enviar("btnGuardarUnidadMedida", new Dictionary<string, string> { { "txtNombreUnidadMedida", "" } });
                Assert.Contains("No hay datos que guardar.", navegador.Html);
                Assert.Equal(antes, conexion.ExecuteScalar<int>("SELECT count(*) FROM ppr.tbl_TipoUnidadMedida"));
            }
        }

        [Fact]
        public void SinSesionOSinElModuloCatalogoCaracteristicasLlevaAlIngreso()
        {
            // A new Navegador has no session, so the page must redirect it to Login.aspx.
            Navegador navegador = new Navegador();
            navegador.Abrir("AdministracionCaracteristicasProducto.aspx");
            Assert.EndsWith("Login.aspx", navegador.Url);
            // The second user is also sent to Login.aspx on this page.
            navegador = Navegador.ConSesion("usuario.prueba", "Prueba.2024");
            navegador.Abrir("AdministracionCaracteristicasProducto.aspx");
            Assert.EndsWith("Login.aspx", navegador.Url);
        }
    }
}
