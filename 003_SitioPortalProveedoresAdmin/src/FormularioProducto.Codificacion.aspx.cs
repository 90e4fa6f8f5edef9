/*
 * Handles the postback buttons of a product-coding step for an article request: saving before
 * moving between views, saving the coding, saving for approval, and returning a request with a
 * reason. The next, back and save handlers read the tbl_SolicitudArticulos object kept in
 * Session["Solicitud"] and copy the form controls onto it. They then drop placeholder entries from
 * the EAN-13 list box and pass the request and its barcodes to cl.getUpdatePoducto, where only the
 * string "OK" counts as success. The return handler instead reloads the request by
 * Session["idSolicitud"], gathers provider, buyer and employee data, sends a templated mail,
 * changes the request states, logs them and saves. A missing session request leads to Login.aspx.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SitioPortalProveedoresAdmin.wcfProveedor;
using Newtonsoft.Json;
using System.Collections.Generic;
using Entidades;
using Entidades.BaseProveedores;
using System.Security.Cryptography;
using ClosedXML.Excel;

namespace SitioPortalProveedoresAdmin
{
    public partial class FormularioProducto : System.Web.UI.Page
    {

        /// <summary>
        /// Saves the current form values before the next view is shown. The distribution expiry
        /// date is required only for three medicine product types. The radio buttons, level, factor
        /// and quantity fields fall back to null or 0 when left empty, while the main dropdowns are
        /// converted directly.
        /// </summary>
        protected void btnSiguienteView_Click(object sender, EventArgs e)
        {
            // Clears any earlier error so the label only shows a message raised by this postback.
            lblFechaCaducidadDistri.Text = "";

            // Compares the dropdown's visible text, not its value, so the check depends on these
            // exact labels, accent included. For example, "MEDICAMENTOS NATURALES" with an empty
            // date stops here, while "MEDICAMENTOS" with a date goes on to save.
            if ((ddlProducto.SelectedItem.Text.Equals("MEDICAMENTOS") || ddlProducto.SelectedItem.Text.Equals("MEDICAMENTOS NATURALES") || ddlProducto.SelectedItem.Text.Equals("MEDICAMENTOS HOMEOPÁTICOS")) && txtFechaDistribucion.Text.Equals(""))
            {
                {
                    // Returning before the try leaves the session request untouched, so nothing is
                    // saved until a date is entered.
                    lblFechaCaducidadDistri.Text = "Campo obligatorio.";
                    return;
                }
            }


            try
            {
                // Casting a null session value yields null without throwing, so the null check
                // below still reaches the expired-session branch.
                tbl_SolicitudArticulos solicitud = (tbl_SolicitudArticulos)Session["Solicitud"];
                String msg = "";
                if (Session["Solicitud"] == null)
                {
                    msg = "Sesión caducada";
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('" + msg + "');", true);
                    Response.Redirect("Login.aspx");
                }
                else
                {
                    // Convert.ToInt32 throws on a non-numeric selected value, which ends in the
                    // catch with the generic save message.
                    solicitud.sa_id_familia = Convert.ToInt32(ddlFamilia.SelectedValue);
                    solicitud.sa_modelo = txtModelo.Text;
                    solicitud.sa_empaque = Convert.ToInt32(ddlEmpaque.SelectedValue);
                    int cantidadEmpaque;
                    // TryParse turns empty or non-numeric text into 0 instead of failing. For
                    // example, "12" gives 12 and "12a" gives 0.
                    solicitud.sa_cantidad_empaque = int.TryParse(txtCantidad.Text, out cantidadEmpaque) ? cantidadEmpaque : 0;
                    solicitud.sa_id_tipo = Convert.ToInt32(ddlTipo.SelectedValue);
                    solicitud.sa_id_consumidor = Convert.ToInt32(ddlConsumidor.SelectedValue);
                    // Kept as the raw selected string, unlike the neighbouring dropdowns, which
                    // are converted to integers.
                    solicitud.sa_deducible = ddlDeducible.SelectedValue;
                    solicitud.sa_id_via_administracion = Convert.ToInt32(ddlviaAdministracion.SelectedValue);
                    solicitud.sa_codigo_msp = txtCodigoATC.Text;
                    solicitud.sa_descripcion_cum_msp = txtdescripcionMSP.Text;
                    solicitud.sa_cum_rs = txtCumRS.Text;
                    solicitud.sa_autorizacion_distribucion = txtAutorizacion.Text;
                    DateTime fechaCaducidad;
                    // An empty or unparseable date is stored as null.
                    if (DateTime.TryParse(txtFechaDistribucion.Text, out fechaCaducidad))
                    {
                        solicitud.sa_caducidad_distribucion = fechaCaducidad;
                    }
                    else
                    {
                        solicitud.sa_caducidad_distribucion = null;
                    }
                    // Three-state mapping: no selection gives null, value "1" gives true, and any
                    // other selected value gives false.
                    if (string.IsNullOrEmpty(rbVadecum.SelectedValue))
                        solicitud.sa_vadecum = null;
                    else
                        solicitud.sa_vadecum = rbVadecum.SelectedValue.Equals("1") ? true : false;

                    // Same three-state mapping as sa_vadecum.
                    if (string.IsNullOrEmpty(rbVirtual.SelectedValue))
                        solicitud.sa_es_virtual = null;
                    else
                        solicitud.sa_es_virtual = rbVirtual.SelectedValue.Equals("1") ? true : false;

                    // Same three-state mapping as sa_vadecum.
                    if (string.IsNullOrEmpty(rbServicio.SelectedValue))
                        solicitud.sa_es_servicio = null;
                    else
                        solicitud.sa_es_servicio = rbServicio.SelectedValue.Equals("1") ? true : false;

                    // The level comes from the id_nivel field only when the tree view has a
                    // selected node; with no selection the level is stored as 0.
                    if (!string.IsNullOrEmpty(tvNiveles.SelectedValue))
                    {
                        solicitud.sa_id_nivel = id_nivel;
                    }
                    else
                    {
                        solicitud.sa_id_nivel = 0;
                    }


                    // The value "-1" means no choice and is stored as 0. Any other value must be
                    // numeric or the catch reports a save error.
                    if (!ddlVentaPos.SelectedValue.Equals("-1"))
                    {
                        solicitud.sa_fac_venta_pos = Convert.ToInt32(ddlVentaPos.SelectedValue);
                    }
                    else
                    {
                        solicitud.sa_fac_venta_pos = 0;
                    }
                    // An empty quantity is stored as 0. Non-numeric text throws a FormatException,
                    // and the catch below reports a save error, so nothing is saved.
                    if (!string.IsNullOrEmpty(txtcantidadVentaPos.Text))
                    {
                        solicitud.sa_cantidad_fac_venta_pos = Convert.ToInt32(txtcantidadVentaPos.Text);
                    }
                    else
                    {
                        solicitud.sa_cantidad_fac_venta_pos = 0;
                    }
                    // Same "-1"-to-0 rule as the point-of-sale factor.
                    if (!ddlfactorDistribucion.SelectedValue.Equals("-1"))
                    {
                        solicitud.sa_fac_distribucion = Convert.ToInt32(ddlfactorDistribucion.SelectedValue);
                    }
                    else
                    {
                        solicitud.sa_fac_distribucion = 0;
                    }
                    // Same empty-to-0 rule as the point-of-sale quantity.
                    if (!string.IsNullOrEmpty(txtcantidadFactorDistribucion.Text))
                    {
                        solicitud.sa_cantidad_fac_distribucion = Convert.ToInt32(txtcantidadFactorDistribucion.Text);
                    }
                    else
                    {
                        solicitud.sa_cantidad_fac_distribucion = 0;
                    }

                    // Walks the EAN-13 list backwards so that RemoveAt does not shift the items
                    // still to be visited. Items whose value is "0", "manual" or empty are removed
                    // before the list is handed to getCodigoBarras.
                    var cb = ltsCodigoEan13;
                    string[] operandos = { "0", "manual", "" };
                    for (int i = cb.Items.Count - 1; i >= 0; i--)
                    {
                        var elemento = cb.Items[i];

                        if (operandos.Contains(elemento.Value))
                        {
                            cb.Items.RemoveAt(i);
                        }
                    }
                    // A result other than "OK", or any exception, reports a save error.
                    msg = cl.getUpdatePoducto(solicitud, getCodigoBarras(ltsCodigoEan13.Items, solicitud.sa_idsolicitud));
                    if (!msg.Equals("OK"))
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('Error al guardar.');", true);
                }
            }
            catch (Exception ex)
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('Error al guardar.');", true);
            }

        }

        /// <summary>
        /// Unlike the other handlers, this one converts most fields directly. An empty quantity is
        /// stored as 0; any other conversion error, or a result other than "OK", reports a save error.
        /// </summary>
        protected void btnAnteriorView_Click(object sender, EventArgs e)
        {
            try
            {
                tbl_SolicitudArticulos solicitud = (tbl_SolicitudArticulos)Session["Solicitud"];
                String msg = "";

                if (Session["Solicitud"] == null)
                {
                    msg = "Sesión caducada";
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('" + msg + "');", true);
                    Response.Redirect("Login.aspx");
                }
                else
                {
                    solicitud.sa_id_familia = Convert.ToInt32(ddlFamilia.SelectedValue);
                    solicitud.sa_modelo = txtModelo.Text;
                    solicitud.sa_empaque = Convert.ToInt32(ddlEmpaque.SelectedValue);
                    int cantidadEmpaque;
                    solicitud.sa_cantidad_empaque = int.TryParse(txtCantidad.Text, out cantidadEmpaque) ? cantidadEmpaque : 0;
                    solicitud.sa_id_tipo = Convert.ToInt32(ddlTipo.SelectedValue);
                    solicitud.sa_id_consumidor = Convert.ToInt32(ddlConsumidor.SelectedValue);
                    solicitud.sa_deducible = ddlDeducible.SelectedValue;
                    solicitud.sa_id_via_administracion = Convert.ToInt32(ddlviaAdministracion.SelectedValue);
                    solicitud.sa_codigo_msp = txtCodigoATC.Text;
                    solicitud.sa_descripcion_cum_msp = txtdescripcionMSP.Text;
                    solicitud.sa_cum_rs = txtCumRS.Text;
                    solicitud.sa_autorizacion_distribucion = txtAutorizacion.Text;
                    // Convert.ToDateTime throws on text it cannot parse, unlike the TryParse in
                    // the next-view handler, so a bad date ends in the catch.
                    solicitud.sa_caducidad_distribucion = string.IsNullOrEmpty(txtFechaDistribucion.Text) ? (DateTime?)null : Convert.ToDateTime(txtFechaDistribucion.Text);
                    // No selection is not mapped to null here. An empty SelectedValue is not "1",
                    // so sa_vadecum becomes false, and the same applies to the two flags below.
                    solicitud.sa_vadecum = rbVadecum.SelectedValue.Equals("1") ? true : false;
                    // The level is taken from id_nivel whether or not a tree node is selected.
                    solicitud.sa_id_nivel = id_nivel;
                    solicitud.sa_es_virtual = rbVirtual.SelectedValue.Equals("1") ? true : false;
                    solicitud.sa_es_servicio = rbServicio.SelectedValue.Equals("1") ? true : false;
                    // The "-1" no-choice value is stored as -1 here, not 0 as in the other
                    // handlers. For example, Convert.ToInt32("-1") gives -1.
                    solicitud.sa_fac_venta_pos = Convert.ToInt32(ddlVentaPos.SelectedValue);
                    solicitud.sa_cantidad_fac_venta_pos = string.IsNullOrEmpty(txtcantidadVentaPos.Text) ? 0 : Convert.ToInt32(txtcantidadVentaPos.Text);
                    solicitud.sa_fac_distribucion = Convert.ToInt32(ddlfactorDistribucion.SelectedValue);
                    solicitud.sa_cantidad_fac_distribucion = string.IsNullOrEmpty(txtcantidadFactorDistribucion.Text) ? 0 : Convert.ToInt32(txtcantidadFactorDistribucion.Text);

                    // Same placeholder removal as the next-view handler, done before the list
                    // items are read into barcodes.
                    var cb = ltsCodigoEan13;
                    string[] operandos = { "0", "manual", "" };
                    for (int i = cb.Items.Count - 1; i >= 0; i--)
                    {
                        var elemento = cb.Items[i];

                        if (operandos.Contains(elemento.Value))
                        {
                            cb.Items.RemoveAt(i);
                        }
                    }
                    // A failure only registers a message; in either case the handler leaves the
                    // user on the page.
                    msg = cl.getUpdatePoducto(solicitud, getCodigoBarras(ltsCodigoEan13.Items, solicitud.sa_idsolicitud));
                    if (!msg.Equals("OK"))
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('Error al guardar.');", true);
                }
            }
            catch (Exception ex)
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('Error al guardar.');", true);
            }
        }

        /// <summary>
        /// Saves the coding and, on an "OK" result, moves on to the pending coding list. Unlike the
        /// view handlers, it copies values only when Page.IsValid is true. It has no try/catch, so
        /// a conversion exception leaves the handler instead of becoming a save message.
        /// </summary>
        protected void btnGuardarCodificacion_Click(object sender, EventArgs e)
        {
            lblNivel.ForeColor = Color.Black;
            // Reading IsValid requires that validation has already run for this postback;
            // otherwise the framework throws.
            if (Page.IsValid)
            {
                tbl_SolicitudArticulos solicitud = (tbl_SolicitudArticulos)Session["Solicitud"];
                String msg = "";
                if (Session["Solicitud"] == null)
                {
                    msg = "Sesión caducada";
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('" + msg + "');", true);
                    Response.Redirect("Login.aspx");
                }
                else
                {
                    solicitud.sa_id_familia = Convert.ToInt32(ddlFamilia.SelectedValue);
                    solicitud.sa_modelo = txtModelo.Text;
                    solicitud.sa_empaque = Convert.ToInt32(ddlEmpaque.SelectedValue);
                    int cantidadEmpaque;
                    solicitud.sa_cantidad_empaque = int.TryParse(txtCantidad.Text, out cantidadEmpaque) ? cantidadEmpaque : 0;
                    solicitud.sa_id_tipo = Convert.ToInt32(ddlTipo.SelectedValue);
                    solicitud.sa_id_consumidor = Convert.ToInt32(ddlConsumidor.SelectedValue);
                    solicitud.sa_deducible = ddlDeducible.SelectedValue;
                    solicitud.sa_id_via_administracion = Convert.ToInt32(ddlviaAdministracion.SelectedValue);
                    solicitud.sa_codigo_msp = txtCodigoATC.Text;
                    solicitud.sa_descripcion_cum_msp = txtdescripcionMSP.Text;
                    solicitud.sa_cum_rs = txtCumRS.Text;
                    solicitud.sa_autorizacion_distribucion = txtAutorizacion.Text;
                    // Empty text becomes null, while text that cannot be parsed as a date throws
                    // here.
                    solicitud.sa_caducidad_distribucion = string.IsNullOrEmpty(txtFechaDistribucion.Text) ? (DateTime?)null : Convert.ToDateTime(txtFechaDistribucion.Text);
                    // Same three-state mapping as in the next-view handler: null, true for "1",
                    // false otherwise.
                    if (string.IsNullOrEmpty(rbVadecum.SelectedValue))
                        solicitud.sa_vadecum = null;
                    else
                        solicitud.sa_vadecum = rbVadecum.SelectedValue.Equals("1") ? true : false;

                    if (string.IsNullOrEmpty(rbVirtual.SelectedValue))
                        solicitud.sa_es_virtual = null;
                    else
                        solicitud.sa_es_virtual = rbVirtual.SelectedValue.Equals("1") ? true : false;

                    if (string.IsNullOrEmpty(rbServicio.SelectedValue))
                        solicitud.sa_es_servicio = null;
                    else
                        solicitud.sa_es_servicio = rbServicio.SelectedValue.Equals("1") ? true : false;

                    // Same level rule as the next-view handler: id_nivel with a selected node,
                    // otherwise 0.
                    if (!string.IsNullOrEmpty(tvNiveles.SelectedValue))
                    {
                        solicitud.sa_id_nivel = id_nivel;
                    }
                    else
                    {
                        solicitud.sa_id_nivel = 0;
                    }


                    // "-1" is stored as 0, as in the next-view handler.
                    if (!ddlVentaPos.SelectedValue.Equals("-1"))
                    {
                        solicitud.sa_fac_venta_pos = Convert.ToInt32(ddlVentaPos.SelectedValue);
                    }
                    else
                    {
                        solicitud.sa_fac_venta_pos = 0;
                    }
                    if (!string.IsNullOrEmpty(txtcantidadVentaPos.Text))
                    {
                        solicitud.sa_cantidad_fac_venta_pos = Convert.ToInt32(txtcantidadVentaPos.Text);
                    }
                    else
                    {
                        solicitud.sa_cantidad_fac_venta_pos = 0;
                    }
                    if (!ddlfactorDistribucion.SelectedValue.Equals("-1"))
                    {
                        solicitud.sa_fac_distribucion = Convert.ToInt32(ddlfactorDistribucion.SelectedValue);
                    }
                    else
                    {
                        solicitud.sa_fac_distribucion = 0;
                    }
                    if (!string.IsNullOrEmpty(txtcantidadFactorDistribucion.Text))
                    {
                        solicitud.sa_cantidad_fac_distribucion = Convert.ToInt32(txtcantidadFactorDistribucion.Text);
                    }
                    else
                    {
                        solicitud.sa_cantidad_fac_distribucion = 0;
                    }

                    // Placeholder values are removed before the barcodes are built from the
                    // remaining list items.
                    var cb = ltsCodigoEan13;
                    string[] operandos = { "0", "manual", "" };
                    for (int i = cb.Items.Count - 1; i >= 0; i--)
                    {
                        var elemento = cb.Items[i];

                        if (operandos.Contains(elemento.Value))
                        {
                            cb.Items.RemoveAt(i);
                        }
                    }
                    msg = cl.getUpdatePoducto(solicitud, getCodigoBarras(ltsCodigoEan13.Items, solicitud.sa_idsolicitud));

                    // Only the exact string "OK" counts as success. The alert is registered and
                    // the user is then redirected to the pending coding list.
                    if (msg.Equals("OK"))
                    {
                        msg = "Datos guardados";
                        ClientScript.RegisterStartupScript(this.GetType(), "alert", "alert('" + msg + "');", true);
                        Response.Redirect("CodificacionProductosPendientes.aspx");
                    }
                    else
                    {
                        msg = "Error al guardar.";
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + msg + "');", true);
                    }
                }
            }
            else
            {
                // Reached when any validator fails; nothing is copied onto the session request.
                string msg = "Estimado Usuario, complete los campos requeridos.";
                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + msg + "');", true);
            }
        }

        /// <summary>
        /// Runs page validation and sets Session["modulo"] to "CODIFICACION_GUARDAR" before
        /// Parciales is called. Afterwards only the session state decides the outcome: an expired
        /// request leads to login, otherwise a saved message is shown.
        /// </summary>
        protected void btnGuardarCodificacionAprobar_Click(object sender, EventArgs e)
        {
            Validate();
            string msg = "";
            Session["modulo"] = "CODIFICACION_GUARDAR";

            Parciales();

            if (Session["Solicitud"] == null)
            {
                msg = "Sesión caducada";
                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('" + msg + "');", true);
                Response.Redirect("Login.aspx");
            }
            else
            {
               // The confirmation goes through the same client error function as failures, just
               // with a success text.
               msg = "Información guardada";
               ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error('" + msg + "');", true);
            }
        }

        /// <summary>
        /// Only opens the client-side modal for the coding return; nothing changes on the server
        /// during this postback.
        /// </summary>
        protected void btnDevolverCodificacion_Click(object sender, EventArgs e)
        {
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " $('#modalDevolverCodificacion').modal('show');", true);
        }

        /// <summary>
        /// Only opens the client-side modal for the quality return; nothing changes on the server
        /// during this postback.
        /// </summary>
        protected void btnDevolverCalidad_Click(object sender, EventArgs e)
        {
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " $('#modalDevolverCalidad').modal('show');", true);
        }

        /// <summary>
        /// Returns a request with the typed reason and mails either the provider side or the buyer
        /// side, depending on rbCorreo. Value "1" sets the states DEVUELTO / DEVUELTO CALIDAD and
        /// goes to ComiteProductosPendientes.aspx. Any other value sets EN REVISION / PENDIENTE and
        /// goes to ControladosProductosPendientes.aspx.
        /// </summary>
        protected void btnConfirmarDevolverCalidad_ServerClick(object sender, EventArgs e)
        {
            tbl_SolicitudArticulos Solicitud;
            string strjson = "";

            // An empty reason stops here and registers the modal again, so it reopens next to the
            // error message.
            if (string.IsNullOrEmpty(txtMensajeDevolverCalidad.Text))
            {
                string msg = "Debe ingresar un motivo por el cual se devuelve la solicitud.";
                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + msg + "');", true);
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " $('#modalDevolverCalidad').modal('show');", true);
            }
            else
            {
                // Reloads the request through the service using the id in Session["idSolicitud"],
                // not the Session["Solicitud"] object. First() throws if the returned JSON list is
                // empty.
                Solicitud = JsonConvert.DeserializeObject<List<tbl_SolicitudArticulos>>(cl.getCargarSolicitud(Session["idSolicitud"].ToString())).First();
                strjson = cl.getUsuariosProveedorCompradorPorRucUsuario(Solicitud.sa_numero_idproveedor, Solicitud.sa_usuario_solicitud);
                // FirstOrDefault gives null when no provider-buyer user matches the provider id
                // and the requesting user; that null decides the branch further down.
                tbl_UsuarioProveedorComprador UsuarioProveedorComprador = JsonConvert.DeserializeObject<List<tbl_UsuarioProveedorComprador>>(strjson).FirstOrDefault();
                tbl_UsuarioProveedorComprador modelUPC = new tbl_UsuarioProveedorComprador();
                // The buyer's employee record supplies the Email that is prepended to the copy
                // list of either mail.
                strjson = cl.getDatosEmpleadoPorCedula(Solicitud.sa_numero_idcomprador);
                Usuario dataEmpleado = JsonConvert.DeserializeObject<Usuario>(strjson);
                vta_CreacionProductos modelsBai = JsonConvert.DeserializeObject<List<vta_CreacionProductos>>(cl.GetVta_CreacionProductosByIdSolicitud(Solicitud.sa_idsolicitud)).FirstOrDefault();
                Proveedor modelProv = JsonConvert.DeserializeObject<Proveedor>(cl.getProveedorById(Solicitud.sa_numero_idproveedor));

                string correo = "";
                string textos = rbCorreo.SelectedValue.ToString();
                correo = UsuarioProveedorComprador == null ? "" : UsuarioProveedorComprador.usrpc_correo_contacto;
                // The signed-in employee is kept as a JSON string in Session["Empleado"]; that
                // employee's name and surname sign the mail.
                string Empleado = Session["Empleado"].ToString();
                Usuario datosEmpleado = JsonConvert.DeserializeObject<Usuario>(Empleado);
                // When a match exists, the user is reloaded by the requesting user alone and the
                // first result replaces it. Otherwise a new, empty object with a blank contact
                // address is used, so the mail is built with an empty recipient.
                if (UsuarioProveedorComprador != null)
                {
                    String UPCbyUsuario = cl.getUsuariosProveedorCompradorPorUsuario(Solicitud.sa_usuario_solicitud);
                    UsuarioProveedorComprador = JsonConvert.DeserializeObject<List<tbl_UsuarioProveedorComprador>>(UPCbyUsuario).First();
                }
                else
                {
                    UsuarioProveedorComprador = modelUPC;
                    UsuarioProveedorComprador.usrpc_correo_contacto = "";
                }

                // Value "1" selects the provider template and provider-facing states. Any other
                // value, including no selection, takes the buyer branch.
                if (textos.Equals("1"))//Correo Proveedor
                {
                    CorreoOffice365 emailtempleate = new CorreoOffice365();
                    // Each @-placeholder is filled with string.Replace, which replaces every
                    // occurrence. The reason text is inserted exactly as typed.
                    string template = emailtempleate.getMsn("DevolucionSolicitudCalidad.html");
                    template = template.Replace("@nombreComercial", modelProv.nombre_comercial);
                    template = template.Replace("@nroSolicitud", Solicitud.sa_idsolicitud);
                    template = template.Replace("@motivo", txtMensajeDevolverCalidad.Text);
                    template = template.Replace("@nombreProd", Solicitud.sa_descripcion);
                    template = template.Replace("@firma", datosEmpleado.Nombre + " " + datosEmpleado.Apellido);
                    // The copy argument is one comma-separated string: the buyer employee's
                    // address followed by fixed addresses.
                    emailtempleate.EnviarCorreo(UsuarioProveedorComprador.usrpc_correo_contacto, dataEmpleado.Email + ",inventarios@portal.example,comite@portal.example", "revisor@portal.example", "Solicitud devuelta comité Proveedor", template, "");

                    // Stores the reason, clears any rejection text and sets both state fields for
                    // a return to the provider.
                    Solicitud.sa_mensajeDevuelto = txtMensajeDevolverCalidad.Text;
                    Solicitud.sa_mensajeRechazado = "";
                    Solicitud.sa_estado = "DEVUELTO";
                    Solicitud.sa_estado_administrador = "DEVUELTO CALIDAD";
                    string msg = "OK";
                    IwcfProveedorClient ic = new IwcfProveedorClient();
                    // The barcodes already saved for this request are loaded through a new service
                    // client and sent back unchanged, instead of being built from the list box.
                    tbl_SolicitudCodigoBarras[] codigObj = ic.loadCodigoBarra(Solicitud.sa_idsolicitud);
                    // The state log call comes before the update call, so it runs whatever the
                    // update later returns.
                    guardarLogEstados(Solicitud, Solicitud.sa_mensajeDevuelto);
                    // The list box is still cleaned of placeholder values, although this branch
                    // saves codigObj and not the list items.
                    var cb = ltsCodigoEan13;
                    string[] operandos = { "0", "manual", "" };
                    for (int i = cb.Items.Count - 1; i >= 0; i--)
                    {
                        var elemento = cb.Items[i];

                        if (operandos.Contains(elemento.Value))
                        {
                            cb.Items.RemoveAt(i);
                        }
                    }
                    msg = cl.getUpdatePoducto(Solicitud, codigObj);
                    // On "OK" an alert is registered and the user is redirected to the committee
                    // pending list.
                    if (msg.Equals("OK"))
                    {
                        string msg1 = "La Solicitud #" + Solicitud.sa_idsolicitud + " ha sido Devuelta con éxito y se ha enviado el correo.";
                        ClientScript.RegisterStartupScript(this.GetType(), "alert", "alert('" + msg1 + "');", true);
                        Response.Redirect("ComiteProductosPendientes.aspx");
                        cargarDatos();
                    }
                    else
                    {
                        // Any result other than "OK" shows only a generic error; the mail has
                        // already been sent and the log call has already been made by this point.
                        string msg1 = "Se ha producido un error.";
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + msg1 + "');", true);
                    }
                }
                else //Correo Comprador
                {
                    CorreoOffice365 emailtempleate = new CorreoOffice365();
                    // Buyer-side template. The subject and target page differ from the provider
                    // branch, and the same placeholders are filled.
                    string template = emailtempleate.getMsn("DevolucionSolicitudCalidadComprador.html");
                    template = template.Replace("@nombreComercial", modelProv.nombre_comercial);
                    template = template.Replace("@nroSolicitud", Solicitud.sa_idsolicitud);
                    template = template.Replace("@motivo", txtMensajeDevolverCalidad.Text);
                    template = template.Replace("@nombreProd", Solicitud.sa_descripcion);
                    template = template.Replace("@firma", datosEmpleado.Nombre + " " + datosEmpleado.Apellido);
                    emailtempleate.EnviarCorreo(UsuarioProveedorComprador.usrpc_correo_contacto, dataEmpleado.Email + ",inventarios@portal.example,comite@portal.example", "revisor@portal.example", "Solicitud devuelta calidad Negociador", template, "");

                    Solicitud.sa_mensajeDevuelto = txtMensajeDevolverCalidad.Text;
                    Solicitud.sa_mensajeRechazado = "";
                    // Puts the request back under review with a pending administrator state,
                    // instead of marking it returned.
                    Solicitud.sa_estado = "EN REVISION";
                    Solicitud.sa_estado_administrador = "PENDIENTE";
                    string msg = "OK";
                    IwcfProveedorClient ic = new IwcfProveedorClient();
                    // Same barcode reload and log-before-update order as the provider branch.
                    tbl_SolicitudCodigoBarras[] codigObj = ic.loadCodigoBarra(Solicitud.sa_idsolicitud);
                    guardarLogEstados(Solicitud, Solicitud.sa_mensajeDevuelto);
                    var cb = ltsCodigoEan13;
                    string[] operandos = { "0", "manual", "" };
                    for (int i = cb.Items.Count - 1; i >= 0; i--)
                    {
                        var elemento = cb.Items[i];

                        if (operandos.Contains(elemento.Value))
                        {
                            cb.Items.RemoveAt(i);
                        }
                    }
                    // Saves the reloaded request with its new states and the barcodes loaded
                    // above.
                    msg = cl.getUpdatePoducto(Solicitud, codigObj);
                    if (msg.Equals("OK"))
                    {
                        string msg1 = "La Solicitud #" + Solicitud.sa_idsolicitud + " ha sido Devuelta con éxito y se ha enviado el correo.";
                        ClientScript.RegisterStartupScript(this.GetType(), "alert", "alert('" + msg1 + "');", true);
                        // The buyer branch returns the user to the controlled products list
                        // instead of the committee list.
                        Response.Redirect("ControladosProductosPendientes.aspx");
                        cargarDatos();
                    }
                    else
                    {
                        // Same generic error as the provider branch; the mail and the log call
                        // have already happened.
                        string msg1 = "Se ha producido un error.";
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + msg1 + "');", true);
                    }
                }
            }


        }
    }
 }
