/*
 * Runs the site pages' own data methods against the seeded database without a web server. Each
 * test creates a page object, puts controls into its fields with Poner, calls its methods or
 * private handlers with Llamar, then checks the controls or reads the tables through Sql. Dispose
 * undoes what the tests write: the template flag of document type 4 and the solicitud rows 990001
 * and 9522. xUnit calls it after every test.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Web.UI;
using System.Web.UI.WebControls;
using SitioPortalProveedoresAdmin;
using Xunit;

namespace ServidorSql.Tests
{
    // The site's own SQL, run by the pages' own methods (created outside ASP.NET, their controls set
    // by reflection) through the Web.config entry EasyGestionEmpresarial, the stand-in and the seeded
    // database (db/03_datos.sql).
    public class PaginasPruebas : IDisposable
    {
        /// <summary>
        /// Covers instance members of any visibility, since the pages' control fields and event
        /// handlers are not all public.
        /// </summary>
        const BindingFlags miembros = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public void Dispose()
        {
            Sql("UPDATE ppr.tbl_TipoDocumento SET td_plantilla = false WHERE td_id = 4");
            Sql("DELETE FROM ppr.tbl_IdSolicitudes WHERE sa_idsolicitud = '990001'");
            Sql("DELETE FROM ppr.tbl_SolicitudArticulos WHERE sa_idsolicitud = '9522'");
        }

        static object Sql(string sql)
        {
            // Each call opens a new connection, which using closes. ExecuteScalar gives the first
            // column of the first row, or null when there is none, and the tests compare that
            // value directly.
            using (SqlConnection conexion = new SqlConnection(ConfigurationManager.ConnectionStrings["EasyGestionEmpresarial"].ConnectionString))
            {
                conexion.Open();
                return new SqlCommand(sql, conexion).ExecuteScalar();
            }
        }

        /// <summary>
        /// The name must match a field the page declares, and the value must be a control of that
        /// field's type.
        /// </summary>
        static void Poner(object pagina, string campo, object valor) { pagina.GetType().GetField(campo, miembros).SetValue(pagina, valor); }

        static object Llamar(object pagina, string metodo, params object[] argumentos) { return pagina.GetType().GetMethod(metodo, miembros).Invoke(pagina, argumentos); }

        static DropDownList Lista(params string[] valores)
        {
            DropDownList lista = new DropDownList();
            foreach (string valor in valores) lista.Items.Add(valor);
            return lista;
        }

        /// <summary>
        /// Builds template cells in code: each row gets the control crear makes, or an empty cell
        /// when crear is null.
        /// </summary>
        class Plantilla : ITemplate
        {
            readonly Func<Control> crear;
            public Plantilla(Func<Control> crear) { this.crear = crear; }
            public void InstantiateIn(Control contenedor) { if (crear != null) contenedor.Controls.Add(crear()); }
        }

        [Fact]
        public void AdministracionDocumentos_ListaYCambioDePlantilla()
        {
            AdministracionDocumentos pagina = new AdministracionDocumentos();
            // The columns of gvDocumento as its markup has them.
            GridView grid = new GridView { AutoGenerateColumns = false };
            // Column positions matter: cell 1 holds td_id and cell 4 holds td_plantilla, and the
            // assertions read them by index.
            grid.Columns.Add(new CommandField { ShowEditButton = true });
            grid.Columns.Add(new BoundField { DataField = "td_id" });
            grid.Columns.Add(new BoundField { DataField = "td_descripcion" });
            grid.Columns.Add(new TemplateField { ItemTemplate = new Plantilla(null) });
            grid.Columns.Add(new BoundField { DataField = "td_plantilla" });
            // The ImageButton with ID "img" is found in the row with FindControl and passed to the
            // click handler as its sender.
            grid.Columns.Add(new TemplateField { ItemTemplate = new Plantilla(() => new ImageButton { ID = "img" }) });
            // The grid has no markup wiring here, so the page's row handler runs only through this
            // subscription.
            grid.RowDataBound += (s, e) => Llamar(pagina, "gvDocumento_RowDataBound", s, e);
            Poner(pagina, "gvDocumento", grid);

            pagina.cargarGridDocumentos();
            GridViewRow fila = grid.Rows.Cast<GridViewRow>().Single(f => f.Cells[1].Text == "4");
            // The text is read before the click, because the click reloads the grid and replaces
            // its rows.
            string antes = fila.Cells[4].Text;
            Llamar(pagina, "btnReqPlantilla_Click", fila.FindControl("img"), EventArgs.Empty);

            // The grid lists only document types with td_tipo 'D'. Row 4 showed "NO", the click
            // stored true, and the reloaded grid shows "SI".
            Assert.Equal(Convert.ToInt32(Sql("SELECT count(*) FROM ppr.tbl_TipoDocumento WHERE td_tipo = 'D'")), grid.Rows.Count);
            Assert.Equal("NO", antes);
            Assert.Equal(true, Sql("SELECT td_plantilla FROM ppr.tbl_TipoDocumento WHERE td_id = 4"));
            Assert.Equal("SI", grid.Rows.Cast<GridViewRow>().Single(f => f.Cells[1].Text == "4").Cells[4].Text);
        }

        [Fact]
        public void ListaDePaisesPorOrigen()
        {
            IngresoInformacionSolicitud pagina = new IngresoInformacionSolicitud();
            DropDownList origen = Lista("1", "2");
            // With origin 2 selected, the handler fills ddlPaisFabricante with that origin's
            // countries. They are compared as sorted value:text pairs, so item order is not
            // checked.
            origen.SelectedValue = "2";
            DropDownList paises = new DropDownList();
            Poner(pagina, "ddlPLFabricante", origen);
            Poner(pagina, "ddlPaisFabricante", paises);

            Llamar(pagina, "ddlPLFabricante_TextChanged", origen, EventArgs.Empty);

            Assert.Equal(new[] { "2:COLOMBIA", "3:ESTADOS UNIDOS", "4:MÉXICO" }, paises.Items.Cast<ListItem>().Select(i => i.Value + ":" + i.Text).OrderBy(x => x));
        }

        [Fact]
        public void CodigoDeBarras_ArticuloExistente()
        {
            IngresoInformacionSolicitud pagina = new IngresoInformacionSolicitud();

            Assert.Equal(true, Llamar(pagina, "VerificarExistenciaCodigoBarra", "7861000000011"));
            // This code gives false here but true from FormularioProducto's method of the same
            // name, as CodigoDeBarras_Agotado checks.
            Assert.Equal(false, Llamar(pagina, "VerificarExistenciaCodigoBarra", "7861000000035"));
        }

        [Fact]
        public void CodigoDeBarras_EnSolicitudCreadaORechazada()
        {
            Assert.Equal(true, Llamar(new IngresoInformacionSolicitud(), "VerificarSolicitudCodigoBarra", "7861000010016"));
        }

        [Fact]
        public void CodigoDeBarras_Agotado()
        {
            Assert.Equal(true, Llamar(new FormularioProducto(), "VerificarExistenciaCodigoBarra", "7861000000035"));
        }

        [Fact]
        public void NumeroDeSolicitudBorrador_GuardaYSiguiente()
        {
            IngresoInformacionSolicitud pagina = new IngresoInformacionSolicitud();
            Label numero = new Label();
            Poner(pagina, "lblNrosolicitud", numero);

            // Saving 990001 as the last draft id makes the next draft number one higher: 990002.
            pagina.GuardarIdSolicitud("990001");
            pagina.ultimaSolicitudBorrador();

            Assert.Equal("990002", numero.Text);
        }

        [Fact]
        public void SoloGuardarFormulario_InsertaLaSolicitud()
        {
            IngresoInformacionSolicitud pagina = new IngresoInformacionSolicitud();
            // Every control of the form with the value "1", as a filled form posts it.
            foreach (FieldInfo campo in typeof(IngresoInformacionSolicitud).GetFields(miembros))
            {
                // Only Control fields with a parameterless constructor are filled; all other
                // fields stay unset.
                if (!typeof(Control).IsAssignableFrom(campo.FieldType) || campo.FieldType.GetConstructor(Type.EmptyTypes) == null)
                    continue;
                Control control = (Control)Activator.CreateInstance(campo.FieldType);
                // Lists get one item, "1", selected; text controls get the text "1".
                if (control is ListControl) { ((ListControl)control).Items.Add("1"); ((ListControl)control).SelectedIndex = 0; }
                else if (control is ITextControl) ((ITextControl)control).Text = "1";
                campo.SetValue(pagina, control);
            }
            // The name and EAN list replace the generic values so the stored row can be
            // recognised.
            Poner(pagina, "txtNombre", new TextBox { Text = "Jarabe de prueba" });
            Poner(pagina, "ltsCodigoEan13", Lista("7869990000017"));

            pagina.soloGuardarFormulario(null, EventArgs.Empty);

            // The stored description is upper-cased, the state starts as "EN REVISION", and
            // sa_grabaIva is true with every control at "1". Row 9522 is read back here and
            // removed by Dispose.
            Assert.Equal("JARABE DE PRUEBA|7869990000017|EN REVISION|True", Sql("SELECT sa_descripcion || '|' || sa_codigoBarra || '|' || sa_estado || '|' || CASE WHEN sa_grabaIva THEN 'True' ELSE 'False' END FROM ppr.tbl_SolicitudArticulos WHERE sa_idsolicitud = '9522'"));
        }
    }
}
