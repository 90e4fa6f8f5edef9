/*
 * These tests cover AdministracionProductos.aspx: adding a product type through the form and
 * editing it in gvProducto, rejecting an empty or already used name, and access control. Each
 * check reads either the page HTML or ppr.tbl_TipoProducto through Dapper. The add test deletes
 * its rows in finally by name prefix. The second user is expected to reach this page, while a
 * session-less browser goes to Login.aspx.
 */
using System;
using System.Collections.Generic;
using Dapper;
using Npgsql;
using Xunit;

namespace Sitio.Tests
{
    public class AdministracionProductosTests
    {
        [Fact]
        public void UnTipoDeProductoSeAgregaEnMayusculasYSeEditaEnLaGrilla()
        {
            // The random suffix keeps the name unique, and the cleanup deletes by this prefix,
            // which also matches the edited name.
            string nombre = "Prueba producto " + Guid.NewGuid().ToString("N").Substring(0, 8);
            Navegador navegador = Navegador.ConSesion();
            try
            {
                navegador.Abrir("AdministracionProductos.aspx");
                navegador.Enviar("btnGuardar", new Dictionary<string, string> { { "txtNombreProducto", nombre } });
                Assert.Contains("El producto se ingresó correctamente.", navegador.Html);

                // The new type is looked up in the grid by its upper-cased name.
                string fila = Grilla.Fila(navegador.Html, nombre.ToUpper());
                // The Edit command is posted as an event of gvProducto.
                navegador.Enviar("gvProducto", null, Grilla.Comando(fila, "Edit"), evento: true);
                // After the edit postback, the row in edit mode is found by its Cancelar link.
                fila = Grilla.Fila(navegador.Html, "Cancelar");
                // The new name and INACTIVO go into the row's text box and state drop-down, and
                // both are sent through the Guardar link.
                navegador.Enviar(Grilla.Enlace(fila, "Guardar"), new Dictionary<string, string>
                    { { Grilla.Texto(fila), nombre + " editado" }, { Grilla.Campo(fila, "$ddlEstado"), "INACTIVO" } }, evento: true);
                Assert.Contains("El producto se actualizó correctamente.", navegador.Html);

                using (NpgsqlConnection conexion = Navegador.Conexion())
                {
                    // Both audit columns are expected to hold usuario.demo, the user the default
                    // session writes as.
                    Assert.Equal("INACTIVO|usuario.demo|usuario.demo", conexion.QuerySingle<string>(
                        "SELECT concat_ws('|', tp_estado, tp_usuario_creacion, tp_usuario_modificacion) FROM ppr.tbl_TipoProducto WHERE tp_descripcion = @d", new { d = nombre + " editado" }));
                }
            }
            finally
            {
                // The delete matches the prefix in upper case, so it removes the row whether or
                // not the edit ran.
                using (NpgsqlConnection conexion = Navegador.Conexion())
                    conexion.Execute("DELETE FROM ppr.tbl_TipoProducto WHERE upper(tp_descripcion) LIKE upper(@d) || '%'", new { d = nombre });
            }
        }

        [Fact]
        public void UnNombreVacioOYaUsadoNoSeGuarda()
        {
            Navegador navegador = Navegador.ConSesion();
            navegador.Abrir("AdministracionProductos.aspx");
            using (NpgsqlConnection conexion = Navegador.Conexion())
            {
                // Counting rows before and after proves that neither rejected save inserted a row.
                int antes = conexion.ExecuteScalar<int>("SELECT count(*) FROM ppr.tbl_TipoProducto");
                navegador.Enviar("btnGuardar", new Dictionary<string, string> { { "txtNombreProducto", "" } });
                Assert.Contains("El campo nombre producto no puede estar vacío", navegador.Html);
                // A type named medicamentos must already exist, and the refusal message names it
                // in upper case.
                navegador.Enviar("btnGuardar", new Dictionary<string, string> { { "txtNombreProducto", "medicamentos" } });
                Assert.Contains("Ya existe el tipo de producto MEDICAMENTOS", navegador.Html);
                Assert.Equal(antes, conexion.ExecuteScalar<int>("SELECT count(*) FROM ppr.tbl_TipoProducto"));
            }
        }

        [Fact]
        public void SinSesionLlevaAlIngresoYConElModuloCatalogoProductoEntra()
        {
            Navegador navegador = new Navegador();
            navegador.Abrir("AdministracionProductos.aspx");
            Assert.EndsWith("Login.aspx", navegador.Url);
            // The second user must stay on the page, so the final URL ends with the page name.
            navegador = Navegador.ConSesion("usuario.prueba", "Prueba.2024");
            navegador.Abrir("AdministracionProductos.aspx");
            Assert.EndsWith("AdministracionProductos.aspx", navegador.Url);
        }
    }
}
