/*
 * These tests cover AdministracionParametrizacionRetenciones.aspx, which shows and saves retention
 * codes in ppr.tbl_ParametrizadoCodRetencion and logs changes in
 * ppr.tbl_log_ParametrizadoCodRetencion. The change test reads the stored IVA code for
 * contr_especial, switches it through the page, and checks both the table and a new log row. Its
 * finally block restores the code and deletes the log rows it added. The other tests check that a
 * missing code and a save without changes write nothing, and that the page redirects to Login.aspx
 * without a session or for the second user.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Dapper;
using Npgsql;
using Xunit;

namespace Sitio.Tests
{
    public class AdministracionParametrizacionRetencionesTests
    {
        [Fact]
        public void LaPaginaMuestraLosCodigosGuardadosYGuardaElCambiadoConSuBitacora()
        {
            using (NpgsqlConnection conexion = Navegador.Conexion())
            {
                string iva = conexion.QuerySingle<string>("SELECT pcr_motivo_retencion_iva FROM ppr.tbl_ParametrizadoCodRetencion WHERE pcr_codigo_atributo_proveedor = 'contr_especial'");
                // The test picks whichever of the two codes is not stored now, so the save is
                // always a real change: 729 becomes 725, and any other value becomes 729.
                string nuevo = iva == "729" ? "725" : "729";
                // This is the highest log id before the test, or 0 for an empty log, so the rows
                // this test writes are exactly those with a larger id.
                int bitacora = conexion.ExecuteScalar<int>("SELECT coalesce(max(pcr_id), 0) FROM ppr.tbl_log_ParametrizadoCodRetencion");
                try
                {
                    Navegador navegador = Navegador.ConSesion();
                    navegador.Abrir("AdministracionParametrizacionRetenciones.aspx");
                    // Collapsing whitespace lets the single-line pattern span the select's markup,
                    // and the pattern requires the stored code to be the selected option before
                    // ddlceiva's closing tag.
                    Assert.Matches("name=\"[^\"]*ddlceiva\"(?:(?!</select>).)*selected=\"selected\" value=\"" + iva + "\"", Regex.Replace(navegador.Html, "\\s+", " "));

                    // Only ddlceiva is posted with the new code, and the save is sent as an event.
                    navegador.Enviar("btnGuardar", new Dictionary<string, string> { { "ddlceiva", nuevo } }, evento: true);
                    Assert.Contains("Los datos fueron actualizados correctamente.", navegador.Html);
                    // The fuente code must stay 312, and the updater must be usuario.demo.
                    Assert.Equal("312|" + nuevo + "|usuario.demo", conexion.QuerySingle<string>(
                        "SELECT concat_ws('|', pcr_motivo_retencion_fuente, pcr_motivo_retencion_iva, pcr_usuario_actualizacion) FROM ppr.tbl_ParametrizadoCodRetencion WHERE pcr_codigo_atributo_proveedor = 'contr_especial'"));
                    // The new log row must carry the attribute's label together with both codes
                    // and the user.
                    Assert.Equal("Contribuyente Especial|312|" + nuevo + "|usuario.demo", conexion.QuerySingle<string>(
                        "SELECT concat_ws('|', pcr_atributo_proveedor, pcr_motivo_retencion_fuente, pcr_motivo_retencion_iva, pcr_usuario_actualizacion) FROM ppr.tbl_log_ParametrizadoCodRetencion WHERE pcr_id > @bitacora AND pcr_codigo_atributo_proveedor = 'contr_especial'", new { bitacora }));
                }
                finally
                {
                    conexion.Execute("UPDATE ppr.tbl_ParametrizadoCodRetencion SET pcr_motivo_retencion_iva = @iva WHERE pcr_codigo_atributo_proveedor = 'contr_especial'", new { iva });
                    // Only log rows newer than the starting id and written by usuario.demo are
                    // removed.
                    conexion.Execute("DELETE FROM ppr.tbl_log_ParametrizadoCodRetencion WHERE pcr_id > @bitacora AND pcr_usuario_actualizacion = 'usuario.demo'", new { bitacora });
                }
            }
        }

        [Fact]
        public void UnaCategoriaSinCodigoNoSeGuarda()
        {
            using (NpgsqlConnection conexion = Navegador.Conexion())
            {
                // This count lets the final assertion prove that the refused save logged nothing.
                int bitacora = conexion.ExecuteScalar<int>("SELECT count(*) FROM ppr.tbl_log_ParametrizadoCodRetencion");
                Navegador navegador = Navegador.ConSesion();
                navegador.Abrir("AdministracionParametrizacionRetenciones.aspx");
                // Posting -1 for ddlnceFuente leaves that category without a code.
                navegador.Enviar("btnGuardar", new Dictionary<string, string> { { "ddlnceFuente", "-1" } }, evento: true);
                Assert.Contains("Existen campos obligatorios.", navegador.Html);
                // The stored fuente code for contr_especial_no must still be 312.
                Assert.Equal("312", conexion.QuerySingle<string>("SELECT pcr_motivo_retencion_fuente FROM ppr.tbl_ParametrizadoCodRetencion WHERE pcr_codigo_atributo_proveedor = 'contr_especial_no'"));
                Assert.Equal(bitacora, conexion.ExecuteScalar<int>("SELECT count(*) FROM ppr.tbl_log_ParametrizadoCodRetencion"));
            }
        }

        // The habitual exporter has no income-tax code: a save that changes nothing writes nothing.
        [Fact]
        public void GuardarSinCambiosNoActualizaNada()
        {
            using (NpgsqlConnection conexion = Navegador.Conexion())
            {
                int bitacora = conexion.ExecuteScalar<int>("SELECT count(*) FROM ppr.tbl_log_ParametrizadoCodRetencion");
                Navegador navegador = Navegador.ConSesion();
                navegador.Abrir("AdministracionParametrizacionRetenciones.aspx");
                // The page is posted back with only its displayed values.
                navegador.Enviar("btnGuardar", evento: true);
                Assert.Contains("No existen datos que actualizar.", navegador.Html);
                Assert.Equal(bitacora, conexion.ExecuteScalar<int>("SELECT count(*) FROM ppr.tbl_log_ParametrizadoCodRetencion"));
            }
        }

        [Fact]
        public void SinSesionOSinElModuloParametrizadoRetencionLlevaAlIngreso()
        {
            Navegador navegador = new Navegador();
            navegador.Abrir("AdministracionParametrizacionRetenciones.aspx");
            Assert.EndsWith("Login.aspx", navegador.Url);
            // The second user is also redirected to Login.aspx on this page.
            navegador = Navegador.ConSesion("usuario.prueba", "Prueba.2024");
            navegador.Abrir("AdministracionParametrizacionRetenciones.aspx");
            Assert.EndsWith("Login.aspx", navegador.Url);
        }
    }
}
