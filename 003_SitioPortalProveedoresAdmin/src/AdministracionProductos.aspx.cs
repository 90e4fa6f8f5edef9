/*
 * Maintains the product type catalog. Page_Load requires a session employee with the
 * "CatalogoProducto" attribution and, on first load, fills gvProducto through cargarGridProductos.
 * btn_GuardarProducto adds a type taken from txtNombreProducto. The grid's edit, update, cancel
 * and paging events change EditIndex or PageIndex and then rebind by calling cargarGridProductos
 * again, because the grid's data source is not kept between requests. Outcomes are reported by
 * registering client scripts.
 */
using SitioPortalProveedoresAdmin;
using AccesoZALNETRA_API;
using SitioPortalProveedoresAdmin.wcfProveedor;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace SitioPortalProveedoresAdmin
{
    public partial class AdministracionProductos : System.Web.UI.Page
    {
        private string opcion = "";
        Entidades.tbl_UsuarioProveedorComprador usu;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["Empleado"] == null)
            {
                Response.Redirect("Login.aspx");
            }
            else
            {
                IwcfProveedorClient cl = new IwcfProveedorClient();
                string jsonUsuario = Session["Empleado"].ToString();
                Entidades.Usuario usuario = Newtonsoft.Json.JsonConvert.DeserializeObject<Entidades.Usuario>(jsonUsuario);

                string r = cl.GetAtribuciones(usuario.NombreCorto, usuario.Perfil_Referencia, "PPRA");
                List<Entidades.Atribuciones> AtribucionesPerfilUsuario = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Entidades.Atribuciones>>(r);

                // The page needs an attribution whose Modulo is "CatalogoProducto" among those
                // returned for the user's short name, profile reference and "PPRA"; otherwise the
                // request goes to login.
                Entidades.Atribuciones atri = AtribucionesPerfilUsuario.Find(x => x.Modulo.Equals("CatalogoProducto"));
                if (atri == null)
                {
                    Response.Redirect("Login.aspx");
                }
                if (!IsPostBack)
                {
                    // The 50-character limit is only a client-side maxlength attribute set on
                    // first load; btn_GuardarProducto itself checks only for empty text.
                    txtNombreProducto.Attributes["maxlength"] = "50";
                    cargarGridProductos();
                    if (Session["Proveedor"] != null)
                    {
                    }

                }
            }
        }
        /// <summary>
        /// Fetches the product types as JSON with cargarProductos(false) and rebinds the grid.
        /// Every handler that changes EditIndex, PageIndex or the data calls it, so the grid shows
        /// fresh rows.
        /// </summary>
        public void cargarGridProductos()
        {
            IwcfProveedorClient cl = new IwcfProveedorClient();
            List<Entidades.tbl_TipoProducto> category = new List<Entidades.tbl_TipoProducto>();
            String i = cl.cargarProductos(false);
            category = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Entidades.tbl_TipoProducto>>(i);
            gvProducto.DataSource = category;
            gvProducto.DataBind();
        }
        public void btn_GuardarProducto(object sender, EventArgs e)
        {
            // An empty name only shows a message, built with HTML line breaks, and nothing is
            // saved; whitespace-only text is not treated as empty.
            if (txtNombreProducto.Text.Equals(""))
            {
                String mensaje = "";
                if (txtNombreProducto.Text.Equals(""))
                {
                    mensaje += "-El campo nombre producto no puede estar vacío<br></br>";
                }
                if (!mensaje.Equals(""))
                {
                    ScriptManager.RegisterStartupScript(this, GetType(), "error", "error('" + mensaje + "')", true);
                }
            }
            else
            {
                IwcfProveedorClient cl = new IwcfProveedorClient();
                string jsonUsuario = Session["Empleado"].ToString();
                Entidades.Usuario usuario = Newtonsoft.Json.JsonConvert.DeserializeObject<Entidades.Usuario>(jsonUsuario);

                Entidades.tbl_TipoProducto tipr = new Entidades.tbl_TipoProducto();
                // New types are stored uppercased with state "ACTIVO", so "tornillos" becomes
                // "TORNILLOS"; the creator is the session employee's short name.
                tipr.tp_descripcion = txtNombreProducto.Text.ToUpper();
                tipr.tp_estado = "ACTIVO";
                tipr.tp_usuario_creacion = usuario.NombreCorto;

                String r = cl.GuardarProductos(tipr);
                // The service answers "OK" on success. Any other string is reloaded with the grid
                // and shown to the user as the error text through alertify.error.
                if (r.Equals("OK"))
                {
                    ScriptManager.RegisterStartupScript(this, GetType(), "error", "error('El producto se ingresó correctamente.')", true);
                    cargarGridProductos();
                    LimpiarCampos();
                }
                else
                {
                    cargarGridProductos();
                    ScriptManager.RegisterStartupScript(this, GetType(), "error", "alertify.error('" + r + ".');", true);
                }
            }

        }

        public void LimpiarCampos()
        {
            txtNombreProducto.Text = "";
        }
        /// <summary>
        /// Both dialog handlers register a startup script under the same key "mensaje" that opens
        /// or closes the client-side Modal.
        /// </summary>
        public void btnAbrir_Dialogo(object sender, EventArgs e)
        {
            ScriptManager.RegisterStartupScript(this.Page, GetType(), "mensaje", " Modal.open();", true);
        }
        public void btnCerrar_Dialogo(object sender, EventArgs e)
        {
            ScriptManager.RegisterStartupScript(this.Page, GetType(), "mensaje", " Modal.close();", true);
        }

        public void btn_BuscarProveedor(object sender, EventArgs e)
        {

        }

        public void Seleccion_Busqueda(object sender, EventArgs e)
        {

        }

        protected void gvProveedores_RowCommand(object sender, GridViewCommandEventArgs e)
        {

        }

        protected void gvProducto_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            int index = Int32.Parse(e.CommandArgument.ToString());
            string commandName = e.CommandName;
            if (commandName == "editar")
            {

            }
        }

        /// <summary>
        /// Clears buffered output and marks the response as an Excel attachment named
        /// ProductoProveedores.xls.
        /// </summary>
        public void ExportGridProductoToExcel(object sender, System.EventArgs e)
        {
            Response.Clear();
            Response.Buffer = true;



            Response.AddHeader("content-disposition",

             "attachment;filename=ProductoProveedores.xls");



            Response.Charset = "";

            Response.ContentType = "application/vnd.ms-excel";
        }

        /// <summary>
        /// Setting EditIndex alone does not redraw the row; the rebind renders it with its edit
        /// controls.
        /// </summary>
        protected void gvProducto_RowEditing(object sender, GridViewEditEventArgs e)
        {
            gvProducto.EditIndex = e.NewEditIndex;
            cargarGridProductos();
        }

        protected void gvProducto_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            IwcfProveedorClient cl = new IwcfProveedorClient();
            // The new name comes from the first control of cell 1, which must be the bound field's
            // TextBox in edit mode, and the state from the row's ddlEstado control. The id comes
            // from the data key "tp_id", which must therefore be among the grid's DataKeyNames.
            // Unlike on insert, the name is sent as typed, not uppercased.
            GridViewRow row = (GridViewRow)gvProducto.Rows[e.RowIndex];
            string nombre = (row.Cells[1].Controls[0] as TextBox).Text;
            DropDownList ddlEstado = gvProducto.Rows[e.RowIndex].FindControl("ddlEstado") as DropDownList;
            int id = Int32.Parse(gvProducto.DataKeys[row.RowIndex]["tp_id"].ToString());
            string jsonUsuario = Session["Empleado"].ToString();
            Entidades.Usuario usuario = Newtonsoft.Json.JsonConvert.DeserializeObject<Entidades.Usuario>(jsonUsuario);
            string estado = ddlEstado.SelectedValue;
            Entidades.tbl_TipoProducto tipr = new Entidades.tbl_TipoProducto();
            tipr.tp_id = id;
            tipr.tp_descripcion = nombre;
            tipr.tp_estado = estado;
            tipr.tp_usuario_modificacion = usuario.NombreCorto;
            String r = cl.UpdateProductos(tipr);
            if (r.Equals("OK"))
            {
                ScriptManager.RegisterStartupScript(this, GetType(), "error", "error('El producto se actualizó correctamente.')", true);
                // Edit mode is left before rebinding. On failure EditIndex is kept, so the row
                // stays editable while the error shows.
                gvProducto.EditIndex = -1;
                cargarGridProductos();
                LimpiarCampos();
            }
            else
            {
                cargarGridProductos();
                ScriptManager.RegisterStartupScript(this, GetType(), "error", "alertify.error('" + r + ".');", true);
            }
        }

        protected void gvProducto_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            try
            {
                // Returns the grid to read-only mode and reloads it; the catch rebinds anyway so
                // the grid is still shown.
                gvProducto.EditIndex = -1;
                cargarGridProductos();
            }
            catch (Exception ex)
            {
                cargarGridProductos();
            }
        }

        protected void gvProducto_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // With a manually assigned data source, the new page appears only after the rebind.
            gvProducto.PageIndex = e.NewPageIndex;
            this.cargarGridProductos();
        }
        /// <summary>
        /// The empty override stops the base Page check that throws when a server control such as
        /// the grid is rendered outside a server-side form.
        /// </summary>
        public override void VerifyRenderingInServerForm(Control control)
        {

        }
    }
}
