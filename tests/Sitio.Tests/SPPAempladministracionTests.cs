/*
 * Tests the page that assigns buyers to suppliers in dbo.proveedores_compradores. It covers three
 * flows: by supplier (add buyers or change their type), by buyer (drop a supplier), and copying or
 * replacing one buyer's suppliers with another's. Results are read back through Asignaciones as
 * sorted "id|type" strings. The three tests that change assignments call Reponer in finally. All
 * of them expect the table to start as Reponer leaves it.
 */
using System.Collections.Generic;
using Dapper;
using Npgsql;
using Xunit;

namespace Sitio.Tests
{
    /// <summary>SPPAempladministracion.aspx (class AdministracionParametrizacionCompradores): buyers of a supplier,
    /// suppliers of a buyer, and copying one buyer's suppliers to another. Each test puts the seeded assignments back.</summary>
    public class SPPAempladministracionTests
    {
        /// <summary>
        /// Buyer ids as stored in numero_idcomprador. The expected arrays follow the ORDER BY in
        /// Asignaciones, so their order depends on these values.
        /// </summary>
        private const string Ana = "0910000001", Carla = "0910000003", Diego = "0910000004";
        /// <summary>
        /// Supplier ids as stored in numero_idproveedor. Gamma's id sorts before Alfa's and Beta's,
        /// so Gamma comes first whenever it appears.
        /// </summary>
        private const string Alfa = "1790000001001", Beta = "1790000002001", Gamma = "0990000003001";

        [Fact]
        public void AUnProveedorSeLeAsignaUnCompradorAlternoYElPrincipalNoSePuedeQuitar()
        {
            try
            {
                Navegador navegador = Navegador.ConSesion();
                navegador.Abrir("SPPAempladministracion.aspx");
                // The text search can list several rows, so the row is picked by the value
                // carrying Beta's id before its link is followed.
                navegador.Enviar("btnBuscarProv", new Dictionary<string, string> { { "txtProveedorBus", "BETA" } });
                navegador.Enviar(Grilla.Campo(Grilla.Fila(navegador.Html, "value=\"" + Beta + "\""), "$linkId"));

                // The buyer Carla is Beta's seeded Principal. The row's radio list posts back by
                // itself, and sending NO must be refused.
                string carla = Grilla.Campo(Grilla.Fila(navegador.Html, "gvCompradores", "Carla Compras"), "$rblEsComprador");
                navegador.Enviar(carla, new Dictionary<string, string> { { carla, "NO" } }, evento: true);
                Assert.Contains("el negociador PRINCIPAL no puede ser eliminado", navegador.Html);
                string diego = Grilla.Campo(Grilla.Fila(navegador.Html, "gvCompradores", "Diego Negocios"), "$rblEsComprador");
                // The buyer Diego has no seeded assignment to Beta. Marking him SI must show him
                // as Alterno.
                navegador.Enviar(diego, new Dictionary<string, string> { { diego, "SI" } }, evento: true);
                Assert.Contains("selected=\"selected\" value=\"Alterno\"", Grilla.Fila(navegador.Html, "gvCompradores", "Diego Negocios"));
                string ana = Grilla.Campo(Grilla.Fila(navegador.Html, "gvCompradores", "Ana Demo"), "$ddlTipoComprador");
                // The buyer Ana isn't seeded on Beta either. After choosing Alterno in her type
                // list, she is stored as Alterno once the save runs.
                navegador.Enviar(ana, new Dictionary<string, string> { { ana, "Alterno" } }, evento: true);
                Assert.Contains("selected=\"selected\" value=\"Alterno\"", Grilla.Fila(navegador.Html, "gvCompradores", "Ana Demo"));
                navegador.Enviar("btnGuardar");
                Assert.Contains("Se ha guardado los datos con éxito", navegador.Html);

                // Nothing reaches the table until btnGuardar. The result is ordered by buyer id:
                // Ana, Carla, Diego.
                Assert.Equal(new[] { Ana + "|Alterno", Carla + "|Principal", Diego + "|Alterno" }, Asignaciones("numero_idproveedor", Beta));
            }
            finally
            {
                Reponer();
            }
        }

        [Fact]
        public void AUnCompradorSeLeQuitaUnProveedor()
        {
            try
            {
                Navegador navegador = Navegador.ConSesion();
                navegador.Abrir("SPPAempladministracion.aspx");
                navegador.Enviar("btnPorComprador");
                // The buyer Ana is seeded with Alfa as Principal and Gamma as Alterno, so both
                // suppliers should be listed.
                navegador.Enviar("ddlComprador", new Dictionary<string, string> { { "ddlComprador", Ana } }, evento: true);
                Assert.NotNull(Grilla.Fila(navegador.Html, "gvProveedoresDeComprador", "LABORATORIOS ALFA S.A."));
                string gamma = Grilla.Campo(Grilla.Fila(navegador.Html, "gvProveedoresDeComprador", "COSMETICOS GAMMA S.A."), "$rblEsProveedor");
                // The radio is set to NO in the same post as the save button, without a postback
                // of its own, so the row leaves the grid only after saving.
                navegador.Enviar("btnGuardarProveedores", new Dictionary<string, string> { { gamma, "NO" } });
                Assert.Contains("Los datos fueron actualizados correctamente.", navegador.Html);
                Assert.Null(Grilla.Fila(navegador.Html, "gvProveedoresDeComprador", "COSMETICOS GAMMA S.A."));

                // Only the Principal assignment to Alfa remains for Ana.
                Assert.Equal(new[] { Alfa + "|Principal" }, Asignaciones("numero_idcomprador", Ana));
            }
            finally
            {
                Reponer();
            }
        }

        [Fact]
        public void LosProveedoresDeUnCompradorSeCopianAOtroOLeReemplazanLosSuyos()
        {
            try
            {
                Navegador navegador = Navegador.ConSesion();
                navegador.Abrir("SPPAempladministracion.aspx");
                navegador.Enviar("btnReplicar");
                navegador.Enviar("btnCopiar");
                // With no destination buyer ticked, the copy must be refused.
                Assert.Contains("seleccione al menos un negociador al que se asignarán los proveedores", navegador.Html);

                // The destination box stays ticked in later responses, so the replace step below
                // doesn't need to send it again.
                string destino = Marca(navegador, "gvCompradores1", "Diego Negocios");
                // The same buyer as both destination and source must be refused.
                navegador.Enviar("btnCopiar", new Dictionary<string, string> { { destino, "on" }, { Marca(navegador, "gvCompradores2", "Diego Negocios"), "on" } });
                Assert.Contains("no se puede hacer una replica del mismo proveedor", navegador.Html);

                // A null value drops the box from the post, as if it were unticked. Carla becomes
                // the source instead.
                navegador.Enviar("btnCopiar", new Dictionary<string, string>
                    { { destino, "on" }, { Marca(navegador, "gvCompradores2", "Diego Negocios"), null }, { Marca(navegador, "gvCompradores2", "Carla Compras"), "on" } });
                Assert.Contains("Los proveedores asignados al comprador Carla Compras, serán agregados al negociador Diego Negocios", navegador.Html);
                navegador.Enviar("btnConfirmar");
                Assert.Contains("Los datos fueron copiados correctamente.", navegador.Html);
                // Carla has Alfa as Alterno and Beta as Principal. Both are added to Diego as
                // Alterno, and Diego's own Gamma keeps Principal.
                Assert.Equal(new[] { Gamma + "|Principal", Alfa + "|Alterno", Beta + "|Alterno" }, Asignaciones("numero_idcomprador", Diego));

                navegador.Enviar("btnCopiarReemplazar", new Dictionary<string, string>
                    { { Marca(navegador, "gvCompradores2", "Carla Compras"), null }, { Marca(navegador, "gvCompradores2", "Ana Demo"), "on" } });
                // Replacing Diego's suppliers with Ana's (Alfa Principal, Gamma Alterno) must
                // first ask for confirmation.
                Assert.Contains("Los proveedores asignados al negociador Diego Negocios, serán reemplazados por los proveedores del negociador Ana Demo", navegador.Html);
                navegador.Enviar("btnConfirmar");
                Assert.Contains("Los datos fueron reemplazados correctamente.", navegador.Html);
                // After the replace, both of Diego's suppliers are Alterno, even though Diego was
                // Gamma's Principal before.
                Assert.Equal(new[] { Gamma + "|Alterno", Alfa + "|Alterno" }, Asignaciones("numero_idcomprador", Diego));
            }
            finally
            {
                Reponer();
            }
        }

        [Fact]
        public void SinSesionOSinElModuloParametrizadoAtributosLlevaAlIngreso()
        {
            Navegador navegador = new Navegador();
            navegador.Abrir("SPPAempladministracion.aspx");
            // Without a session the page redirects, so Url ends at the login page. Signing in as a
            // user without the module leads to the same result.
            Assert.EndsWith("Login.aspx", navegador.Url);
            navegador = Navegador.ConSesion("usuario.prueba", "Prueba.2024");
            navegador.Abrir("SPPAempladministracion.aspx");
            Assert.EndsWith("Login.aspx", navegador.Url);
        }

        private static string Marca(Navegador navegador, string grilla, string comprador)
        {
            // Gives the name of a row's selection box. Substring(2) drops the "gv" prefix, so
            // gvCompradores1 gives $cbSeleccionCompradores1.
            return Grilla.Campo(Grilla.Fila(navegador.Html, grilla, comprador), "$cbSeleccion" + grilla.Substring(2));
        }

        // "other party|tipo_comprador" of one supplier's or one buyer's assignments, in the order of the other party's id.
        private static string[] Asignaciones(string columna, string valor)
        {
            // otra is the column that isn't filtered on. Both column names are spliced into the
            // SQL text, so only the two names used here may be passed; valor goes as a parameter.
            string otra = columna == "numero_idproveedor" ? "numero_idcomprador" : "numero_idproveedor";
            using (NpgsqlConnection conexion = Navegador.Conexion())
                return conexion.Query<string>($"SELECT {otra} || '|' || tipo_comprador FROM dbo.proveedores_compradores WHERE {columna} = @valor ORDER BY {otra}", new { valor }).AsList().ToArray();
        }

        // The seeded assignments (db/03_datos.sql).
        private static void Reponer()
        {
            using (NpgsqlConnection conexion = Navegador.Conexion())
            {
                // Every row is deleted first, so any assignment a test added is gone before the
                // five seeded ones are inserted again.
                conexion.Execute("DELETE FROM dbo.proveedores_compradores");
                conexion.Execute(@"INSERT INTO dbo.proveedores_compradores (compania, tipo_idproveedor, numero_idproveedor, tipo_idcomprador, numero_idcomprador, empleadoid, tipo_comprador) VALUES
                    ('002', 'R', @Alfa, 'C', @Ana, 'usuario.demo', 'Principal'), ('002', 'R', @Alfa, 'C', @Carla, 'comprador.uno', 'Alterno'),
                    ('002', 'R', @Beta, 'C', @Carla, 'comprador.uno', 'Principal'), ('002', 'R', @Gamma, 'C', @Diego, 'comprador.dos', 'Principal'),
                    ('002', 'R', @Gamma, 'C', @Ana, 'usuario.demo', 'Alterno')", new { Alfa, Beta, Gamma, Ana, Carla, Diego });
            }
        }
    }
}
