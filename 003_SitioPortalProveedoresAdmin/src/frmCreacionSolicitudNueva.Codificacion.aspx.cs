/*
 * Drives the codification stage of an article request page. Four change handlers rebuild the
 * article name in txtNombre and lblarticulo from brand, pharmaceutical form, concentrations, model
 * and presentation. The save buttons persist the codification fields through Parciales. The return
 * and approval flows each go in two steps: one button opens a Bootstrap modal, and its confirm
 * handler updates the request, writes a state log entry, sends a templated email and persists the
 * request. They share the request and the signed-in employee through Session keys "Solicitud",
 * "Empleado", "nombresUsuario" and "idSolicitud", so those must be set before any confirm handler
 * runs.
 */
#region NameSpace
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Web.UI.HtmlControls;
using System.Web;
using System.Drawing;
using System.ServiceModel;
using Entidades.BaseProveedores;
using System.Data.SqlClient;
using System.IO.Compression;
using System.Net.Mail;
using Entidades;
using Newtonsoft.Json;
#endregion
namespace SitioPortalProveedoresAdmin
{
    public partial class frmCreacionSolicitudNueva : System.Web.UI.Page
    {
        #region "Metodos del partial"
        /// <summary>
        /// Rebuilds the article name when the pharmaceutical form changes. The value "-2" shows the
        /// free-text box for another form. With the medicine tab enabled, the name is brand, form,
        /// concentrations, model and presentation joined by spaces. Example: Acme, Tabletas,
        /// concentrations 500mg and 250mg, model X and presentation Caja give "Acme Tabletas
        /// 250mg/500mg X Caja". Otherwise the name is brand, family, model and presentation. The
        /// other three change handlers below repeat this logic line for line, so any change here
        /// must be copied to them.
        /// </summary>
        protected void ddlFFarmaceutica_SelectedIndexChanged(object sender, EventArgs e)
        {
            string idSolicitud = Request.QueryString["id"];
            // Visibility is keyed on the item value "-2". The form text used in the name further
            // down is chosen by the item text "--Otros--", so both must stay paired on the same
            // option.
            if (ddlFFarmaceutica.SelectedValue.Equals("-2"))
            {
                txtOtraFormaFarmaceutica.Visible = true;
            }
            else
            {
                txtOtraFormaFarmaceutica.Visible = false;
            }
            String OtraFarmaceutica;
            String desc = ddlFFarmaceutica.SelectedItem.ToString();
            // When "--Otros--" is selected, the typed text goes into the name instead of the
            // placeholder caption. If the box is still empty, the name gets two adjacent spaces.
            if (desc.Equals("--Otros--"))
            {
                OtraFarmaceutica = txtOtraFormaFarmaceutica.Text;
            }
            else
            {
                OtraFarmaceutica = ddlFFarmaceutica.SelectedItem.ToString();
            }

            // The selected medicine type value decides, at the branch below, whether the family
            // caption is prefixed to the name. Only the value "8" adds the prefix.
            String respaldo = lbTipoMedicina.SelectedValue.ToString();

            String formFarmaceutica = "";
            // TabPanel2 being enabled marks the medicine-style naming. Only then are
            // concentrations read and the pharmaceutical form used in place of the family.
            if (TabPanel2.Enabled.Equals(true))
            {
                
                String concent = "";
                // The stored concentrations are loaded by the request number shown in
                // lblNrosolicitud, not by the query-string id. The name reflects only what was
                // saved before, and concentrations not yet persisted are left out.
                List<tbl_OtraConcentracion> con = cl.loadOtraConcentracion(lblNrosolicitud.Text).ToList();
                // With more than two concentrations, none is put in the name, which leaves two
                // adjacent spaces between form and model. One or two are joined with "/". Zero
                // gives an empty string.
                if (con.Count > 2)
                {
                    concent = "";
                }
                else
                {
                    // Ordering by the concentration string makes the result independent of
                    // insertion order. The sort is by text, not by number: "250mg" sorts before
                    // "500mg", but "1000mg" would also sort before "500mg".
                    concent = string.Join("/", con.OrderBy(d => d.sa_concentracion).Select(d => d.sa_concentracion)); 
                    
                }
                    formFarmaceutica = concent;//utilizado para combinar la formula
                // For type "8", the family caption is prefixed only when a real family is chosen.
                // The "--Seleccione--" placeholder adds nothing, so a placeholder never leaks into
                // the name. Example: family Analgesicos gives "Analgesicos Acme Tabletas
                // 250mg/500mg X Caja".
                if (respaldo != "8")
                {
                    txtNombre.Text = txtMarca.Text + " " + OtraFarmaceutica + " " + formFarmaceutica + " " + txtModelo.Text + " " + txtPresentacion.Text;
                    lblarticulo.Text = txtNombre.Text;
                }
                else
                {
                    txtNombre.Text = (ddlFamilia.SelectedItem.ToString().Equals("--Seleccione--") ? "" : ddlFamilia.SelectedItem.ToString() + " ") + txtMarca.Text + " " + OtraFarmaceutica + " " + formFarmaceutica + " " + txtModelo.Text + " " + txtPresentacion.Text;
                    lblarticulo.Text = txtNombre.Text;
                }
                
            }
            else
            {
                // Non-medicine naming puts the family caption between brand and model. It does not
                // filter "--Seleccione--", so the placeholder text appears in the name if no
                // family is chosen.
                txtNombre.Text = txtMarca.Text + " " + ddlFamilia.SelectedItem.ToString() + " " + txtModelo.Text + " " + txtPresentacion.Text;
                lblarticulo.Text = txtNombre.Text;
            }
            
        }
        /// <summary>
        /// Same name rebuild as ddlFFarmaceutica_SelectedIndexChanged, triggered by a concentration
        /// change. The only difference is that "-2" toggles the free-text box for another
        /// concentration instead of the form box.
        /// </summary>
        protected void ddlConcentracion_SelectedIndexChanged(object sender, EventArgs e)
        {
            string idSolicitud = Request.QueryString["id"];
            
            if (ddlConcentracion.SelectedValue.Equals("-2"))
            {
                txtOtraConcentracion.Visible = true;
            }
            else
            {
                txtOtraConcentracion.Visible = false;
            }
            String respaldo = lbTipoMedicina.SelectedValue.ToString();
            String OtraFarmaceutica;
            String desc = ddlFFarmaceutica.SelectedItem.ToString();
            if (desc.Equals("--Otros--"))
            {
                OtraFarmaceutica = txtOtraFormaFarmaceutica.Text;
            }
            else
            {
                OtraFarmaceutica = ddlFFarmaceutica.SelectedItem.ToString();
            }
            String formFarmaceutica = "";
            if (TabPanel2.Enabled.Equals(true))
            {
                
                String concent = "";
                // Only saved concentrations are read here, so a concentration chosen in
                // ddlConcentracion appears in the name only after it has been stored.
                List<tbl_OtraConcentracion> con = cl.loadOtraConcentracion(lblNrosolicitud.Text).ToList();
                if (con.Count > 2)
                {
                    concent = "";
                }
                else
                {
                    concent = string.Join("/", con.OrderBy(d => d.sa_concentracion).Select(d => d.sa_concentracion));

                }
                formFarmaceutica = concent;//utilizado para combinar la formula
                if (respaldo != "8")
                {
                    txtNombre.Text = txtMarca.Text + " " + OtraFarmaceutica + " " + formFarmaceutica + " " + txtModelo.Text + " " + txtPresentacion.Text;
                    lblarticulo.Text = txtNombre.Text;
                }
                else
                {
                    txtNombre.Text = (ddlFamilia.SelectedItem.ToString().Equals("--Seleccione--") ? "" : ddlFamilia.SelectedItem.ToString() + " ") + txtMarca.Text + " " + OtraFarmaceutica + " " + formFarmaceutica + " " + txtModelo.Text + " " + txtPresentacion.Text;
                    lblarticulo.Text = txtNombre.Text;
                }
                
            }
            else
            {
                txtNombre.Text = txtMarca.Text + " " + ddlFamilia.SelectedItem.ToString() + " " + txtModelo.Text + " " + txtPresentacion.Text;
                lblarticulo.Text = txtNombre.Text;
            }
        }
        /// <summary>
        /// Same name rebuild as ddlFFarmaceutica_SelectedIndexChanged, triggered when the
        /// presentation text changes. It also re-applies the visibility of the free-text form box
        /// from the current form value.
        /// </summary>
        protected void txtPresentacion_TextChanged(object sender, EventArgs e)
        {
            string idSolicitud = Request.QueryString["id"];
            if (ddlFFarmaceutica.SelectedValue.Equals("-2"))
            {
                txtOtraFormaFarmaceutica.Visible = true;
            }
            else
            {
                txtOtraFormaFarmaceutica.Visible = false;
            }
            String OtraFarmaceutica;
            String desc = ddlFFarmaceutica.SelectedItem.ToString();
            if (desc.Equals("--Otros--"))
            {
                OtraFarmaceutica = txtOtraFormaFarmaceutica.Text;
            }
            else
            {
                OtraFarmaceutica = ddlFFarmaceutica.SelectedItem.ToString();
            }
            String respaldo = lbTipoMedicina.SelectedValue.ToString();

            String formFarmaceutica = "";
            if (TabPanel2.Enabled.Equals(true))
            {
                
                String concent = "";
                // As in the other handlers, more than two saved concentrations leave the
                // concentration part empty.
                List<tbl_OtraConcentracion> con = cl.loadOtraConcentracion(lblNrosolicitud.Text).ToList();
                if (con.Count > 2)
                {
                    concent = "";
                }
                else
                {
                    concent = string.Join("/", con.OrderBy(d => d.sa_concentracion).Select(d => d.sa_concentracion));

                }
                formFarmaceutica = concent;//utilizado para combinar la formula
                if (respaldo != "8")
                {
                    txtNombre.Text = txtMarca.Text + " " + OtraFarmaceutica + " " + formFarmaceutica + " " + txtModelo.Text + " " + txtPresentacion.Text;
                    lblarticulo.Text = txtNombre.Text;
                }
                else
                {
                    txtNombre.Text = (ddlFamilia.SelectedItem.ToString().Equals("--Seleccione--") ? "" : ddlFamilia.SelectedItem.ToString() + " ") + txtMarca.Text + " " + OtraFarmaceutica + " " + formFarmaceutica + " " + txtModelo.Text + " " + txtPresentacion.Text;
                    lblarticulo.Text = txtNombre.Text;
                }
                
            }
            else
            {
                txtNombre.Text = txtMarca.Text + " " + ddlFamilia.SelectedItem.ToString() + " " + txtModelo.Text + " " + txtPresentacion.Text;
                lblarticulo.Text = txtNombre.Text;
            }
        }
        /// <summary>
        /// Same name rebuild as ddlFFarmaceutica_SelectedIndexChanged, triggered by a family
        /// change. The family only affects the result in the type "8" branch and in the
        /// non-medicine branch.
        /// </summary>
        protected void ddlfamilia_TextChanged(object sender, EventArgs e)
        {
            string idSolicitud = Request.QueryString["id"];
            if (ddlFFarmaceutica.SelectedValue.Equals("-2"))
            {
                txtOtraFormaFarmaceutica.Visible = true;
            }
            else
            {
                txtOtraFormaFarmaceutica.Visible = false;
            }
            String OtraFarmaceutica;
            String desc = ddlFFarmaceutica.SelectedItem.ToString();
            if (desc.Equals("--Otros--"))
            {
                OtraFarmaceutica = txtOtraFormaFarmaceutica.Text;
            }
            else
            {
                OtraFarmaceutica = ddlFFarmaceutica.SelectedItem.ToString();
            }
            String respaldo = lbTipoMedicina.SelectedValue.ToString();

            String formFarmaceutica = "";
            if (TabPanel2.Enabled.Equals(true))
            {
                
                String concent = "";
                List<tbl_OtraConcentracion> con = cl.loadOtraConcentracion(lblNrosolicitud.Text).ToList();
                if (con.Count > 2)
                {
                    concent = "";
                }
                else
                {
                    concent = string.Join("/", con.OrderBy(d => d.sa_concentracion).Select(d => d.sa_concentracion));

                }
                formFarmaceutica = concent;//utilizado para combinar la formula
                // The family prefix rule is the same as in the first handler: no prefix for the
                // "--Seleccione--" placeholder.
                if (respaldo != "8")
                {
                    txtNombre.Text = txtMarca.Text + " " + OtraFarmaceutica + " " + formFarmaceutica + " " + txtModelo.Text + " " + txtPresentacion.Text;
                    lblarticulo.Text = txtNombre.Text;
                }
                else
                {
                    txtNombre.Text = (ddlFamilia.SelectedItem.ToString().Equals("--Seleccione--") ? "" : ddlFamilia.SelectedItem.ToString() + " ") + txtMarca.Text + " " + OtraFarmaceutica + " " + formFarmaceutica + " " + txtModelo.Text + " " + txtPresentacion.Text;
                    lblarticulo.Text = txtNombre.Text;
                }
                
            }
            else
            {
                txtNombre.Text = txtMarca.Text + " " + ddlFamilia.SelectedItem.ToString() + " " + txtModelo.Text + " " + txtPresentacion.Text;
                lblarticulo.Text = txtNombre.Text;
            }
        }
        /// <summary>
        /// Saves progress without a validation gate. Page.Validate runs so validator messages are
        /// populated, but IsValid is not consulted, and Parciales persists whatever is filled in.
        /// </summary>
        protected void btnGuardarCodificacionAprobar_Click(object sender, EventArgs e)
        {
            Page.Validate();
            String mensaje = "";
            // Session["modulo"] is set before Parciales runs, so code reading that key during the
            // save sees "CODIFICACION_GUARDAR".
            Session["modulo"] = "CODIFICACION_GUARDAR";
            //Guardar datos internos 
            Parciales();
            mensaje = "Información guardada";
            ScriptManager.RegisterStartupScript(
                                                this,
                                                this.GetType(),
                                                "error",
                                                "error('" + mensaje + "');",
                                                true);
        }//Guardar avance de la codificacion

        /// <summary>
        /// Saves and then sends the browser to the pending list. Only the validation groups of
        /// enabled tabs are checked, so required fields on disabled tabs never block the save.
        /// </summary>
        protected void btnGuardar2Codificacion_Click(object sender, EventArgs e)
        {
            Page.Validate("descripcionArt");
            
            if (TabPanel2.Enabled)
            {
                Page.Validate("medicina");
            }

            if (TabPanel3.Enabled)
            {
                Page.Validate("otros");
            }

            if (TabPanel4.Enabled)
            {
                Page.Validate("descripciones");
            }

            // IsValid combines every group validated above. A failure in any enabled tab keeps the
            // user on the page with the error script.
            if (Page.IsValid == true)
            {
                String mensaje = "";
                Parciales();
                mensaje = "Datos guardados.";
                ScriptManager.RegisterStartupScript(
                                                    this,
                                                    this.GetType(),
                                                    "alerta",
                                                    "alerta('" + mensaje + "', 'CodificacionProductosPendientes.aspx');",
                                                    true);
            }
            else
            {
                String mensaje = "Estimado Usuario, complete los campos requeridos.";
                ScriptManager.RegisterStartupScript(
                                                   this,
                                                   this.GetType(),
                                                   "error",
                                                   "error1('" + mensaje + "');",
                                                   true);
            }
        }//Guardar avance de la codificacion

        /// <summary>
        /// Only opens the return modal on the client. The actual return happens in
        /// btnConfirmarDevolverCodificacion_ServerClick when the modal is confirmed.
        /// </summary>
        protected void btnDevolverCodificacion_Click(object sender, EventArgs e)//btnConfirmarDevolverCodificacion_ServerClick
        {
            
            ScriptManager.RegisterStartupScript(Page, this.GetType(), "mensaje", " $('#modalDevolverCodificacion').modal('show');", true);
        }//Boton para devolver la solicitud

        /// <summary>
        /// Clears only the txtCB13 barcode input.
        /// </summary>
        public void LimpiarCampos2()
        {
            txtCB13.Text = "";
        }

        /// <summary>
        /// Returns the request to the provider. It requires a reason, copies the codification
        /// fields from the form onto the session request, marks both states as returned, logs the
        /// change and persists the request. The email is sent only when the update answers "OK".
        /// </summary>
        protected void btnConfirmarDevolverCodificacion_ServerClick(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(txtMensajeDevolverCodificacion.Text) == true)
            {
                String mensaje = "Debe ingresar un motivo por el cual se devuelve la solicitud.";
                ScriptManager.RegisterStartupScript(
                                                   this,
                                                   this.GetType(),
                                                   "error",
                                                   "error1('" + mensaje + "');",
                                                   true);
                // The modal is reopened so the user can type the reason. The error and modal
                // scripts use different keys ("error" and "mensaje"), so both are emitted on the
                // same response.
                ScriptManager.RegisterStartupScript(Page, this.GetType(), "mensaje", " $('#modalDevolverCodificacion').modal('show');", true);
                return;
            }
            // Works on the request object kept in Session["Solicitud"]. The fields assigned below
            // overwrite that object in place before it is sent to the update call.
            tbl_SolicitudArticulos soli = (tbl_SolicitudArticulos)Session["Solicitud"];
            String mensaje2 = "";
            // Dropdowns use "-1" as the no-selection value. It maps to 0 for numeric fields and to
            // an empty string for sa_deducible.
            if (ddlFamilia.SelectedValue.Equals("-1") == false)
                soli.sa_id_familia = Convert.ToInt32(ddlFamilia.SelectedValue); else soli.sa_id_familia = 0;
            soli.sa_modelo = txtModelo.Text;
            if (ddlEmpaque.SelectedValue.Equals("-1") == false)
                soli.sa_empaque = Convert.ToInt32(ddlEmpaque.SelectedValue); else soli.sa_empaque = 0;
            int cantidadEmpaque;
            // The package quantity uses TryParse, so blank or non-numeric text becomes 0. The
            // later quantity fields use Convert.ToInt32, which throws FormatException on
            // non-numeric text.
            soli.sa_cantidad_empaque = int.TryParse(txtCantidad.Text, out cantidadEmpaque) ? cantidadEmpaque : 0;
            if (ddlTipo.SelectedValue.Equals("-1") == false)
                soli.sa_id_tipo = Convert.ToInt32(ddlTipo.SelectedValue); else soli.sa_id_tipo = 0;
            if (ddlConsumidor.SelectedValue.Equals("-1") == false)
                soli.sa_id_consumidor = Convert.ToInt32(ddlConsumidor.SelectedValue); else soli.sa_id_consumidor = 0;
            if (ddlDeducible.SelectedValue.Equals("-1") == false)
                soli.sa_deducible = ddlDeducible.SelectedValue; else soli.sa_deducible = "";
            if (ddlviaAdministracion.SelectedValue.Equals("-1") == false)
                soli.sa_id_via_administracion = Convert.ToInt32(ddlviaAdministracion.SelectedValue); else soli.sa_id_via_administracion = 0;
            soli.sa_codigo_msp = txtCodigoATC.Text;
            soli.sa_descripcion_cum_msp = txtdescripcionMSP.Text;
            soli.sa_cum_rs = txtCumRS.Text;
            soli.sa_autorizacion_distribucion = txtAutorizacion.Text;
            // An empty date box stores null. Otherwise DateTime.Parse uses the server culture and
            // throws on text it cannot read.
            if (String.IsNullOrEmpty(txtFechaDistribucion.Text))
            {
                soli.sa_caducidad_distribucion = null;
            }
            else
            {
                soli.sa_caducidad_distribucion = DateTime.Parse(txtFechaDistribucion.Text);
            }
            // The three yes/no radio lists map to nullable booleans: no selection gives null, "1"
            // gives true and any other value gives false.
            if (String.IsNullOrEmpty(rbVadecum.SelectedValue))
                soli.sa_vadecum = null; else soli.sa_vadecum = (rbVadecum.SelectedValue.Equals("1") ? true : false);
            if (String.IsNullOrEmpty(rbVirtual.SelectedValue))
                soli.sa_es_virtual = null; else soli.sa_es_virtual = (rbVirtual.SelectedValue.Equals("1") ? true : false);
            if (String.IsNullOrEmpty(rbServicio.SelectedValue))
                soli.sa_es_servicio = null; else soli.sa_es_servicio = (rbServicio.SelectedValue.Equals("1") ? true : false);
            // The level comes from the tree view selection. No selected node stores 0.
            if (!String.IsNullOrEmpty(tvNiveles.SelectedValue))
            {
                soli.sa_id_nivel = Convert.ToInt32(tvNiveles.SelectedValue);
            }
            else
            {
                soli.sa_id_nivel = 0;
            }
            if (!ddlVentaPos.SelectedValue.Equals("-1"))
            {
                soli.sa_fac_venta_pos = Convert.ToInt32(ddlVentaPos.SelectedValue);
            }
            else
            {
                soli.sa_fac_venta_pos = 0;
            }
            if (!String.IsNullOrEmpty(txtcantidadVentaPos.Text))
            {
                soli.sa_cantidad_fac_venta_pos = Convert.ToInt32(txtcantidadVentaPos.Text);
            }
            else { soli.sa_cantidad_fac_venta_pos = 0; }
            if (!ddlfactorDistribucion.SelectedValue.Equals("-1"))
            {
                soli.sa_fac_distribucion = Convert.ToInt32(ddlfactorDistribucion.SelectedValue);
            }
            else { soli.sa_fac_distribucion = 0; }
            if (!String.IsNullOrEmpty(txtcantidadFactorDistribucion.Text))
            {
                soli.sa_cantidad_fac_distribucion = Convert.ToInt32(txtcantidadFactorDistribucion.Text);
            }
            else { soli.sa_cantidad_fac_distribucion = 0; }
            soli.sa_mensajeDevuelto = txtMensajeDevolverCodificacion.Text;
            // The rejection message is cleared, so a returned request carries only the return
            // reason.
            soli.sa_mensajeRechazado = "";


            soli.sa_estado = "DEVUELTO";
            soli.sa_estado_administrador = "DEVUELTO CODIFICACION";

            // Provider and buyer data arrive as JSON strings and are deserialized here. Their
            // names and email feed the template and the recipient list.
            Proveedor prov = JsonConvert.DeserializeObject<Proveedor>(cl.getProveedorById(soli.sa_numero_idproveedor));
            String comprador = cl.getDatosEmpleadoPorCedula(soli.sa_numero_idcomprador);
            Usuario user = JsonConvert.DeserializeObject<Usuario>(comprador);
            tbl_UsuarioProveedorComprador usupc = (tbl_UsuarioProveedorComprador)Session["nombresUsuario"];
            // If the session provider user has no contact email, the first user listed for the
            // same provider is used instead. First() throws if that list is empty.
            if (String.IsNullOrEmpty(usupc.usrpc_correo_contacto))
            {
                String usulist = cl.getUsuariosProveedorCompradorPorIdProveedor(usupc.usrpc_numero_idproveedor);
                usupc = JsonConvert.DeserializeObject<List<tbl_UsuarioProveedorComprador>>(usulist).First();

            }
            // Session["Empleado"] holds the signed-in employee as JSON. The name taken from it
            // signs the email.
            String comprador2 = Session["Empleado"].ToString();
            Usuario user2 = JsonConvert.DeserializeObject<Usuario>(comprador2);
            CorreoOffice365 cor = new CorreoOffice365();
            // The template's @ placeholders are replaced by plain string substitution. A
            // placeholder missing from the template is simply left unchanged.
            String msn = cor.getMsn("DevolucionSolicitudCodificacion.html");
            msn = msn.Replace("@nombreComercial", prov.nombre_comercial);
            msn = msn.Replace("@nroSolicitud", soli.sa_idsolicitud);
            msn = msn.Replace("@motivo", txtMensajeDevolverCodificacion.Text);
            msn = msn.Replace("@nombreProd", soli.sa_descripcion);
            msn = msn.Replace("@firma", user2.Nombre + " " + user2.Apellido);
            // The log entry is written before the update call, so it exists even when the update
            // does not answer "OK".
            guardarLogEstados(soli, soli.sa_mensajeDevuelto);

            // Barcodes sent with the update are built from the items currently in ltsCodigoEan13.
            // The approval handlers instead reload the stored barcodes from the service.
            var result = cl.getUpdatePoducto(soli, getCodigoBarras(ltsCodigoEan13.Items, soli.sa_idsolicitud));
            if (result.Equals("OK"))
            {
                // The first argument is the provider contact, the second the buyer's email
                // followed by fixed mailboxes separated by commas, and the third a fixed mailbox.
                // The email goes out only after a successful update.
                cor.EnviarCorreo(
                    usupc.usrpc_correo_contacto,
                    user.Email + ",inventariosportal@portal.example,comiteportal@portal.example,codificacion@portal.example",
                    "supervisor@portal.example",
                    "Solicitud devuelta codificación",
                    msn,
                    "");
                mensaje2 = "La Solicitud #" + soli.sa_idsolicitud + " ha sido devuelta.";
                ScriptManager.RegisterStartupScript(this, this.GetType(), "alerta",
                        "alerta('" + mensaje2 + "', 'CodificacionProductosPendientes.aspx');", true);

            }
            else
            {
                mensaje2 = "Error al guardar.";
                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + mensaje2 + "');", true);
            }
        }    // Ejecuta la acción de devolución

        /// <summary>
        /// Only opens the approval modal. btnConfirmarAprobarCodificacion_ServerClick performs the
        /// approval.
        /// </summary>
        protected void btnAprobarCodificacion_Click(object sender, EventArgs e)
        {
            ScriptManager.RegisterStartupScript(Page, this.GetType(), "mensaje", "$('#modalAprobarCodificacion').modal('show');", true);
        } //Abre Modal, btnConfirmarAprobarCodificacion_ServerClick Confirma la aceptación

        /// <summary>
        /// Approves the request from the codification screen. It saves the form through Parciales,
        /// reloads the stored barcodes, emails the provider contact and the buyer, marks both
        /// states approved, logs the change and persists the request.
        /// </summary>
        protected void btnConfirmarAprobarCodificacion_ServerClick(object sender, EventArgs e)
        {
           
            // Resets the level label colour that a failed validation may have changed on an
            // earlier postback.
            lblNivel.ForeColor = Color.Black;//Se vuelve negro el Label
            if (Page.IsValid == false)
            {
                String mensaje = "Estimado Usuario, complete los campos requeridos.";
                ScriptManager.RegisterStartupScript(
                                                   this,
                                                   this.GetType(),
                                                   "error",
                                                   "error1('" + mensaje + "');",
                                                   true);
            }
            else if (Page.IsValid == true)
            {
                tbl_SolicitudArticulos soli = (tbl_SolicitudArticulos)Session["Solicitud"];
                String mensaje;
                // Parciales runs before the session request is marked approved, so the
                // codification fields are stored first and the state change follows.
                Parciales();//Guarda la información en la base de datos que es llenada en la codificación.
                String result2 = "OK";
                wcfProveedor.IwcfProveedorClient service = new wcfProveedor.IwcfProveedorClient();
                // The barcodes come from the service for this request id, so the update carries
                // what is already stored rather than the listbox contents.
                tbl_SolicitudCodigoBarras[] ltsCodigoBarra = service.loadCodigoBarra(soli.sa_idsolicitud);
                if (result2.Equals("OK"))
                {
                    String comprador = cl.getDatosEmpleadoPorCedula(soli.sa_numero_idcomprador);
                    Usuario user = JsonConvert.DeserializeObject<Usuario>(comprador);
                    String nameUser = "";
                    nameUser = user.Email;
                    tbl_UsuarioProveedorComprador usupc = (tbl_UsuarioProveedorComprador)Session["nombresUsuario"];
                    if (String.IsNullOrEmpty(usupc.usrpc_correo_contacto))
                    {
                        String usulist = cl.getUsuariosProveedorCompradorPorIdProveedor(usupc.usrpc_numero_idproveedor);
                        usupc = JsonConvert.DeserializeObject<List<tbl_UsuarioProveedorComprador>>(usulist).First();
                    }
                    // FirstOrDefault yields null when the view has no row for this request, and
                    // the maxId member reads below would then throw NullReferenceException.
                    vta_CreacionProductos maxId = JsonConvert.DeserializeObject<List<vta_CreacionProductos>>(
                                                          cl.GetVta_CreacionProductosByIdSolicitud(soli.sa_idsolicitud)
                                                       ).FirstOrDefault();
                    String comprador2 =Session["Empleado"].ToString();
                    Usuario user2 = JsonConvert.DeserializeObject<Usuario>(comprador2);
                    CorreoOffice365 cor = new CorreoOffice365();
                    String msn = cor.getMsn("AprobacionSolicitudCodificacion.html");
                    msn = msn.Replace("@nombreComer", maxId.nombre_comercial);
                    msn = msn.Replace("@nombreComprador", maxId.nombre_comprador);
                    msn = msn.Replace("@solicitud", soli.sa_idsolicitud);
                    msn = msn.Replace("@nombreProd", soli.sa_descripcion);
                    // The product code in the email is taken from the textbox as typed, not from
                    // the stored request.
                    msn = msn.Replace("@codigoProd", txtCodigoCodificacion.Text);
                    msn = msn.Replace("@firma", user2.Nombre + " " + user2.Apellido);
                    cor.EnviarCorreo(
                        usupc.usrpc_correo_contacto,
                        user.Email + ",inventariosportal@portal.example,comiteportal@portal.example,codificacion@portal.example",
                        "supervisor@portal.example",
                        "Solicitud aprobada codificación",
                        msn,
                        "");

                    // The states are set after the email is built and sent. The log entry and the
                    // update therefore record the approved state.
                    soli.sa_estado = "APROBADO";
                    soli.sa_estado_administrador = "APROBADO CODIFICACION";

                    guardarLogEstados(soli, "");
                    var result = cl.getUpdatePoducto(soli, ltsCodigoBarra);

                    mensaje = "La Solicitud #" + soli.sa_idsolicitud + " ha sido aprobada con éxito";
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "alerta",
                            "alerta('" + mensaje + "', 'CodificacionProductosPendientes.aspx');", true);
                }
                else
                {
                    mensaje = "Error al guardar.";
                    ScriptManager.RegisterStartupScript(
                                                        this,
                                                        this.GetType(),
                                                        "error",
                                                        "error1('" + mensaje + "');",
                                                        true);
                }
            }
            else
            {
                String mensaje = "Estimado Usuario, complete los campos requeridos.";
                ScriptManager.RegisterStartupScript(
                                                   this,
                                                   this.GetType(),
                                                   "error",
                                                   "error1('" + mensaje + "');",
                                                   true);
            }


        }  //Boton ASP.NET que Aprueba una solicitud.

        /// <summary>
        /// Approves the request from the committee side. Unlike the handler above, it reloads the
        /// request from the backend by Session["idSolicitud"] instead of using the session copy. It
        /// sets the responsible line from ddlLinea, emails fixed mailboxes and reloads the page
        /// data through cargarDatos when the update answers "OK".
        /// </summary>
        protected void btnConfirmarAprobar2_ServerClick(object sender, EventArgs e)
        {
            
            // First() throws if no request matches the stored id. Session["idSolicitud"] must also
            // be present, or ToString fails.
            tbl_SolicitudArticulos soli = JsonConvert.DeserializeObject<List<tbl_SolicitudArticulos>>(
                                                    cl.getCargarSolicitud(
                                                                Session["idSolicitud"].ToString()
                                                                )
                                                    ).First();
            vta_CreacionProductos maxId = JsonConvert.DeserializeObject<List<vta_CreacionProductos>>(
                                                          cl.GetVta_CreacionProductosByIdSolicitud(soli.sa_idsolicitud)
                                                       ).FirstOrDefault();

            wcfProveedor.IwcfProveedorClient service = new wcfProveedor.IwcfProveedorClient();
            tbl_SolicitudCodigoBarras[] ltsCodigoBarra = service.loadCodigoBarra(soli.sa_idsolicitud);
            var comprador2 = Session["Empleado"].ToString();
            Usuario user2 = JsonConvert.DeserializeObject<Usuario>(comprador2);
            CorreoOffice365 cor = new CorreoOffice365();
            String msn = cor.getMsn("AprobacionSolicitudCodificacion.html");
            msn = msn.Replace("@solicitud", soli.sa_idsolicitud);
            msn = msn.Replace("@nombreProd", soli.sa_descripcion);
            msn = msn.Replace("@tipoProd", maxId.tp_descripcion);
            msn = msn.Replace("@firma", user2.Nombre + " " + user2.Apellido);
            cor.EnviarCorreo(
                "comiteportal@portal.example",
                "codificacion@portal.example",
                "supervisorp@portal.example",
                "Solicitud aprobada comité",
                msn,
                "");

            // Convert.ToInt32 throws if ddlLinea holds a non-numeric value, for example a
            // placeholder.
            soli.sa_responsable_linea = Convert.ToInt32(ddlLinea.SelectedValue);
            soli.sa_estado = "APROBADO";
            soli.sa_estado_administrador = "APROBADO CODIFICACION";
            // Here the email is sent before the update and regardless of its result. The log entry
            // is also written before the update.
            guardarLogEstados(soli, "");
            var result = cl.getUpdatePoducto(soli, ltsCodigoBarra);
            if (result.Equals("OK"))
            {
                String mensaje;
                mensaje = "La Solicitud #" + soli.sa_idsolicitud + " ha sido aprobada con éxito y se ha enviado el correo.";
                ScriptManager.RegisterStartupScript(this, this.GetType(), "alerta",
                        "alerta('" + mensaje + "', 'CodificacionProductosPendientes.aspx');", true);
                cargarDatos();
            }
            else
            {
                string mensaje;
                mensaje = "No se ha podido actualizar.";

                ScriptManager.RegisterStartupScript(
                                                  this,
                                                  this.GetType(), "error",
                                                  "error1('" + mensaje + "');",
                                                  true);
            }

        }
        #endregion
        #region Metodos de codificacion 

        /// <summary>
        /// Records a state change for a request. It copies the provider and administrator states
        /// from the request, stamps the server's local time and the signed-in employee's full name
        /// from Session["Empleado"], and stores the given reason, which is empty for approvals.
        /// </summary>
        public void guardarLogEstados(tbl_SolicitudArticulos soli, String mensaje)
        {
            tbl_log_Estado_SolicitudArticulo log = new tbl_log_Estado_SolicitudArticulo();
            var cedula1 = Session["Empleado"].ToString();
            Usuario user = JsonConvert.DeserializeObject<Usuario>(cedula1);
            log.esa_idsolicitud = soli.sa_idsolicitud;
            log.esa_estado_proveedor = soli.sa_estado;
            log.esa_estado_administrador = soli.sa_estado_administrador;
            log.esa_fecha_cambio = DateTime.Now;
            log.esa_usuario_cambio = user.Nombre + " " + user.Apellido;
            log.esa_motivo = mensaje;
            cl.SaveLog_Estado_SolicitudArticulo(log);
        }//Guarda el estado de la solicitud

        /// <summary>
        /// Shows the free-text manufacturer field for the "-2" option and switches its required
        /// validator together with it. The field is only required while it is visible.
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
        }

        /// <summary>
        /// Derives the ATC code from the category dropdowns. If the level-5 caption is not in
        /// CodigoATCRestringido, the code is its first space-separated word. For example, "N02BE01
        /// Paracetamol" gives "N02BE01". Otherwise the level-4 caption is used with "00" appended:
        /// "N02BE Anilidas" gives "N02BE00". If both are restricted, the code is "N/A".
        /// </summary>
        protected void ddlCat5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!CodigoATCRestringido.Contains(ddlCat5.SelectedItem.Text))
            {
                var nombre = ddlCat5.SelectedItem.Text;
                // Split on a single space takes the text before the first space. A caption without
                // spaces is used whole.
                string[] words = nombre.Split(' ');
                txtCodigoATC.Text = words[0];
            }
            else
            {
                if (!CodigoATCRestringido.Contains(ddlCat4.SelectedItem.Text))
                {
                    var nombre = ddlCat4.SelectedItem.Text;
                    string[] words = nombre.Split(' ');
                    txtCodigoATC.Text = words[0] + "00";

                }
                else
                {
                    txtCodigoATC.Text = "N/A";
                }
            }


        }// selecciono un codigo atc para aplicar a la solicitud

        /// <summary>
        /// Shows the first article name returned for the code followed by the code itself. When
        /// nothing is returned, FirstOrDefault gives null, which concatenates as empty, so the
        /// label shows just the code.
        /// </summary>
        public void getCodigoProdcuto(String codigo_producto)
        {

            wcfProveedor.IwcfProveedorClient service = new wcfProveedor.IwcfProveedorClient();
            List<String> listaProveedores = service.getArticuloPorCodigo(codigo_producto).ToList();

            labNombreProducto.Text = listaProveedores.FirstOrDefault() + codigo_producto;
        }

        /// <summary>
        /// Re-runs only the cvtxtCodigo validator when the code text changes, so its message
        /// updates without validating the rest of the page.
        /// </summary>
        protected void txtCodigo_TextChanged(object sender, EventArgs e)
        {

            cvtxtCodigo.Validate();
        }
        #endregion
    }
}
