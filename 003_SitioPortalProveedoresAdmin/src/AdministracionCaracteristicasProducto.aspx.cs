/*
 * Maintains three catalog tables for products: unit-of-measure types, primary packaging types and
 * secondary packaging types. All data goes through the WCF provider service as JSON strings.
 * Page_Load first checks the session user and their permission for the "CatalogoCaracteristicas"
 * module. On the first request it caps the input lengths and fills all three grids through
 * cargarGridDatos. Each catalog then follows the same cycle: an add button creates a record, and
 * grid edit, update, cancel and paging handlers change the grid's EditIndex or PageIndex before
 * rebinding all three grids. The session entry "Empleado" holds the logged-in user as JSON and is
 * read again by every handler that writes.
 */
using Entidades;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SitioPortalProveedoresAdmin
{
    public partial class AdministracionCaracteristicasProducto : System.Web.UI.Page
    {
        tbl_UsuarioProveedorComprador usu;
        private string opcion = "";

        /// <summary>
        /// Runs on every request, postbacks included, so the permission lookup is repeated before
        /// any button or grid event handler executes.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Without a serialized user in the session there is nothing to check permissions
            // against, so the request is sent to the login page.
            if (Session["Empleado"] == null)
            {
                Response.Redirect("Login.aspx");
            }
            else
            {
                SitioPortalProveedoresAdmin.wcfProveedor.IwcfProveedorClient client = new SitioPortalProveedoresAdmin.wcfProveedor.IwcfProveedorClient();
                string UsuarioAD = Session["Empleado"].ToString();
                Entidades.Usuario user = JsonConvert.DeserializeObject<Entidades.Usuario>(UsuarioAD);
                // The service returns the user's attributions for the "PPRA" code as a JSON list,
                // keyed by the user's short name and profile reference. The client is closed right
                // after, because the list is filtered locally.
                string objetoSession = client.GetAtribuciones(user.NombreCorto, user.Perfil_Referencia, "PPRA");
                client.Close();
                List<Entidades.Atribuciones> lstatri = JsonConvert.DeserializeObject<List<Entidades.Atribuciones>>(objetoSession);
                // Access depends only on whether an entry with Modulo "CatalogoCaracteristicas"
                // exists. Response.Redirect with a single argument ends the response, so a missing
                // entry stops the page here.
                Atribuciones atribucion = lstatri.Find(x => x.Modulo.Equals("CatalogoCaracteristicas"));
                if (atribucion == null)
                {
                    Response.Redirect("Login.aspx");
                }
                // Grids are bound only on the first request. On postbacks they keep their view
                // state until an event handler calls cargarGridDatos itself.
                if (!IsPostBack)
                {
                    // Renders a maxlength of 50 on each input. This limits typing in the browser
                    // only, and the save handlers do not check length again.
                    txtNombreUnidadMedida.Attributes["maxlength"] = "50";
                    txtEmbalajePrimario.Attributes["maxlength"] = "50";
                    txtEmbalajeSecundario.Attributes["maxlength"] = "50";
                    cargarGridDatos();
                }
            }
        }

        /// <summary>
        /// Metodo para consultar los tipos de unidad medida y de embalaje
        /// </summary>
        public void cargarGridDatos()
        {
            // One client serves all three reads and is closed only after the third call. Any
            // EditIndex or PageIndex set by a handler before this call takes effect when each grid
            // is bound here. Every call rebinds all three grids, not just the one the user
            // touched.
            SitioPortalProveedoresAdmin.wcfProveedor.IwcfProveedorClient client = new SitioPortalProveedoresAdmin.wcfProveedor.IwcfProveedorClient();

            //Cargar datos en el grid de Tipo de unidad medida
            List<tbl_TipoUnidadMedida> lsttbladm = new List<tbl_TipoUnidadMedida>();
            // The service answers with a JSON array string, which is deserialized into the typed
            // list the grid binds to.
            string objPaisesAD = client.GetAllTbl_TipoUnidadMedida();
            lsttbladm = JsonConvert.DeserializeObject<List<tbl_TipoUnidadMedida>>(objPaisesAD);
            gvUnidadMedida.DataSource = lsttbladm;
            gvUnidadMedida.DataBind();

            //Cargar datos en el grid de Tipo embalaje primario
            List<tbl_TipoEmbalajePrimario> lsttbladm1 = new List<tbl_TipoEmbalajePrimario>();
            string objPaisesAD1 = client.GetAllTbl_TipoEmbalajePrimario();
            lsttbladm1 = JsonConvert.DeserializeObject<List<tbl_TipoEmbalajePrimario>>(objPaisesAD1);
            gvEmbalajePrimario.DataSource = lsttbladm1;
            gvEmbalajePrimario.DataBind();

            //Cargar datos en el grid de Tipo embalaje secundario
            List<tbl_TipoEmbalajeSecundario> lsttbladm2 = new List<tbl_TipoEmbalajeSecundario>();
            string objPaisesAD2 = client.GetAllTbl_TipoEmbalajeSecundario();
            // Closed before the last deserialize, since the secondary packaging JSON has already
            // been received.
            client.Close();
            lsttbladm2 = JsonConvert.DeserializeObject<List<tbl_TipoEmbalajeSecundario>>(objPaisesAD2);
            gvEmbalajeSecundario.DataSource = lsttbladm2;
            gvEmbalajeSecundario.DataBind();
        }

        /// <summary>
        /// Clears all three input boxes, whichever catalog was just saved, so text typed in another
        /// section is lost too.
        /// </summary>
        public void LimpiarCampos()
        {
            txtNombreUnidadMedida.Text = "";
            txtEmbalajePrimario.Text = "";
            txtEmbalajeSecundario.Text = "";
        }

        #region "TIPO UNIDAD DE MEDIDA"
        /// <summary>
        /// GridView does not rebind itself after EditIndex changes. Without the reload the row
        /// would not switch to its edit template.
        /// </summary>
        protected void gvUnidadMedida_RowEditing(object sender, GridViewEditEventArgs e)
        {
            this.gvUnidadMedida.EditIndex = e.NewEditIndex;
            cargarGridDatos();
        }

        /// <summary>
        /// Reads the edited description and state from the row, loads the stored record, overwrites
        /// the editable fields and sends it back. The grid stays in edit mode unless the service
        /// replies "OK".
        /// </summary>
        protected void gvUnidadMedida_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            SitioPortalProveedoresAdmin.wcfProveedor.IwcfProveedorClient client = new SitioPortalProveedoresAdmin.wcfProveedor.IwcfProveedorClient();
            //Recupero la fila actual del Grid
            GridViewRow row = this.gvUnidadMedida.Rows[e.RowIndex];
            //Capturo el valor actual de la celda en la posicion 1 que es donde tengo el campo de texto editable
            string nombre_campo = (row.Cells[1].Controls[0] as TextBox).Text;
            //Obtengo la lista desplegable del estado
            DropDownList dp = this.gvUnidadMedida.Rows[e.RowIndex].FindControl("ddlEstado") as DropDownList;

            //Extraigo el keyvalue de la fila actual, esto me sirve para identificar el registro sobre el que se ha realizado una edicion
            int uMed_id = int.Parse(this.gvUnidadMedida.DataKeys[row.RowIndex]["tu_id"].ToString());
            // Requires the session user to still be present; its short name is recorded as the
            // modifying user.
            string UsuarioAD = Session["Empleado"].ToString();
            Entidades.Usuario user = JsonConvert.DeserializeObject<Entidades.Usuario>(UsuarioAD);

            //Fijamos los datos a guardar en el objeto para guardar
            string nuevoEstado = dp.SelectedValue.ToString();

            // Loading the stored record first keeps fields the grid does not show, such as the
            // creation user and date, unchanged when the whole object is sent to
            // UpdateTbl_TipoUnidadMedida.
            Entidades.tbl_TipoUnidadMedida mediEdit = JsonConvert.DeserializeObject<Entidades.tbl_TipoUnidadMedida>(client.GetTbl_TipoUnidadMedida(uMed_id));
            // The id comes from the grid's DataKeys ("tu_id"), not from the fetched JSON, so the
            // update targets the row the user edited.
            mediEdit.tu_id = uMed_id;
            // Unlike the add button, the edited description is stored as typed, not upper-cased.
            mediEdit.tu_descripcion = nombre_campo;
            mediEdit.tu_estado = nuevoEstado;
            mediEdit.tu_usuario_modificacion = user.NombreCorto;
            // Uses server local time, matching the timestamps set on creation.
            mediEdit.tu_fecha_modificacion = DateTime.Now;
            
            //Actualizamos los datos en la base de datos
            string respuesta = client.UpdateTbl_TipoUnidadMedida(mediEdit);
            client.Close();
            // Only the exact reply "OK" counts as success. Any other text is shown to the user
            // through alertify.error with a period appended.
            if (respuesta.Equals("OK"))
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('La unidad de medida se actualizó correctamente.')", true);
                // Resetting EditIndex to -1 before rebinding returns the row to read-only display.
                // On failure this step is skipped, so the user can correct the value and retry.
                this.gvUnidadMedida.EditIndex = -1;
                cargarGridDatos();
                LimpiarCampos();
            }
            else
            {
                // The grids are reloaded even on failure, so they show what the service actually
                // stored.
                cargarGridDatos();
                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "alertify.error('" + respuesta + ".');", true);
            }
        }

        /// <summary>
        /// Leaves edit mode by rebinding with EditIndex -1. If that bind throws, it is attempted
        /// once more, and an exception from the second attempt propagates.
        /// </summary>
        protected void gvUnidadMedida_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            try
            {
                this.gvUnidadMedida.EditIndex = -1;
                cargarGridDatos();
            }
            catch (Exception)
            {

                cargarGridDatos();
            }
        }

        /// <summary>
        /// The grid pages over the full list returned by the service. Setting PageIndex and then
        /// rebinding shows the requested slice; for example, with page size 10, index 2 shows items
        /// 21 to 30.
        /// </summary>
        protected void gvUnidadMedida_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            this.gvUnidadMedida.PageIndex = e.NewPageIndex;
            cargarGridDatos();
        }

        /// <summary>
        /// Creates a unit-of-measure type from the text box, with state "Activo" and the session
        /// user as both creator and modifier.
        /// </summary>
        protected void btnGuardarunidadMedida_Click(object sender, ImageClickEventArgs e)
        {
            //SE AGREGAN DATOS A LA TABLA DE TIPO DE UNIDAD DE MEDIDA--------------------------
            if (txtNombreUnidadMedida.Text.Equals(""))
            {
                // Only an exactly empty box is rejected. A value of spaces such as "  " is not
                // equal to "" and is saved.
                String mensaje = "No hay datos que guardar.";
                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('" + mensaje + "')", true);
            }
            else
            {
                SitioPortalProveedoresAdmin.wcfProveedor.IwcfProveedorClient client = new SitioPortalProveedoresAdmin.wcfProveedor.IwcfProveedorClient();

                //SE INICIA CON EL PROCESO SE INSERCION
                string UsuarioAD = Session["Empleado"].ToString();
                Entidades.Usuario user = JsonConvert.DeserializeObject<Entidades.Usuario>(UsuarioAD);

                Entidades.tbl_TipoUnidadMedida tbladm4 = new Entidades.tbl_TipoUnidadMedida();

                // Descriptions are stored in upper case, so "caja" becomes "CAJA".
                tbladm4.tu_descripcion = txtNombreUnidadMedida.Text.ToUpper();
                tbladm4.tu_estado = "Activo";
                tbladm4.tu_usuario_creacion = user.NombreCorto;
                tbladm4.tu_usuario_modificacion = user.NombreCorto;
                tbladm4.tu_fecha_creacion = DateTime.Now;
                tbladm4.tu_fecha_modificacion = DateTime.Now;

                // The service reply follows the same "OK" convention as the updates; the grids are
                // reloaded and the inputs cleared only on success.
                String respuesta = client.CreateTbl_TipoUnidadMedida(tbladm4);
                client.Close();
                if (respuesta.Equals("OK"))
                {
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('La unidad de medida se ingresó correctamente.')", true);
                    cargarGridDatos();
                    LimpiarCampos();
                }
                else
                {
                    cargarGridDatos();
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "alertify.error('" + respuesta + ".');", true);
                }
            }
        }

        /// <summary>
        /// An empty override disables the page's check that server controls render inside a
        /// server-side form, so rendering a control outside one does not throw.
        /// </summary>
        public override void VerifyRenderingInServerForm(Control control)
        {
        }
        #endregion

        #region "TIPO EMBALAJE PRIMARIO"
        /// <summary>
        /// Same flow as the unit-of-measure add button, but for primary packaging types: the
        /// upper-cased text is sent to CreateTbl_TipoEmbalajePrimario with state "Activo".
        /// </summary>
        protected void btnGuardarEmbalajePrimario_Click(object sender, ImageClickEventArgs e)
        {
            //SE AGREGAN DATOS A LA TABLA DE TIPO DE EMBALAJE PRIMARIO--------------------------
            if (txtEmbalajePrimario.Text.Equals(""))
            {
                String mensaje = "No hay datos que guardar.";
                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('" + mensaje + "')", true);
            }
            else
            {
                SitioPortalProveedoresAdmin.wcfProveedor.IwcfProveedorClient client = new SitioPortalProveedoresAdmin.wcfProveedor.IwcfProveedorClient();

                //SE INICIA CON EL PROCESO SE INSERCION
                string UsuarioAD = Session["Empleado"].ToString();
                Entidades.Usuario user = JsonConvert.DeserializeObject<Entidades.Usuario>(UsuarioAD);

                Entidades.tbl_TipoEmbalajePrimario tEPrimario = new Entidades.tbl_TipoEmbalajePrimario();

                tEPrimario.tep_descripcion = txtEmbalajePrimario.Text.ToUpper();
                tEPrimario.tep_estado = "Activo";
                tEPrimario.tep_usuario_creacion = user.NombreCorto;
                tEPrimario.tep_usuario_modificacion = user.NombreCorto;
                tEPrimario.tep_fecha_creacion = DateTime.Now;
                tEPrimario.tep_fecha_modificacion = DateTime.Now;

                String respuesta = client.CreateTbl_TipoEmbalajePrimario(tEPrimario);
                client.Close();
                if (respuesta.Equals("OK"))
                {
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('El tipo de embalaje primario se ingresó correctamente.')", true);
                    cargarGridDatos();
                    LimpiarCampos();
                }
                else
                {
                    cargarGridDatos();
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "alertify.error('" + respuesta + ".');", true);
                }
            }
        }

        /// <summary>
        /// Sets the edit row of the primary packaging grid; the rebind of all grids makes the
        /// change visible.
        /// </summary>
        protected void gvEmbalajePrimario_RowEditing(object sender, GridViewEditEventArgs e)
        {
            this.gvEmbalajePrimario.EditIndex = e.NewEditIndex;
            cargarGridDatos();
        }

        /// <summary>
        /// Mirrors the unit-of-measure update, using data key "tep_id", GetTbl_TipoEmbalajePrimario
        /// and UpdateTbl_TipoEmbalajePrimario.
        /// </summary>
        protected void gvEmbalajePrimario_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            SitioPortalProveedoresAdmin.wcfProveedor.IwcfProveedorClient client = new SitioPortalProveedoresAdmin.wcfProveedor.IwcfProveedorClient();
            //Recupero la fila actual del Grid
            GridViewRow row = this.gvEmbalajePrimario.Rows[e.RowIndex];
            //Capturo el valor actual de la celda en la posicion 1 que es donde tengo el campo de texto editable
            string nombre_campo = (row.Cells[1].Controls[0] as TextBox).Text;
            //Obtengo la lista desplegable del estado
            DropDownList dp = this.gvEmbalajePrimario.Rows[e.RowIndex].FindControl("ddlEstado") as DropDownList;

            //Extraigo el keyvalue de la fila actual, esto me sirve para identificar el registro sobre el que se ha realizado una edicion
            int tep_id = int.Parse(this.gvEmbalajePrimario.DataKeys[row.RowIndex]["tep_id"].ToString());
            string UsuarioAD = Session["Empleado"].ToString();
            Entidades.Usuario user = JsonConvert.DeserializeObject<Entidades.Usuario>(UsuarioAD);

            //Fijamos los datos a guardar en el objeto para guardar
            string nuevoEstado = dp.SelectedValue.ToString();

            // The fetched record keeps its stored creation data; only the id, description, state
            // and modification fields are replaced before the update.
            Entidades.tbl_TipoEmbalajePrimario tEPrimaEdit = JsonConvert.DeserializeObject<Entidades.tbl_TipoEmbalajePrimario>(client.GetTbl_TipoEmbalajePrimario(tep_id));
            tEPrimaEdit.tep_id = tep_id;
            tEPrimaEdit.tep_descripcion = nombre_campo;
            tEPrimaEdit.tep_estado = nuevoEstado;
            tEPrimaEdit.tep_usuario_modificacion = user.NombreCorto;
            tEPrimaEdit.tep_fecha_modificacion = DateTime.Now;
            //Actualizamos los datos en la base de datos
            string respuesta = client.UpdateTbl_TipoEmbalajePrimario(tEPrimaEdit);
            client.Close();
            if (respuesta.Equals("OK"))
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('El tipo de embalaje primario se actualizó correctamente.')", true);
                this.gvEmbalajePrimario.EditIndex = -1;
                cargarGridDatos();
                LimpiarCampos();
            }
            else
            {
                cargarGridDatos();
                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "alertify.error('" + respuesta + ".');", true);
            }
        }

        /// <summary>
        /// Cancels editing of the primary packaging grid, retrying the rebind once if the first
        /// attempt throws.
        /// </summary>
        protected void gvEmbalajePrimario_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            try
            {
                this.gvEmbalajePrimario.EditIndex = -1;
                cargarGridDatos();
            }
            catch (Exception)
            {

                cargarGridDatos();
            }
        }

        /// <summary>
        /// Pages the primary packaging grid; the other two grids are rebound as well but keep their
        /// own PageIndex.
        /// </summary>
        protected void gvEmbalajePrimario_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            this.gvEmbalajePrimario.PageIndex = e.NewPageIndex;
            cargarGridDatos();
        }
        #endregion

        #region "TIPO EMBALAJE SECUNDARIO"
        /// <summary>
        /// Same flow as the other add buttons, for secondary packaging types, sent to
        /// CreateTbl_TipoEmbalajeSecundario.
        /// </summary>
        protected void btnGuardarEmbalajeSecundario_Click(object sender, ImageClickEventArgs e)
        {
            //SE AGREGAN DATOS A LA TABLA DE TIPO DE EMBALAJE SECUNDARIO--------------------------
            if (txtEmbalajeSecundario.Text.Equals(""))
            {
                String mensaje = "No hay datos que guardar.";
                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('" + mensaje + "')", true);
            }
            else
            {
                SitioPortalProveedoresAdmin.wcfProveedor.IwcfProveedorClient client = new SitioPortalProveedoresAdmin.wcfProveedor.IwcfProveedorClient();

                //SE INICIA CON EL PROCESO SE INSERCION
                string UsuarioAD = Session["Empleado"].ToString();
                Entidades.Usuario user = JsonConvert.DeserializeObject<Entidades.Usuario>(UsuarioAD);

                Entidades.tbl_TipoEmbalajeSecundario tESecudario = new Entidades.tbl_TipoEmbalajeSecundario();

                tESecudario.tes_descripcion = txtEmbalajeSecundario.Text.ToUpper();
                tESecudario.tes_estado = "Activo";
                tESecudario.tes_usuario_creacion = user.NombreCorto;
                tESecudario.tes_usuario_modificacion = user.NombreCorto;
                tESecudario.tes_fecha_creacion = DateTime.Now;
                tESecudario.tes_fecha_modificacion = DateTime.Now;

                String respuesta = client.CreateTbl_TipoEmbalajeSecundario(tESecudario);
                client.Close();
                if (respuesta.Equals("OK"))
                {
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('El tipo de embalaje secundario se ingresó correctamente.')", true);
                    cargarGridDatos();
                    LimpiarCampos();
                }
                else
                {
                    cargarGridDatos();
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "alertify.error('" + respuesta + ".');", true);
                }
            }
        }

        /// <summary>
        /// Sets the edit row of the secondary packaging grid before the shared rebind.
        /// </summary>
        protected void gvEmbalajeSecundario_RowEditing(object sender, GridViewEditEventArgs e)
        {
            this.gvEmbalajeSecundario.EditIndex = e.NewEditIndex;
            cargarGridDatos();
        }

        /// <summary>
        /// Mirrors the other updates, using data key "tes_id" and the secondary packaging get and
        /// update service calls.
        /// </summary>
        protected void gvEmbalajeSecundario_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            SitioPortalProveedoresAdmin.wcfProveedor.IwcfProveedorClient client = new SitioPortalProveedoresAdmin.wcfProveedor.IwcfProveedorClient();
            //Recupero la fila actual del Grid
            GridViewRow row = this.gvEmbalajeSecundario.Rows[e.RowIndex];
            //Capturo el valor actual de la celda en la posicion 1 que es donde tengo el campo de texto editable
            string nombre_campo = (row.Cells[1].Controls[0] as TextBox).Text;
            //Obtengo la lista desplegable del estado
            DropDownList dp = this.gvEmbalajeSecundario.Rows[e.RowIndex].FindControl("ddlEstado") as DropDownList;

            //Extraigo el keyvalue de la fila actual, esto me sirve para identificar el registro sobre el que se ha realizado una edicion
            int tes_id = int.Parse(this.gvEmbalajeSecundario.DataKeys[row.RowIndex]["tes_id"].ToString());
            string UsuarioAD = Session["Empleado"].ToString();
            Entidades.Usuario user = JsonConvert.DeserializeObject<Entidades.Usuario>(UsuarioAD);

            //Fijamos los datos a guardar en el objeto para guardar
            string nuevoEstado = dp.SelectedValue.ToString();

            // Loads the stored record so fields outside the grid survive the round trip to
            // UpdateTbl_TipoEmbalajeSecundario.
            Entidades.tbl_TipoEmbalajeSecundario tESecundaEdit = JsonConvert.DeserializeObject<Entidades.tbl_TipoEmbalajeSecundario>(client.GetTbl_TipoEmbalajeSecundario(tes_id));
            tESecundaEdit.tes_id = tes_id;
            tESecundaEdit.tes_descripcion = nombre_campo;
            tESecundaEdit.tes_estado = nuevoEstado;
            tESecundaEdit.tes_usuario_modificacion = user.NombreCorto;
            tESecundaEdit.tes_fecha_modificacion = DateTime.Now;
            //Actualizamos los datos en la base de datos
            string respuesta = client.UpdateTbl_TipoEmbalajeSecundario(tESecundaEdit);
            client.Close();
            if (respuesta.Equals("OK"))
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('El tipo de embalaje secundario se actualizó correctamente.')", true);
                this.gvEmbalajeSecundario.EditIndex = -1;
                cargarGridDatos();
                LimpiarCampos();
            }
            else
            {
                cargarGridDatos();
                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "alertify.error('" + respuesta + ".');", true);
            }
        }

        /// <summary>
        /// Cancels editing of the secondary packaging grid, retrying the rebind once if the first
        /// attempt throws.
        /// </summary>
        protected void gvEmbalajeSecundario_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            try
            {
                this.gvEmbalajeSecundario.EditIndex = -1;
                cargarGridDatos();
            }
            catch (Exception)
            {

                cargarGridDatos();
            }
        }

        /// <summary>
        /// Pages the secondary packaging grid; the new index takes effect when cargarGridDatos
        /// rebinds it.
        /// </summary>
        protected void gvEmbalajeSecundario_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            this.gvEmbalajeSecundario.PageIndex = e.NewPageIndex;
            cargarGridDatos();
        }
        #endregion
    }
}
