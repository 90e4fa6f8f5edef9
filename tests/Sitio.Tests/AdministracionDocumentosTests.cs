/*
 * These tests exercise AdministracionDocumentos.aspx and check both its messages and the
 * ppr.tbl_TipoDocumento rows it writes. The add-and-edit test creates a type through the form,
 * edits it in gvDocumento, and reads back its state, type and audit users. The template test
 * inserts its row straight into the table and toggles td_plantilla by clicking the row's image.
 * Tests that create rows remove them in finally through Borrar, and the access test expects
 * Login.aspx both without a session and for the second user.
 */
using System;
using System.Collections.Generic;
using Dapper;
using Npgsql;
using Xunit;

namespace Sitio.Tests
{
    public class AdministracionDocumentosTests
    {
        [Fact]
        public void UnTipoDeDocumentoSeAgregaYSeEditaEnLaGrilla()
        {
            // The random suffix keeps the name unique, and Borrar deletes by this prefix, so the
            // edited name is removed too.
            string nombre = "Prueba documento " + Guid.NewGuid().ToString("N").Substring(0, 8);
            Navegador navegador = Navegador.ConSesion();
            try
            {
                navegador.Abrir("AdministracionDocumentos.aspx");
                navegador.Enviar("btnGuardar", new Dictionary<string, string> { { "txtNombreDocumento", nombre } });
                Assert.Contains("El Documento se ingresó correctamente.", navegador.Html);

                // The new type is looked up in the grid by its upper-cased name.
                string fila = Grilla.Fila(navegador.Html, nombre.ToUpper());
                // The Edit command is posted as an event of gvDocumento.
                navegador.Enviar("gvDocumento", null, Grilla.Comando(fila, "Edit"), evento: true);
                // The row in edit mode is found by its Cancelar link.
                fila = Grilla.Fila(navegador.Html, "Cancelar");
                // On this page the state drop-down value is the upper-case INACTIVO.
                navegador.Enviar(Grilla.Enlace(fila, "Guardar"), new Dictionary<string, string>
                    { { Grilla.Texto(fila), nombre + " editado" }, { Grilla.Campo(fila, "$ddlEstado"), "INACTIVO" } }, evento: true);
                Assert.Contains("El Documento se actualizó correctamente.", navegador.Html);

                // The form posts only the name, yet td_tipo is expected to hold D, along with
                // usuario.demo as both creator and modifier.
                using (NpgsqlConnection conexion = Navegador.Conexion())
                    Assert.Equal("INACTIVO|D|usuario.demo|usuario.demo", conexion.QuerySingle<string>(
                        "SELECT concat_ws('|', td_estado, td_tipo, td_usuario_creacion, td_usuario_modificacion) FROM ppr.tbl_TipoDocumento WHERE td_descripcion = @d", new { d = nombre + " editado" }));
            }
            finally
            {
                Borrar(nombre);
            }
        }

        [Fact]
        public void ElClicEnRequierePlantillaLaPoneYLaQuitaPorSql()
        {
            // An accented name comes back HTML-encoded from the grid cell.
            string nombre = "PRUEBA TÉCNICO " + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
            using (NpgsqlConnection conexion = Navegador.Conexion())
            {
                // Inserting the row directly with td_plantilla false gives a known starting state
                // without going through the form.
                conexion.Execute("INSERT INTO ppr.tbl_TipoDocumento (td_descripcion, td_estado, td_plantilla, td_tipo) VALUES (@nombre, 'ACTIVO', false, 'D')", new { nombre });
                try
                {
                    Navegador navegador = Navegador.ConSesion();
                    navegador.Abrir("AdministracionDocumentos.aspx");
                    // While the flag is false, the row must show chequeBlanco.png.
                    Assert.Contains("chequeBlanco.png", Grilla.Fila(navegador.Html, nombre));
                    // Clicking the row's image control must set td_plantilla to true in the table
                    // and remove chequeBlanco.png from the returned row.
                    navegador.Enviar(Grilla.Campo(Grilla.Fila(navegador.Html, nombre), "$img"));
                    Assert.True(conexion.QuerySingle<bool>("SELECT td_plantilla FROM ppr.tbl_TipoDocumento WHERE td_descripcion = @nombre", new { nombre }));
                    Assert.DoesNotContain("chequeBlanco.png", Grilla.Fila(navegador.Html, nombre));
                    // A second click must clear the flag again.
                    navegador.Enviar(Grilla.Campo(Grilla.Fila(navegador.Html, nombre), "$img"));
                    Assert.False(conexion.QuerySingle<bool>("SELECT td_plantilla FROM ppr.tbl_TipoDocumento WHERE td_descripcion = @nombre", new { nombre }));
                }
                finally
                {
                    Borrar(nombre);
                }
            }
        }

        [Fact]
        public void UnNombreVacioOYaUsadoNoSeGuarda()
        {
            Navegador navegador = Navegador.ConSesion();
            navegador.Abrir("AdministracionDocumentos.aspx");
            using (NpgsqlConnection conexion = Navegador.Conexion())
            {
                // This count lets the final assertion prove that neither the empty save nor the
                // duplicate save inserted a row.
                int antes = conexion.ExecuteScalar<int>("SELECT count(*) FROM ppr.tbl_TipoDocumento");
                navegador.Enviar("btnGuardar", new Dictionary<string, string> { { "txtNombreDocumento", "" } });
                Assert.Contains("El campo nombre Documento no puede estar vacío", navegador.Html);
                // A type named licencia must already exist, and the refusal message names it in
                // upper case.
                navegador.Enviar("btnGuardar", new Dictionary<string, string> { { "txtNombreDocumento", "licencia" } });
                Assert.Contains("Ya existe el tipo de documento LICENCIA", navegador.Html);
                Assert.Equal(antes, conexion.ExecuteScalar<int>("SELECT count(*) FROM ppr.tbl_TipoDocumento"));
            }
        }

        [Fact]
        public void SinSesionOSinElModuloCatalogoDocumentoLlevaAlIngreso()
        {
            Navegador navegador = new Navegador();
            navegador.Abrir("AdministracionDocumentos.aspx");
            Assert.EndsWith("Login.aspx", navegador.Url);
            // The second user is also redirected to Login.aspx on this page.
            navegador = Navegador.ConSesion("usuario.prueba", "Prueba.2024");
            navegador.Abrir("AdministracionDocumentos.aspx");
            Assert.EndsWith("Login.aspx", navegador.Url);
        }

        /// <summary>
        /// Borrar deletes, ignoring case, every type whose description starts with the given name,
        /// which covers both the created and the edited description. It is called from finally
        /// blocks, so cleanup runs even after a failed assertion.
        /// </summary>
        private static void Borrar(string nombre)
        {
            using (NpgsqlConnection conexion = Navegador.Conexion())
                conexion.Execute("DELETE FROM ppr.tbl_TipoDocumento WHERE upper(td_descripcion) LIKE upper(@nombre) || '%'", new { nombre });
        }
    }
}
