/*
 * Runs the approval-stage postbacks of the product request form: returning a request from coding,
 * confirming coding or quality approval, and keeping the barcode list and related dropdowns in
 * step. The request entity is held in Session["Solicitud"] and the signed-in employee as JSON in
 * Session["Empleado"], and these handlers read both. The return handler copies form controls onto
 * the request and picks the new states from a radio choice. It then fills an HTML mail template,
 * logs the state change through guardarLogEstados, strips option entries from the barcode list and
 * saves through cl.getUpdatePoducto. The approval handlers call Parciales, fill a template chosen
 * by radio buttons, mail it and redirect. Adding a barcode consults a WCF service and two direct
 * SQL lookups first, and the remaining handlers open popup windows by writing script into the
 * response.
 */
using Entidades.BaseProveedores;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SitioPortalProveedoresAdmin
{
    public partial class FormularioProducto : System.Web.UI.Page
    {
        /// <summary>
        /// Confirms returning a request from coding; a reason is mandatory, and on success the
        /// request is saved with the reason in sa_mensajeDevuelto and the user is sent to the
        /// coding pending list.
        /// </summary>
        protected void btnConfirmarDevolverCodificacion_ServerClick(object sender, EventArgs e)
        {
            // With no reason, an error is shown and the return modal is reopened; the two startup
            // scripts use different keys ("error" and "mensaje"), so both are emitted, since a
            // second registration with the same type and key is ignored.
            if (string.IsNullOrEmpty(txtMensajeDevolverCodificacion.Text))
            {
                String script = "Debe ingresar un motivo por el cual se devuelve la solicitud."; ;
                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + script + "');", true);
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " $('#modalDevolverCodificacion').modal('show');", true);
            }
            else
            {

                // Casting a missing session entry gives null rather than throwing, so the null
                // check below still decides which path runs.
                Entidades.tbl_SolicitudArticulos soli = (Entidades.tbl_SolicitudArticulos)Session["Solicitud"];
                string script = "";
                if (Session["Solicitud"] == null)
                {
                    script = "Sesión caducada";
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('" + script + "');", true);
                    // Response.Redirect with a single argument ends the current response, so
                    // nothing after it in this branch runs.
                    Response.Redirect("Login.aspx");

                }

                else
                {
                    // "-1" is the dropdowns' "not selected" value (ddlDivision gets the same "-1"
                    // placeholder below), and it is stored as 0; for example "12" becomes 12 and
                    // "-1" becomes 0. Convert.ToInt32 throws on any other non-numeric value.
                    if (!ddlFamilia.SelectedValue.Equals("-1"))
                        soli.sa_id_familia = Convert.ToInt32(ddlFamilia.SelectedValue);
                    else
                        soli.sa_id_familia = 0;

                    soli.sa_modelo = txtModelo.Text;

                    if (!ddlEmpaque.SelectedValue.Equals("-1"))
                        soli.sa_empaque = Convert.ToInt32(ddlEmpaque.SelectedValue);
                    else
                        soli.sa_empaque = 0;
                    // Empty or non-numeric text is stored as 0, like the unselected fields.
                    int cantidadEmpaque;
                    soli.sa_cantidad_empaque = int.TryParse(txtCantidad.Text, out cantidadEmpaque) ? cantidadEmpaque : 0;

                    if (!ddlTipo.SelectedValue.Equals("-1"))
                        soli.sa_id_tipo = Convert.ToInt32(ddlTipo.SelectedValue);
                    else
                        soli.sa_id_tipo = 0;

                    if (!ddlConsumidor.SelectedValue.Equals("-1"))
                        soli.sa_id_consumidor = Convert.ToInt32(ddlConsumidor.SelectedValue);
                    else
                        soli.sa_id_consumidor = 0;

                    // Deducible keeps the selected value as text; with no selection it becomes an
                    // empty string rather than 0.
                    if (!ddlDeducible.SelectedValue.Equals("-1"))
                        soli.sa_deducible = ddlDeducible.SelectedValue;
                    else
                        soli.sa_deducible = "";

                    soli.sa_fac_venta_pos = 0;
                    // The MSP code is cleared on every return, whatever the request held before.
                    soli.sa_codigo_msp = "";

                    soli.sa_descripcion_cum_msp = txtdescripcionMSP.Text;
                    soli.sa_cum_rs = txtCumRS.Text;
                    soli.sa_autorizacion_distribucion = txtAutorizacion.Text;

                    // An empty date leaves the nullable expiry as null; otherwise DateTime.Parse
                    // reads the text with the server's current culture and throws FormatException
                    // if it cannot.
                    if (string.IsNullOrEmpty(txtFechaDistribucion.Text))
                    {
                        soli.sa_caducidad_distribucion = null;
                    }
                    else
                    {
                        soli.sa_caducidad_distribucion = DateTime.Parse(txtFechaDistribucion.Text);
                    }

                    // Each yes/no radio list maps to a nullable bool: no selection gives null, "1"
                    // gives true, and any other value, such as "0", gives false.
                    if (string.IsNullOrEmpty(rbVadecum.SelectedValue))
                        soli.sa_vadecum = null;
                    else
                        soli.sa_vadecum = rbVadecum.SelectedValue.Equals("1") ? true : false;

                    if (string.IsNullOrEmpty(rbVirtual.SelectedValue))
                        soli.sa_es_virtual = null;
                    else
                        soli.sa_es_virtual = rbVirtual.SelectedValue.Equals("1") ? true : false;

                    if (string.IsNullOrEmpty(rbServicio.SelectedValue))
                        soli.sa_es_servicio = null;
                    else
                        soli.sa_es_servicio = rbServicio.SelectedValue.Equals("1") ? true : false;

                    // The tree selection only decides whether the page's id_nivel value or 0 is
                    // stored; the selected node's own value is not written.
                    if (!string.IsNullOrEmpty(tvNiveles.SelectedValue))
                    {
                        soli.sa_id_nivel = id_nivel;
                    }
                    else
                    {
                        soli.sa_id_nivel = 0;
                    }

                    // Point-of-sale and distribution factors and their quantities are all reset to
                    // 0 on return.
                    soli.sa_fac_venta_pos = 0;
                    soli.sa_cantidad_fac_venta_pos = 0;
                    soli.sa_fac_distribucion = 0;
                    soli.sa_cantidad_fac_distribucion = 0;
                    // The rejection message is cleared so the request carries only the return
                    // reason.
                    soli.sa_mensajeDevuelto = txtMensajeDevolverCodificacion.Text;
                    soli.sa_mensajeRechazado = "";

                    // Provider and buyer data come from cl as JSON, looked up by the ids stored on
                    // the request; the provider's trade name fills the provider-facing mail.
                    string json3 = cl.getProveedorById(soli.sa_numero_idproveedor);
                    Entidades.Proveedor proveedor = JsonConvert.DeserializeObject<Entidades.Proveedor>(json3);

                    // The buyer is looked up by the identification number on the request, and its
                    // Email becomes a recipient in both mail branches.
                    String json4 = cl.getDatosEmpleadoPorCedula(soli.sa_numero_idcomprador);
                    Entidades.Usuario objUsr = JsonConvert.DeserializeObject<Entidades.Usuario>(json4);

                    // When Session["nombresUsuario"] is set, the contact is re-read by the
                    // request's user and the first row is taken; First throws if that list is
                    // empty. Without the session entry, a blank contact gives an empty first
                    // recipient.
                    Entidades.tbl_UsuarioProveedorComprador letrasUser = (Entidades.tbl_UsuarioProveedorComprador)Session["nombresUsuario"];
                    if (letrasUser != null)
                    {
                        string jsonLetras = cl.getUsuariosProveedorCompradorPorUsuario(soli.sa_usuario_solicitud);
                        letrasUser = JsonConvert.DeserializeObject<List<Entidades.tbl_UsuarioProveedorComprador>>(jsonLetras).First();
                    }
                    else
                    {
                        letrasUser = new Entidades.tbl_UsuarioProveedorComprador();
                        letrasUser.usrpc_correo_contacto = "";
                    }

                    // Session["Empleado"] must hold the employee JSON; its name signs the mail
                    // through @firma.
                    string json = Session["Empleado"].ToString();
                    Entidades.Usuario objUser = JsonConvert.DeserializeObject<Entidades.Usuario>(json);

                    //Enviar correo y actualizar estado
                    if (rbCorreoCodificacion.SelectedValue.Equals("1"))
                    {
                        // Choice "1" sends the request back to the provider: provider state
                        // DEVUELTO, admin state DEVUELTO CODIFICACION, and the mail is addressed
                        // to the provider contact.
                        soli.sa_estado = "DEVUELTO";
                        soli.sa_estado_administrador = "DEVUELTO CODIFICACION";

                        CorreoOffice365 smtp7 = new CorreoOffice365();
                        String msn9 = smtp7.getMsn("DevolucionSolicitudCodificacion.html");
                        // Text typed by users or providers is HTML-encoded before it replaces a
                        // placeholder in the template.
                        msn9 = msn9.Replace("@nombreComercial", HttpUtility.HtmlEncode(proveedor.nombre_comercial));
                        msn9 = msn9.Replace("@nroSolicitud", soli.sa_idsolicitud);
                        msn9 = msn9.Replace("@motivo", HttpUtility.HtmlEncode(txtMensajeDevolverCodificacion.Text));
                        msn9 = msn9.Replace("@nombreProd", HttpUtility.HtmlEncode(soli.sa_descripcion));
                        msn9 = msn9.Replace("@firma", objUser.Nombre + " " + objUser.Apellido);

                        // The first argument is the provider contact; the second joins the buyer's
                        // email with fixed internal addresses by commas.
                        smtp7.EnviarCorreo(letrasUser.usrpc_correo_contacto, objUsr.Email+ ",inventariosportal@distribuidora.example,comiteportal@distribuidora.example,codificacion@distribuidora.example", "copia.revision@distribuidora.example", "Solicitud devuelta codificación Proveedor", msn9, "");
                    }
                    else
                    {
                        // Any other choice keeps the request internal (EN REVISION / PENDIENTE),
                        // and the same template goes only to the buyer, with the buyer's name
                        // where the trade name would go.
                        soli.sa_estado = "EN REVISION";
                        soli.sa_estado_administrador = "PENDIENTE";

                        CorreoOffice365 smtp7 = new CorreoOffice365();
                        String msn9 = smtp7.getMsn("DevolucionSolicitudCodificacion.html");
                        msn9 = msn9.Replace("@nombreComercial", objUsr.Nombre + " " + objUsr.Apellido);
                        msn9 = msn9.Replace("@nroSolicitud", soli.sa_idsolicitud);
                        msn9 = msn9.Replace("@motivo", HttpUtility.HtmlEncode(txtMensajeDevolverCodificacion.Text));
                        msn9 = msn9.Replace("@nombreProd", HttpUtility.HtmlEncode(soli.sa_descripcion));
                        msn9 = msn9.Replace("@firma", objUser.Nombre + " " + objUser.Apellido);

                        smtp7.EnviarCorreo(objUsr.Email, "inventariosportal@distribuidora.example,comiteportal@distribuidora.example,codificacion@distribuidora.example", "copia.revision@distribuidora.example", "Solicitud devuelta codificación", msn9, "");
                    }

                    //Log de estados
                    guardarLogEstados(soli, soli.sa_mensajeDevuelto);

                    ///Metodo para borrar los codigos de barras
                    var deleteLista = ltsCodigoEan13;
                    // Values "0", "manual" and "" mark the option entries of ltsCodigoEan13
                    // (ddlOptions_SelectedIndexChanged treats "manual" and "0" as non-code
                    // choices), so they are dropped before the list reaches getCodigoBarras. The
                    // state log is written just above, before the save below.
                    string[] dataArr = new string[3] { "0", "manual", "" };

                    // The loop runs backwards so RemoveAt never shifts an item not yet visited;
                    // for [manual, 7801234567890, 0] it removes index 2, keeps index 1, then
                    // removes index 0.
                    for (int i = deleteLista.Items.Count - 1; i >= 0; i--)
                    {
                        ListItem itm = deleteLista.Items[i];
                        if (dataArr.Contains(itm.Value))
                        {
                            deleteLista.Items.RemoveAt(i);
                        }
                    }

                    // deleteLista is the same control as ltsCodigoEan13, so the save sees the
                    // filtered items; any result other than the exact string "OK" takes the error
                    // branch.
                    var res = cl.getUpdatePoducto(soli, getCodigoBarras(ltsCodigoEan13.Items, soli.sa_idsolicitud));
                    if (res.Equals("OK"))
                    {
                        script = "La Solicitud #" + soli.sa_idsolicitud + " ha sido devuelta.";
                        ClientScript.RegisterStartupScript(GetType(), "alert", "alert('" + script + "');", true);
                        // On success the user is sent to the coding pending list.
                        Response.Redirect("CodificacionProductosPendientes.aspx");
                    }
                    else
                    {
                        script = "Error al guardar.";
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + script + "');", true);
                    }

                }
            }
        }
        /// <summary>
        /// Only opens the approval dialog on the client; the approval itself runs in
        /// btnConfirmarAprobarCodificacion_ServerClick.
        /// </summary>
        protected void btnAprobarCodificacion_Click(object sender, EventArgs e)
        {
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " $('#modalAprobarCodificacion').modal('show');", true);
        }


        /// <summary>
        /// Only opens the quality approval dialog; the work runs in
        /// btnConfirmarAprobarCalidad_ServerClick.
        /// </summary>
        protected void btnAprobarCalidad_Click(object sender, EventArgs e)
        {
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " $('#modalAprobarCalidad').modal('show');", true);

        }



        /// <summary>
        /// Confirms coding approval: it resets the level label colour, checks the session, calls
        /// Parciales, loads the request's barcodes from the WCF service, then mails the approval
        /// notice and redirects to the coding pending list.
        /// </summary>
        protected void btnConfirmarAprobarCodificacion_ServerClick(object sender, EventArgs e)
        {
            lblNivel.ForeColor = System.Drawing.Color.Black;
            Entidades.tbl_SolicitudArticulos soli = (Entidades.tbl_SolicitudArticulos)Session["Solicitud"];
            string script = "";
            if (Session["Solicitud"] == null)
            {
                script = "Sesión caducada";
                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('" + script + "');", true);
                Response.Redirect("Login.aspx");

            }

            else
            {

                Parciales();
                string resultado;
                resultado = "OK";

                wcfProveedor.IwcfProveedorClient wcfProvee = new wcfProveedor.IwcfProveedorClient();
                tbl_SolicitudCodigoBarras[] detallecb3 = wcfProvee.loadCodigoBarra(soli.sa_idsolicitud);

                if (resultado.Equals("OK"))
                {
                    //correo al proveedor
                    String json1 = cl.getDatosEmpleadoPorCedula(soli.sa_numero_idcomprador);
                    Entidades.Usuario objUsr = JsonConvert.DeserializeObject<Entidades.Usuario>(json1);

                    // Unlike the return handler, the contact here is re-read by the provider id of
                    // the session contact, not by the request's user.
                    Entidades.tbl_UsuarioProveedorComprador letrasUser = (Entidades.tbl_UsuarioProveedorComprador)Session["nombresUsuario"];

                    string json = cl.GetVta_CreacionProductosByIdSolicitud(soli.sa_idsolicitud);
                    Entidades.vta_CreacionProductos s = JsonConvert.DeserializeObject<IEnumerable<Entidades.vta_CreacionProductos>>(json).FirstOrDefault();
                    
                    // The provider comes from the JSON in Session["Proveedor"], which must be set;
                    // the return handler instead queries by the request's provider id.
                    string jsonProveedor = Session["Proveedor"].ToString();
                    Entidades.Proveedor proveedor = JsonConvert.DeserializeObject<Entidades.Proveedor>(jsonProveedor);

                    string jsonusuario = Session["Empleado"].ToString();
                    Entidades.Usuario objUser = JsonConvert.DeserializeObject<Entidades.Usuario>(jsonusuario);

                    if (letrasUser != null)
                    {
                        string jsonLetras = cl.getUsuariosProveedorCompradorPorIdProveedor(letrasUser.usrpc_numero_idproveedor);
                        letrasUser = JsonConvert.DeserializeObject<List<Entidades.tbl_UsuarioProveedorComprador>>(jsonLetras).First();
                    }
                    else
                    {
                        letrasUser = new Entidades.tbl_UsuarioProveedorComprador();
                        letrasUser.usrpc_correo_contacto = "";
                    }

                    CorreoOffice365 smtp5 = new CorreoOffice365();
                    String msn5 = smtp5.getMsn("AprobacionSolicitudCodificacion.html");

                    // Template choice is checked in order: replacement first (it also fills
                    // @codReemplazo), then new, then reactivation; if none of the three is "1",
                    // the general approval template loaded above is used.
                    if (rbReemplazoHerencia.SelectedValue.Equals("1"))
                    {
                        msn5 = smtp5.getMsn("AprobacionSolicitudCodificacionReemplazo.html");
                        msn5 = msn5.Replace("@codReemplazo", HttpUtility.HtmlEncode(txtCodigoReemplazo.Text));
                    }
                    else
                    {
                        if (rbNuevo.SelectedValue.Equals("1"))
                        {
                            msn5 = smtp5.getMsn("AprobacionSolicitudCodificacion.html");
                        }
                        else
                        {
                            if (rbReactivacion.SelectedValue.Equals("1"))
                            {
                                msn5 = smtp5.getMsn("AprobacionSolicitudCodificacionReactivacion.html");
                            }
                        }
                    }

                    // The buyer name is taken from the dropdown's visible text; the provider's
                    // legal name, product description and code are HTML-encoded.
                    msn5 = msn5.Replace("@comprador", ddlComprador.SelectedItem.Text);
                    msn5 = msn5.Replace("@proveedor", HttpUtility.HtmlEncode(proveedor.nombre_razon));
                    msn5 = msn5.Replace("@solicitud", soli.sa_idsolicitud);
                    msn5 = msn5.Replace("@nombreProd", HttpUtility.HtmlEncode(soli.sa_descripcion));
                    msn5 = msn5.Replace("@codigoProd", HttpUtility.HtmlEncode(txtCodigoCodificacion.Text));
                    msn5 = msn5.Replace("@firma", objUser.Nombre + " " + objUser.Apellido);


                    // Recipients follow the same pattern as the provider-facing return mail: the
                    // contact first, then the buyer with the internal list.
                    smtp5.EnviarCorreo(letrasUser.usrpc_correo_contacto, objUsr.Email + ",inventariosportal@distribuidora.example,comiteportal@distribuidora.example,codificacion@distribuidora.example", "copia.revision@distribuidora.example", "Solicitud aprobada codificación", msn5, "");


                    script = "La Solicitud #" + soli.sa_idsolicitud + " ha sido aprobada con éxito";
                    ClientScript.RegisterStartupScript(GetType(), "alert", "alert('" + script + "');", true);
                    // After the notice is sent the user goes to the coding pending list.
                    Response.Redirect("CodificacionProductosPendientes.aspx");
                }
                else
                {
                    script = "Error al guardar.";
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + script + "');", true);
                }
            }
        }
        /// <summary>
        /// Confirms quality approval. It follows the coding approval flow, but only when the page
        /// validators pass, uses the quality template without a provider placeholder, and redirects
        /// to the controlled products pending list.
        /// </summary>
        protected void btnConfirmarAprobarCalidad_ServerClick(object sender, EventArgs e)
        {
            lblNivel.ForeColor = System.Drawing.Color.Black;
            if (Page.IsValid)
            {


                Entidades.tbl_SolicitudArticulos soli = (Entidades.tbl_SolicitudArticulos)Session["Solicitud"];
                string script = "";
                if (Session["Solicitud"] == null)
                {
                    script = "Sesión caducada";
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('" + script + "');", true);
                    Response.Redirect("Login.aspx");

                }

                else
                {
                    Parciales();
                    string resultado;
                    resultado = "OK";

                    wcfProveedor.IwcfProveedorClient wcfProvee = new wcfProveedor.IwcfProveedorClient();
                    tbl_SolicitudCodigoBarras[] detallecb3 = wcfProvee.loadCodigoBarra(soli.sa_idsolicitud);

                    if (resultado.Equals("OK"))
                    {
                        //correo al proveedor
                        String json1 = cl.getDatosEmpleadoPorCedula(soli.sa_numero_idcomprador);
                        Entidades.Usuario objUsr = JsonConvert.DeserializeObject<Entidades.Usuario>(json1);

                        Entidades.tbl_UsuarioProveedorComprador letrasUser = (Entidades.tbl_UsuarioProveedorComprador)Session["nombresUsuario"];

                        string json = cl.GetVta_CreacionProductosByIdSolicitud(soli.sa_idsolicitud);
                        Entidades.vta_CreacionProductos s = JsonConvert.DeserializeObject<IEnumerable<Entidades.vta_CreacionProductos>>(json).FirstOrDefault();

                        string jsonusuario = Session["Empleado"].ToString();
                        Entidades.Usuario objUser = JsonConvert.DeserializeObject<Entidades.Usuario>(jsonusuario);

                        if (letrasUser != null)
                        {
                            // As in the return handler, the contact is re-read by the request's
                            // user when the session holds a contact.
                            string jsonLetras = cl.getUsuariosProveedorCompradorPorUsuario(soli.sa_usuario_solicitud);
                            letrasUser = JsonConvert.DeserializeObject<List<Entidades.tbl_UsuarioProveedorComprador>>(jsonLetras).First();
                        }
                        else
                        {
                            letrasUser = new Entidades.tbl_UsuarioProveedorComprador();
                            letrasUser.usrpc_correo_contacto = "";
                        }

                        CorreoOffice365 smtp5 = new CorreoOffice365();
                        // The quality template gets the buyer, request number, encoded product
                        // description and code, and the signer.
                        String msn5 = smtp5.getMsn("AprobacionSolicitudCalidad.html");
                        msn5 = msn5.Replace("@nombreComprador", ddlComprador.SelectedItem.Text);
                        msn5 = msn5.Replace("@solicitud", soli.sa_idsolicitud);
                        msn5 = msn5.Replace("@nombreProd", HttpUtility.HtmlEncode(soli.sa_descripcion));
                        msn5 = msn5.Replace("@codigoProd", HttpUtility.HtmlEncode(txtCodigoCodificacion.Text));
                        msn5 = msn5.Replace("@firma", objUser.Nombre + " " + objUser.Apellido);

                        smtp5.EnviarCorreo(letrasUser.usrpc_correo_contacto, objUsr.Email + ",inventariosportal@distribuidora.example,comiteportal@distribuidora.example,codificacion@distribuidora.example", "copia.revision@distribuidora.example", "Solicitud aprobada Calidad", msn5, "");
                        script = "La Solicitud #" + soli.sa_idsolicitud + " ha sido aprobada con éxito";
                        ClientScript.RegisterStartupScript(GetType(), "alert", "alert('" + script + "');", true);
                        // Quality approvals return to the controlled products pending list rather
                        // than the coding list.
                        Response.Redirect("ControladosProductosPendientes.aspx");
                    }
                    else
                    {
                        script = "Error al guardar.";
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + script + "');", true);
                    }
                }
            }
            else
            {
                // Shown when a page validator fails, for example a required field that is still
                // enabled.
                String script = "Estimado Usuario, complete los campos requeridos.";
                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + script + "');", true);
            }
        }
        /// <summary>
        /// Writes one state history row from the request's current provider and admin states, so
        /// callers must set both states before calling. The time is the server's local
        /// DateTime.Now, and the user is the session employee's short name.
        /// </summary>
        public void guardarLogEstados(Entidades.tbl_SolicitudArticulos soli, String mensaje)
        {
            String json3 = Session["Empleado"].ToString();
            Entidades.Usuario objUser = JsonConvert.DeserializeObject<Entidades.Usuario>(json3);
            //Guardar log
            Entidades.tbl_log_Estado_SolicitudArticulo log = new Entidades.tbl_log_Estado_SolicitudArticulo();
            log.esa_idsolicitud = soli.sa_idsolicitud;
            log.esa_estado_proveedor = soli.sa_estado;
            log.esa_estado_administrador = soli.sa_estado_administrador;
            log.esa_fecha_cambio = DateTime.Now;
            log.esa_usuario_cambio = objUser.NombreCorto;
            log.esa_motivo = mensaje;
            cl.SaveLog_Estado_SolicitudArticulo(log);
        }


        /// <summary>
        /// The "-2" choice shows the free-text laboratory name and enables its required validator;
        /// any other choice hides it and disables the validator so a hidden field cannot block
        /// validation. The division list is then reloaded for the chosen value.
        /// </summary>
        protected void ddlLFabricante_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ddlLFabricante.SelectedValue.Equals("-2"))
            {
                divTxtNombreLaboratorioFabrica.Visible = true;
                rftxtNombreLaboratorioFabrica.Enabled = true;
            }
            else
            {
                divTxtNombreLaboratorioFabrica.Visible = false;
                rftxtNombreLaboratorioFabrica.Enabled = false;
            }

            Entidades.tbl_SolicitudArticulos sol = (Entidades.tbl_SolicitudArticulos)Session["Solicitud"];
            string json = cl.gettbl_lineasByClase(ddlLFabricante.SelectedValue.ToString());
            List<Entidades.tbl_lineas> list = JsonConvert.DeserializeObject<List<Entidades.tbl_lineas>>(json);

            // Each line gets a composite key Compania-linea-clase; for example company "1", line
            // "20", class "5" gives "1-20-5", which becomes the dropdown value.
            foreach (Entidades.tbl_lineas p in list)
                p.primaryKey = p.Compania + "-" + p.linea + "-" + p.clase;

            // The list is assigned before the placeholder is appended; it is the same object, so
            // DataBind still binds the placeholder as the last item.
            ddlDivision.DataSource = list;
            Entidades.tbl_lineas itemLinea = new Entidades.tbl_lineas();
            itemLinea.descripcion = "--Seleccione--";
            itemLinea.primaryKey = "-1";
            list.Add(itemLinea);
            ddlDivision.DataValueField = "primaryKey";
            ddlDivision.DataTextField = "descripcion";
            ddlDivision.DataBind();
            // The last item is the "-1" placeholder, so the division dropdown starts unselected
            // after each change.
            ddlDivision.SelectedValue = list[list.Count - 1].primaryKey.ToString();
        }

        /// <summary>
        /// "manual" shows the text box and add button, "0" hides all three controls, and any real
        /// barcode shows only the delete button.
        /// </summary>
        protected void ddlOptions_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (ltsCodigoEan13.SelectedValue == "manual")
            {
                txtCB13.Visible = true;
                btnAgregarCodigoEan13.Visible = true;
                btnEliminarCodigoEan13.Visible = false;
            }
            else
            {
                if (ltsCodigoEan13.SelectedValue == "0")
                {
                    txtCB13.Visible = false;
                    btnAgregarCodigoEan13.Visible = false;
                    btnEliminarCodigoEan13.Visible = false;
                }
                else
                {
                    txtCB13.Visible = false;
                    btnAgregarCodigoEan13.Visible = false;
                    btnEliminarCodigoEan13.Visible = true;
                }
            }
        }

        /// <summary>
        /// Returns true when the barcode appears in the vta_codigoBarras_Agotados view; the code is
        /// passed as a parameter, TOP (1) limits the read to one row, and HasRows gives the answer.
        /// If opening or querying throws, the result stays false.
        /// </summary>
        protected bool VerificarExistenciaCodigoBarra(string codigo_barra)
        {
            // Cadena de conexión a la base de datos
            string connectionString = System.Configuration.ConfigurationManager.ConnectionStrings["EasyGestionEmpresarial"].ConnectionString;
            // Cadena de consulta SQL
            string query = "SELECT TOP (1) [codigo_barra] FROM [EasygestionEmpresarial].[ppr].[vta_codigoBarras_Agotados] WITH (NOLOCK) WHERE [codigo_barra] = @codigo_barra";

            // Variable para almacenar el resultado de la consulta
            bool existe = false;

            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                SqlCommand command = new SqlCommand(query, connection);
                command.Parameters.AddWithValue("@codigo_barra", codigo_barra);

                try
                {
                    // Abrir la conexión a la base de datos
                    connection.Open();

                    // Ejecutar la consulta SQL
                    SqlDataReader reader = command.ExecuteReader();

                    // Verificar si se encontraron resultados
                    existe = reader.HasRows;

                    // Cerrar el lector y la conexión
                    reader.Close();
                }
                catch (Exception ex)
                {
                }
            }

            return existe;
        }

        /// <summary>
        /// Returns true when some request in state RECHAZADO or CREADO holds this barcode; like
        /// VerificarExistenciaCodigoBarra, it returns false if the query throws.
        /// </summary>
        protected bool VerificarSolicitudCodigoBarra(string codigo_barra)
        {
            // Cadena de conexión a la base de datos
            string connectionString = System.Configuration.ConfigurationManager.ConnectionStrings["EasyGestionEmpresarial"].ConnectionString;
            // Cadena de consulta SQL
            string query = "SELECT TOP(1) sa_codigoBarra FROM[EasygestionEmpresarial].[ppr].[tbl_SolicitudArticulos] WITH(NOLOCK) WHERE sa_estado IN ('RECHAZADO','CREADO') AND sa_codigoBarra = @codigo_barra";

            // Variable para almacenar el resultado de la consulta
            bool existe = false;

            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                SqlCommand command = new SqlCommand(query, connection);
                command.Parameters.AddWithValue("@codigo_barra", codigo_barra);

                try
                {
                    // Abrir la conexión a la base de datos
                    connection.Open();

                    // Ejecutar la consulta SQL
                    SqlDataReader reader = command.ExecuteReader();

                    // Verificar si se encontraron resultados
                    existe = reader.HasRows;

                    // Cerrar el lector y la conexión
                    reader.Close();
                }
                catch (Exception ex)
                {
                }
            }

            return existe;
        }

        /// <summary>
        /// Adds a typed barcode to ltsCodigoEan13 after checks. A code found on a RECHAZADO or
        /// CREADO request (existe) skips the catalog checks. Otherwise it is refused if any request
        /// holds it, or if an article uses it and it is not in the Agotados view. Codes already in
        /// the list are refused last.
        /// </summary>
        protected void btnAgregarCodigoEan13_Click(object sender, EventArgs e)
        {
            // Trimming means " 7801234567890 " and "7801234567890" are treated as the same code in
            // every lookup and in the list.
            var codigo_barra = txtCB13.Text.Trim();

            if (string.IsNullOrEmpty(codigo_barra))
            {
                txtCB13.Visible = true;
                ScriptManager.RegisterStartupScript(this, GetType(), "PopupScript", "alert('Ingrese un código de barras!.');", true);
                return;
            }

            wcfProveedor.IwcfProveedorClient wcfprove = new wcfProveedor.IwcfProveedorClient();
            tbl_SolicitudCodigoBarras[] sol_cod = wcfprove.getCodSolBarras(codigo_barra);
            string msj_sol_cod = "";
            if (sol_cod != null && sol_cod.Length != 0)
            {
                // Only the first matching request's id is quoted in the message.
                msj_sol_cod = sol_cod[0].sa_idsolicitud.ToString();
            }

            bool existe = VerificarSolicitudCodigoBarra(codigo_barra);
            bool existe_articulo = VerificarExistenciaCodigoBarra(codigo_barra);
            var existente_cod_barras = wcfprove.getTbl_articulos_codigosbarrasByCodigoExiste(codigo_barra);

            if (!existe)
            {
                if (sol_cod != null && sol_cod.Length != 0)
                {
                    var script = "alert('El código de barras ya se encuentra en el catálogo, codificado a la solicitud " + msj_sol_cod + ".');";
                    ScriptManager.RegisterStartupScript(this, GetType(), "PopupScript", script, true);
                    txtCB13.Visible = true;
                    return;
                }
                else
                {
                    // The service answer is compared as raw text; "[]" is an empty JSON array,
                    // meaning no article holds the code, so the check passes.
                    if(!existente_cod_barras.Equals("[]"))
                    {
                        if(!existe_articulo)
                        {
                            ScriptManager.RegisterStartupScript(this, GetType(), "PopupScript", "alert('El código de barras pertenece a un producto ya ingresado.');", true);
                            txtCB13.Visible = true;
                            return;
                        }
                    }
                }
            }

            // ListItem equality compares Text and Value, and added items use the code for both, so
            // the Contains check below catches a code already in the list.
            if (string.IsNullOrEmpty(codigo_barra))
            {
                ScriptManager.RegisterStartupScript(this, GetType(), "PopupScript", "alert('El código de barras no puede estar vacío');", true);
                txtCB13.Visible = true;
            }
            else if (ltsCodigoEan13.Items.Contains(new ListItem { Text = codigo_barra, Value = codigo_barra }))
            {
                ScriptManager.RegisterStartupScript(this, GetType(), "PopupScript", "alert('El código de barras ya se encuentra ingresado en el formulario.');", true);
                txtCB13.Visible = true;
            }
            else
            {
                // After a successful add the entry controls are hidden and the new code is
                // selected, matching the state ddlOptions_SelectedIndexChanged sets for a real
                // barcode.
                txtCB13.Visible = false;
                btnAgregarCodigoEan13.Visible = false;
                btnEliminarCodigoEan13.Visible = true;
                // The trimmed code is added, and SelectedValue uses the same trimmed code.
                ltsCodigoEan13.Items.Add(codigo_barra);
                ltsCodigoEan13.SelectedValue = codigo_barra;
                txtCB13.Text = string.Empty;
                txtCB13.Focus();
            }
        }

        /// <summary>
        /// Removes the selected concentration from its list; ltsOtroPrincipio loses an item only if
        /// one there has the same text and value.
        /// </summary>
        protected void btnEliminarPrincipioN_Click(object sender, EventArgs e)
        {
            ListItem itemSeleccionado = ltsOtraConcentracion.SelectedItem;

            if (itemSeleccionado != null)
            {
                ltsOtraConcentracion.Items.Remove(itemSeleccionado);
                ltsOtroPrincipio.Items.Remove(itemSeleccionado);
            }
        }
        /// <summary>
        /// Opens the document upload page in a popup for the request number in lblNrosolicitud;
        /// Response.Write puts the script ahead of the page markup.
        /// </summary>
        protected void btnCargarDocumentos(object sender, EventArgs e)
        {
            var id1 = lblNrosolicitud.Text;
            String url = "https://portalproveedores.distribuidora.example/ProyectoCarga/Documento/index?id=" + id1;
            Response.Write("<script language=\"javascript\">window.open('" + url + "','SportZip',toolbar='0,scrollbars=-1,resizable=-1,width=700,height=480,top=150, left=400');void(0);</script>");
        }
        /// <summary>
        /// Opens the HojaSeg upload page in a popup for the same request number.
        /// </summary>
        protected void btnCargarRegistroSanitario(object sender, EventArgs e)
        {
            var id2 = lblNrosolicitud.Text;
            String url = "https://portalproveedores.distribuidora.example/ProyectoCarga/HojaSeg/Index?id=" + id2;
            Response.Write("<script language=\"javascript\">window.open('" + url + "','SportZip',toolbar='0,scrollbars=-1,resizable=-1,width=700,height=480,top=150, left=400');void(0);</script>");
        }

        /// <summary>
        /// Each template download handler opens the download page with its own fixed id; they all
        /// use the window name "SportZip", so a later click reuses the already open popup.
        /// </summary>
        protected void btnDescargarRegistroSanitario(object sender, EventArgs e)
        {
            String url = "https://portalproveedores.distribuidora.example/ProyectoCarga/DescargaPlantilla/Index?id=1";
            Response.Write("<script language=\"javascript\">window.open('" + url + "','SportZip',toolbar='0,scrollbars=-1,resizable=-1,width=700,height=480,top=150, left=400');void(0);</script>");
        }

        /// <summary>
        /// Same download popup, with id 2.
        /// </summary>
        protected void btnDescargarNotificacionSanitaria(object sender, EventArgs e)
        {
            String url = "https://portalproveedores.distribuidora.example/ProyectoCarga/DescargaPlantilla/Index?id=2";
            Response.Write("<script language=\"javascript\">window.open('" + url + "','SportZip',toolbar='0,scrollbars=-1,resizable=-1,width=700,height=480,top=150, left=400');void(0);</script>");
        }

        /// <summary>
        /// Same download popup, with id 3.
        /// </summary>
        protected void btnDescargarNotSanitariaObl(object sender, EventArgs e)
        {
            String url = "https://portalproveedores.distribuidora.example/ProyectoCarga/DescargaPlantilla/Index?id=3";
            Response.Write("<script language=\"javascript\">window.open('" + url + "','SportZip',toolbar='0,scrollbars=-1,resizable=-1,width=700,height=480,top=150, left=400');void(0);</script>");
        }

        /// <summary>
        /// Same download popup, with id 5.
        /// </summary>
        protected void btnDescargarHojaSeguridad(object sender, EventArgs e)
        {
            String url = "https://portalproveedores.distribuidora.example/ProyectoCarga/DescargaPlantilla/Index?id=5";
            Response.Write("<script language=\"javascript\">window.open('" + url + "','SportZip',toolbar='0,scrollbars=-1,resizable=-1,width=700,height=480,top=150, left=400');void(0);</script>");
        }
        /// <summary>
        /// Same download popup, with id 6.
        /// </summary>
        protected void btnDescargarNotificacionPrecios(object sender, EventArgs e)
        {
            String url = "https://portalproveedores.distribuidora.example/ProyectoCarga/DescargaPlantilla/Index?id=6";
            Response.Write("<script language=\"javascript\">window.open('" + url + "','SportZip',toolbar='0,scrollbars=-1,resizable=-1,width=700,height=480,top=150, left=400');void(0);</script>");
        }

        /// <summary>
        /// Same download popup, with id 15.
        /// </summary>
        protected void btnDescargarCargaImagenes(object sender, EventArgs e)
        {
            String url = "https://portalproveedores.distribuidora.example/ProyectoCarga/DescargaPlantilla/Index?id=15";
            Response.Write("<script language=\"javascript\">window.open('" + url + "','SportZip',toolbar='0,scrollbars=-1,resizable=-1,width=700,height=480,top=150, left=400');void(0);</script>");
        }

        /// <summary>
        /// Same download popup, with id 18.
        /// </summary>
        protected void btnDescargarCargaControlados(object sender, EventArgs e)
        {
            String url = "https://portalproveedores.distribuidora.example/ProyectoCarga/DescargaPlantilla/Index?id=18";
            Response.Write("<script language=\"javascript\">window.open('" + url + "','SportZip',toolbar='0,scrollbars=-1,resizable=-1,width=700,height=480,top=150, left=400');void(0);</script>");
        }

        /// <summary>
        /// Same download popup, with id 19.
        /// </summary>
        protected void btnDescargarPosiblesControlados(object sender, EventArgs e)
        {
            String url = "https://portalproveedores.distribuidora.example/ProyectoCarga/DescargaPlantilla/Index?id=19";
            Response.Write("<script language=\"javascript\">window.open('" + url + "','SportZip',toolbar='0,scrollbars=-1,resizable=-1,width=700,height=480,top=150, left=400');void(0);</script>");
        }

    }
}
