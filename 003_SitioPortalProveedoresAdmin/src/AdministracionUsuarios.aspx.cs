/*
 * Lets a logged-in employee create and maintain supplier-buyer user accounts through calls to a
 * WCF service. Page_Load redirects to Login.aspx unless the employee JSON in Session["Empleado"]
 * has a "CrearUsuario" attribution. It then loads the users grid and, when Session["Proveedor"]
 * holds a supplier, fills the supplier fields and the laboratory dropdown. The search modal stores
 * the chosen supplier in Session["Proveedor"] and redirects back here, so the first-load path
 * rebinds everything. Saving a new user assigns portal accesses and emails the credentials, and
 * inline grid edits can reactivate a user with a new password and a new email.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SitioPortalProveedoresAdmin.wcfProveedor;
using Entidades;
using System.Drawing;
using System.Text.RegularExpressions;

namespace SitioPortalProveedoresAdmin
{
    public partial class AdministracionUsuarios : System.Web.UI.Page
    {
        /// <summary>
        /// Set only in btn_BuscarProveedor; a new page instance is built on every request, so the
        /// value does not survive between postbacks.
        /// </summary>
        string opcion = "";
        /// <summary>
        /// Used by btn_BuscarProveedor; several other methods declare a local client with the same
        /// name that hides this field.
        /// </summary>
        IwcfProveedorClient cl = new IwcfProveedorClient();
        /// <summary>
        /// Filled by btn_GuardarUsuario and read later in that same handler; gvUsuarios_RowUpdating
        /// declares a local usu of another type that hides it.
        /// </summary>
        Entidades.tbl_UsuarioProveedorComprador usu;

        /// <summary>
        /// Work runs only on the first GET; on postbacks the grid, dropdown and textboxes are
        /// restored from view state.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            //Aca podemos validar si la sesion Empleado es distinta a null,
            //si es nula toca devolvernos a la pagina de Login
            //De lo contrario si no lo es podemos realizar toda la recoleccion de datos
            if (!IsPostBack)
            {
                // With no employee in the session, no later step can get a Cedula or NombreCorto,
                // so the request goes back to login.
                if (Session["Empleado"] == null)
                {
                    Response.Redirect("Login.aspx");
                    return;
                }
                else
                {
                    //Validamos permisos de acceso a la opción del módulo que el usuario está consultando
                    IwcfProveedorClient clServ1 = new IwcfProveedorClient();
                    string emp = Session["Empleado"].ToString();
                    Usuario usr = JsonConvert.DeserializeObject<Usuario>(emp);
                    // The service returns the employee's attributions as JSON, which is turned
                    // into a list for the module check below.
                    string permisosUsuario = clServ1.GetAtribuciones(usr.NombreCorto, usr.Perfil_Referencia, "PPRA");
                    List<Atribuciones> atribuciones = JsonConvert.DeserializeObject<List<Atribuciones>>(permisosUsuario);
                    #region Se permite el ingreso también a los supervisores
                    //Estos permisos son para asignar la nueva opcion de menu de crear usuarios proveedores compradores
                    Atribuciones itemAtribuciones = atribuciones.Find(delegate (Atribuciones x)
                    {
                        // Equals is ordinal and case-sensitive, so only a Modulo of exactly
                        // "CrearUsuario" grants entry.
                        return x.Modulo.Equals("CrearUsuario");
                    });

                    // An employee who is logged in but has no such attribution is sent to login
                    // the same way as one with no session.
                    if (itemAtribuciones == null)
                    {
                        Response.Redirect("Login.aspx");
                        return;
                    }
                    #endregion

                    // These limits are HTML attributes only, so the browser enforces them and
                    // server code does not recheck the lengths.
                    txtNombres.Attributes["maxlength"] = "50";
                    txtApellidos.Attributes["maxlength"] = "50";
                    txtCorreo.Attributes["maxlength"] = "50";
                    txtTelefono.Attributes["maxlength"] = "10";

                    // Option "1" is the search mode that validarFiltros treats as a razón social,
                    // where digits are rejected.
                    rbOpcionesBusqueda.SelectedValue = "1";

                    // The grid is bound before the supplier check, so it shows even when no
                    // supplier has been chosen yet.
                    cargarGridUsuarios();

                    //Validar si existe un proveedor para cargar sus datos
                    if (Session["Proveedor"] != null)
                    {
                        // Session["Proveedor"] holds the supplier JSON written by
                        // gvProveedores_RowCommand just before its redirect back to this page.
                        string proveedor = Session["Proveedor"].ToString();
                        Proveedor prov = JsonConvert.DeserializeObject<Proveedor>(proveedor);
                        txtRucProveedor.Text = prov.numero_idproveedor;
                        txtProveedor.Text = prov.nombre_razon;

                        string convenios = clServ1.ObtenerConveniosProveedor(prov.numero_idproveedor);
                        List<Convenios> lstLaboratorios = JsonConvert.DeserializeObject<List<Convenios>>(convenios);
                        dlLaboratorio.DataSource = lstLaboratorios;

                        // A generic entry with clase "-99" is appended; btn_GenerarUsuario checks
                        // for "-99" and then builds the username without a laboratory suffix.
                        Convenios con = new Convenios();
                        con.clase = "-99";
                        con.nombre_corto = "0000-GENÉRICO";
                        lstLaboratorios.Add(con);

                        // A count of 1 means the service returned no agreements and only the
                        // generic entry is present. The list is then replaced by the principal
                        // agreements. That list gets the generic entry only when it has more than
                        // 2 items, so 0 to 2 principal agreements means no generic option.
                        if (lstLaboratorios.Count == 1)
                        {
                            lstLaboratorios = new List<Convenios>();
                            string convenios1 = clServ1.ObtenerConveniosProveedorPrincipal(prov.numero_idproveedor);
                            lstLaboratorios = JsonConvert.DeserializeObject<List<Convenios>>(convenios1);
                            dlLaboratorio.DataSource = lstLaboratorios;
                            if (lstLaboratorios.Count > 2)
                            {
                                Convenios con3 = new Convenios();
                                con3.clase = "-99";
                                con3.nombre_corto = "0000-GENÉRICO";
                                lstLaboratorios.Add(con3);
                            }
                        }
                        // Value is clase and text is nombre_corto; the save handler splits the
                        // value on '|' and the text on '/' and '-'.
                        dlLaboratorio.DataValueField = "clase";
                        dlLaboratorio.DataTextField = "nombre_corto";
                        dlLaboratorio.DataBind();
                    }
                }
            }
        }

        /// <summary>
        /// Lists the users the service returns for the logged-in employee's Cedula. Every edit,
        /// cancel, page change, save and export calls this to rebind the grid with fresh data.
        /// </summary>
        public void cargarGridUsuarios()
        {
            IwcfProveedorClient cl = new IwcfProveedorClient();
            List<tbl_UsuarioProveedorComprador> lstUsuarios = new List<tbl_UsuarioProveedorComprador>();
            string emp = Session["Empleado"].ToString();
            Usuario usr = JsonConvert.DeserializeObject<Usuario>(emp);
            string usuarios = cl.getUsuariosProveedorComprador(usr.Cedula);
            lstUsuarios = JsonConvert.DeserializeObject<List<tbl_UsuarioProveedorComprador>>(usuarios);
            gvUsuarios.DataSource = lstUsuarios;
            gvUsuarios.DataBind();
        }

        /// <summary>
        /// Método que trae el botón con el evento de generar el uauario
        /// 
        /// Se ejecuta la función "botón generar usuario" con los parametros que son rnombres y apellidos 
        /// y le agregamos el nombre del laboratio para que sea mas rápido y sea único el usuario y no se repita 
        /// el usuario se creo con esas variables para que sea mas rápido la creación del usuario
        /// </summary>
        /// <param name="sender"></param> 
        /// <param name="e"></param>
        /// 
        public void btn_GenerarUsuario(object sender, EventArgs e)
        {
            // Both names are needed because the username is built from the first letter of the
            // names and the first surname.
            if (txtNombres.Text.Equals("") || txtApellidos.Text.Equals(""))
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('Por favor, ingrese nombres y apellidos para generar el usuario.')", true);
                return;
            }

            string nombre_usuario = string.Empty;

            string val = "";
            // SelectedIndex is -1 when the dropdown has no items, for example when no supplier has
            // been picked; val then stays empty.
            if (dlLaboratorio.SelectedIndex != -1)
                val = dlLaboratorio.SelectedItem.Text;

            // The laboratory name is the text before the first '/', split on '-', with every piece
            // after the first joined together. For example "0123-LAB-NORTE/X" becomes
            // "0123-LAB-NORTE", then ["0123","LAB","NORTE"], then "LABNORTE". The generic
            // "0000-GENÉRICO" gives "GENÉRICO".
            String[] LabClaseArray2 = val.Split('/');
            String LabClaseArray3 = "";
            LabClaseArray3 = LabClaseArray2[0];

            String[] separator = LabClaseArray3.Split('-');

            // The counter skips only the first segment, the part before the first '-'.
            int a = 0;
            string labNom = "";
            foreach (String elemento in separator)
            {
                if (a != 0)
                {
                    labNom+= elemento;
                }
                a++;
            }

            // Only the part before any '|' is compared. With nothing selected, SelectedValue is
            // "", so the non-generic branch runs with an empty labNom.
            var op = dlLaboratorio.SelectedValue.Split('|');
            var valor = op[0];
            string[] apel = txtApellidos.Text.Split(' ');
            if (valor.Equals("-99")){
                // Generic entry: first letter of the names plus the first word of the surnames,
                // lowercased. For example "Ana", "Pérez Soto" gives "apérez"; accents are kept.
                nombre_usuario = (txtNombres.Text.Substring(0, 1) + apel[0]).ToLower();
            }
            else{
                // With a laboratory, its joined name is appended and spaces are removed. For
                // example "Ana", "Pérez Soto", "LABNORTE" gives "apérezlabnorte".
                nombre_usuario = (txtNombres.Text.Substring(0, 1) + apel[0] + labNom).Replace(" ", "").ToLower();
            }
            
            // This only proposes a name; the save reads txtNombreUsuario again, so an edit made by
            // hand is what gets stored.
            txtNombreUsuario.Text = nombre_usuario;
        }

        /// <summary>
        /// Método que trae el botón donde le esta diciendo que reslote 3 condiciones que son el de 
        /// nombre, apellido y telefono el usuario tiem que llenar todos los campos para que le deje cumplir la función
        /// y cuando el usuario le denga este campo selectValue no le deja guardar los datos donde se tiene un 
        /// treePoint donde si el usuario no carga los datos porque el campos |nombre, |apellido, |telefono, |selectValue
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// 
        public void btn_GuardarUsuario(object sender, EventArgs e)
        {
            // A SelectedValue of "|" counts as no laboratory chosen, as does any empty required
            // textbox.
            if (txtNombres.Text.Equals("") || txtApellidos.Text.Equals("") || txtCorreo.Text.Equals("") || txtTelefono.Text.Equals("") ||
                    dlLaboratorio.SelectedValue.Equals("|"))
            {
                // Each failing field adds its own line, separated by <br></br>, so the client
                // error() function shows all problems at once.
                string mensaje = "";

                if (txtNombreUsuario.Text.Trim().Equals(""))
                    mensaje += "-El campo nombre de usuario no puede estar vacío<br></br>";
                if (txtNombres.Text.Equals(""))
                    mensaje += "-El campo nombres no puede estar vacío<br></br>";
                if (txtApellidos.Text.Equals(""))
                    mensaje += "-El campo apellidos no puede estar vacío<br></br>";
                if (txtCorreo.Text.Equals(""))
                    mensaje += "-El campo correo no puede estar vacío<br></br>";
                if (txtTelefono.Text.Equals(""))
                    mensaje += "-El campo Teléfono no puede estar vacío<br></br>";
                if (dlLaboratorio.SelectedValue.Equals("|"))
                    mensaje += "-Debe seleccionar un laboratorio";

                if (!mensaje.Equals(""))
                {
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('" + mensaje + "')", true);
                }
            }
            else
            {
                IwcfProveedorClient cl = new IwcfProveedorClient();
                // This branch needs Session["Proveedor"], which only a selection in the search
                // modal sets.
                string Prov = Session["Proveedor"].ToString();
                Proveedor prov = JsonConvert.DeserializeObject<Proveedor>(Prov);
                usu = new tbl_UsuarioProveedorComprador();
                usu.usrpc_numero_idproveedor = prov.numero_idproveedor;
                usu.usrpc_tipo_idproveedor = prov.tipo_idproveedor;

                // The part before '|' becomes usrpc_clase, so the generic option saves clase
                // "-99".
                var opcion = dlLaboratorio.SelectedValue.Split('|');
                var valor = opcion[0];

                // The same laboratory-name derivation as btn_GenerarUsuario; both must stay the
                // same so the stored usrpc_laboratorio matches the suffix in the proposed
                // username.
                string val = "";
                val = dlLaboratorio.SelectedItem.Text;

                String[] LabClaseArray2 = val.Split('/');
                String LabClaseArray3 = "";
                LabClaseArray3 = LabClaseArray2[0];

                String[] separator = LabClaseArray3.Split('-');

                int a = 0;
                string labNom = "";
                foreach (String elemento in separator)
                {
                    if (a != 0)
                    {
                       labNom += elemento;
                    }
                    a++;
                }
                usu.usrpc_nombres_contacto = txtNombres.Text;
                usu.usrpc_apellidos_contacto = txtApellidos.Text;
                usu.usrpc_correo_contacto = txtCorreo.Text;
                usu.usrpc_telefono_contacto = txtTelefono.Text;
                usu.usrpc_laboratorio = labNom;

                string usr1 = Session["Empleado"].ToString();
                Usuario usr_ = JsonConvert.DeserializeObject<Usuario>(usr1);
                string[] apel = txtApellidos.Text.Split(' ');

                // Format "N" gives 32 hex digits with no hyphens; the first 12 become the initial
                // password, which is also placed in the email below.
                usu.usrpc_clave = Guid.NewGuid().ToString("N").Substring(0, 12);
                usu.usrpc_clase = valor;
                // Records which employee created the account, taken from the session JSON and
                // lowercased.
                usu.usrpc_usuario_ingreso = usr_.NombreCorto.ToLower();

                string mensaje2 = "";

                // The username is taken from the textbox, trimmed and lowercased, not rebuilt, so
                // any manual change is kept.
                usu.usrpc_usuario = txtNombreUsuario.Text.Trim().ToLower();
                // The service signals success with exactly "OK"; any other string is shown to the
                // user as the error text.
                var response = cl.IngresarUsuarioProveedorComprador(usu);

                if (response.Equals("OK"))
                {
                    // Every new user gets this fixed set of nine access codes in one call, right
                    // after the user row is created.
                    string[] accesosPP = { "admport", "carglot", "confunimed", "consordcom", "regfact", "creaprod", "cal", "tecnicos", "otros"};
                    var respAccesosPP = cl.guardarAsignacionAccesosPortalProveedores(usu.usrpc_usuario, accesosPP);

                    if (respAccesosPP.Equals("OK"))
                    {
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('El usuario se ingresó correctamente.')", true);
                        // The grid is refreshed and the form cleared before the email is built;
                        // the email still works because usu keeps the saved values.
                        cargarGridUsuarios();
                        LimpiarCampos();

                        // The user is read back to get its usrpc_id. The loop keeps the last item,
                        // and an empty list leaves a new object with a default id.
                        string usuarios = cl.getUsuariosProveedorCompradorPorRucUsuario(usu.usrpc_numero_idproveedor, usu.usrpc_usuario);
                        List<tbl_UsuarioProveedorComprador> lstUsuarios = JsonConvert.DeserializeObject<List<tbl_UsuarioProveedorComprador>>(usuarios);

                        tbl_UsuarioProveedorComprador usuario = new tbl_UsuarioProveedorComprador();
                        foreach (tbl_UsuarioProveedorComprador item in lstUsuarios)
                        {
                            usuario = item;
                        }

                        // The view supplies the laboratory and supplier type shown in the message,
                        // keyed by the id found above.
                        vta_UsuariosPortalProveedoresNoAdministrativo usuarioVista = cl.getUsuariosPortalProveedoresNoAdministrativoPorId(usuario.usrpc_id);
                        CorreoOffice365 correo = new CorreoOffice365();
                        string mensaje1 = "";
                        string asunto = "Credenciales de acceso al sistema del Portal de Proveedores.";
                        // The template file's @usuario, @pass, @proveedor and @laboratorio
                        // placeholders are replaced in order. The password comes from usu because
                        // it is the value just generated.
                        mensaje1 = correo.getMsn("creacionUsuario.txt");

                        mensaje1 = mensaje1.Replace("@usuario", usuarioVista.usrpc_usuario);
                        mensaje1 = mensaje1.Replace("@pass", usu.usrpc_clave);
                        mensaje1 = mensaje1.Replace("@proveedor", usuarioVista.usrpc_tipo_idproveedor);
                        mensaje1 = mensaje1.Replace("@laboratorio", usuarioVista.laboratorio);

                        string usr = Session["Empleado"].ToString();
                        Usuario usr2 = JsonConvert.DeserializeObject<Usuario>(usr);
                        
                        // Called with the new user's contact email and the logged-in employee's
                        // Email, plus the subject and the filled template.
                        correo.EnviarCorreo(usuarioVista.usrpc_correo_contacto, usr2.Email, "soporte.portal@proveedores.example", asunto, mensaje1, "");
                    }
                    else //Error en los accesos
                    {
                        // The user row exists at this point but its accesses failed, so no
                        // credentials email is sent.
                        string mensaje = string.Format("alert('{0}')", "Se guardó el usuario correctamente, pero se produjo un problema al crear los accesos. Error: " + respAccesosPP);
                        ScriptManager.RegisterStartupScript(this, typeof(Page), "error", mensaje, true);
                    }
                }
                else //Error al guardar el usuario
                {
                    // Nothing was stored, so no accesses are assigned and no email is sent.
                    string mensaje = string.Format("alert('{0}')", "Ocurrió un error al guardar el usuario.  Error: " + response);
                    ScriptManager.RegisterStartupScript(this, typeof(Page), "error", mensaje, true);
                }
            }
        }

        /// <summary>
        /// txtNombreUsuario and Session["Proveedor"] are not cleared, so a later first load fills
        /// the supplier fields again. Binding an empty list empties the laboratory dropdown.
        /// </summary>
        public void LimpiarCampos()
        {
            txtRucProveedor.Text = "";
            txtProveedorBus.Text = "";
            txtProveedor.Text = "";
            txtNombres.Text = "";
            txtApellidos.Text = "";
            txtCorreo.Text = "";
            txtTelefono.Text = "";

            List<Convenios> lstLaboratorios = new List<Convenios>();
            dlLaboratorio.DataSource = lstLaboratorios;
            dlLaboratorio.DataBind();
        }

        public void btnAbrir_Dialogo(object sender, EventArgs e)
        {
            // Hides results from an earlier search so the modal opens with an empty grid.
            gvProveedores.Visible = false;
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
        }

        public void btnCerrar_Dialogo(object sender, EventArgs e)
        {
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.close();", true);

        }

        protected void txtProveedorBus_TextChanged(object sender, EventArgs e)
        {
            // Checks the search text against the selected option as soon as it changes.
            validarFiltros();
        }

        public void validarFiltros()
        {
            // rgx matches only digits and rgx1 matches text with no digits; both also match an
            // empty string. For example "ACME 2" fails under option 1 and the box is cleared.
            Regex rgx = new Regex(@"^[0-9]*$");
            Regex rgx1 = new Regex(@"^[^0-9]*$");
            string selectedItem = "";

            if (rbOpcionesBusqueda.SelectedItem != null)
                selectedItem = rbOpcionesBusqueda.SelectedItem.Value;

            if (selectedItem.Equals("1"))
            {
                bool res = rgx1.IsMatch(txtProveedorBus.Text);
                if (!res)
                {
                    txtProveedorBus.Text = "";
                    string espanish = "Razón social no puede contener números.";
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + espanish + "');", true);
                }
            }
            else if (selectedItem.Equals("3"))
            {
                bool res = rgx1.IsMatch(txtProveedorBus.Text);
                if (!res)
                {
                    txtProveedorBus.Text = "";
                    string espanish = "Nombre comercial no puede contener números.";
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + espanish + "');", true);
                }

            }
            else if (selectedItem.Equals("2"))
            {
                bool res = rgx.IsMatch(txtProveedorBus.Text);
                if (!res)
                {
                    txtProveedorBus.Text = "";
                    string espanish = "ID no puede contener letras.";
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + espanish + "');", true);
                }

            }
        }

        /// <summary>
        /// The modal is reopened first because the postback closes it and every later message
        /// should show over it.
        /// </summary>
        public void btn_BuscarProveedor(object sender, EventArgs e)
        {
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
            string dato = txtProveedorBus.Text;
            string mensaje = "";
            if (txtProveedorBus.Text.Equals(""))
            {
                mensaje = "Estimado usuario, ingrese el parámetro de búsqueda.";
                ScriptManager.RegisterStartupScript(this, typeof(Page), "error", "error1('" + mensaje + "')", true);

            }
            else
            {
                // The option value is stored in the field and parsed as an int for the service
                // call, so it must be "1", "2" or "3".
                opcion = rbOpcionesBusqueda.SelectedValue;
                string emp = Session["Empleado"].ToString();
                Usuario usr = JsonConvert.DeserializeObject<Usuario>(emp);

                if (string.IsNullOrEmpty(opcion))
                {
                    mensaje = "Estimado usuario, seleccione Una opción de busqueda.";
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + mensaje + "');", true);
                }
                else
                {
                    string response = cl.BuscarProveedor(dato, int.Parse(opcion));
                    List<Proveedor> lstProv = JsonConvert.DeserializeObject<List<Proveedor>>(response);

                    gvProveedores.DataSource = lstProv;
                    gvProveedores.DataBind();
                    gvProveedores.Visible = true;

                    // An empty result still makes the grid visible; the message is added on top of
                    // it.
                    if (lstProv.Count == 0)
                    {
                        mensaje = "No existen datos para mostrar.";
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + mensaje + "');", true);
                    }

                    // tabla() is called after binding, presumably to style the results table on
                    // the client.
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "script", "tabla();", true);

                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
                }
            }
        }

        public void Seleccion_Busqueda(object sender, EventArgs e)
        {
            // Switching the option clears the text and old results so a value typed for one mode
            // is not searched in another.
            string select = rbOpcionesBusqueda.SelectedItem.Value;
            txtProveedorBus.Text = "";

            List<Proveedor> lstProv = new List<Proveedor>();
            gvProveedores.DataSource = lstProv;
            gvProveedores.DataBind();

            if (select.Equals("1") || select.Equals("3"))
            {
                // Names allow 100 characters and the ID mode allows 13, again only as a browser
                // limit.
                txtProveedorBus.Attributes["maxlength"] = "100";
            }
            else
            {
                txtProveedorBus.Attributes["maxlength"] = "13";
            }
        }

        protected void gvProveedores_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            // CommandArgument carries the row index within the current page of gvProveedores.
            int indexSelected = int.Parse(e.CommandArgument.ToString());
            string seleccion = e.CommandName;

            if (seleccion == "seleccionar")
            {
                GridViewRow row = gvProveedores.Rows[indexSelected];
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.close();", true);
                Proveedor prov = new Proveedor();
                // The supplier is rebuilt from the texts of the buttons in the row's first cell,
                // not from a fresh service call.
                prov.tipo_idproveedor = ((Button)row.Cells[0].FindControl("linkTipo")).Text;
                prov.numero_idproveedor = ((Button)row.Cells[0].FindControl("linkId")).Text;
                prov.nombre_razon = ((Button)row.Cells[0].FindControl("linkRazon")).Text;
                prov.nombre_comercial = ((Button)row.Cells[0].FindControl("linkComercial")).Text;

                string proveedor = JsonConvert.SerializeObject(prov);
                // The redirect to this same page is a GET, so Page_Load's first-load path reads
                // this value and binds the laboratories.
                Session["Proveedor"] = proveedor;

                Response.Redirect("AdministracionUsuarios.aspx");
            }
        }

        /// <summary>
        /// Sends the users grid as an HTML table with an Excel content type and an .xls name, which
        /// Excel opens as a spreadsheet.
        /// </summary>
        public void ExportGridUsuariosToExcel(object sender, EventArgs e)
        {
            Response.Clear();
            Response.Buffer = true;
            Response.AddHeader("content-disposition", "attachment;filename=UsuariosProveedores.xls");
            Response.Charset = "";
            Response.ContentType = "application/vnd.ms-excel";
            using (StringWriter sw = new StringWriter())
            {
                HtmlTextWriter hw = new HtmlTextWriter(sw);

                //To Export all pages
                gvUsuarios.AllowPaging = false;
                // Paging is switched off before rebinding so every user is rendered, not just the
                // current page.
                cargarGridUsuarios();

                // Style colors are copied into inline colors because the downloaded file has no
                // access to the page's CSS.
                gvUsuarios.HeaderRow.BackColor = Color.White;
                foreach (TableCell cell in gvUsuarios.HeaderRow.Cells)
                {
                    cell.BackColor = gvUsuarios.HeaderStyle.BackColor;
                }
                foreach (GridViewRow row in gvUsuarios.Rows)
                {
                    row.BackColor = Color.White;
                    foreach (TableCell cell in row.Cells)
                    {
                        // Rows with an even RowIndex, starting at 0, get the AlternatingRowStyle
                        // color and odd rows get RowStyle.
                        if (row.RowIndex % 2 == 0)
                        {
                            cell.BackColor = gvUsuarios.AlternatingRowStyle.BackColor;
                        }
                        else
                        {
                            cell.BackColor = gvUsuarios.RowStyle.BackColor;
                        }
                        cell.CssClass = "textmode";
                    }
                }

                // Rendering a single control outside the form needs the empty
                // VerifyRenderingInServerForm override below; without it ASP.NET throws.
                gvUsuarios.RenderControl(hw);

                string style = @"<style> .textmode { } </style>";
                Response.Write(style);
                Response.Output.Write(sw.ToString());
                Response.Flush();
                // Response.End stops the rest of the page from running, so only the styled table
                // reaches the download.
                Response.End();
            }
        }

        public void EditarUsuario(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Left empty so that RenderControl in ExportGridUsuariosToExcel does not throw the "must
        /// be placed inside a form tag" error.
        /// </summary>
        public override void VerifyRenderingInServerForm(Control control)
        {

        }
        protected void gvUsuarios_RowEditing(object sender, GridViewEditEventArgs e)
        {
            // Restyles the table and hides the loader on the client after this postback.
            ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "cargarEstiloTabla();ocultarLoader();", true);
            // Setting EditIndex and rebinding turns that row's editable fields into TextBoxes for
            // gvUsuarios_RowUpdating to read.
            gvUsuarios.EditIndex = e.NewEditIndex;
            // To refresh the dataGrid with the data
            cargarGridUsuarios();
        }
        protected void gvUsuarios_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "cargarEstiloTabla();ocultarLoader();", true);
            // The RUC comes from cell 1's text and the username from DataKeys; both together find
            // the stored record.
            GridViewRow row = gvUsuarios.Rows[e.RowIndex];
            string usrpc_numero_idproveedor = row.Cells[1].Text;
            string usrpc_usuario = gvUsuarios.DataKeys[row.RowIndex]["usrpc_usuario"].ToString();

            IwcfProveedorClient cl = new IwcfProveedorClient();

            // The full record is read back so fields not shown in the grid keep their stored
            // values; the loop keeps the last item.
            string usuarios = cl.getUsuariosProveedorCompradorPorRucUsuario(usrpc_numero_idproveedor, usrpc_usuario);
            List<tbl_UsuarioProveedorComprador> lstUsuarios = JsonConvert.DeserializeObject<List<tbl_UsuarioProveedorComprador>>(usuarios);

            tbl_UsuarioProveedorComprador usuario = new tbl_UsuarioProveedorComprador();
            foreach (tbl_UsuarioProveedorComprador item in lstUsuarios)
            {
                usuario = item;
            }

            // Cells 6 and 7 hold the email and phone TextBoxes in edit mode, so changing the
            // column order breaks these casts.
            string correo = ((TextBox)row.Cells[6].Controls[0]).Text;
            string telefono = ((TextBox)row.Cells[7].Controls[0]).Text;
            DropDownList ddlEstado = (DropDownList)gvUsuarios.Rows[e.RowIndex].FindControl("ddlEstado") as DropDownList;
            string estado = ddlEstado.SelectedValue;

            // The email check runs through the service, and the phone must then be exactly 10
            // ASCII digits.
            if (cl.validarEmail(correo))
            {
                if (((telefono.Length == 10) && IsDigitsOnly(telefono)))
                {
                    usuario.usrpc_correo_contacto = correo;
                    usuario.usrpc_telefono_contacto = telefono;
                    usuario.usrpc_estado = estado;

                    // Saving with state Activo always resets the password and marks a change as
                    // required ("S"), even if the user was already active.
                    if (estado.Equals("Activo"))
                    {
                        usuario.usrpc_cambio_clave = "S";
                        usuario.usrpc_clave = Guid.NewGuid().ToString("N").Substring(0, 12);
                    }

                    string updateUsuarioProv = cl.updateUsuarioProveedorComprador(usuario);
                    // The credentials email is sent only when the update succeeded and the state
                    // is Activo.
                    if (updateUsuarioProv.Equals("OK") && estado.Equals("Activo")){

                        #region Envío del corro para todos los que pasen a estado activo
                        // The record is read again to get its usrpc_id for the view lookup; the
                        // loop keeps the last match.
                        string usuariosAux = cl.getUsuariosProveedorCompradorPorRucUsuario(usuario.usrpc_numero_idproveedor, usuario.usrpc_usuario);
                        List<tbl_UsuarioProveedorComprador> lstUsuariosAux = JsonConvert.DeserializeObject<List<tbl_UsuarioProveedorComprador>>(usuariosAux);

                        tbl_UsuarioProveedorComprador usuarioAux = new tbl_UsuarioProveedorComprador();
                        foreach (tbl_UsuarioProveedorComprador item in lstUsuariosAux){
                            usuarioAux = item;
                        }

                        // This local usu holds the view and hides the page field of the same name.
                        vta_UsuariosPortalProveedoresNoAdministrativo usu = cl.getUsuariosPortalProveedoresNoAdministrativoPorId(usuarioAux.usrpc_id);
                        CorreoOffice365 correoObj = new CorreoOffice365();
                        string mensaje = "";
                        string asunto = "Credenciales de acceso al sistema del Portal de Proveedores.";
                        mensaje = correoObj.getMsn("creacionUsuario.txt");

                        mensaje = mensaje.Replace("@usuario", usu.usrpc_usuario);
                        // The password comes from the updated record because it was regenerated
                        // above.
                        mensaje = mensaje.Replace("@pass", usuario.usrpc_clave);
                        mensaje = mensaje.Replace("@proveedor", usu.usrpc_tipo_idproveedor);
                        mensaje = mensaje.Replace("@laboratorio", usu.laboratorio);

                        string usr = Session["Empleado"].ToString();
                        Usuario usr2 = JsonConvert.DeserializeObject<Usuario>(usr);

                        correoObj.EnviarCorreo(usu.usrpc_correo_contacto, usr2.Email, "soporte.portal@proveedores.example", asunto, mensaje, "");
                        #endregion
                    }

                    // Edit mode ends only after a save attempt; on a validation failure the row
                    // stays editable.
                    gvUsuarios.EditIndex = -1;
                    cargarGridUsuarios();
                }
                else
                {
                    // false.ToString() gives "False", so the client validarTelefono receives the
                    // string 'False'.
                    this.Page.ClientScript.RegisterStartupScript(this.GetType(), "paramFN1", "validarTelefono('" + false.ToString() + "');", true);
                }
            }
            else
            {
                // Also passes 'False' to the client; the key "paramFN1" is the same, so only one
                // of these two scripts is registered per request.
                this.Page.ClientScript.RegisterStartupScript(this.GetType(), "paramFN1", "validarCorreo('" + false.ToString() + "');", true);
            }

        }
        protected void gvUsuarios_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "cargarEstiloTabla();ocultarLoader();", true);
            // Leaving edit mode and rebinding discards the values typed into the row.
            gvUsuarios.EditIndex = -1;
            cargarGridUsuarios();
        }

        protected void gvUsuarios_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // The page index must be set before rebinding, otherwise the grid shows the old page
            // again.
            gvUsuarios.PageIndex = e.NewPageIndex;
            cargarGridUsuarios();
        }

        /// <summary>
        /// Accepts only ASCII '0' to '9', unlike char.IsDigit; an empty string returns true, but
        /// the length check of 10 rules it out.
        /// </summary>
        private bool IsDigitsOnly(string str)
        {
            foreach (char c in str)
            {
                if (c < '0' || c > '9')
                {
                    return false;
                }

            }
            return true;
        }

        /// <summary>
        /// Adds the client activarLoader() call to the link buttons at positions 0 and 2 of each
        /// data row's first cell. Any cast or index failure is ignored, so rows whose first cell
        /// holds other controls are left without it.
        /// </summary>
        protected void gvUsuarios_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                try
                {
                    ((LinkButton)e.Row.Cells[0].Controls[0]).OnClientClick = "return activarLoader();";
                    ((LinkButton)e.Row.Cells[0].Controls[2]).OnClientClick = "return activarLoader();";
                }
                catch (Exception)
                {

                }
            }
        }
    }
}
