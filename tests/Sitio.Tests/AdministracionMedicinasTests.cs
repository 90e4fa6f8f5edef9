/*
 * These tests cover AdministracionMedicinas.aspx: adding a medicine type through the form and
 * editing it in gvMedicina, rejecting an empty or already used name, and access control. Checks go
 * to the page HTML and, through Dapper, to ppr.tbl_TipoMedicina. The add test deletes its rows in
 * finally by name prefix. On this page the second user is expected to get in rather than be sent
 * to Login.aspx.
 */
using System;
using System.Collections.Generic;
using Dapper;
using Npgsql;
using Xunit;

namespace Sitio.Tests
{
    public class AdministracionMedicinasTests
    {
        [Fact]
        public void UnTipoDeMedicinaSeAgregaEnMayusculasYSeEditaEnLaGrilla()
        {
            // The random suffix keeps the name unique, and the cleanup deletes by this prefix,
            // which also catches the edited name.
            string nombre = "Prueba medicina " + Guid.NewGuid().ToString("N").Substring(0, 8);
            Navegador navegador = Navegador.ConSesion();
            try
            {
                navegador.Abrir("AdministracionMedicinas.aspx");
                navegador.Enviar("btnGuardar", new Dictionary<string, string> { { "txtNombreMedicina", nombre } });
                Assert.Contains("El Medicina se ingresó correctamente.", navegador.Html);

                // The new type is looked up in the grid by its upper-cased name.
                string fila = Grilla.Fila(navegador.Html, nombre.ToUpper());
                // The Edit command is posted as an event of gvMedicina.
                navegador.Enviar("gvMedicina", null, Grilla.Comando(fila, "Edit"), evento: true);
                // After the edit postback, the row in edit mode is found by its Cancelar link.
                fila = Grilla.Fila(navegador.Html, "Cancelar");
                // The new name goes into the row's text box and INACTIVO into its state drop-down,
                // and both are sent through the Guardar link.
                navegador.Enviar(Grilla.Enlace(fila, "Guardar"), new Dictionary<string, string>
                    { { Grilla.Texto(fila), nombre + " editado" }, { Grilla.Campo(fila, "$ddlEstado"), "INACTIVO" } }, evento: true);
                Assert.Contains("La Medicina se actualizó correctamente.", navegador.Html);

                using (NpgsqlConnection conexion = Navegador.Conexion())
                {
                    // Both audit columns are expected to hold usuario.demo, the user the default
                    // session writes as.
                    Assert.Equal("INACTIVO|usuario.demo|usuario.demo", conexion.QuerySingle<string>(
                        "SELECT concat_ws('|', tm_estado, tm_usuario_creacion, tm_usuario_modificacion) FROM ppr.tbl_TipoMedicina WHERE tm_descripcion = @d", new { d = nombre + " editado" }));
                }
            }
            finally
            {
                // The delete matches the prefix in upper case, so it removes the row whether or
                // not the edit succeeded.
                using (NpgsqlConnection conexion = Navegador.Conexion())
                    conexion.Execute("DELETE FROM ppr.tbl_TipoMedicina WHERE upper(tm_descripcion) LIKE upper(@d) || '%'", new { d = nombre });
            }
        }

        [Fact]
        public void UnNombreVacioOYaUsadoNoSeGuarda()
        {
            Navegador navegador = Navegador.ConSesion();
            navegador.Abrir("AdministracionMedicinas.aspx");
            using (NpgsqlConnection conexion = Navegador.Conexion())
            {
                // Counting rows before and after proves that neither rejected save inserted a row.
                int antes = conexion.ExecuteScalar<int>("SELECT count(*) FROM ppr.tbl_TipoMedicina");
                navegador.Enviar("btnGuardar", new Dictionary<string, string> { { "txtNombreMedicina", "" } });
                Assert.Contains("El campo nombre Medicina no puede estar vacío", navegador.Html);
                // A type named venta libre must already exist, and the refusal message names it in
                // upper case.
                navegador.Enviar("btnGuardar", new Dictionary<string, string> { { "txtNombreMedicina", "venta libre" } });
                Assert.Contains("Ya existe el tipo de medicina VENTA LIBRE", navegador.Html);
                Assert.Equal(antes, conexion.ExecuteScalar<int>("SELECT count(*) FROM ppr.tbl_TipoMedicina"));
            }
        }

        [Fact]
        public void SinSesionLlevaAlIngresoYConElModuloCatalogoMedicinaEntra()
        {
            Navegador navegador = new Navegador();
            navegador.Abrir("AdministracionMedicinas.aspx");
            Assert.EndsWith("Login.aspx", navegador.Url);
            // The second user must stay on the page, so the final URL still ends with the page
            // name.
            navegador = Navegador.ConSesion("usuario.prueba", "Prueba.2024");
            navegador.Abrir("AdministracionMedicinas.aspx");
            Assert.EndsWith("AdministracionMedicinas.aspx", navegador.Url);
        }
    }
}
