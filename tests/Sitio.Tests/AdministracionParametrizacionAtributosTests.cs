/*
 * These tests cover AdministracionParametrizacionAtributos.aspx, where a supplier is found by
 * search, added to a grid, and has its attribute check boxes edited. AgregarGamma searches,
 * selects the Gamma supplier's result row and adds it, and both functional tests use it. The edit
 * test checks that cbExpHabitual and cbFinesLucro disable each other, saves, and reads
 * dbo.Proveedor back. It then restores the flags it changed in finally.
 */
using System.Collections.Generic;
using Dapper;
using Npgsql;
using Xunit;

namespace Sitio.Tests
{
    public class AdministracionParametrizacionAtributosTests
    {
        /// <summary>
        /// This is the identification number of the supplier under test, used to find its rows in
        /// the page grids and in dbo.Proveedor.
        /// </summary>
        private const string Gamma = "0990000003001";

        [Fact]
        public void UnProveedorBuscadoSeAgregaYSusAtributosSeEditanConSusExclusiones()
        {
            using (NpgsqlConnection conexion = Navegador.Conexion())
            {
                Navegador navegador = Navegador.ConSesion();
                try
                {
                    // This leaves the supplier as a row of the attributes grid.
                    AgregarGamma(navegador);
                    Assert.Contains("COSMETICOS GAMMA S.A.", Grilla.Fila(navegador.Html, Gamma));

                    // The row's Editar image puts the row into edit mode, and the row is then read
                    // again from the new HTML.
                    navegador.Enviar(Grilla.Imagen(Grilla.Fila(navegador.Html, Gamma), "Editar"));
                    string fila = Grilla.Fila(navegador.Html, Gamma);
                    Assert.Matches("disabled=\"disabled\"[^>]*cbFinesLucro", fila); // exportador habitual excludes the others
                    // Posting null for cbExpHabitual sends the box unchecked, and the box posts
                    // back as its own event.
                    navegador.Enviar(Grilla.Campo(fila, "$cbExpHabitual"), new Dictionary<string, string> { { Grilla.Campo(fila, "$cbExpHabitual"), null } }, evento: true);
                    fila = Grilla.Fila(navegador.Html, Gamma);
                    // Checking cbFinesLucro must in turn disable cbExpHabitual, which the next
                    // assertion checks.
                    navegador.Enviar(Grilla.Campo(fila, "$cbFinesLucro"), new Dictionary<string, string> { { Grilla.Campo(fila, "$cbFinesLucro"), "on" } }, evento: true);
                    fila = Grilla.Fila(navegador.Html, Gamma);
                    Assert.Matches("disabled=\"disabled\"[^>]*cbExpHabitual", fila);
                    // Actualizar saves the row with cbContribuyenteEspecial also checked.
                    navegador.Enviar(Grilla.Imagen(fila, "Actualizar"), new Dictionary<string, string> { { Grilla.Campo(fila, "$cbContribuyenteEspecial"), "on" } });
                    Assert.Contains("Los datos fueron actualizados correctamente.", navegador.Html);

                    // The expected order is contribuyente_especial as 1, exporter false,
                    // non-profit true and card payment false. The t and f values are PostgreSQL's
                    // text form of booleans.
                    Assert.Equal("1|f|t|f", conexion.QuerySingle<string>(
                        "SELECT concat_ws('|', contribuyente_especial, prov_exportador_habitual, prov_sin_fines_lucro, prov_pago_tarjeta) FROM dbo.Proveedor WHERE numero_idproveedor = @Gamma", new { Gamma }));
                }
                finally
                {
                    // The supplier goes back to special contributor 0 with the exporter flag set,
                    // so the first exclusion assertion holds on the next run.
                    conexion.Execute("UPDATE dbo.Proveedor SET contribuyente_especial = '0', prov_exportador_habitual = true, prov_sin_fines_lucro = false WHERE numero_idproveedor = @Gamma", new { Gamma });
                }
            }
        }

        [Fact]
        public void AgregarSinBuscarOElMismoProveedorDosVecesSeAvisa()
        {
            Navegador navegador = Navegador.ConSesion();
            navegador.Abrir("AdministracionParametrizacionAtributos.aspx");
            // Adding before any search must be refused with a prompt to search first.
            navegador.Enviar("btnAgregar");
            Assert.Contains("realice la búsqueda del proveedor requerido", navegador.Html);
            AgregarGamma(navegador);
            // Adding the same supplier a second time must be refused.
            navegador.Enviar("btnAgregar");
            Assert.Contains("el proveedor ya ha sido agregado", navegador.Html);
            Assert.Equal(1, System.Text.RegularExpressions.Regex.Matches(navegador.Html, "_lblruc_").Count); // still one row
        }

        [Fact]
        public void SinSesionOSinElModuloParametrizadoAtributosLlevaAlIngreso()
        {
            Navegador navegador = new Navegador();
            navegador.Abrir("AdministracionParametrizacionAtributos.aspx");
            Assert.EndsWith("Login.aspx", navegador.Url);
            // The second user is also redirected to Login.aspx on this page.
            navegador = Navegador.ConSesion("usuario.prueba", "Prueba.2024");
            navegador.Abrir("AdministracionParametrizacionAtributos.aspx");
            Assert.EndsWith("Login.aspx", navegador.Url);
        }

        private static void AgregarGamma(Navegador navegador)
        {
            navegador.Abrir("AdministracionParametrizacionAtributos.aspx");
            // The helper searches by GAMMA and clicks the $linkId of the result row. The page must
            // then carry the supplier's number as a field value before btnAgregar adds it.
            navegador.Enviar("btnBuscarProv", new Dictionary<string, string> { { "txtProveedorBus", "GAMMA" } });
            navegador.Enviar(Grilla.Campo(Grilla.Fila(navegador.Html, Gamma), "$linkId"));
            Assert.Contains("value=\"" + Gamma + "\"", navegador.Html);
            navegador.Enviar("btnAgregar");
        }
    }
}
