/*
 * Handles the codification stage of a product request on this page. Four change handlers rebuild
 * the article name from the brand, pharmaceutical form, stored concentrations, family, model and
 * presentation fields, and show the result in txtNombre and lblarticulo. The save, return and
 * approve handlers copy control values into a tbl_SolicitudArticulos, which comes from
 * Session["Solicitud"] or is reloaded by Session["idSolicitud"]. They then record the state change
 * through guardarLogEstados, persist through cl.getUpdatePoducto, and send a templated mail with
 * CorreoOffice365. Returning and approving take two steps: one button only opens a Bootstrap
 * modal, and that modal's server-click handler does the work. The handlers share the Session keys
 * "Solicitud", "nombresUsuario", "Empleado" and "idSolicitud" and the cl service client.
 */
using Entidades;
using Entidades.BaseProveedores;
using Newtonsoft.Json;
using SitioPortalProveedoresAdmin.wcfProveedor;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.ServiceModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SitioPortalProveedoresAdmin
{
    public partial class IngresoInformacionSolicitud : System.Web.UI.Page
    {
        #region CodificacionGetCodigos
        /// <summary>
        /// Rebuilds the article name after the pharmaceutical form changes. The value "-2" shows
        /// the free-text form box. The item text "--Otros--" makes the name use whatever was typed
        /// in that box instead of the list text.
        /// </summary>
        protected void ddlFFarmaceutica_SelectedIndexChanged(object sender, EventArgs e)
        {
            String id = Request.QueryString["id"];
            if (ddlFFarmaceutica.SelectedValue.Equals("-2"))
            {
                txtOtraFormaFarmaceutica.Visible = true;
            }
            else
            {
                txtOtraFormaFarmaceutica.Visible = false;
            }

            // Holds the pharmaceutical-form text placed in the name: either the typed "other" form
            // or the selected item's display text.
            string OtraFormaFarmaceutica;

            string Ffoption = ddlFFarmaceutica.SelectedItem.ToString();

            if (Ffoption.Equals("--Otros--"))
            {
                OtraFormaFarmaceutica = txtOtraFormaFarmaceutica.Text;
            }
            else
            {
                OtraFormaFarmaceutica = ddlFFarmaceutica.SelectedItem.ToString();
            }

            String tipoMedicina = lbTipoMedicina.SelectedValue.ToString();
            string nombreCompuestoArticulo = "";
            // When TabPanel2 is enabled, the name includes the form and the stored concentrations.
            // Otherwise it is only brand, family text, model and presentation, with no form or
            // concentration.
            if (TabPanel2.Enabled.Equals(true))
            {

                string ConcatenadoConcentracion = "";
                // Concentrations are read again from the service for the request number in
                // lblNrosolicitud. Values entered but not yet stored are therefore not reflected
                // in the name.
                var OtraConcentracion = cl.loadOtraConcentracion(lblNrosolicitud.Text).ToList();
                // With three or more stored concentrations the concentration part is left empty.
                // With one or two, they are sorted and joined with "/", so "500mg" and "250mg"
                // become "250mg/500mg".
                if (OtraConcentracion.Count > 2)
                {
                    ConcatenadoConcentracion = "";
                }
                else
                {
                    ConcatenadoConcentracion = string.Join("/", OtraConcentracion.OrderBy(x => x.sa_concentracion)
                          .Select(d => d.sa_concentracion));
                }
                nombreCompuestoArticulo = ConcatenadoConcentracion;

                // For every medicine type except "8", the name is brand, form, concentrations,
                // model and presentation, separated by single spaces. For example "Acme Tableta
                // 250mg/500mg X Caja x 10". Empty parts still leave their separating spaces.
                if (tipoMedicina != "8")
                {
                    txtNombre.Text = txtMarca.Text + " " + OtraFormaFarmaceutica + " " + nombreCompuestoArticulo + " " + txtModelo.Text + " " + txtPresentacion.Text;
                    lblarticulo.Text = txtNombre.Text;
                }
                else
                {
                    // For type "8" the family text is put in front, followed by a space, unless
                    // the family list still shows the "--Seleccione--" placeholder. In that case
                    // nothing is added before the brand.
                    txtNombre.Text = (ddlFamilia.SelectedItem.ToString().Equals("--Seleccione--") ? "" : ddlFamilia.SelectedItem.ToString() + " ") + txtMarca.Text + " " + OtraFormaFarmaceutica + " " + nombreCompuestoArticulo + " " + txtModelo.Text + " " + txtPresentacion.Text;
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
        /// Same name rebuild, triggered when the concentration list changes. Here the value "-2"
        /// toggles the free-text concentration box instead of the form box. The concentration part
        /// of the name still comes from the stored records, not from this list's selection.
        /// </summary>
        protected void ddlConcentracion_SelectedIndexChanged(object sender, EventArgs e)
        {
            String id = Request.QueryString["id"];
            if (ddlConcentracion.SelectedValue.Equals("-2"))
            {
                txtOtraConcentracion.Visible = true;
            }
            else
            {
                txtOtraConcentracion.Visible = false;
            }

            String tipoMedicina = lbTipoMedicina.SelectedValue.ToString();

            string OtraFormaFarmaceutica;

            string Ffoption = ddlFFarmaceutica.SelectedItem.ToString();

            if (Ffoption.Equals("--Otros--"))
            {
                OtraFormaFarmaceutica = txtOtraFormaFarmaceutica.Text;
            }
            else
            {
                OtraFormaFarmaceutica = ddlFFarmaceutica.SelectedItem.ToString();
            }

            string nombreCompuestoArticulo = "";
            // Builds the name the same way as the pharmaceutical-form handler: with the form and
            // stored concentrations when TabPanel2 is enabled, otherwise with brand, family, model
            // and presentation.
            if (TabPanel2.Enabled.Equals(true))
            {
                string ConcatenadoConcentracion = "";
                var OtraConcentracion = cl.loadOtraConcentracion(lblNrosolicitud.Text).ToList();
                // More than two stored concentrations give an empty concentration part. Otherwise
                // they are sorted and joined with "/".
                if (OtraConcentracion.Count > 2)
                {
                    ConcatenadoConcentracion = "";
                }
                else
                {
                    ConcatenadoConcentracion = string.Join("/", OtraConcentracion.OrderBy(x => x.sa_concentracion)
                          .Select(d => d.sa_concentracion));
                }
                nombreCompuestoArticulo = ConcatenadoConcentracion;
                if (tipoMedicina != "8")
                {
                    txtNombre.Text = txtMarca.Text + " " + OtraFormaFarmaceutica + " " + nombreCompuestoArticulo + " " + txtModelo.Text + " " + txtPresentacion.Text;
                    lblarticulo.Text = txtNombre.Text;
                }
                else
                {
                    txtNombre.Text = (ddlFamilia.SelectedItem.ToString().Equals("--Seleccione--") ? "" : ddlFamilia.SelectedItem.ToString() + " ") + txtMarca.Text + " " + OtraFormaFarmaceutica + " " + nombreCompuestoArticulo + " " + txtModelo.Text + " " + txtPresentacion.Text;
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
        /// Rebuilds the article name whenever the presentation text changes, so the presentation at
        /// the end of the name stays current. It also refreshes the visibility of the "other form"
        /// box from the form list value "-2".
        /// </summary>
        protected void txtPresentacion_TextChanged(object sender, EventArgs e)
        {
            String id = Request.QueryString["id"];
            if (ddlFFarmaceutica.SelectedValue.Equals("-2"))
            {
                txtOtraFormaFarmaceutica.Visible = true;
            }
            else
            {
                txtOtraFormaFarmaceutica.Visible = false;
            }

            string OtraFormaFarmaceutica;

            string Ffoption = ddlFFarmaceutica.SelectedItem.ToString();

            if (Ffoption.Equals("--Otros--"))
            {
                OtraFormaFarmaceutica = txtOtraFormaFarmaceutica.Text;
            }
            else
            {
                OtraFormaFarmaceutica = ddlFFarmaceutica.SelectedItem.ToString();
            }

            String tipoMedicina = lbTipoMedicina.SelectedValue.ToString();
            string nombreCompuestoArticulo = "";
            // Uses the same branch as the other name handlers: form and concentrations when
            // TabPanel2 is enabled, family otherwise. Type "8" puts the family first.
            if (TabPanel2.Enabled.Equals(true))
            {
                string ConcatenadoConcentracion = "";
                var OtraConcentracion = cl.loadOtraConcentracion(lblNrosolicitud.Text).ToList();
                if (OtraConcentracion.Count > 2)
                {
                    ConcatenadoConcentracion = "";
                }
                else
                {
                    ConcatenadoConcentracion = string.Join("/", OtraConcentracion.OrderBy(x => x.sa_concentracion)
                          .Select(d => d.sa_concentracion));
                }
                nombreCompuestoArticulo = ConcatenadoConcentracion;
                if (tipoMedicina != "8")
                {
                    txtNombre.Text = txtMarca.Text + " " + OtraFormaFarmaceutica + " " + nombreCompuestoArticulo + " " + txtModelo.Text + " " + txtPresentacion.Text;
                    lblarticulo.Text = txtNombre.Text;
                }
                else
                {
                    txtNombre.Text = (ddlFamilia.SelectedItem.ToString().Equals("--Seleccione--") ? "" : ddlFamilia.SelectedItem.ToString() + " ") + txtMarca.Text + " " + OtraFormaFarmaceutica + " " + nombreCompuestoArticulo + " " + txtModelo.Text + " " + txtPresentacion.Text;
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
        /// Rebuilds the article name when the family changes. The family appears in the name only
        /// for medicine type "8", or when TabPanel2 is disabled.
        /// </summary>
        protected void ddlfamilia_TextChanged(object sender, EventArgs e)
        {
            String id = Request.QueryString["id"];
            if (ddlFFarmaceutica.SelectedValue.Equals("-2"))
            {
                txtOtraFormaFarmaceutica.Visible = true;
            }
            else
            {
                txtOtraFormaFarmaceutica.Visible = false;
            }
            string OtraFormaFarmaceutica;

            string Ffoption = ddlFFarmaceutica.SelectedItem.ToString();

            if (Ffoption.Equals("--Otros--"))
            {
                OtraFormaFarmaceutica = txtOtraFormaFarmaceutica.Text;
            }
            else
            {
                OtraFormaFarmaceutica = ddlFFarmaceutica.SelectedItem.ToString();
            }

            String tipoMedicina = lbTipoMedicina.SelectedValue.ToString();
            string nombreCompuestoArticulo = "";
            // Medicine branch. Concentrations are reloaded from the service by request number,
            // left empty when more than two exist, and otherwise sorted and joined with "/".
            if (TabPanel2.Enabled.Equals(true))
            {
                string ConcatenadoConcentracion = "";
                var OtraConcentracion = cl.loadOtraConcentracion(lblNrosolicitud.Text).ToList();
                if (OtraConcentracion.Count > 2)
                {
                    ConcatenadoConcentracion = "";
                }
                else
                {
                    ConcatenadoConcentracion = string.Join("/", OtraConcentracion.OrderBy(x => x.sa_concentracion)
                          .Select(d => d.sa_concentracion));
                }
                nombreCompuestoArticulo = ConcatenadoConcentracion;
                if (tipoMedicina != "8")
                {
                    txtNombre.Text = txtMarca.Text + " " + OtraFormaFarmaceutica + " " + nombreCompuestoArticulo + " " + txtModelo.Text + " " + txtPresentacion.Text;
                    lblarticulo.Text = txtNombre.Text;
                }
                else
                {
                    // The family prefix is skipped while the "--Seleccione--" placeholder is
                    // selected. This avoids a name that starts with the placeholder text.
                    txtNombre.Text = (ddlFamilia.SelectedItem.ToString().Equals("--Seleccione--") ? "" : ddlFamilia.SelectedItem.ToString() + " ") + txtMarca.Text + " " + OtraFormaFarmaceutica + " " + nombreCompuestoArticulo + " " + txtModelo.Text + " " + txtPresentacion.Text;
                    lblarticulo.Text = txtNombre.Text;
                }
            }
            else
            {
                txtNombre.Text = txtMarca.Text + " " + ddlFamilia.SelectedItem.ToString() + " " + txtModelo.Text + " " + txtPresentacion.Text;
                lblarticulo.Text = txtNombre.Text;
            }

        }
        #endregion

        #region CodificacionGuardar
        /// <summary>
        /// Saves the codification data in its current state. Session["modulo"] is set before
        /// Parciales runs, so anything that reads that key during the save sees
        /// "CODIFICACION_GUARDAR". The success message is shown after Parciales returns.
        /// </summary>
        protected void btnGuardarCodificacionAprobar_Click(object sender, EventArgs e)
        {
            Validate();
            string msg = "";
            Session["modulo"] = "CODIFICACION_GUARDAR";
            Parciales();
            msg = "Información guardada";
            ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('" + msg + "');", true);
        }

        /// <summary>
        /// Validates the "descripcionArt" group, then only the groups of the tabs that are enabled.
        /// For example, with TabPanel3 disabled, the "otros" validators are not run and cannot
        /// block the save.
        /// </summary>
        protected void btnGuardar2Codificacion_Click(object sender, EventArgs e)
        {
            Validate("descripcionArt");
            if (TabPanel2.Enabled)
            {
                Validate("medicina");
            }
            if (TabPanel3.Enabled)
            {
                Validate("otros");
            }
            if (TabPanel4.Enabled)
            {
                Validate("descripciones");
            }
            // Page.IsValid reflects every Validate call made above. One failing required field in
            // any checked group stops Parciales and shows the error instead.
            if (Page.IsValid)
            {
                string msg = "";
                Parciales();
                msg = "Datos guardados.";
                // On success the client alert also receives the pending-codification list page as
                // its target.
                ScriptManager.RegisterStartupScript(this, this.GetType(), "alerta", "alerta('" + msg + "', 'CodificacionProductosPendientes.aspx');", true);
            }
            else
            {
                string msg = "Estimado Usuario, complete los campos requeridos.";
                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + msg + "');", true);
            }
        }

        /// <summary>
        /// Only opens the return modal in the browser. The return itself happens in
        /// btnConfirmarDevolverCodificacion_ServerClick when the modal is confirmed.
        /// </summary>
        protected void btnDevolverCodificacion_Click(object sender, EventArgs e)
        {
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " $('#modalDevolverCodificacion').modal('show');", true);
        }

        /// <summary>
        /// Clears only the EAN-13 text box txtCB13. Other fields keep their values.
        /// </summary>
        public void LimpiarCampos2()
        {
            txtCB13.Text = "";
        }

        /// <summary>
        /// Returns the request to the supplier. It writes the current form values into the session
        /// request, marks it DEVUELTO, logs the change, updates it, and mails the parties only when
        /// the update answers "OK".
        /// </summary>
        protected void btnConfirmarDevolverCodificacion_ServerClick(object sender, System.EventArgs e)
        {
            // A reason is required. When it is empty the error is shown and the modal is opened
            // again, so the user can type a reason without reopening it manually.
            if (string.IsNullOrEmpty(txtMensajeDevolverCodificacion.Text))
            {
                string msg3 = "Debe ingresar un motivo por el cual se devuelve la solicitud.";
                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + msg3 + "');", true);
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " $('#modalDevolverCodificacion').modal('show');", true);
            }
            else
            {
                // Works on the request object kept in Session["Solicitud"]. The control values
                // below overwrite its fields before it is sent to the service.
                tbl_SolicitudArticulos sa_soli = (tbl_SolicitudArticulos)Session["Solicitud"];
                String sm = "";

                // In these lists "-1" means nothing is selected: numeric fields become 0, and the
                // deducible field becomes an empty string. Any other selected value must be
                // numeric, or Convert.ToInt32 throws FormatException.
                if (!ddlFamilia.SelectedValue.Equals("-1"))
                    sa_soli.sa_id_familia = Convert.ToInt32(ddlFamilia.SelectedValue);
                else
                    sa_soli.sa_id_familia = 0;

                sa_soli.sa_modelo = txtModelo.Text;

                if (!ddlEmpaque.SelectedValue.Equals("-1"))
                    sa_soli.sa_empaque = Convert.ToInt32(ddlEmpaque.SelectedValue);
                else
                    sa_soli.sa_empaque = 0;
                // An empty quantity is stored as 0. Non-numeric text throws FormatException and
                // stops the return before anything is saved.
                sa_soli.sa_cantidad_empaque = string.IsNullOrEmpty(txtCantidad.Text) ? 0 : Convert.ToInt32(txtCantidad.Text);

                if (!ddlTipo.SelectedValue.Equals("-1"))
                    sa_soli.sa_id_tipo = Convert.ToInt32(ddlTipo.SelectedValue);
                else
                    sa_soli.sa_id_tipo = 0;
                if (!ddlConsumidor.SelectedValue.Equals("-1"))
                    sa_soli.sa_id_consumidor = Convert.ToInt32(ddlConsumidor.SelectedValue);
                else
                    sa_soli.sa_id_consumidor = 0;
                if (!ddlDeducible.SelectedValue.Equals("-1"))
                    sa_soli.sa_deducible = ddlDeducible.SelectedValue;
                else
                    sa_soli.sa_deducible = "";
                if (!ddlviaAdministracion.SelectedValue.Equals("-1"))
                    sa_soli.sa_id_via_administracion = Convert.ToInt32(ddlviaAdministracion.SelectedValue);
                else
                    sa_soli.sa_id_via_administracion = 0;
                sa_soli.sa_codigo_msp = txtCodigoATC.Text;
                sa_soli.sa_descripcion_cum_msp = txtdescripcionMSP.Text;
                sa_soli.sa_cum_rs = txtCumRS.Text;
                sa_soli.sa_autorizacion_distribucion = txtAutorizacion.Text;
                // An empty distribution expiry date stores null. Otherwise the text is parsed with
                // DateTime.Parse under the server's current culture, so the expected day/month
                // order follows that culture.
                if (string.IsNullOrEmpty(txtFechaDistribucion.Text))
                {
                    sa_soli.sa_caducidad_distribucion = null;
                }
                else
                {
                    sa_soli.sa_caducidad_distribucion = DateTime.Parse(txtFechaDistribucion.Text);
                }
                // These three radio lists map to nullable booleans: no selection gives null, "1"
                // gives true, and any other value gives false.
                if (string.IsNullOrEmpty(rbVadecum.SelectedValue))
                    sa_soli.sa_vadecum = null;
                else
                    sa_soli.sa_vadecum = rbVadecum.SelectedValue.Equals("1") ? true : false;
                if (string.IsNullOrEmpty(rbVirtual.SelectedValue))
                    sa_soli.sa_es_virtual = null;
                else
                    sa_soli.sa_es_virtual = rbVirtual.SelectedValue.Equals("1") ? true : false;

                if (string.IsNullOrEmpty(rbServicio.SelectedValue))
                    sa_soli.sa_es_servicio = null;
                else
                    sa_soli.sa_es_servicio = rbServicio.SelectedValue.Equals("1") ? true : false;

                // The level comes from the selected tree node's value. With no node selected, 0 is
                // stored.
                if (!string.IsNullOrEmpty(tvNiveles.SelectedValue))
                {
                    sa_soli.sa_id_nivel = Convert.ToInt32(tvNiveles.SelectedValue);
                }
                else
                {
                    sa_soli.sa_id_nivel = 0;
                }

                // The POS sale and distribution factors follow the same rules: "-1" or empty text
                // becomes 0, and anything else is converted to an integer.
                if (!ddlVentaPos.SelectedValue.Equals("-1"))
                {
                    sa_soli.sa_fac_venta_pos = Convert.ToInt32(ddlVentaPos.SelectedValue);
                }
                else
                {
                    sa_soli.sa_fac_venta_pos = 0;
                }

                if (!string.IsNullOrEmpty(txtcantidadVentaPos.Text))
                {
                    sa_soli.sa_cantidad_fac_venta_pos = Convert.ToInt32(txtcantidadVentaPos.Text);
                }
                else
                {
                    sa_soli.sa_cantidad_fac_venta_pos = 0;
                }

                if (!ddlfactorDistribucion.SelectedValue.Equals("-1"))
                {
                    sa_soli.sa_fac_distribucion = Convert.ToInt32(ddlfactorDistribucion.SelectedValue);
                }
                else
                {
                    sa_soli.sa_fac_distribucion = 0;
                }

                if (!string.IsNullOrEmpty(txtcantidadFactorDistribucion.Text))
                {
                    sa_soli.sa_cantidad_fac_distribucion = Convert.ToInt32(txtcantidadFactorDistribucion.Text);
                }
                else
                {
                    sa_soli.sa_cantidad_fac_distribucion = 0;
                }

                // Stores the typed reason and clears any previous rejection message. The states
                // set next are the ones guardarLogEstados copies into the log entry.
                sa_soli.sa_mensajeDevuelto = txtMensajeDevolverCodificacion.Text;
                sa_soli.sa_mensajeRechazado = "";
                sa_soli.sa_estado = "DEVUELTO";
                sa_soli.sa_estado_administrador = "DEVUELTO CODIFICACION";

                // Loads the supplier for the mail's commercial name, and the buyer's data by
                // identity number so the buyer's address can be added to the recipients.
                Entidades.Proveedor getProveedor = JsonConvert.DeserializeObject<Entidades.Proveedor>(cl.getProveedorById(sa_soli.sa_numero_idproveedor));
                string _Empleado = cl.getDatosEmpleadoPorCedula(sa_soli.sa_numero_idcomprador);
                Entidades.Usuario _usuarioP = JsonConvert.DeserializeObject<Entidades.Usuario>(_Empleado);

                tbl_UsuarioProveedorComprador empleado = (tbl_UsuarioProveedorComprador)Session["nombresUsuario"];

                // When the session user has no contact email, the first user registered for the
                // same supplier is used instead. First throws when that list is empty.
                if (string.IsNullOrEmpty(empleado.usrpc_correo_contacto))
                {
                    string usuapro = cl.getUsuariosProveedorCompradorPorIdProveedor(empleado.usrpc_numero_idproveedor);
                    empleado = JsonConvert.DeserializeObject<List<tbl_UsuarioProveedorComprador>>(usuapro).First();
                }

                // The signing user is read from the JSON stored in Session["Empleado"], which must
                // be present.
                var _empleadoLogin = Session["Empleado"].ToString();
                Entidades.Usuario _usuario = JsonConvert.DeserializeObject<Entidades.Usuario>(_empleadoLogin);

                //logica correos aqui

                var correo = new CorreoOffice365();

                // Loads the HTML mail template and replaces its @ placeholders with the supplier
                // name, request number, reason, product description and signer's full name.
                string mensaje = correo.getMsn("DevolucionSolicitudCodificacion.html");

                mensaje = mensaje.Replace("@nombreComercial", getProveedor.nombre_comercial);
                mensaje = mensaje.Replace("@nroSolicitud", sa_soli.sa_idsolicitud);
                mensaje = mensaje.Replace("@motivo", txtMensajeDevolverCodificacion.Text);
                mensaje = mensaje.Replace("@nombreProd", sa_soli.sa_descripcion);
                mensaje = mensaje.Replace("@firma", _usuario.Nombre + " " + _usuario.Apellido);

                //fin logica de correos

                guardarLogEstados(sa_soli, sa_soli.sa_mensajeDevuelto);
                // The state log is written on the line above, before this update, so a log entry
                // exists even when the update does not return "OK". The barcodes sent with the
                // update are built from the items of ltsCodigoEan13.
                string msg = cl.getUpdatePoducto(sa_soli, getCodigoBarras(ltsCodigoEan13.Items, sa_soli.sa_idsolicitud));

                // The mail goes to the supplier contact, with the buyer and fixed team addresses
                // as the second recipient argument. It is sent only after a successful update.
                if (msg.Equals("OK"))
                {
                    correo.EnviarCorreo(empleado.usrpc_correo_contacto, _usuarioP.Email + ",inventarios@proveedores.example,comite@proveedores.example,codificacion@proveedores.example"
                             , "soporte@proveedores.example", "Solicitud devuelta codificación", mensaje, "");
                    sm = "La Solicitud #" + sa_soli.sa_idsolicitud + " ha sido devuelta.";

                    ScriptManager.RegisterStartupScript(this, this.GetType(), "alerta", "alerta('" + sm + "', 'CodificacionProductosPendientes.aspx');", true);
                }
                else
                {
                    sm = "Error al guardar.";
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + sm + "');", true);
                }
            }
        }
        #endregion

        #region CodificacionAprobar
        /// <summary>
        /// Only opens the approval modal. Approval happens in
        /// btnConfirmarAprobarCodificacion_ServerClick.
        /// </summary>
        protected void btnAprobarCodificacion_Click(object sender, EventArgs e)
        {
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", "$('#modalAprobarCodificacion').modal('show');", true);
        }

        /// <summary>
        /// Approves the request. It saves the form through Parciales, reads the stored barcodes,
        /// mails the supplier, then sets the APROBADO states, logs them and updates the request.
        /// </summary>
        protected void btnConfirmarAprobarCodificacion_ServerClick(object sender, EventArgs e)
        {
            // Resets the level label colour to black at the start of each approval attempt.
            lblNivel.ForeColor = System.Drawing.Color.Black;

            if (Page.IsValid)
            {
                tbl_SolicitudArticulos sa_soli = (tbl_SolicitudArticulos)Session["Solicitud"];
                string msg = "";
                // Parciales runs before the barcodes are read, so the barcodes loaded next from
                // the WCF service are the ones stored for the request at that point.
                Parciales();

                string v_valor = "OK";
                IwcfProveedorClient wcfPro = new IwcfProveedorClient();
                tbl_SolicitudCodigoBarras[] sa_codigos = wcfPro.loadCodigoBarra(sa_soli.sa_idsolicitud);

                if (v_valor.Equals("OK"))
                {
                    string _Empleado = cl.getDatosEmpleadoPorCedula(sa_soli.sa_numero_idcomprador);

                    Usuario _usuario = JsonConvert.DeserializeObject<Usuario>(_Empleado);

                    string correo = "";
                    correo = _usuario.Email;
                    tbl_UsuarioProveedorComprador umailProv = (tbl_UsuarioProveedorComprador)Session["nombresUsuario"];
                    // If the session user has no contact email, the first user of the same
                    // supplier is taken. First throws when the service returns an empty list.
                    if (string.IsNullOrEmpty(umailProv.usrpc_correo_contacto))
                    {
                        string usuapro = cl.getUsuariosProveedorCompradorPorIdProveedor(umailProv.usrpc_numero_idproveedor);
                        umailProv = JsonConvert.DeserializeObject<List<tbl_UsuarioProveedorComprador>>(usuapro).First();
                    }

                    // The creation view supplies the commercial and buyer names used in the
                    // approval template.
                    var vtaCreacion = JsonConvert.DeserializeObject<List<vta_CreacionProductos>>(cl.GetVta_CreacionProductosByIdSolicitud(sa_soli.sa_idsolicitud)).FirstOrDefault();

                    var _empleadoLogin = Session["Empleado"].ToString();
                    Usuario _usuario2 = JsonConvert.DeserializeObject<Usuario>(_empleadoLogin);

                    //logica correos aqui

                    var correo2 = new CorreoOffice365();

                    // The approval template's placeholders are filled with the names, request
                    // number, product description, the code from txtCodigoCodificacion and the
                    // signer.
                    string mensaje = correo2.getMsn("AprobacionSolicitudCodificacion.html");

                    mensaje = mensaje.Replace("@nombreComer", vtaCreacion.nombre_comercial);
                    mensaje = mensaje.Replace("@nombreComprador", vtaCreacion.nombre_comprador);
                    mensaje = mensaje.Replace("@solicitud", sa_soli.sa_idsolicitud);
                    mensaje = mensaje.Replace("@nombreProd", sa_soli.sa_descripcion);
                    mensaje = mensaje.Replace("@codigoProd", txtCodigoCodificacion.Text);
                    mensaje = mensaje.Replace("@firma", _usuario2.Nombre + " " + _usuario2.Apellido);

                    // The mail is sent before the state change and the update below, so it goes
                    // out whatever the update returns.
                    correo2.EnviarCorreo(umailProv.usrpc_correo_contacto, _usuario.Email + ",inventarios@proveedores.example,comite@proveedores.example,codificacion@proveedores.example",
                         "soporte@proveedores.example", "Solicitud aprobada codificación", mensaje, "");

                    //fin logica de correos

                    //cambio estado
                    sa_soli.sa_estado = "APROBADO";
                    sa_soli.sa_estado_administrador = "APROBADO CODIFICACION";
                    // The log copies the states from the object, so they must be set on the lines
                    // above before this call. The motive is empty for an approval.
                    guardarLogEstados(sa_soli, "");

                    string msg2 = cl.getUpdatePoducto(sa_soli, sa_codigos);
                    msg = "La Solicitud #" + sa_soli.sa_idsolicitud + " ha sido aprobada con éxito";

                    ScriptManager.RegisterStartupScript(this, this.GetType(), "alerta", "alerta('" + msg + "', 'CodificacionProductosPendientes.aspx');", true);
                }
                else
                {
                    msg = "Error al guardar.";
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + msg + "');", true);
                }


            }
            else
            {
                string msg = "Estimado Usuario, complete los campos requeridos.";
                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + msg + "');", true);
            }

        }

        /// <summary>
        /// Approves the request from a fresh copy loaded by Session["idSolicitud"]. Values edited
        /// on the form but not yet saved are therefore not applied, except the line manager taken
        /// from ddlLinea.
        /// </summary>
        protected void btnConfirmarAprobar2_ServerClick(object sender, EventArgs e)
        {
            tbl_SolicitudArticulos sa_soli = JsonConvert.DeserializeObject<List<tbl_SolicitudArticulos>>(cl.getCargarSolicitud(Session["idSolicitud"].ToString())).First();
            var Vta_CreacionProductos = JsonConvert.DeserializeObject<List<vta_CreacionProductos>>(cl.GetVta_CreacionProductosByIdSolicitud(sa_soli.sa_idsolicitud)).FirstOrDefault();
            IwcfProveedorClient wcfPro = new IwcfProveedorClient();
            // The barcodes passed to the update are the stored ones returned by the WCF service,
            // not the items in the on-screen list.
            tbl_SolicitudCodigoBarras[] sa_codigos = wcfPro.loadCodigoBarra(sa_soli.sa_idsolicitud);
            var uEmail = Session["Empleado"].ToString();
            Usuario _usuario = JsonConvert.DeserializeObject<Usuario>(uEmail);
            var enviarCorreo = new CorreoOffice365();
            // Fills the approval template with the request number, product description, the
            // product type from the creation view and the signer's name.
            string mensaje = enviarCorreo.getMsn("AprobacionSolicitudCodificacion.html");
            mensaje = mensaje.Replace("@solicitud", sa_soli.sa_idsolicitud);
            mensaje = mensaje.Replace("@nombreProd", sa_soli.sa_descripcion);
            mensaje = mensaje.Replace("@tipoProd", Vta_CreacionProductos.tp_descripcion);
            mensaje = mensaje.Replace("@firma", _usuario.Nombre + " " + _usuario.Apellido);

            // This mail goes to the fixed committee and codification addresses, not to the
            // supplier. It is sent before the update.
            enviarCorreo.EnviarCorreo("comite@proveedores.example", "codificacion@proveedores.example", "soporte.copia@proveedores.example",
                                                        "Solicitud aprobada comité", mensaje, "");

            // ddlLinea must hold a numeric value; Convert.ToInt32 throws otherwise.
            sa_soli.sa_responsable_linea = Convert.ToInt32(ddlLinea.SelectedValue);
            sa_soli.sa_estado = "APROBADO";
            sa_soli.sa_estado_administrador = "APROBADO CODIFICACION";
            guardarLogEstados(sa_soli, "");


            string msg = cl.getUpdatePoducto(sa_soli, sa_codigos);
            // On "OK" the success alert is registered and cargarDatos reloads the page data. Any
            // other answer shows a generic error.
            if (msg.Equals("OK"))
            {
                string msg2 = "La Solicitud #" + sa_soli.sa_idsolicitud + " ha sido aprobada con éxito y se ha enviado el correo.";
                ScriptManager.RegisterStartupScript(this, this.GetType(), "alerta", "alerta('" + msg2 + "', 'CodificacionProductosPendientes.aspx');", true);
                cargarDatos();
            }
            else
            {
                string msg2 = "No se ha podido actualizar.";
                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + msg2 + "');", true);
            }
        }

        /// <summary>
        /// Writes one state-change entry for the request, using its current provider and
        /// administrator states, the current server time and the given motive.
        /// </summary>
        public void guardarLogEstados(tbl_SolicitudArticulos soli, string mensaje)
        {
            // A "user" value in the query string takes precedence as the name of the person who
            // made the change.
            var D_Name = Request.QueryString["user"];

            tbl_log_Estado_SolicitudArticulo v_Log_Estado = new tbl_log_Estado_SolicitudArticulo();

            // When that parameter is present, its raw value is stored as the changing user and the
            // session is not read.
            if (D_Name != null)
            {
                v_Log_Estado.esa_idsolicitud = soli.sa_idsolicitud;
                v_Log_Estado.esa_estado_proveedor = soli.sa_estado;
                v_Log_Estado.esa_estado_administrador = soli.sa_estado_administrador;
                v_Log_Estado.esa_fecha_cambio = DateTime.Now;
                v_Log_Estado.esa_usuario_cambio = "";
                v_Log_Estado.esa_usuario_cambio = D_Name;
                v_Log_Estado.esa_motivo = mensaje;

                cl.SaveLog_Estado_SolicitudArticulo(v_Log_Estado);
            }
            else
            {
                // Without the parameter, the name is built from the first and last name in the
                // Session["Empleado"] JSON. That session key must then be set.
                var _Empleado = Session["Empleado"].ToString();
                Entidades.Usuario _usuario = JsonConvert.DeserializeObject<Entidades.Usuario>(_Empleado);

                v_Log_Estado.esa_idsolicitud = soli.sa_idsolicitud;
                v_Log_Estado.esa_estado_proveedor = soli.sa_estado;
                v_Log_Estado.esa_estado_administrador = soli.sa_estado_administrador;
                v_Log_Estado.esa_fecha_cambio = DateTime.Now;
                v_Log_Estado.esa_usuario_cambio = _usuario.Nombre + " " + _usuario.Apellido;
                v_Log_Estado.esa_motivo = mensaje;

                cl.SaveLog_Estado_SolicitudArticulo(v_Log_Estado);
            }
        }
        #endregion

        /// <summary>
        /// Choosing "-2" shows the free-text manufacturer field and enables its required validator.
        /// Any other choice hides the field and disables the validator, so a hidden empty field
        /// cannot block validation.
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
        /// Fills the ATC code from the first space-separated token of the level-5 category text,
        /// for example "N02BE01 Paracetamol" gives "N02BE01".
        /// </summary>
        protected void ddlCat5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!CodigoATCRestringido.Contains(ddlCat5.SelectedItem.Text))
            {
                String Codigo = ddlCat5.SelectedItem.Text;
                String[] aux = Codigo.Split(' ');
                txtCodigoATC.Text = aux[0];
            }
            else
            {
                // When the level-5 text is in CodigoATCRestringido, the level-4 token is used with
                // "00" appended, so "N02BE Analgesic" gives "N02BE00". If both texts are
                // restricted, the code is "N/A".
                if (!CodigoATCRestringido.Contains(ddlCat4.SelectedItem.Text))
                {
                    String Codigo = ddlCat4.SelectedItem.Text;
                    String[] aux = Codigo.Split(' ');
                    txtCodigoATC.Text = aux[0] + "00";
                }
                else
                    txtCodigoATC.Text = "N/A";
            }

        }

        /// <summary>
        /// Shows the first name returned by the service followed by the code itself. With an empty
        /// result FirstOrDefault gives null, which concatenates as empty, so only the code is
        /// shown.
        /// </summary>
        public void getCodigoProdcuto(string codigo_producto)
        {
            IwcfProveedorClient wcfPr = new IwcfProveedorClient();
            List<string> getProducto = wcfPr.getArticuloPorCodigo(codigo_producto).ToList();
            labNombreProducto.Text = getProducto.FirstOrDefault() + codigo_producto;
        }

        /// <summary>
        /// Runs only the cvtxtCodigo validator when the code text changes, so its message appears
        /// without submitting the whole form.
        /// </summary>
        protected void txtCodigo_TextChanged(object sender, EventArgs e)
        {
            cvtxtCodigo.Validate();
        }
    }
}
