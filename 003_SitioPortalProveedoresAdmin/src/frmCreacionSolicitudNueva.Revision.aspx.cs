/*
 * Code-behind handlers for a product-request admin page. They return or reject a request with a
 * reason, save partial or codification data when the user moves between views, and build a
 * category-level tree for picking a level. The request being edited is read from
 * Session["Solicitud"], changed from the form controls and passed with
 * getCodigoBarras(ltsCodigoEan13.Items, id) to cl.getUpdatePoducto; only the reply "OK" counts as
 * success. Results reach the browser as startup scripts that call the client functions error1 or
 * alerta, where alerta also names the page to go to next. cargarNiveles builds tvNiveles through
 * getHijos and recorrerArbol, the selection handler copies the picked node into lblNivel, and
 * btnGuardarCodificacion_Click checks that label before saving.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using AccesoZALNETRA_API;
using System.Net.Mail;
using Entidades;
using Newtonsoft.Json;
using ClosedXML.Excel;

using System.Web.Services;
using System.Security.Cryptography;
using System.Drawing;
using System.Security.Policy;

namespace SitioPortalProveedoresAdmin
{
    public partial class frmCreacionSolicitudNueva : System.Web.UI.Page
    {
        /// <summary>
        /// Returns the request to the supplier: it records the reason and the classification
        /// fields, rewrites the branch restrictions, logs the state change and saves, and then
        /// mails the supplier contact and the chosen buyer.
        /// </summary>
        protected void btnConfirmarDevolver_ServerClick(object sender, EventArgs e)
        {
            // String.IsNullOrEmpty lets a reason made only of spaces through. With no reason, a
            // second script reopens #modalDevolver so the dialog stays on screen after the
            // postback, and nothing is saved.
            if (String.IsNullOrEmpty(txtMensajeDevolver.Text))
            {
                string msgInfo = "Debe ingresar un motivo por el cual se devuelve la solicitud.";
                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + msgInfo + "');", true);
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " $('#modalDevolver').modal('show');", true);
            }
            else
            {
                // The session is expected to hold a tbl_UsuarioProveedorComprador under
                // "nombresUsuario"; its contact address is the first recipient of the mail.
                tbl_UsuarioProveedorComprador responsable = ((tbl_UsuarioProveedorComprador)Session["nombresUsuario"]);
                if (String.IsNullOrEmpty(responsable.usrpc_correo_contacto))
                {
                    // When the session user has no contact address, the first user the service
                    // returns for the same provider id is used instead. First throws on an empty
                    // list, and because this runs before the try below, that error does not become
                    // the "Error al guardar." alert.
                    string strResponsable = cl.getUsuariosProveedorCompradorPorIdProveedor(responsable.usrpc_numero_idproveedor);
                    responsable = JsonConvert.DeserializeObject<List<tbl_UsuarioProveedorComprador>>(strResponsable).First();
                }

                // The buyer is looked up by the value selected in ddlComprador, and its Email
                // becomes the second mail address.
                string strComprador = cl.getDatosEmpleadoPorCedula(ddlComprador.SelectedValue);
                Usuario comprador = JsonConvert.DeserializeObject<Usuario>(strComprador);

                string msgInfo = "";

                tbl_SolicitudArticulos solicitud = (tbl_SolicitudArticulos)Session["Solicitud"];

                // The request is read back through the service by its id; FirstOrDefault gives
                // null when no row matches.
                vta_CreacionProductos creacion = JsonConvert.DeserializeObject<List<vta_CreacionProductos>>(cl.GetVta_CreacionProductosByIdSolicitud(solicitud.sa_idsolicitud)).FirstOrDefault();


                Proveedor prov = JsonConvert.DeserializeObject<Proveedor>(cl.getProveedorById(solicitud.sa_numero_idproveedor));

                string us = Session["Empleado"].ToString();
                Usuario usuario = JsonConvert.DeserializeObject<Usuario>(us);

                CorreoOffice365 correo = new CorreoOffice365();

                // The mail is sent only after the save below returns "OK".
                string strBody = correo.getMsn("DevolucionSolicitudAquisiciones.html");
                // Each @ placeholder in the template is replaced everywhere it appears. Text typed
                // by users is HTML-encoded so it shows as plain text inside the mail body; the
                // request id goes in unencoded.
                strBody = strBody.Replace("@nombreComercial", HttpUtility.HtmlEncode(prov.nombre_comercial));
                strBody = strBody.Replace("@nroSolicitud", solicitud.sa_idsolicitud);
                strBody = strBody.Replace("@motivo", HttpUtility.HtmlEncode(txtMensajeDevolver.Text));
                strBody = strBody.Replace("@nombreProd", HttpUtility.HtmlEncode(solicitud.sa_descripcion));
                strBody = strBody.Replace("@firma", HttpUtility.HtmlEncode(usuario.Nombre + " " + usuario.Apellido));

                // The two state fields are set on the request before the try, so they are already
                // on the object by the time the save runs or fails.
                solicitud.sa_estado = "DEVUELTO";
                solicitud.sa_estado_administrador = "DEVUELTO ADQUISICION";
                try
                {
                    solicitud.sa_mensajeDevuelto = txtMensajeDevolver.Text;
                    // Only the radio value "1" gives true; any other value, including no
                    // selection, gives false.
                    solicitud.sa_producto_nuevo = rbNuevo.SelectedValue.Equals("1");
                    if (rbReactivacion.SelectedValue.Equals("1"))
                    {
                        solicitud.sa_reactivacion_producto = true;
                    }
                    else
                    {
                        solicitud.sa_reactivacion_producto = false;
                    }
                    solicitud.sa_codigo = txtCodigo.Text;
                    solicitud.sa_reemplazo_herencia = rbReemplazoHerencia.SelectedValue.Equals("1");
                    solicitud.sa_codigo_reemplazo = txtCodigoReemplazo.Text;

                    // "-1" is the placeholder item of the list and is stored as an empty string,
                    // not as "-1".
                    if (!ddlDivision.SelectedValue.Equals("-1"))
                        solicitud.sa_division = ddlDivision.SelectedValue;
                    else
                        solicitud.sa_division = "";

                    if (!ddlAdquisicion.SelectedValue.Equals("-1"))
                        solicitud.sa_adquisicion = ddlAdquisicion.SelectedValue;
                    else
                        solicitud.sa_adquisicion = "";
                    solicitud.sa_venta_fraccion = (rbVenta.SelectedValue.Equals("1"));

                    if (!ddlDivision.SelectedValue.Equals("-1"))
                    {
                        // The division value holds company, line and class joined by '-': for
                        // example "01-05-12" gives li_compania "01", li_linea "05" and li_clase
                        // "12". A value with fewer than three parts throws
                        // IndexOutOfRangeException, which the catch below turns into "Error al
                        // guardar."; any parts after the third are ignored.
                        String[] divisiones = ddlDivision.SelectedValue.Split('-');
                        solicitud.li_compania = divisiones[0];
                        solicitud.li_linea = divisiones[1];
                        solicitud.li_clase = divisiones[2];
                    }
                    else
                    {
                        solicitud.li_compania = "";
                        solicitud.li_linea = "";
                        solicitud.li_clase = "";
                    }

                    List<VSucursal> sucursales = JsonConvert.DeserializeObject<List<VSucursal>>(cl.getVSucursal());

                    // The stored restrictions are cleared and then one row is inserted for each
                    // selected item, so afterwards they match the list box. This happens before
                    // getUpdatePoducto, so restrictions are already rewritten even if the update
                    // later returns something other than "OK".
                    cl.limpiarRestriccionesBySolicitud(solicitud.sa_idsolicitud);
                    foreach (ListItem item in lbRestricciones.Items)
                    {
                        if (item.Selected)
                        {
                            tbl_SolicitudArticulosRestricciones sar = new tbl_SolicitudArticulosRestricciones();
                            // Each item value is "company-branch": for example "01-23" stores
                            // company "01" and branch "23". A value without '-' throws, and the
                            // catch reports a save error.
                            String[] dato = item.Value.Split('-');
                            sar.sar_idsolicitud = solicitud.sa_idsolicitud;
                            sar.sar_compania = dato[0];
                            sar.sar_sucursal = dato[1];
                            cl.guardarRestricciones(sar);
                        }
                    }
                    // The state log is written with the reason before the product update, so a log
                    // entry exists even when the update does not return "OK".
                    guardarLogEstados(solicitud, solicitud.sa_mensajeDevuelto);
                    string msn = cl.getUpdatePoducto(solicitud, getCodigoBarras(ltsCodigoEan13.Items, solicitud.sa_idsolicitud));
                    // Only the exact reply "OK" sends the mail and is treated as success; any
                    // other reply reports a save error.
                    if (msn.Equals("OK"))
                    {
                        // The first address is the supplier contact and the second the buyer
                        // picked in ddlComprador; the sender address and subject are fixed.
                        correo.EnviarCorreo(responsable.usrpc_correo_contacto, comprador.Email, "notificaciones@proveedores.example", "Solicitud devuelta adquisiciones", strBody, "");
                        msgInfo = "Solicitud devuelta.";
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "alerta", "alerta('" + msgInfo + "', 'AdquisicionesProductosPendientes.aspx');", true);
                    }
                    else
                    {
                        msgInfo = "Error al guardar.";
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + msgInfo + "');", true);
                    }
                }
                catch (Exception ex)
                {
                    msgInfo = "Error al guardar.";
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + msgInfo + "');", true);
                }
            }
        }

        /// <summary>
        /// Rejects the request. It follows the same steps as the return handler but uses the
        /// rejection template, stores the reason in sa_mensajeRechazado, sets the RECHAZADO states
        /// and reopens #modalRechazar when the reason is empty.
        /// </summary>
        protected void btnConfirmarRechazar_ServerClick(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(txtMensajeRechazar.Text))
            {
                string msgInfo = "Debe ingresar un motivo por el cual se rechaza la solicitud.";
                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + msgInfo + "');", true);
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " $('#modalRechazar').modal('show');", true);
            }
            else
            {
                tbl_UsuarioProveedorComprador responsable = ((tbl_UsuarioProveedorComprador)Session["nombresUsuario"]);
                // As in the return handler, an empty contact address is replaced by the first
                // provider user. This lookup is outside the try, so an empty list throws out of
                // the handler.
                if (String.IsNullOrEmpty(responsable.usrpc_correo_contacto))
                {
                    string strResponsable = cl.getUsuariosProveedorCompradorPorIdProveedor(responsable.usrpc_numero_idproveedor);
                    responsable = JsonConvert.DeserializeObject<List<tbl_UsuarioProveedorComprador>>(strResponsable).First();
                }

                string strComprador = cl.getDatosEmpleadoPorCedula(ddlComprador.SelectedValue);
                Usuario comprador = JsonConvert.DeserializeObject<Usuario>(strComprador);

                string msgInfo = "";

                tbl_SolicitudArticulos solicitud = (tbl_SolicitudArticulos)Session["Solicitud"];

                vta_CreacionProductos creacion = JsonConvert.DeserializeObject<List<vta_CreacionProductos>>(cl.GetVta_CreacionProductosByIdSolicitud(solicitud.sa_idsolicitud)).FirstOrDefault();
                

                Proveedor prov = JsonConvert.DeserializeObject<Proveedor>(cl.getProveedorById(solicitud.sa_numero_idproveedor));

                string us = Session["Empleado"].ToString();
                Usuario usuario = JsonConvert.DeserializeObject<Usuario>(us);

                CorreoOffice365 correo = new CorreoOffice365();

                // The template is filled here, before the save, but it is only mailed when the
                // save returns "OK".
                string strBody = correo.getMsn("RechazoSolicitudAquisiciones.html");
                strBody = strBody.Replace("@nombreComercial", HttpUtility.HtmlEncode(prov.nombre_comercial));
                strBody = strBody.Replace("@nroSolicitud", solicitud.sa_idsolicitud);
                strBody = strBody.Replace("@motivo", HttpUtility.HtmlEncode(txtMensajeRechazar.Text));
                strBody = strBody.Replace("@nombreProd", HttpUtility.HtmlEncode(solicitud.sa_descripcion));
                strBody = strBody.Replace("@firma", HttpUtility.HtmlEncode(usuario.Nombre + " " + usuario.Apellido));

                var correoCC = responsable.usrpc_correo_contacto;
                var correoPara = comprador.Email;

                // Sent only after the save returns "OK", as with the return.
                solicitud.sa_estado = "RECHAZADO";
                solicitud.sa_estado_administrador = "RECHAZADO ADQUISICION";
                try
                {
                    solicitud.sa_mensajeRechazado = txtMensajeRechazar.Text;

                    solicitud.sa_producto_nuevo = rbNuevo.SelectedValue.Equals("1");
                    // Each radio is true only for the value "1"; no selection stores false.
                    solicitud.sa_reactivacion_producto = rbReactivacion.SelectedValue.Equals("1");
                    solicitud.sa_reemplazo_herencia = rbReemplazoHerencia.SelectedValue.Equals("1");
                    solicitud.sa_codigo_reemplazo = txtCodigoReemplazo.Text;
                    solicitud.sa_codigo = txtCodigo.Text;

                    if (!ddlDivision.SelectedValue.Equals("-1"))
                        solicitud.sa_division = ddlDivision.SelectedValue;
                    else
                        solicitud.sa_division = "";

                    if (!ddlAdquisicion.SelectedValue.Equals("-1"))
                        solicitud.sa_adquisicion = ddlAdquisicion.SelectedValue;
                    else
                        solicitud.sa_adquisicion = "";
                    solicitud.sa_venta_fraccion = (rbVenta.SelectedValue.Equals("1"));

                    if (!ddlDivision.SelectedValue.Equals("-1"))
                    {
                        // Splits the division value the same way as the return handler:
                        // "company-line-class", and at least three parts are needed.
                        String[] divisiones = ddlDivision.SelectedValue.Split('-');
                        solicitud.li_compania = divisiones[0];
                        solicitud.li_linea = divisiones[1];
                        solicitud.li_clase = divisiones[2];
                    }
                    else
                    {
                        solicitud.li_compania = "";
                        solicitud.li_linea = "";
                        solicitud.li_clase = "";
                    }

                    List<VSucursal> sucursales = JsonConvert.DeserializeObject<List<VSucursal>>(cl.getVSucursal());

                    // As with the return, restrictions are cleared and rebuilt from the selected
                    // items before the product is updated.
                    cl.limpiarRestriccionesBySolicitud(solicitud.sa_idsolicitud);
                    foreach (ListItem item in lbRestricciones.Items)
                    {
                        if (item.Selected)
                        {
                            tbl_SolicitudArticulosRestricciones sar = new tbl_SolicitudArticulosRestricciones();
                            String[] dato = item.Value.Split('-');
                            sar.sar_idsolicitud = solicitud.sa_idsolicitud;
                            sar.sar_compania = dato[0];
                            sar.sar_sucursal = dato[1];
                            cl.guardarRestricciones(sar);
                        }
                    }
                    guardarLogEstados(solicitud, solicitud.sa_mensajeRechazado);
                    string msn = cl.getUpdatePoducto(solicitud, getCodigoBarras(ltsCodigoEan13.Items, solicitud.sa_idsolicitud));
                    // Any reply other than exactly "OK" shows the save error, and no mail is sent.
                    if (msn.Equals("OK"))
                    {
                        correo.EnviarCorreo(responsable.usrpc_correo_contacto, comprador.Email, "notificaciones@proveedores.example", "Solicitud rechazada adquisiciones", strBody, "");
                        msgInfo = "Solicitud rechazada.";
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "alerta", "alerta('" + msgInfo + "', 'AdquisicionesProductosPendientes.aspx');", true);
                    }
                    else
                    {
                        msgInfo = "Error al guardar.";
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + msgInfo + "');", true);
                    }
                }
                catch (Exception ex)
                {
                    msgInfo = "Error al guardar.";
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + msgInfo + "');", true);
                }
            }
        }

       

        /// <summary>
        /// Validates group "descripcionArt" every time, and each tab's group only while that tab is
        /// enabled, so required fields on a disabled tab do not block the save.
        /// </summary>
        protected void btnGuardar_Click(object sender, EventArgs e)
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

            // Page.IsValid combines every group validated above in this call.
            if (Page.IsValid)
            {
                string msgInfo = "";
                // Parciales does the saving. Its result, if it has one, is not looked at, so the
                // "Datos guardados." alert and the move to ComiteProductosPendientes.aspx follow
                // whenever validation passes.
                Parciales();
                msgInfo = "Datos guardados.";
                ScriptManager.RegisterStartupScript(this, this.GetType(), "alerta", "alerta('" + msgInfo + "', 'ComiteProductosPendientes.aspx');", true);
            }
            else
            {
                string msgError = "Estimado Usuario, complete los campos requeridos.";
                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + msgError + "');", true);
            }

        }

        protected void btnAsignar_Click(object sender, EventArgs e)
        {
            // Collapses the tree before the modal opens, so every time it starts folded and any
            // earlier expansion is gone.
            tvNiveles.CollapseAll();
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " $('#modalNiveles').modal('show');", true);

        }

        /// <summary>
        /// Recursive depth-first build. The children of a parent are the items whose cna_codPadre
        /// equals the parent's cna_codNivel; each one becomes a node with text
        /// "number.-description" and value cna_codNivel, and its own children are added before the
        /// next sibling. The data has to form a tree, because a loop in the parent links would
        /// recurse without end.
        /// </summary>
        public void getHijos(List<AI_CategoriaNivel2Articulo> ls, AI_CategoriaNivel2Articulo padre, TreeNode arbol)
        {
            List<AI_CategoriaNivel2Articulo> hijos = ls.FindAll(x => x.cna_codPadre.Equals(padre.cna_codNivel));

            if (hijos.Count != 0)
            {
                foreach (AI_CategoriaNivel2Articulo aux in hijos)
                {
                    TreeNode nuevo = new TreeNode();
                    nuevo.Text = aux.cna_numeroNivel + ".-" + aux.cna_descripcion;
                    nuevo.Value = aux.cna_codNivel + "";
                    aux.cna_descripcion = aux.cna_descripcion;
                    arbol.ChildNodes.Add(nuevo);

                    getHijos(ls, aux, nuevo);
                }
            }
        }

        /// <summary>
        /// Puts the parent's text up to its first '-' in front of the node's text. For example,
        /// under a parent "1.-A" the child "3.-B" becomes "1.3.-B". The root has no parent and is
        /// left unchanged.
        /// </summary>
        public void agregarIndices(TreeNode nodo)
        {
            TreeNode padre = nodo.Parent;
            if (padre != null)
            {
                nodo.Text = padre.Text.Split('-')[0] + nodo.Text;
            }
        }

        /// <summary>
        /// Pre-order walk: each node gets its prefix before its children are visited, so a child
        /// copies a parent text that already carries the full path. For example, a grandchild
        /// "2.-C" under "1.3.-B" becomes "1.3.2.-C".
        /// </summary>
        public void recorrerArbol(TreeNode raiz)
        {
            TreeNodeCollection items = raiz.ChildNodes;
            if (items.Count > 0)
            {
                foreach (TreeNode node in items)
                {
                    agregarIndices(node);
                    recorrerArbol(node);
                }
            }
        }

        /// <summary>
        /// Searches every descendant of raiz, but not raiz itself. It keeps going after a match, so
        /// respuesta ends up as the last matching node in pre-order, and it keeps the value the
        /// caller passed in when nothing matches.
        /// </summary>
        public void buscarNodoPorValue(TreeNode raiz, string value, ref TreeNode respuesta)
        {
            TreeNodeCollection items = raiz.ChildNodes;
            if (items.Count > 0)
            {
                foreach (TreeNode node in items)
                {
                    if (node.Value.Equals(value))
                    {
                        respuesta = node;
                    }
                    buscarNodoPorValue(node, value, ref respuesta);
                }
            }
        }

        /// <summary>
        /// The root item is the first one whose cna_codPadre is 0. If there is none, FirstOrDefault
        /// returns null and the lines below throw NullReferenceException.
        /// </summary>
        public void cargarNiveles()
        {
            List<AI_CategoriaNivel2Articulo> ls = JsonConvert.DeserializeObject<List<AI_CategoriaNivel2Articulo>>(cl.getAI_CategoriaNivel2Articulo());
            ls.FirstOrDefault(x => x.cna_codPadre.Equals(0)).cna_descripcion = "1.-" + ls.FirstOrDefault(x => x.cna_codPadre.Equals(0)).cna_descripcion;
            // The tree root starts as an empty node. getHijos attaches the whole hierarchy below
            // it, and its text and value are set only after it has been added to tvNiveles.
            TreeNode primerNode = new TreeNode();
            getHijos(ls, ls.FirstOrDefault(x => x.cna_codPadre.Equals(0)), primerNode);
            tvNiveles.Nodes.Add(primerNode);
            // Collapses everything and then expands only the root, so the first page shows just
            // the first level.
            tvNiveles.CollapseAll();
            tvNiveles.Nodes[0].Expand();
            tvNiveles.Nodes[0].Text = "1.- Niveles Torrarex";
            // The root's value is the cna_codNivel of the item with parent 0, the same kind of
            // value every other node carries.
            tvNiveles.Nodes[0].Value = ls.FirstOrDefault(x => x.cna_codPadre.Equals(0)).cna_codNivel + "";
            tvNiveles.ExpandImageUrl = "images/open.png";
            tvNiveles.CollapseImageUrl = "images/close.png";
            tvNiveles.NoExpandImageUrl = "images/doc.png";
            tvNiveles.ShowExpandCollapse = true;
            // Runs last, after the root text has been set to start with "1.-", so first-level
            // children get the prefix "1.": for example "2.-X" becomes "1.2.-X".
            recorrerArbol(tvNiveles.Nodes[0]);


        }

        protected void tvNiveles_SelectedNodeChanged(object sender, EventArgs e)
        {
            lblNivel.ForeColor = System.Drawing.Color.Black;
            // Stores the selected node's full indexed text. btnGuardarCodificacion_Click treats a
            // label of only "Nivel: " as no selection.
            lblNivel.Text = "Nivel: " + tvNiveles.SelectedNode.Text;
        }

        /// <summary>
        /// Saves the second-view fields into the session request. On "OK" it saves without any
        /// message; otherwise it shows an error.
        /// </summary>
        protected void btnSiguienteView_Click(object sender, EventArgs e)
        {
            lblFechaCaducidadDistri.Text = "";

            // For these three product types the distribution date is required. When it is missing,
            // a field message is shown and the handler returns before anything is changed or
            // saved.
            if ((ddlProducto.SelectedItem.Text.Equals("MEDICAMENTOS") || ddlProducto.SelectedItem.Text.Equals("PRODUCTOS NATURALES")) || ddlProducto.SelectedItem.Text.Equals("HOMEOPATICOS"))
            {
                if (String.IsNullOrEmpty(txtFechaDistribucion.Text))
                {
                    lblFechaCaducidadDistri.Text = "Campo obligatorio.";
                    return;
                }
            }
            try
            {
                tbl_SolicitudArticulos solicitud = (tbl_SolicitudArticulos)Session["Solicitud"];
                string msn = "";
                // Any unparsable number here throws and is caught; nothing is saved and a save
                // error is shown.
                solicitud.sa_id_familia = Convert.ToInt32(ddlFamilia.SelectedValue);
                solicitud.sa_modelo = txtModelo.Text;
                solicitud.sa_empaque = Convert.ToInt32(ddlEmpaque.SelectedValue);
                solicitud.sa_cantidad_empaque = Convert.ToInt32(txtCantidad.Text);

                solicitud.sa_id_tipo = Convert.ToInt32(ddlTipo.SelectedValue);
                solicitud.sa_id_consumidor = Convert.ToInt32(ddlConsumidor.SelectedValue);
                solicitud.sa_deducible = ddlDeducible.SelectedValue;
                solicitud.sa_id_via_administracion = Convert.ToInt32(ddlviaAdministracion.SelectedValue);
                solicitud.sa_codigo_msp = txtCodigoATC.Text;
                solicitud.sa_descripcion_cum_msp = txtdescripcionMSP.Text;
                solicitud.sa_cum_rs = txtCumRS.Text;
                solicitud.sa_autorizacion_distribucion = txtAutorizacion.Text;
  
                // TryParse follows the server culture. An empty or unparsable date stores null,
                // and the initial DateTime.Now is only a placeholder that TryParse always
                // overwrites.
                DateTime dateValue = DateTime.Now;
                if (DateTime.TryParse(txtFechaDistribucion.Text, out dateValue))
                {
                    solicitud.sa_caducidad_distribucion = dateValue;
                }
                else
                {
                    solicitud.sa_caducidad_distribucion = null;
                }

                // Three possible states: no selection stores null, "1" stores true and any other
                // value stores false.
                if (String.IsNullOrEmpty(rbVadecum.SelectedValue)) solicitud.sa_vadecum = null; else solicitud.sa_vadecum = rbVadecum.SelectedValue.Equals("1");
                
                if (String.IsNullOrEmpty(rbVirtual.SelectedValue)) solicitud.sa_es_virtual = null; else solicitud.sa_es_virtual = rbVirtual.SelectedValue.Equals("1");
                if (String.IsNullOrEmpty(rbServicio.SelectedValue)) solicitud.sa_es_servicio = null; else solicitud.sa_es_servicio = rbServicio.SelectedValue.Equals("1");
                
                // The tree value is the level's cna_codNivel. With no selected node the level is
                // stored as 0.
                if (!String.IsNullOrEmpty(tvNiveles.SelectedValue))
                {
                    solicitud.sa_id_nivel = Convert.ToInt32(tvNiveles.SelectedValue);
                }
                else
                {
                    solicitud.sa_id_nivel = 0;
                }
                // The "-1" placeholder of each factor list is stored as 0, and an empty quantity
                // box is stored as 0 as well.
                if (!ddlVentaPos.SelectedValue.Equals("-1"))
                {
                    solicitud.sa_fac_venta_pos = Convert.ToInt32(ddlVentaPos.SelectedValue);
                }
                else
                {
                    solicitud.sa_fac_venta_pos = 0;
                }

                if (!String.IsNullOrEmpty(txtcantidadVentaPos.Text))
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

                if (!String.IsNullOrEmpty(txtcantidadFactorDistribucion.Text))
                {
                    solicitud.sa_cantidad_fac_distribucion = Convert.ToInt32(txtcantidadFactorDistribucion.Text);
                }
                else
                {
                    solicitud.sa_cantidad_fac_distribucion = 0;
                }


                // A reply other than "OK", or any exception, reports a save error.
                string msnc = cl.getUpdatePoducto(solicitud, getCodigoBarras(ltsCodigoEan13.Items, solicitud.sa_idsolicitud));
                // Success shows no message; only a reply other than "OK" shows the save error.
                if (!msnc.Equals("OK"))
                {
                    msn = "Error al guardar.";
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + msn + "');", true);
                }
             
            }
            catch (Exception ex)
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('Error al guardar.');", true);
            }
        }

        /// <summary>
        /// As in the next-view handler, empty factor quantities are stored as 0; any other
        /// unparsable number throws, the save is skipped and a save error is shown.
        /// </summary>
        protected void btnAnteriorView_Click(object sender, EventArgs e)
        {
            try
            {
                tbl_SolicitudArticulos solicitud = (tbl_SolicitudArticulos)Session["Solicitud"];
                string msn = "";
                solicitud.sa_id_familia = Convert.ToInt32(ddlFamilia.SelectedValue);
                solicitud.sa_modelo = txtModelo.Text;
                solicitud.sa_empaque = Convert.ToInt32(ddlEmpaque.SelectedValue);
                solicitud.sa_cantidad_empaque = Convert.ToInt32(txtCantidad.Text);
                solicitud.sa_id_tipo = Convert.ToInt32(ddlTipo.SelectedValue);
                solicitud.sa_id_consumidor = Convert.ToInt32(ddlConsumidor.SelectedValue);
                solicitud.sa_deducible = ddlDeducible.SelectedValue;
                solicitud.sa_id_via_administracion = Convert.ToInt32(ddlviaAdministracion.SelectedValue);
                solicitud.sa_codigo_msp = txtCodigoATC.Text;
                solicitud.sa_descripcion_cum_msp = txtdescripcionMSP.Text;
                solicitud.sa_cum_rs = txtCumRS.Text;
                solicitud.sa_autorizacion_distribucion = txtAutorizacion.Text;
                DateTime fechaDistribucion;
                solicitud.sa_caducidad_distribucion = DateTime.TryParse(txtFechaDistribucion.Text, out fechaDistribucion) ? fechaDistribucion : (DateTime?)null;
                // Unlike the next-view handler, an unselected radio here stores false, not null.
                solicitud.sa_vadecum = rbVadecum.SelectedValue.Equals("1");
                solicitud.sa_id_nivel = String.IsNullOrEmpty(tvNiveles.SelectedValue) ? 0 : Convert.ToInt32(tvNiveles.SelectedValue);
                solicitud.sa_es_virtual = rbVirtual.SelectedValue.Equals("1");
                solicitud.sa_es_servicio = rbServicio.SelectedValue.Equals("1");

                // The factor lists are converted without checking for "-1", so the placeholder is
                // stored as -1 rather than 0.
                solicitud.sa_fac_venta_pos = Convert.ToInt32(ddlVentaPos.SelectedValue);
                solicitud.sa_cantidad_fac_venta_pos = String.IsNullOrEmpty(txtcantidadVentaPos.Text) ? 0 : Convert.ToInt32(txtcantidadVentaPos.Text);
                solicitud.sa_fac_distribucion = Convert.ToInt32(ddlfactorDistribucion.SelectedValue);
                solicitud.sa_cantidad_fac_distribucion = String.IsNullOrEmpty(txtcantidadFactorDistribucion.Text) ? 0 : Convert.ToInt32(txtcantidadFactorDistribucion.Text);

                // No message is shown for any reply; only an exception shows the save error.
                string msnc = cl.getUpdatePoducto(solicitud, getCodigoBarras(ltsCodigoEan13.Items, solicitud.sa_idsolicitud));

            }
            catch (Exception ex)
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('Error al guardar.');", true);
            }
        }

        /// <summary>
        /// Saves the codification view, sends the user to CodificacionProductosPendientes.aspx on
        /// "OK" and shows an error otherwise. The level label must show a chosen node first.
        /// </summary>
        protected void btnGuardarCodificacion_Click(object sender, EventArgs e)
        {
            lblNivel.ForeColor = System.Drawing.Color.Black;
            // Unlike btnGuardar_Click, no group is validated here, so Page.IsValid reflects
            // whatever validation already ran for this postback.
            if (Page.IsValid)
            {
                tbl_SolicitudArticulos solicitud = (tbl_SolicitudArticulos)Session["Solicitud"];
                string msgInf = "";
                // "Nivel: " alone means the chosen node had empty text, and "Seleccione un nivel."
                // is the text this branch writes, so clicking again without choosing a level is
                // rejected again.
                if (lblNivel.Text.Equals("Nivel: ") || lblNivel.Text.Equals("Seleccione un nivel."))
                {
                    lblNivel.ForeColor = System.Drawing.Color.Red;
                    lblNivel.Text = "Seleccione un nivel.";
                    msgInf = "Estimado usuario, complete los campos requeridos.";
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + msgInf + "');", true);
                }
                else
                {
                    if (!String.IsNullOrEmpty(tvNiveles.SelectedValue))
                    {
                        solicitud.sa_id_nivel = Convert.ToInt32(tvNiveles.SelectedValue);
                    }
                    else
                    {
                        solicitud.sa_id_nivel = 0;
                    }

                    // This handler has no try/catch, so an unparsable number, such as an empty
                    // quantity box, throws out of the handler instead of showing the save-error
                    // alert.
                    solicitud.sa_id_familia = Convert.ToInt32(ddlFamilia.SelectedValue);
                    solicitud.sa_modelo = txtModelo.Text;
                    solicitud.sa_empaque = Convert.ToInt32(ddlEmpaque.SelectedValue);
                    solicitud.sa_cantidad_empaque = Convert.ToInt32(txtCantidad.Text);
                    solicitud.sa_id_tipo = Convert.ToInt32(ddlTipo.SelectedValue);
                    solicitud.sa_id_consumidor = Convert.ToInt32(ddlConsumidor.SelectedValue);
                    solicitud.sa_deducible = ddlDeducible.SelectedValue;
                    solicitud.sa_id_via_administracion = Convert.ToInt32(ddlviaAdministracion.SelectedValue);
                    solicitud.sa_codigo_msp = txtCodigoATC.Text;
                    solicitud.sa_descripcion_cum_msp = txtdescripcionMSP.Text;
                    solicitud.sa_cum_rs = txtCumRS.Text;
                    solicitud.sa_autorizacion_distribucion = txtAutorizacion.Text;
                    // An empty or unparsable date is stored as null.
                    DateTime fechaDistribucion;
                    // Same date rule as the other views: empty or unparsable text stores null.
                    solicitud.sa_caducidad_distribucion = DateTime.TryParse(txtFechaDistribucion.Text, out fechaDistribucion) ? fechaDistribucion : (DateTime?)null;
                    // An unselected radio stores null, "1" stores true and any other value stores
                    // false.
                    if (String.IsNullOrEmpty(rbVadecum.SelectedValue)) solicitud.sa_vadecum = null; else solicitud.sa_vadecum = rbVadecum.SelectedValue.Equals("1");
                    if (String.IsNullOrEmpty(rbVirtual.SelectedValue)) solicitud.sa_es_virtual = null; else solicitud.sa_es_virtual = rbVirtual.SelectedValue.Equals("1");
                    if (String.IsNullOrEmpty(rbServicio.SelectedValue)) solicitud.sa_es_servicio = null; else solicitud.sa_es_servicio = rbServicio.SelectedValue.Equals("1");
                    if (!String.IsNullOrEmpty(tvNiveles.SelectedValue))
                    {
                        solicitud.sa_id_nivel = Convert.ToInt32(tvNiveles.SelectedValue);
                    }
                    else
                    {
                        solicitud.sa_id_nivel = 0;
                    }

                    // As in the next-view handler, the "-1" placeholder is stored as 0, and an
                    // empty quantity is stored as 0.
                    if (!ddlVentaPos.SelectedValue.Equals("-1"))
                    {
                        solicitud.sa_fac_venta_pos = Convert.ToInt32(ddlVentaPos.SelectedValue);
                    }
                    else
                    {
                        solicitud.sa_fac_venta_pos = 0;
                    }

                    if (!String.IsNullOrEmpty(txtcantidadVentaPos.Text))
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

                    if (!String.IsNullOrEmpty(txtcantidadFactorDistribucion.Text))
                    {
                        solicitud.sa_cantidad_fac_distribucion = Convert.ToInt32(txtcantidadFactorDistribucion.Text);
                    }
                    else
                    {
                        solicitud.sa_cantidad_fac_distribucion = 0;
                    }


                    string msn = cl.getUpdatePoducto(solicitud, getCodigoBarras(ltsCodigoEan13.Items, solicitud.sa_idsolicitud));
                    // Only the exact reply "OK" shows the success alert and moves to the
                    // codification list; any other reply shows the save error.
                    if (msn.Equals("OK"))
                    {
                        msgInf = "Datos guardados";
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "alerta", "alerta('" + msgInf + "', 'CodificacionProductosPendientes.aspx');", true);
                    }
                    else
                    {
                        msgInf = "Error al guardar.";
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + msgInf + "');", true);
                    }
                }
            }
            else
            {
                string msgError = "Estimado Usuario, complete los campos requeridos.";
                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + msgError + "');", true);
            }
        }
    }
}
