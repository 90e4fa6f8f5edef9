/*
 * Lists product creation requests for administrators, filters them and hands single requests on
 * for viewing or PDF download. Page_Load checks the session user and their "Reporte" attribution;
 * the first GET fills the filter dropdowns and the request grid through cargarDatos. A modal
 * provider search (rbOpcionesBusqueda, txtProveedorBus, gvProveedores) writes the chosen
 * provider's ID into lblRuc, which btnBuscar_Click then sends as one of its filters. Every service
 * call goes through the shared client cl and returns JSON that is deserialized with
 * Newtonsoft.Json, except the two Combo lists. The filtered grid can also be exported to Excel.
 */
using Entidades;
using Newtonsoft.Json;
using SitioPortalProveedoresAdmin.wcfProveedor;
using System.Collections.Generic;
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SitioPortalProveedoresAdmin
{
    public partial class Reportes
        : System.Web.UI.Page
    {
        /// <summary>
        /// A new service client is created with each page instance, so each request gets its own.
        /// </summary>
        IwcfProveedorClient cl = new IwcfProveedorClient();
        /// <summary>
        /// Set only inside btn_BuscarProveedor; it is not kept across postbacks because the page
        /// object is rebuilt each request.
        /// </summary>
        string opcion = "";
        protected void Page_Load(object sender, EventArgs e)
        {
            // Session["Empleado"] holds the logged-in user as JSON; with no user in session, every
            // request goes back to the login page.
            if (Session["Empleado"] == null)
            {
                Response.Redirect("Login.aspx");
            }
            else if (!IsPostBack)
            {
                String datos = Session["Empleado"].ToString();
                Usuario usuario = JsonConvert.DeserializeObject<Usuario>(datos);
                // Looks up the user's attributions for the "PPRA" code; the page requires an entry
                // whose Modulo is "Reporte".
                String respuesta = cl.GetAtribuciones(usuario.NombreCorto, usuario.Perfil_Referencia, "PPRA");
                List<Atribuciones> lstAtribuciones = JsonConvert.DeserializeObject<List<Atribuciones>>(respuesta);
                if (lstAtribuciones.Find(x => x.Modulo.Equals("Reporte")) == null)
                {
                    // Response.Redirect with only a URL ends the response, so cargarDatos is not
                    // reached for a user without the attribution.
                    Response.Redirect("Login.aspx");
                }
                cargarDatos();
            }
        }
        /// <summary>
        /// Matches HeaderText exactly and uses the first matching column. Only data rows in
        /// gvProveedores.Rows get the CSS class, so the header cell keeps its normal style. If no
        /// header matches, nothing changes.
        /// </summary>
        private void OcultarColumnaPorNombre(string nombreColumna)
        {
            int indiceColumna = -1;

            // Buscar el índice de la columna por el nombre del HeaderText
            foreach (DataControlField campo in gvProveedores.Columns)
            {
                if (campo.HeaderText == nombreColumna)
                {
                    indiceColumna = gvProveedores.Columns.IndexOf(campo);
                    break;
                }
            }

            // Si se encontró la columna, ocultarla en todas las filas
            if (indiceColumna >= 0)
            {
                foreach (GridViewRow fila in gvProveedores.Rows)
                {
                    fila.Cells[indiceColumna].CssClass = "ocultar-columna";
                }
            }
        }

        /// <summary>
        /// Runs when the search type changes: the modal is reopened, the current text is checked
        /// against the new type, and old results are cleared by binding an empty list.
        /// </summary>
        public void Seleccion_Busqueda(object sender, EventArgs e)
        {
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
            validarFiltros();
            string tipo_busqueda = rbOpcionesBusqueda.SelectedItem.Value;
            List<Proveedor> lstedit = new List<Proveedor>();

            gvProveedores.DataSource = lstedit;
            gvProveedores.DataBind();
            // Types "1" and "3" are name searches, limited to 100 characters; any other type is
            // treated as an ID, limited to 13. Text longer than the new limit is cleared rather
            // than cut short.
            if (tipo_busqueda.Equals("1") || tipo_busqueda.Equals("3"))
            {
                txtProveedorBus.Attributes["maxlength"] = "100";
                if (txtProveedorBus.Text.Length > 100) txtProveedorBus.Text = "";
            }
            else
            {
                txtProveedorBus.Attributes["maxlength"] = "13";
                if (txtProveedorBus.Text.Length > 13) txtProveedorBus.Text = "";
            }
        }

        public void btn_BuscarProveedor(object sender, EventArgs e)
        {
            // Keeps the provider modal open after the postback that this button triggers.
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);

            string txtBus = txtProveedorBus.Text;
            String mensaje = "";

            if (txtProveedorBus.Text.Equals(""))
            {
                mensaje = "Estimado usuario, ingrese el parámetro de búsqueda.";
                ScriptManager.RegisterStartupScript(this, typeof(Page), "error", "error1('" + mensaje + "')", true);
            }
            else
            {
                opcion = rbOpcionesBusqueda.SelectedValue;

                String datos = Session["Empleado"].ToString();
                Usuario usuario = JsonConvert.DeserializeObject<Usuario>(datos);

                // An empty value means no search type is selected, so the service is not called.
                if (string.IsNullOrEmpty(opcion))
                {
                    mensaje = "Estimado usuario, seleccione Una opción de busqueda.";
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + mensaje + "');", true);
                }
                else
                {
                    // The search type is passed on as an integer, so the radio values must be
                    // numeric ("1", "2" or "3").
                    string release = cl.BuscarProveedor(txtBus, int.Parse(opcion));
                    List<Proveedor> proveedor = JsonConvert.DeserializeObject<List<Proveedor>>(release);

                    gvProveedores.DataSource = proveedor;
                    gvProveedores.DataBind();
                    gvProveedores.Visible = true;

                    // The grid is still bound and shown when the list is empty; the message only
                    // explains the empty table.
                    if (proveedor.Count == 0)
                    {
                        mensaje = "No existen datos para mostrar.";
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + mensaje + "');", true);
                    }
                    // Runs the client-side tabla() function on the rebound grid.
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "script", "tabla();", true);
                    // Same type and key as the script registered on entry, so ScriptManager emits
                    // Modal.open() once.
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
                }
            }
        }
        public void btnCerrar_Dialogo(object sender, EventArgs e)
        {
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.close();", true);
        }


        public void cargarDatos()
        {

            List<Combo> years = new List<Combo>();

            // One entry per year from 2020 through the current year, inclusive, with the same
            // string as value and text.
            for (int i = 2020; i <= DateTime.Now.Year; i++)
                years.Add(new Combo() {
                    id = i.ToString(),
                    nombre = i.ToString()
                });


            this.cAnio.DataSource = years;
            this.cAnio.DataValueField = "id";
            this.cAnio.DataTextField = "nombre";
            this.cAnio.DataBind();
            this.cAnio.SelectedValue = DateTime.Now.Year.ToString();
            // The month is set without a leading zero, e.g. "3" for March, so cMes item values
            // must use that form.
            this.cMes.SelectedValue = DateTime.Now.Month.ToString();


            List<vta_CreacionProductos> products = new List<vta_CreacionProductos>();
            products = JsonConvert.DeserializeObject<List<vta_CreacionProductos>>(this.cl.GetVta_CreacionProductos(true));

            string releaseProducto = cl.cargarProductos(true);
            List<tbl_TipoProducto> lstTipoProducto = JsonConvert.DeserializeObject<List<tbl_TipoProducto>>(releaseProducto);

            ddlProducto.DataSource = lstTipoProducto;
            // The placeholder is added after DataSource is set but before DataBind. Because it is
            // the same list, it is bound as the last item, and the next line selects it (tp_id
            // -1).
            var tbl_TipoProducto = (new tbl_TipoProducto() { tp_descripcion = "--Seleccione--", tp_id = -1 });
            lstTipoProducto.Add(tbl_TipoProducto);
            ddlProducto.DataValueField = "tp_id";
            ddlProducto.DataTextField = "tp_descripcion";
            ddlProducto.DataBind();
            ddlProducto.SelectedValue = lstTipoProducto[lstTipoProducto.Count - 1].tp_id.ToString();


            List<Combo> lstNombreCompradores = cl.getNombreCompradorSolicitudArticulo().OrderBy(y => y.nombre).ToList();
            // Unlike the product list, the placeholder here goes first. Its "-1" value is turned
            // into an empty filter by btnBuscar_Click.
            lstNombreCompradores.Insert(0, new Combo() { id = "-1", nombre = "--Selecccione--" });
            ddlComprador.DataSource = lstNombreCompradores;
            ddlComprador.DataValueField = "id";
            ddlComprador.DataTextField = "nombre";
            ddlComprador.DataBind();

            List<Combo> lstEstadosAdministradores = cl.getEstadosAdministradorSolicitudArticulo().OrderBy(y => y.nombre).ToList();
            lstEstadosAdministradores.Insert(0, new Combo() { id = "-1", nombre = "--Selecccione--" });
            ddlEstadoAdministrador.DataSource = lstEstadosAdministradores;
            ddlEstadoAdministrador.DataValueField = "id";
            ddlEstadoAdministrador.DataTextField = "nombre";
            ddlEstadoAdministrador.DataBind();

            // The initial grid shows the unfiltered list returned for the same flag value used
            // above.
            this.gvSolicitudes.DataSource = products;
            this.gvSolicitudes.DataBind();

        }
        /// <summary>
        /// Fills the ddlSucursales dropdown in each grid row with every branch except those that
        /// the request's restrictions already name. i pairs each request with the grid row at the
        /// same position.
        /// </summary>
        public void cargarSucursalesGridView(List<vta_CreacionProductos> lstsolicitudes)
        {
            string response = cl.getVSucursal();
            List<VSucursal> lstsucursalesGeneral = JsonConvert.DeserializeObject<List<VSucursal>>(response);
            int i = 0;
            foreach (vta_CreacionProductos solicitud in lstsolicitudes)
            {
                GridViewRow gvr = gvSolicitudes.Rows[i];
                List<VSucursal> lstsucursales = new List<VSucursal>();
                DropDownList ddlSucursales = (DropDownList)gvr.FindControl("ddlSucursales");
                // A fresh copy is deserialized for every request, so removals for one row do not
                // affect the next.
                lstsucursales = JsonConvert.DeserializeObject<List<VSucursal>>(response);
                foreach (tbl_SolicitudArticulosRestricciones restriccion in solicitud.tbl_SolicitudArticulosRestricciones)
                {
                    if (restriccion.VSucursal != null)
                    {
                        // Branches match on both Compania and Sucursal. When Find returns null,
                        // Remove returns false and the list is unchanged.
                        lstsucursales.Remove(lstsucursales.Find(x => x.Compania.Equals(restriccion.VSucursal.Compania) && x.Sucursal.Equals(restriccion.VSucursal.Sucursal)));
                    }
                }
                try
                {
                    ddlSucursales.DataSource = lstsucursales;
                    ddlSucursales.DataValueField = "vs_primaryKey";
                    ddlSucursales.DataTextField = "Nombre";
                    ddlSucursales.DataBind();
                    i++;
                }
                catch (Exception)
                {

                }

            }
        }

        protected void btnVisualizar_Click(object sender, EventArgs e)
        {
            ImageButton btn = sender as ImageButton;
            GridViewRow gvr = btn.NamingContainer as GridViewRow;
            // Cell 1 of the clicked row holds the request identifier passed to the service.
            string linea = this.gvSolicitudes.Rows[gvr.DataItemIndex].Cells[1].Text;

            List<tbl_SolicitudArticulos> solicitudArticulo = JsonConvert.DeserializeObject<List<tbl_SolicitudArticulos>>((this.cl.getCargarSolicitud(linea)));
            // First() requires the service to return at least one request; its provider ID is used
            // to load the provider.
            Proveedor proveedor = JsonConvert.DeserializeObject<Proveedor>(cl.getProveedorById((solicitudArticulo.First().sa_numero_idproveedor)));

            tbl_UsuarioProveedorComprador usuarioProveedorComprador = new tbl_UsuarioProveedorComprador();
            usuarioProveedorComprador.usrpc_clase = solicitudArticulo.First().sa_laboratorio;
            usuarioProveedorComprador.usrpc_numero_idproveedor = solicitudArticulo.First().sa_numero_idproveedor;

            // The request, a provider/laboratory pair, the "REPORTE" module tag and the provider
            // JSON are put in session before the redirect.
            Session["Solicitud"] = solicitudArticulo.First();
            Session["nombresUsuario"] = usuarioProveedorComprador;
            Session["modulo"] = "REPORTE";
            Session["Proveedor"] = JsonConvert.SerializeObject(proveedor);
            Response.Redirect("FormularioProducto.aspx");
        }
        protected void btnDescargar_Click(object sender, ImageClickEventArgs e)
        {
            ImageButton btn = sender as ImageButton;
            GridViewRow gvr = btn.NamingContainer as GridViewRow;
            string linea = this.gvSolicitudes.Rows[gvr.DataItemIndex].Cells[1].Text;

            // Only the document stored under the "INVENTARIO" module is looked for; null means it
            // has not been uploaded.
            tbl_DocumentosSolicitudArticulos documento = JsonConvert.DeserializeObject<tbl_DocumentosSolicitudArticulos>(cl.getDocumentoBySolicitudAndModulo(linea, "INVENTARIO"));
            if(documento != null)
            {
                Response.Buffer = true;
                Response.Charset = "";
                Response.Cache.SetCacheability(HttpCacheability.NoCache);
                Response.ContentType = "application/pdf";
                // The stored file name is used as the download name, and the bytes are sent as a
                // PDF attachment.
                Response.AddHeader("content-disposition", "attachment;filename=" + documento.dsa_nombrearchivo);
                Response.BinaryWrite(documento.dsa_dataarchivo);
                Response.Flush();
                // Ends the response so that no page markup is appended after the file bytes.
                Response.End();
            }
            else
            {
                String mensaje = "Pendiente por cargar Análisis.";
                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + mensaje + "');", true);
            }
            
        }

        protected void gvSolicitudes_PreRender(object sender, EventArgs e)
        {
            // PreRender runs after the event handlers have rebound the grid, so the empty-state
            // message matches the rows about to render.
            if (!(gvSolicitudes.Rows.Count > 0))
            {
                mensajeSolicitudes.Visible = true;
                lblgvSolicitudes.Text = "No hay datos.";
                cabeceraTabla.Visible = false;
            }
            else
            {
                cabeceraTabla.Visible = true;
                lblgvSolicitudes.Text = "";
                mensajeSolicitudes.Visible = false;
            }
        }
        public void btnAbrir_Dialogo(object sender, EventArgs e)
        {
            gvProveedores.Visible = false;
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
        }
        public void vaciarMensajes()
        {

        }

        /// <summary>
        /// Builds a date range from the year and month dropdowns and asks the service for matching
        /// requests. A month value of 0 stands for the whole year.
        /// </summary>
        protected void btnBuscar_Click(object sender, EventArgs e)
        {
            int year = Convert.ToInt32(cAnio.SelectedItem.Value);

            int month = Convert.ToInt32(cMes.SelectedItem.Value);

            DateTime initDate;
            DateTime endDate;

            if (month != 0)
            {
                initDate = new DateTime(year, month, 1);
                // DaysInMonth gives the last day, e.g. 29 for February in a leap year; the time
                // part of both dates is midnight.
                endDate = new DateTime(year, month, DateTime.DaysInMonth(year, month));
            }
            else
            {
                initDate = new DateTime(year, 1, 1);
                // Whole-year range: January 1 through December 31 of the chosen year.
                endDate = new DateTime(year, 12, DateTime.DaysInMonth(year, 12));
            }


            String datos = Session["Empleado"].ToString();
            Usuario usuario = JsonConvert.DeserializeObject<Usuario>(datos);

            List<vta_CreacionProductos> products = new List<vta_CreacionProductos>();
            // The "-1" placeholders for buyer and state are sent as empty strings. The product
            // type is sent as its display text, and dates go as strings in the current culture
            // format. lblRuc carries the provider picked in the modal.
            products = JsonConvert.DeserializeObject<List<vta_CreacionProductos>>(
                this.cl.GetVta_CreacionProductosFiltroAdministracion(ddlComprador.SelectedValue.Equals("-1") ? "" : ddlComprador.SelectedValue,
                    ddlEstadoAdministrador.SelectedValue.Equals("-1") ? "" : ddlEstadoAdministrador.SelectedValue,
                    true, initDate.ToString(), endDate.ToString(), txtNombreProducto.Text, ddlProducto.SelectedItem.Text, 
                    lblRuc.Text, txtNumeroSolicitud.Text.Trim()));

            this.gvSolicitudes.DataSource = products;
            this.gvSolicitudes.DataBind();

            String mensaje = "";
            if (products.Count > 0)
            {
                mensaje = "Filtro aplicado.";
                ScriptManager.RegisterStartupScript(this, this.GetType(), "success", "success('" + mensaje + "')", true);
            }
            else
            {
                mensaje = "No hay datos.";
                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('" + mensaje + "')", true);
            }
        }

        protected void gvProveedores_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            // CommandArgument is expected to hold the row index within the current gvProveedores
            // rows.
            int index = Int32.Parse(e.CommandArgument.ToString());
            string usarBtn = e.CommandName;
            if (usarBtn == "seleccionar")
            {
                GridViewRow row = gvProveedores.Rows[index];
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.close();", true);
                Proveedor proveedor = new Proveedor();
                // Cells 0 to 3 each hold a Button (linkTipo, linkId, linkRazon, linkComercial),
                // and their Text values rebuild the provider.
                proveedor.tipo_idproveedor = ((System.Web.UI.WebControls.Button)(row.Cells[0].FindControl("linkTipo"))).Text;
                proveedor.numero_idproveedor = ((System.Web.UI.WebControls.Button)(row.Cells[1].FindControl("linkId"))).Text;
                proveedor.nombre_razon = ((System.Web.UI.WebControls.Button)(row.Cells[2].FindControl("linkRazon"))).Text;
                proveedor.nombre_comercial = ((System.Web.UI.WebControls.Button)(row.Cells[3].FindControl("linkComercial"))).Text;               
                
                // lblRuc keeps the ID through postbacks via view state, so a later btnBuscar_Click
                // sends it as the provider filter.
                this.lblRuc.Text = proveedor.numero_idproveedor;
                this.txtProveedor.Text = proveedor.nombre_comercial;
            }
        }
        
        /// <summary>
        /// Sends the grid as HTML with an Excel MIME type and a .xls file name, so the spreadsheet
        /// program opens the table.
        /// </summary>
        protected void btnExportarExcel_Click(object sender, ImageClickEventArgs e)
        {
            Response.Clear();
            Response.Buffer = true;
            Response.AddHeader("content-disposition",
             "attachment;filename=SolicitudesProductos.xls");
            Response.Charset = "";
            Response.ContentType = "application/vnd.ms-excel";
            using (System.IO.StringWriter sw = new System.IO.StringWriter())
            {
                HtmlTextWriter hw = new HtmlTextWriter(sw);

                //To Export all pages
                gvSolicitudes.ShowHeader = true;
                // HeaderRow is null when the grid has no rows, so this step needs a bound,
                // non-empty grid.
                gvSolicitudes.HeaderRow.Visible = true;
                // The first column is left out of the export.
                gvSolicitudes.Columns[0].Visible = false;
                gvSolicitudes.Width = Unit.Percentage(100);
                gvSolicitudes.AllowPaging = false;
                gvSolicitudes.HeaderRow.BackColor = System.Drawing.Color.White;

                foreach (TableCell cell in gvSolicitudes.HeaderRow.Cells)
                {
                    cell.BackColor = System.Drawing.Color.Gray;
                    cell.ForeColor = System.Drawing.Color.White;
                }
                foreach (GridViewRow row in gvSolicitudes.Rows)
                {
                    // Rows with even indexes (0, 2, 4…) get LightCyan and the others white, giving
                    // alternating bands in the sheet.
                    if (row.RowIndex % 2 == 0)
                    {
                        row.BackColor = System.Drawing.Color.LightCyan;
                    }
                    else
                    {
                        row.BackColor = System.Drawing.Color.White;
                    }
                    row.CssClass = "textmode";
                }

                // RenderControl outside a server form would throw without the
                // VerifyRenderingInServerForm override below.
                gvSolicitudes.RenderControl(hw);

                //style to format numbers to string
                string style = @"<style> .textmode { } </style>";
                // The style block is written ahead of the table so the textmode class set on each
                // row is defined in the output.
                Response.Write(style);
                Response.Output.Write(sw.ToString());
                Response.Flush();
                Response.End();
            }

        }
        /// <summary>
        /// The empty override allows gvSolicitudes to be rendered into a string writer during the
        /// Excel export.
        /// </summary>
        public override void VerifyRenderingInServerForm(Control control)
        {
            /* Verifies that the control is rendered */
        }

        /// <summary>
        /// Re-runs the search type check whenever the search text changes.
        /// </summary>
        protected void txtProveedorBus_TextChanged(object sender, EventArgs e)
        {
            validarFiltros();
        }
        /// <summary>
        /// Clears txtProveedorBus and shows an error when the text breaks the rule for the chosen
        /// search type. With no type selected, nothing is checked.
        /// </summary>
        public void validarFiltros()
        {
            // Digits only for ID searches; the * also accepts an empty string, so "17923" and ""
            // pass and "17A" fails.
            System.Text.RegularExpressions.Regex rgx = new System.Text.RegularExpressions.Regex("^[0-9]*$");
            // The pattern rejects only digits, so spaces and accented characters are
            // allowed.
            System.Text.RegularExpressions.Regex rgx2 = new System.Text.RegularExpressions.Regex("^[^0-9]*$");
            // Stays empty when no radio item is selected, so none of the branches below match.
            string prueba = "";
            if (rbOpcionesBusqueda.SelectedItem != null)
                prueba = rbOpcionesBusqueda.SelectedItem.Value;

            // Type "1" is the legal name search and may not contain digits.
            if (prueba.Equals("1"))
            {
                bool isMatch = (rgx2.IsMatch(txtProveedorBus.Text));
                if (!isMatch)
                {
                    txtProveedorBus.Text = "";
                    string mensaje = "Razón social no puede contener números.";
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + mensaje + "');", true);
                }
                else
                {

                }

            }
            else
            {
                // Type "3" is the trade name search and uses the same no-digit rule.
                if (prueba.Equals("3"))
                {
                    bool isMatch2 = (rgx2.IsMatch(txtProveedorBus.Text));
                    if (!isMatch2)
                    {
                        txtProveedorBus.Text = "";
                        string mensaje = "Nombre comercial no puede contener números.";
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + mensaje + "');", true);
                    }
                    else
                    {

                    }
                }
                else
                {
                    // Type "2" is the ID search; any non-digit clears the text.
                    if (prueba.Equals("2"))
                    {
                        bool isMatch = (rgx.IsMatch(txtProveedorBus.Text));
                        if (!isMatch)
                        {
                            txtProveedorBus.Text = "";
                            string mensaje = "ID no puede contener letras.";
                            ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + mensaje + "');", true);
                        }
                        else
                        {

                        }
                    }
                    else
                    {

                    }
                }
            }
        }
    }
}
