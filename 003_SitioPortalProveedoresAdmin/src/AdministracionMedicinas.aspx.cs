/*
 * Runs the admin page for the medicine-type catalogue, talking to the wcfProveedor service.
 * Page_Load requires a logged-in employee in Session and a "CatalogoMedicina" permission before
 * anything else runs. The grid lists the types returned by the service. New types are created from
 * the text box, and existing ones are edited in place in their grid row. Every handler that
 * changes data or the grid's page or edit row calls cargarGridMedicinas afterwards, which fetches
 * the whole list again. Results are reported to the browser through startup scripts.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Entidades;
using Newtonsoft.Json;


namespace SitioPortalProveedoresAdmin
{
    public partial class AdministracionMedicinas : System.Web.UI.Page
    {
       
        Entidades.tbl_UsuarioProveedorComprador usu = new Entidades.tbl_UsuarioProveedorComprador();
        private string opcion = "";


        protected void Page_Load(object sender, EventArgs e)
        {
            // Session "Empleado" holds the logged-in user as JSON, which Page_Load and the save
            // and update handlers all deserialize into Usuario; without it the page redirects to
            // login and stops.
            if (Session["Empleado"] == null)
            {
                Response.Redirect("Login.aspx");
                return;
            }
            else
            {
                ///VALIDA SI EL USUARIO TIENE PERMISOS 
                wcfProveedor.IwcfProveedorClient ws = new wcfProveedor.IwcfProveedorClient();

                String lst_usr = Session["Empleado"].ToString();
                Usuario user = JsonConvert.DeserializeObject<Usuario>(lst_usr);

                // Asks the service, under the "PPRA" key, for the permissions of this user's short
                // name and profile reference; the reply is a JSON list of Atribuciones.
                String list_aut = ws.GetAtribuciones(user.NombreCorto, user.Perfil_Referencia, "PPRA");
                List<Atribuciones> lstatribu = JsonConvert.DeserializeObject<List<Atribuciones>>(list_aut);

                // Access depends on an entry whose Modulo equals "CatalogoMedicina" exactly
                // (ordinal, case-sensitive); Find returns null when there is none.
                Atribuciones aut = lstatribu.Find(x => x.Modulo.Equals("CatalogoMedicina"));
                if (aut == null)
                {
                    Response.Redirect("Login.aspx");
                }

                // Only the first GET sets the length limit and binds the grid; postbacks keep the
                // grid from view state until a handler rebinds it.
                if (!IsPostBack)
                {
                    txtNombreMedicina.Attributes["maxlength"] = "50";
                    cargarGridMedicinas();
                }
            }
            
           
        }

        public void cargarGridMedicinas()
        {
            wcfProveedor.IwcfProveedorClient ws = new wcfProveedor.IwcfProveedorClient();
            List<Entidades.tbl_TipoMedicina> lista = new List<Entidades.tbl_TipoMedicina>();
            // Each call fetches and deserializes the full list, so the grid shows the service's
            // current data; EditIndex and PageIndex must be set before calling this to choose the
            // page and the editing row shown.
            String lstMedicinas = ws.cargarMedicinas(false);
             lista = JsonConvert.DeserializeObject<List<Entidades.tbl_TipoMedicina>>(lstMedicinas);
            gvMedicina.DataSource = lista;
            gvMedicina.DataBind();
        }

        public void btn_GuardarMedicina(System.Object sender, System.EventArgs e)
        {

            
            // Only an exactly empty text is rejected; a name made of spaces passes to the service.
            if (txtNombreMedicina.Text.Equals(""))
            {
                String errorMessageAceptacion = "";
                if (txtNombreMedicina.Text.Equals(""))
                {
                    errorMessageAceptacion += "-El campo nombre Medicina no puede estar vacío<br></br>";
                }

                if (!errorMessageAceptacion.Equals(""))
                {

                    ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('" + errorMessageAceptacion + "')", true);
                    return;
                }

            }
            else
            {
                wcfProveedor.IwcfProveedorClient ws = new wcfProveedor.IwcfProveedorClient();
               
                  

                    String lst_usr = Session["Empleado"].ToString();
                    Usuario user = JsonConvert.DeserializeObject<Usuario>(lst_usr);


                tbl_TipoMedicina tipoMedicina = new tbl_TipoMedicina();

                // Descriptions are stored upper-cased, for example "paracetamol" becomes
                // "PARACETAMOL"; new types always start as "ACTIVO" and record the creator's
                // NombreCorto.
                tipoMedicina.tm_descripcion = txtNombreMedicina.Text.ToUpper();
                tipoMedicina.tm_estado = "ACTIVO";
                tipoMedicina.tm_usuario_creacion = user.NombreCorto;
                String iGuardoMedicina = ws.GuardarMedicinas(tipoMedicina);
               
                  

                // The service answers "OK" on success; any other string is taken as the error
                // text, escaped with JavaScriptStringEncode, and shown with a period appended.
                if (iGuardoMedicina.Equals("OK"))
                    {
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('El Medicina se ingresó correctamente.')", true);
                        // The grid is reloaded in both branches, but the text box is cleared only
                        // on success, so a failed name stays editable.
                        cargarGridMedicinas();

                        LimpiarCampos();
                    }
                    else
                    {
                    cargarGridMedicinas();
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "alertify.error('" + HttpUtility.JavaScriptStringEncode(iGuardoMedicina) + ".');", true);
                    }

                
            }

        }
        
        public void LimpiarCampos()
        {
            
            txtNombreMedicina.Text = "";
        }
        public void btnAbrir_Dialogo(System.Object sender, System.EventArgs e)
        {
            // Opening and closing use the same script key "mensaje", registered on the page.
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
        }
        public void btnCerrar_Dialogo(System.Object sender, System.EventArgs e)
        {
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.close();", true);
        }

        public void btn_BuscarProveedor(System.Object sender, System.EventArgs e)
        {
                     
          }

        public void Seleccion_Busqueda(System.Object sender, System.EventArgs e)
        {
           
        }

        protected void gvProveedores_RowCommand(object sender, GridViewCommandEventArgs e)
        {
          }

        protected void gvMedicina_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            // CommandArgument must parse as an integer, or int.Parse throws a FormatException.
            int index = int.Parse(e.CommandArgument.ToString());
            string command = e.CommandName;
            if (command == "editar")
            {
               
            }
            
        }

        public void ExportGridMedicinaToExcel(object sender, EventArgs e)
        {
            Response.Clear();
            // Buffering holds the output until the request ends, and the headers make the browser
            // download it as MedicinaProveedores.xls with an Excel content type.
            Response.Buffer = true;
            Response.AddHeader("content-disposition", "attachment;filename=MedicinaProveedores.xls");
            Response.Charset = "";
            Response.ContentType = "application/vnd.ms-excel";
        }

        protected void gvMedicina_RowEditing(object sender, GridViewEditEventArgs e)
        {
            // The chosen row renders with edit controls only after the rebind that follows.
            gvMedicina.EditIndex = e.NewEditIndex;
            cargarGridMedicinas();
        }

        protected void gvMedicina_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {

            wcfProveedor.IwcfProveedorClient ws = new wcfProveedor.IwcfProveedorClient();

            GridViewRow row = gvMedicina.Rows[e.RowIndex];

            String tm_descripcion = (row.Cells[1].Controls[0] as TextBox).Text;
            DropDownList ddlEstado=((gvMedicina.Rows[e.RowIndex].FindControl("ddlEstado")) as DropDownList);
           
            // The key comes from DataKeys, so the grid's DataKeyNames must include "tm_id".
            int tm_id = int.Parse(gvMedicina.DataKeys[row.RowIndex]["tm_id"].ToString());

                    String lst_usr = Session["Empleado"].ToString();
                    Usuario user = JsonConvert.DeserializeObject<Usuario>(lst_usr);

            // The new state is the selected value of the "ddlEstado" template control in the
            // editing row.
            String estadoSelect = ((gvMedicina.Rows[e.RowIndex].FindControl("ddlEstado")) as DropDownList).SelectedValue;
            tbl_TipoMedicina medi = new tbl_TipoMedicina();
            medi.tm_id = tm_id;
            medi.tm_descripcion = tm_descripcion;
            medi.tm_estado = estadoSelect;
            // Edits record only the modifier and keep the description as typed, with no
            // upper-casing as on creation.
            medi.tm_usuario_modificacion = user.NombreCorto;
           String iMedi = ws.UpdateMedicinas(medi);
            if (iMedi.Equals("OK"))
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('La Medicina se actualizó correctamente.')", true);

                // Edit mode is left only on success; on failure the row stays editable after the
                // reload.
                gvMedicina.EditIndex = -1;
                cargarGridMedicinas();

                LimpiarCampos();
            }
            else
            {
                cargarGridMedicinas();
                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "alertify.error('" + HttpUtility.JavaScriptStringEncode(iMedi) + ".');", true);
            }
        }
        protected void gvMedicina_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            try
            {
                // Both paths rebind, so the grid is redrawn even if the first reload throws.
                gvMedicina.EditIndex = -1;
                cargarGridMedicinas();
            }
            catch (Exception)
            {
                cargarGridMedicinas();
            }
        }
        protected void gvMedicina_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // The new page index must be set before rebinding the full list.
            gvMedicina.PageIndex = e.NewPageIndex;
            cargarGridMedicinas();
        }
        /// <summary>
        /// The empty override skips the base check that throws when a control renders outside a
        /// server form, so controls such as the grid can be rendered on their own.
        /// </summary>
        public override void VerifyRenderingInServerForm(Control control)
        {
        }
    }
}
