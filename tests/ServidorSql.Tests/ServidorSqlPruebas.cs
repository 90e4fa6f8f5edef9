/*
 * Each xUnit test gets one SqlConnection, opened in the constructor from the
 * EasyGestionEmpresarial connection string and disposed in Dispose, so all statements in a test
 * share it. The constructor and Dispose both delete the test rows, so rows left by an aborted run
 * can't collide with the next one. Ejecutar returns the affected-row count of a parameterized
 * statement, and Consultar fills a DataTable through SqlDataAdapter. The tests combine these
 * helpers with direct SqlCommand calls to check typed parameters, NULL, the shape of empty results
 * and error mapping.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using Xunit;

namespace ServidorSql.Tests
{
    // The SQL Server stand-in as the site's SqlClient code meets it: T-SQL with typed parameters runs on
    // PostgreSQL, NULL and empty results come back as SqlClient has them, PostgreSQL's errors as SqlException.
    // Each test writes its own rows (countries from id 990001, the document type "ServidorSql.Tests") and removes them.
    public class ServidorSqlPruebas : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so each test opens and disposes
        /// its own connection.
        /// </summary>
        readonly SqlConnection conexion = new SqlConnection(ConfigurationManager.ConnectionStrings["EasyGestionEmpresarial"].ConnectionString);

        public ServidorSqlPruebas()
        {
            // The connection is opened first because the cleanup deletes that follow run on it.
            conexion.Open();
            // Cleanup also runs before the test, so rows left by a run that never reached Dispose
            // can't make the inserts of ids 990001 and 990002 fail.
            Ejecutar("DELETE FROM [EasygestionEmpresarial].[ppr].[tbl_pais_articulo] WHERE id_pais >= 990001");
            Ejecutar("DELETE FROM [ppr].[tbl_TipoDocumento] WHERE td_descripcion = 'ServidorSql.Tests'");
        }

        public void Dispose()
        {
            // These are the same deletes as the constructor's, and they must run before the
            // connection is disposed because they use it.
            Ejecutar("DELETE FROM [EasygestionEmpresarial].[ppr].[tbl_pais_articulo] WHERE id_pais >= 990001");
            Ejecutar("DELETE FROM [ppr].[tbl_TipoDocumento] WHERE td_descripcion = 'ServidorSql.Tests'");
            conexion.Dispose();
        }

        /// <summary>
        /// Returns ExecuteNonQuery's affected-row count, which the insert test needs to cover both
        /// rows of a multi-row VALUES list.
        /// </summary>
        int Ejecutar(string sql, params SqlParameter[] parametros)
        {
            SqlCommand comando = new SqlCommand(sql, conexion);
            comando.Parameters.AddRange(parametros);
            return comando.ExecuteNonQuery();
        }

        /// <summary>
        /// The connection is already open, so SqlDataAdapter.Fill runs the query on it and leaves
        /// it open for the next statement.
        /// </summary>
        DataTable Consultar(string sql, params SqlParameter[] parametros)
        {
            SqlCommand comando = new SqlCommand(sql, conexion);
            comando.Parameters.AddRange(parametros);
            DataTable tabla = new DataTable();
            new SqlDataAdapter(comando).Fill(tabla);
            return tabla;
        }

        [Fact]
        public void SentenciaConParametros_FilasTipadasYCuenta()
        {
            // The second row reuses @pais but gets id @id + 1 (990002) and a literal origin 9, so
            // only the first row matches origin 7 in the query below.
            int insertadas = Ejecutar("INSERT INTO [EasygestionEmpresarial].[ppr].[tbl_pais_articulo] ([id_pais], [pais], [id_origen]) VALUES (@id, @pais, @origen), (@id + 1, @pais, 9)",
                new SqlParameter("@id", 990001), new SqlParameter("@pais", "Perú"), new SqlParameter("@origen", 7));

            // @origen is sent as the string "7" against the origin column, and TOP (1), NOLOCK and
            // bracketed three-part names are T-SQL forms. The query must still return exactly the
            // row with id 990001.
            DataTable tabla = Consultar("SELECT TOP (1) [id_pais], [pais] FROM [EasygestionEmpresarial].[ppr].[tbl_pais_articulo] WITH (NOLOCK) WHERE [id_origen] = @origen ORDER BY id_pais",
                new SqlParameter("@origen", "7"));

            Assert.Equal(2, insertadas);
            Assert.Equal(1, tabla.Rows.Count);
            // Equal compares against a boxed int, so the assertion passes only if the column comes
            // back as int.
            Assert.Equal(990001, tabla.Rows[0]["id_pais"]);
            Assert.Equal("Perú", tabla.Rows[0]["pais"]);
        }

        [Fact]
        public void Nulo_ParametroYColumna()
        {
            // DBNull.Value sends a SQL NULL for the creator column.
            Ejecutar("INSERT INTO [ppr].[tbl_TipoDocumento] (td_descripcion, td_usuario_creacion) VALUES (@descripcion, @usuario)",
                new SqlParameter("@descripcion", "ServidorSql.Tests"), new SqlParameter("@usuario", DBNull.Value));

            SqlCommand comando = new SqlCommand("SELECT td_usuario_creacion FROM [ppr].[tbl_TipoDocumento] WHERE td_descripcion = @descripcion", conexion);
            comando.Parameters.AddWithValue("@descripcion", "ServidorSql.Tests");

            // ExecuteScalar gives DBNull.Value for a NULL in the first column and null when there
            // is no row, so this also proves that the row was found.
            Assert.Equal(DBNull.Value, comando.ExecuteScalar());
        }

        [Fact]
        public void ResultadoVacio_ColumnasSinFilas()
        {
            // The constructor deleted id 990001, so the reader has no rows but must still describe
            // the columns.
            using (SqlDataReader lector = new SqlCommand("SELECT TOP (50) * FROM [EasygestionEmpresarial].[ppr].[tbl_pais_articulo] WITH (NOLOCK) WHERE id_pais = 990001", conexion).ExecuteReader())
            {
                Assert.False(lector.HasRows);
                // The column names and types come from result metadata even with zero rows:
                // id_pais is an int and the second column is a string.
                Assert.Equal("id_pais", lector.GetName(0));
                Assert.Equal(typeof(int), lector.GetFieldType(0));
                Assert.Equal(typeof(string), lector.GetFieldType(1));
            }
        }

        [Fact]
        public void ErrorDePostgreSql_SqlExceptionYLaConexionSigue()
        {
            SqlException error = Assert.Throws<SqlException>(() => Ejecutar("SELECT * FROM [ppr].[tbl_NoExiste]"));

            // The expected table name is lower case, which matches PostgreSQL folding unquoted
            // identifiers to lower case.
            Assert.Contains("tbl_noexiste", error.Message);
            // A query on the same connection right after the failure must still run. It uses plain
            // schema.table names and expects no rows.
            Assert.Equal(0, Consultar("SELECT * FROM ppr.tbl_pais_articulo WHERE id_pais = 990001").Rows.Count);
        }
    }
}
