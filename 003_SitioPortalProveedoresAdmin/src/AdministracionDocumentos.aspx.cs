using Entidades;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ClosedXML.Excel;

namespace SitioPortalProveedoresAdmin
{
    public partial class AdministracionDocumentos : System.Web.UI.Page
    {
        tbl_UsuarioProveedorComprador usu;
        private string opcion = "";

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["Empleado"] == null)
            {
                Response.Redirect("Login.aspx");
            }
            else
            {
                SitioPortalProveedoresAdmin.wcfProveedor.IwcfProveedorClient client = new SitioPortalProveedoresAdmin.wcfProveedor.IwcfProveedorClient();
                string UsuarioAD = Session["Empleado"].ToString();
                Entidades.Usuario user = JsonConvert.DeserializeObject<Entidades.Usuario>(UsuarioAD);
                string objetoSession = client.GetAtribuciones(user.NombreCorto, user.Perfil_Referencia, "PPRA");
                List<Entidades.Atribuciones> lstatri = JsonConvert.DeserializeObject<List<Entidades.Atribuciones>>(objetoSession);
                // Access to this page depends on a "CatalogoDocumento" attribution for the "PPRA"
                // application.
                Atribuciones atribucion = lstatri.Find(x => x.Modulo.Equals("CatalogoDocumento"));
                if (atribucion == null)
                {
                    Response.Redirect("Login.aspx");
                }
                if (!IsPostBack)
                {
                    txtNombreDocumento.Attributes["maxlength"] = "50";
                    cargarGridDocumentos();
                }
            }
        }

        /// <summary>
        /// Metodos para consulta generales
        /// </summary>
        /// <param name="strSQL"></param>
        /// <returns></returns>
        public DataSet Consultar(string strSQL)
        {
            return Consultar(strSQL, new SqlParameter[0]);
        }

        private DataSet Consultar(string strSQL, SqlParameter[] parametros)
        {
            // This page reads and writes the document type table directly through ADO.NET instead
            // of the WCF service.
            string connectionString = System.Configuration.ConfigurationManager.ConnectionStrings["EasyGestionEmpresarial"].ConnectionString;
            //conneccion con la base de Easygestion empresarial
            SqlConnection connection = new SqlConnection(connectionString);
            // Neither the connection nor the command is disposed on an exception, so a failed Fill
            // skips Close.
            connection.Open();
            //Sentencia a Ejecutar
            SqlCommand sqlCommand = new SqlCommand(strSQL, connection);
            //Parametros de la sentencia
            sqlCommand.Parameters.AddRange(parametros);
            //adaptador para retorna el valor del commando
            SqlDataAdapter da = new SqlDataAdapter(sqlCommand);
            //Set de datos para obtener los valores
            DataSet ds = new DataSet();
            //Llenado del Set de datos
            da.Fill(ds);
            connection.Close();
            //Retornamos el set de datos con su valor
            return ds;
        }

        /// <summary>
        /// Column 4 holds the template flag as "True" or "False"; it is shown as SI or NO, and that
        /// text is what btnReqPlantilla_Click reads back.
        /// </summary>
        protected void gvDocumento_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // The pager row has a single cell.
            if (e.Row.RowType == DataControlRowType.Pager) return;
            //Se Paso requerido
            if (e.Row.Cells[4].Text == "True")
            {
                e.Row.Cells[4].Text = "SI";
            }
            else
            {
                //Se paso no requerido
                if (e.Row.Cells[4].Text == "False")
                {
                    e.Row.Cells[4].Text = "NO";
                    //Pongo el check desmarcado
                    if (e.Row.RowType == DataControlRowType.DataRow)
                    {
                        System.Web.UI.WebControls.Image img = (System.Web.UI.WebControls.Image)e.Row.FindControl("img");
                        img.ImageUrl = "~/images/chequeBlanco.png";
                    }
                }
            }

            // The flag column is hidden for every row type, yet its text stays readable on the
            // server.
            e.Row.Cells[4].Visible = false;
        }

        /// <summary>
        /// Metodo para consultar tipos de documentos en la base de datos
        /// </summary>
        public void cargarGridDocumentos()
        {
            //Carga set de datos con la consulta generada
            gvDocumento.DataSource = Consultar("SELECT  *  FROM [ppr].[tbl_TipoDocumento] WITH (NOLOCK)  WHERE td_tipo = 'D'");
            gvDocumento.DataBind();
        }

        public void btn_GuardarDocumento(object sender, EventArgs e)
        {

            //SE COMPRUEBAN LOS CAMPOS-------------
            if (txtNombreDocumento.Text.Equals(""))
            {
                string campos_mal = "";

                // Repeats the outer check; the message list exists so more field checks can be
                // added with the same pattern.
                if (txtNombreDocumento.Text.Equals(""))
                    campos_mal = campos_mal + "-El campo nombre Documento no puede estar vacío<br></br>";


                if (!campos_mal.Equals(""))
                {
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('" + campos_mal + "')", true);
                }
            }
            else
            {
                SitioPortalProveedoresAdmin.wcfProveedor.IwcfProveedorClient client = new SitioPortalProveedoresAdmin.wcfProveedor.IwcfProveedorClient();

                string UsuarioAD = Session["Empleado"].ToString();
                Entidades.Usuario user = JsonConvert.DeserializeObject<Entidades.Usuario>(UsuarioAD);

                Entidades.tbl_TipoDocumento tbl_tipoDocumento = new Entidades.tbl_TipoDocumento();

                tbl_tipoDocumento.td_descripcion = txtNombreDocumento.Text.ToUpper();
                // Documents are created as "ACTIVO" in upper case, while the characteristics
                // catalogues use "Activo".
                tbl_tipoDocumento.td_estado = "ACTIVO";
                tbl_tipoDocumento.td_usuario_creacion = user.NombreCorto;
                // td_tipo 'D' is what makes the new record show up in the grid query.
                tbl_tipoDocumento.td_tipo = "D";

                String respuesta = client.GuardarDocumentos(tbl_tipoDocumento);
                if (respuesta.Equals("OK"))
                {
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('El Documento se ingresó correctamente.')", true);
                    cargarGridDocumentos();
                    LimpiarCampos();
                }
                else
                {
                    cargarGridDocumentos();
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "alertify.error('" + respuesta + ".');", true);
                }
            }

        }

        public void LimpiarCampos()
        {
            txtNombreDocumento.Text = "";
        }

        /// <summary>
        /// Metodo para abrir el modal
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnAbrir_Dialogo(object sender, EventArgs e)
        {
            ScriptManager.RegisterStartupScript(Page, this.GetType(), "mensaje", " Modal.open();", true);
        }

        /// <summary>
        /// Metodo para cerrar el modal
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnCerrar_Dialogo(object sender, EventArgs e)
        {
            ScriptManager.RegisterStartupScript(Page, this.GetType(), "mensaje", " Modal.close();", true);
        }

        public void btn_BuscarProveedor(object sender, System.EventArgs e)
        {
        }

        public void Seleccion_Busqueda(object sender, System.EventArgs e)
        {
        }

        protected void gvProveedores_RowCommand(object sender, GridViewCommandEventArgs e)
        {
        }

        protected void gvDocumento_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            // The argument is parsed but not used; a non-numeric CommandArgument throws here.
            int seleccionar = int.Parse(e.CommandArgument.ToString());
        }

        public void ExportGridDocumentoToExcel(object sender, System.EventArgs e)
        {
            Response.Clear();
            Response.Buffer = true;
            Response.AddHeader("content-disposition", "attachment;filename=DocumentoProveedores.xls");
            Response.Charset = "";
            Response.ContentType = "application/vnd.ms-excel";
        }

        /// <summary>
        /// CLICK EN PARA CAMBIAR ESTADO REQUERIDO NO REQUERIDO
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnReqPlantilla_Click(object sender, EventArgs e)
        {
            //Se obtiene elemento seleccionado
            System.Web.UI.WebControls.ImageButton btnRowInfo = sender as System.Web.UI.WebControls.ImageButton;
            //Obtengo la fila del grid
            System.Web.UI.WebControls.GridViewRow gvrow = btnRowInfo.NamingContainer as System.Web.UI.WebControls.GridViewRow;
            //Obtengo el valor de reqerido en la celda
            string req = gvDocumento.Rows[gvrow.RowIndex].Cells[4].Text;
            //Obtengo la descripcion del documento en la celda
            string codPE = gvDocumento.Rows[gvrow.RowIndex].Cells[2].Text;

            // The cell text comes back HTML-encoded: decoded for the match against the stored description.
            String Gestion = HttpUtility.HtmlDecode(codPE);

            // Reads the SI or NO text written in RowDataBound, so the toggle depends on that
            // mapping: NO sets the flag and anything else clears it.
            if (req.Equals("NO"))
            {
                // The update matches by description rather than by id, so every record with the
                // same description changes together.
                gvDocumento.DataSource = Consultar("UPDATE [EasygestionEmpresarial].[ppr].[tbl_TipoDocumento] SET td_plantilla='1' WHERE td_descripcion=@descripcion;", new SqlParameter[] { new SqlParameter("@descripcion", Gestion) });
            }
            else
            {
                gvDocumento.DataSource = Consultar("UPDATE [EasygestionEmpresarial].[ppr].[tbl_TipoDocumento] SET td_plantilla='0' WHERE td_descripcion=@descripcion;", new SqlParameter[] { new SqlParameter("@descripcion", Gestion) });
            }

            cargarGridDocumentos();
        }

        protected void gvDocumento_RowEditing(object sender, GridViewEditEventArgs e)
        {
            this.gvDocumento.EditIndex = e.NewEditIndex;
            cargarGridDocumentos();
        }

        protected void gvDocumento_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            SitioPortalProveedoresAdmin.wcfProveedor.IwcfProveedorClient client = new SitioPortalProveedoresAdmin.wcfProveedor.IwcfProveedorClient();
            //Recupero la fila actual del Grid
            GridViewRow row = this.gvDocumento.Rows[e.RowIndex];
            //Capturo el valor actual de la celda en la posicion 2 que es donde tengo el campo de texto editable
            string nombre_campo = (row.Cells[2].Controls[0] as TextBox).Text;
            //Obtengo la lista desplegable del estado
            DropDownList dp = this.gvDocumento.Rows[e.RowIndex].FindControl("ddlEstado") as DropDownList;

            //Extraigo el keyvalue de la fila actual, esto me sirve para identificar el registro sobre el que se ha realizado una edicion
            int td_id = int.Parse(this.gvDocumento.DataKeys[row.RowIndex]["td_id"].ToString());
            string UsuarioAD = Session["Empleado"].ToString();
            Entidades.Usuario user = JsonConvert.DeserializeObject<Entidades.Usuario>(UsuarioAD);

            //Fijamos los datos a guardar en el objeto para guardar
            string nuevoEstado = dp.SelectedValue.ToString();
            // Built from scratch instead of loaded, so only the id, description, state and
            // modification user are filled in before the service call.
            Entidades.tbl_TipoDocumento tipoDocumento = new Entidades.tbl_TipoDocumento();
            tipoDocumento.td_id = td_id;
            tipoDocumento.td_descripcion = nombre_campo;
            tipoDocumento.td_estado = nuevoEstado;
            tipoDocumento.td_usuario_modificacion = user.NombreCorto;

            //Actualizamos los datos en la base de datos
            string respuesta = client.UpdateDocumentos(tipoDocumento);
            if (respuesta.Equals("OK"))
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('El Documento se actualizó correctamente.')", true);
                this.gvDocumento.EditIndex = -1;
                cargarGridDocumentos();
                LimpiarCampos();
            }
            else
            {
                cargarGridDocumentos();
                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "alertify.error('" + respuesta + ".');", true);
            }
        }

        protected void gvDocumento_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            try
            {
                this.gvDocumento.EditIndex = -1;
                cargarGridDocumentos();
            }
            catch (Exception)
            {

                cargarGridDocumentos();
            }
        }

        protected void gvDocumento_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            this.gvDocumento.PageIndex = e.NewPageIndex;
            cargarGridDocumentos();
        }

        public override void VerifyRenderingInServerForm(Control control)
        {
        }
    }
}
