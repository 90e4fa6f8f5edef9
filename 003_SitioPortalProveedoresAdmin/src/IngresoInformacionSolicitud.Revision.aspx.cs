/*
 * Handles the postback buttons of a review page that edits a product request kept in session under
 * "Solicitud" and passes it to getUpdatePoducto, together with the value getCodigoBarras builds
 * from ltsCodigoEan13. The return and reject handlers require a reason and set the request's two
 * state fields. They then rewrite its restriction rows and pass on the state change, and they fill
 * and send an HTML email template only when the update answers "OK". The wizard-step and coding
 * handlers copy form controls into the same session object, mapping the "-1" placeholder choices
 * and empty text to 0, empty or null. Recursive helpers build the level tree from a flat list of
 * category rows, number each node from its parent, and find a node by value; the selected node
 * feeds lblNivel and sa_id_nivel. Feedback reaches the browser only through startup scripts that
 * call the client functions alerta and error1.
 */
using AccesoZALNETRA_API;
using Entidades;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SitioPortalProveedoresAdmin
{
    public partial class IngresoInformacionSolicitud : System.Web.UI.Page
    {        
        /// <summary>
        /// Returns the request: it requires a reason, sets both state fields to the returned values
        /// and copies the classification controls into the session request. It sends the return
        /// email only after getUpdatePoducto answers "OK". Every failure inside the try block,
        /// including a non-"OK" answer, ends in the same "Error al guardar." alert.
        /// </summary>
        protected void btnConfirmarDevolver_ServerClick(object sender, EventArgs e)
        {
            // An empty reason stops the handler before anything is read, changed or saved.
            if (string.IsNullOrEmpty(txtMensajeDevolver.Text))
            {                
                string mensaje = "Debe ingresar un motivo por el cual se devuelve la solicitud.";
                // The alert and the modal reopen use different keys ("error" and "mensaje").
                // ScriptManager emits only the first script registered for a given type and key,
                // so a shared key would drop the call that reopens the return modal.
                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + mensaje + "');", true);
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " $('#modalDevolver').modal('show');", true);
                return;
            }

            // The session user's contact address receives the email. When it has none, the first
            // user returned for the same provider id takes its place, and First() throws if that
            // list is empty.
            var usuario = (tbl_UsuarioProveedorComprador)Session["nombresUsuario"];
            if (string.IsNullOrEmpty(usuario.usrpc_correo_contacto))
            {
                string usuariojson = cl.getUsuariosProveedorCompradorPorIdProveedor(usuario.usrpc_numero_idproveedor);
                usuario = JsonConvert.DeserializeObject<List<tbl_UsuarioProveedorComprador>>(usuariojson).First();
            }

            // ddlComprador's selected value is passed as the cédula key, and the deserialized
            // employee's Email becomes the second address given to EnviarCorreo.
            string responsable = cl.getDatosEmpleadoPorCedula(ddlComprador.SelectedValue);
            Usuario responsablejson = JsonConvert.DeserializeObject<Usuario>(responsable); ;
            string msj = "";

            // The request object taken from session is changed in place; every later assignment in
            // this handler writes to this same object before it is passed to getUpdatePoducto.
            tbl_SolicitudArticulos solicitudInsert = (tbl_SolicitudArticulos)Session["Solicitud"];

            vta_CreacionProductos vistasol = JsonConvert.DeserializeObject<List<vta_CreacionProductos>>(cl.GetVta_CreacionProductosByIdSolicitud(solicitudInsert.sa_idsolicitud)).FirstOrDefault();

            // The provider's commercial name fills the @nombreComercial placeholder of the
            // template below.
            Proveedor p = JsonConvert.DeserializeObject<Proveedor>(cl.getProveedorById(solicitudInsert.sa_numero_idproveedor));
            /*Envio correo*/
            string Empleado = Session["Empleado"].ToString();

            // Session "Empleado" holds an employee as JSON text; its first and last names, joined
            // by a space, form the @firma signature.
            Usuario oUsuario = JsonConvert.DeserializeObject<Usuario>(Empleado);
            CorreoOffice365 email = new CorreoOffice365();
            // Placeholders are replaced in the template text. The provider name, the reason and
            // the product description are HTML-encoded first so any markup typed into them shows
            // as text. The request id and the signature go in unchanged.
            string msn = email.getMsn("DevolucionSolicitudAquisiciones.html");
            msn = msn.Replace("@nombreComercial", HttpUtility.HtmlEncode(p.nombre_comercial));
            msn = msn.Replace("@nroSolicitud", solicitudInsert.sa_idsolicitud);
            msn = msn.Replace("@motivo", HttpUtility.HtmlEncode(txtMensajeDevolver.Text));
            msn = msn.Replace("@nombreProd", HttpUtility.HtmlEncode(solicitudInsert.sa_descripcion));
            msn = msn.Replace("@firma", oUsuario.Nombre + " " + oUsuario.Apellido);

            // The email is sent only after the product update below returns "OK".
            solicitudInsert.sa_estado = "DEVUELTO";
            // Both state fields are set before the try block, so they are already on the session
            // object even if a later step throws.
            solicitudInsert.sa_estado_administrador = "DEVUELTO ADQUISICION";
            try
            {
                solicitudInsert.sa_mensajeDevuelto = txtMensajeDevolver.Text;
                // Radio lists store "1" for yes; any other value, including no selection (an empty
                // SelectedValue), is stored as false.
                solicitudInsert.sa_producto_nuevo = rbNuevo.SelectedValue.Equals("1") ? true : false;
                if (rbReactivacion.SelectedValue.Equals("1"))
                {
                    solicitudInsert.sa_reactivacion_producto = true;
                }
                else
                {
                    solicitudInsert.sa_reactivacion_producto = false;
                }
                solicitudInsert.sa_codigo = txtCodigo.Text;
                solicitudInsert.sa_reemplazo_herencia = rbReemplazoHerencia.SelectedValue.Equals("1") ? true : false;
                solicitudInsert.sa_codigo_reemplazo = txtCodigoReemplazo.Text;
                // "-1" is the placeholder item of ddlDivision and ddlAdquisicion; choosing it
                // stores an empty string instead of the placeholder.
                if (!ddlDivision.SelectedValue.Equals("-1"))
                solicitudInsert.sa_division = ddlDivision.SelectedValue;
                else
                solicitudInsert.sa_division = "";

                if (!ddlAdquisicion.SelectedValue.Equals("-1"))
                    solicitudInsert.sa_adquisicion = ddlAdquisicion.SelectedValue;
                else
                    solicitudInsert.sa_adquisicion = "";

                solicitudInsert.sa_venta_fraccion = rbVenta.SelectedValue.Equals("1") ? true : false;
                // A division value holds three dash-separated parts: for example "01-05-12" gives
                // company "01", line "05" and class "12". Without a real division the three li_
                // fields are cleared, so values from an earlier edit of the same session object do
                // not remain.
                if (!ddlDivision.SelectedValue.Equals("-1"))
                {
                    string[] datos = ddlDivision.SelectedValue.Split('-');

                    solicitudInsert.li_compania = datos[0];
                    solicitudInsert.li_linea = datos[1];
                    solicitudInsert.li_clase = datos[2];
                }
                else
                {
                    solicitudInsert.li_compania = "";
                    solicitudInsert.li_linea = "";
                    solicitudInsert.li_clase = "";

                }

                //Consulto las sucursales y se busca por los restriccciones
                List<VSucursal> sucursaljson = JsonConvert.DeserializeObject<List<VSucursal>>(cl.getVSucursal());
                //Limpio los antiguos con esto, y reemplazo con los mismos o los nuevos
                cl.limpiarRestriccionesBySolicitud(solicitudInsert.sa_idsolicitud);
                // Restrictions are replaced, not merged: the call above clears the rows for this
                // request, and each selected list item is written again. An item value such as
                // "01-003" yields company "01" and branch "003"; unselected items leave no row.
                // This runs before getUpdatePoducto, so the rows are rewritten whatever that call
                // answers.
                foreach (ListItem item in lbRestricciones.Items)
                {
                    if (item.Selected)
                    {
                        tbl_SolicitudArticulosRestricciones Restricciones = new tbl_SolicitudArticulosRestricciones();

                        string[] datos = item.Value.Split('-');

                        Restricciones.sar_idsolicitud = solicitudInsert.sa_idsolicitud;
                        Restricciones.sar_compania = datos[0];
                        Restricciones.sar_sucursal = datos[1];

                        cl.guardarRestricciones(Restricciones);
                    }
                }

                // The request, already carrying its new state, and the return reason are passed on
                // before the update call, so this runs even when the update later answers
                // something other than "OK".
                guardarLogEstados(solicitudInsert, solicitudInsert.sa_mensajeDevuelto);

                // getCodigoBarras builds the second argument from the ltsCodigoEan13 items and
                // this request id; the string answer decides between the email path and the error
                // alert.
                var actualizarproducto = cl.getUpdatePoducto(solicitudInsert, getCodigoBarras(ltsCodigoEan13.Items, solicitudInsert.sa_idsolicitud));
                // Only the exact result "OK" sends the email and shows the success alert and
                // redirect. Any other result reports a save error.
                if (actualizarproducto.Equals("OK"))
                {                              

                    // Arguments in order: the supplier user's contact address, the address of the
                    // buyer chosen in ddlComprador, a fixed mailbox, the subject, the filled
                    // template and an empty final argument.
                    email.EnviarCorreo(usuario.usrpc_correo_contacto,
                                                        responsablejson.Email,
                                                        "adquisiciones@portal.example",
                                       "Solicitud devuelta adquisiciones",
                                                        msn, "");
                    msj = "Solicitud devuelta.";
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "alerta", "alerta('" + msj + "', 'AdquisicionesProductosPendientes.aspx');", true);                    
                }
                else
                {
                    msj = "Error al guardar.";
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + msj + "');", true);
                }
            }
            catch (Exception ex)
            {
                // Exceptions from a division or restriction value with too few dash parts, from
                // the restriction calls, from the update or from the mail send all land here,
                // after the earlier steps have already run. If EnviarCorreo throws after an "OK"
                // update, the request is already saved but the user sees the save error.
                msj = "Error al guardar.";
                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + msj + "');", true);
            }
        }

        /// <summary>
        /// Mirrors the return handler for rejection, with the same reason check, user and buyer
        /// lookup, classification copy and restriction rewrite. It uses the rejection template, the
        /// "RECHAZADO" states and sa_mensajeRechazado as the stored reason.
        /// </summary>
        protected void btnConfirmarRechazar_ServerClick(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtMensajeRechazar.Text))
            {                
                string mensaje = "Debe ingresar un motivo por el cual se rechaza la solicitud.";
                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + mensaje + "');", true);
                // Distinct keys again let both the alert and the reopen of #modalRechazar reach
                // the page.
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " $('#modalRechazar').modal('show');", true);
                return;
            }

            // As in the return flow, a session user without a contact address is replaced by the
            // first user listed for its provider id.
            var usuario = (tbl_UsuarioProveedorComprador)Session["nombresUsuario"];

            if (string.IsNullOrEmpty(usuario.usrpc_correo_contacto))
            {
                string usuariojson = cl.getUsuariosProveedorCompradorPorIdProveedor(usuario.usrpc_numero_idproveedor);
                usuario = JsonConvert.DeserializeObject<List<tbl_UsuarioProveedorComprador>>(usuariojson).First();
            }

            string responsable = cl.getDatosEmpleadoPorCedula(ddlComprador.SelectedValue);
            Usuario responsablejson = JsonConvert.DeserializeObject<Usuario>(responsable); ;
            string msj = "";

            tbl_SolicitudArticulos solicitudInsert = (tbl_SolicitudArticulos)Session["Solicitud"];

            vta_CreacionProductos vistasol = JsonConvert.DeserializeObject<List<vta_CreacionProductos>>(cl.GetVta_CreacionProductosByIdSolicitud(solicitudInsert.sa_idsolicitud)).FirstOrDefault();

            Proveedor p = JsonConvert.DeserializeObject<Proveedor>(cl.getProveedorById(solicitudInsert.sa_numero_idproveedor));
            /*Envio correo*/
            string Empleado = Session["Empleado"].ToString();

            Usuario oUsuario = JsonConvert.DeserializeObject<Usuario>(Empleado);
            CorreoOffice365 email = new CorreoOffice365();
            // The rejection template receives the same five placeholders as the return template,
            // with the same HTML encoding of provider name, reason and description.
            string msn = email.getMsn("RechazoSolicitudAquisiciones.html");
            msn = msn.Replace("@nombreComercial", HttpUtility.HtmlEncode(p.nombre_comercial));
            msn = msn.Replace("@nroSolicitud", solicitudInsert.sa_idsolicitud);
            msn = msn.Replace("@motivo", HttpUtility.HtmlEncode(txtMensajeRechazar.Text));
            msn = msn.Replace("@nombreProd", HttpUtility.HtmlEncode(solicitudInsert.sa_descripcion));            
            msn = msn.Replace("@firma", oUsuario.Nombre + " " + oUsuario.Apellido);
            string Cc = usuario.usrpc_correo_contacto;
            string Responsable = responsablejson.Email;
            // As in the return flow, the email goes out only after the save returns "OK".
            solicitudInsert.sa_estado = "RECHAZADO";
            solicitudInsert.sa_estado_administrador = "RECHAZADO ADQUISICION";
            try
            {
                solicitudInsert.sa_mensajeRechazado = txtMensajeRechazar.Text;
                solicitudInsert.sa_producto_nuevo = rbNuevo.SelectedValue.Equals("1") ? true : false;
                // A ternary is used for reactivation here, with the same result as the if/else in
                // the return handler: "1" gives true, anything else false.
                solicitudInsert.sa_reactivacion_producto = rbReactivacion.SelectedValue.Equals("1") ? true : false;
                solicitudInsert.sa_reemplazo_herencia = rbReemplazoHerencia.SelectedValue.Equals("1") ? true : false;
                solicitudInsert.sa_codigo_reemplazo = txtCodigoReemplazo.Text;
                solicitudInsert.sa_codigo = txtCodigo.Text;
                if (!ddlDivision.SelectedValue.Equals("-1"))
                solicitudInsert.sa_division = ddlDivision.SelectedValue;
                else
                solicitudInsert.sa_division = "";

                if (!ddlAdquisicion.SelectedValue.Equals("-1"))
                    solicitudInsert.sa_adquisicion = ddlAdquisicion.SelectedValue;
                else
                    solicitudInsert.sa_adquisicion = "";

                solicitudInsert.sa_venta_fraccion = rbVenta.SelectedValue.Equals("1") ? true : false;
                // The division split follows the same three-part company, line and class layout as
                // in the return flow, and the "-1" placeholder clears all three.
                if (!ddlDivision.SelectedValue.Equals("-1"))
                {
                    string[] datos = ddlDivision.SelectedValue.Split('-');

                    solicitudInsert.li_compania = datos[0];
                    solicitudInsert.li_linea = datos[1];
                    solicitudInsert.li_clase = datos[2];
                }
                else
                {
                    solicitudInsert.li_compania = "";
                    solicitudInsert.li_linea = "";
                    solicitudInsert.li_clase = "";
                }

                //Consulto las sucursales y se busca por los restriccciones
                List<VSucursal> sucursaljson = JsonConvert.DeserializeObject<List<VSucursal>>(cl.getVSucursal());
                //Limpio los antiguos con esto, y reemplazo con los mismos o los nuevos
                cl.limpiarRestriccionesBySolicitud(solicitudInsert.sa_idsolicitud);
                // Restriction rows for this request are cleared and rewritten from the selected
                // items before the update call, so they change even if the update fails.
                foreach (ListItem item in lbRestricciones.Items)
                {
                    if (item.Selected)
                    {
                        tbl_SolicitudArticulosRestricciones Restricciones = new tbl_SolicitudArticulosRestricciones();

                        string[] datos = item.Value.Split('-');

                        Restricciones.sar_idsolicitud = solicitudInsert.sa_idsolicitud;
                        Restricciones.sar_compania = datos[0];
                        Restricciones.sar_sucursal = datos[1];

                        cl.guardarRestricciones(Restricciones);
                    }
                }

                // Called with the rejection reason before the update, so it runs whatever the
                // update answers.
                guardarLogEstados(solicitudInsert, solicitudInsert.sa_mensajeRechazado);

                var actualizarproducto = cl.getUpdatePoducto(solicitudInsert, getCodigoBarras(ltsCodigoEan13.Items, solicitudInsert.sa_idsolicitud));
                // As in the return flow, anything other than "OK" reports a save error.
                if (actualizarproducto.Equals("OK"))
                {
                    // Same address order as the return email; only the subject and template
                    // differ.
                    email.EnviarCorreo(usuario.usrpc_correo_contacto,
                                                        responsablejson.Email, 
                                                        "adquisiciones@portal.example",
                                                        "Solicitud rechazada adquisiciones" , 
                                                        msn, "");
                    msj = "Solicitud rechazada.";
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "alerta", "alerta('" + msj + "', 'AdquisicionesProductosPendientes.aspx');", true);                    
                }
                else
                {
                    msj = "Error al guardar.";
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + msj + "');", true);
                }
            }
            catch (Exception ex)
            {
                msj = "Error al guardar.";
                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + msj + "');", true);
            }
        }

        /// <summary>
        /// Runs the "descripcionArt" group every time and each tab's group only while that tab is
        /// enabled, so required fields on disabled tabs never block the save. Page.IsValid is false
        /// when any validator on the page reports invalid, including those just run.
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

            if (Page.IsValid)
            {
                var msj = "";
                // Parciales is called only after validation passes; the success alert is
                // registered after it returns, so an exception inside it means no alert is
                // registered.
                Parciales();
                msj = "Datos guardados.";
                // On success the second argument of alerta is ComiteProductosPendientes.aspx.
                ScriptManager.RegisterStartupScript(this, this.GetType(), "alerta", "alerta('" + msj + "', 'ComiteProductosPendientes.aspx');", true);
            }
            else
            {
                var msj = "Estimado Usuario, complete los campos requeridos.";
                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + msj + "');", true);
            }
        }

        /// <summary>
        /// Collapses the level tree before opening its modal, so the picker opens with every node
        /// closed whatever was expanded before.
        /// </summary>
        protected void btnAsignar_Click(object sender, EventArgs e)
        {
            tvNiveles.CollapseAll();
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " $('#modalNiveles').modal('show');", true);
        }

        /// <summary>
        /// Recursive builder: each row whose cna_codPadre equals the parent's cna_codNivel becomes
        /// a child node with cna_codNivel as its value, and then receives its own children the same
        /// way. A row with no children ends that branch. For example, a parent with code 10 and
        /// three rows whose parent code is 10 gives three child nodes, in list order.
        /// </summary>
        public void getHijos(List<AI_CategoriaNivel2Articulo> ls, AI_CategoriaNivel2Articulo padre, TreeNode arbol)
        {
            // FindAll scans the whole list for every node visited, so building the tree costs
            // about rows times nodes comparisons.
            var hijos = ls.FindAll(x => x.cna_codPadre.Equals(padre.cna_codNivel));
            if (hijos.Count != 0)
            {
                foreach (var x in hijos)
                {
                    TreeNode auxNodo = new TreeNode();
                    // The text starts with the row's own level number followed by ".-";
                    // agregarIndices later puts the parents' numbers in front of it.
                    auxNodo.Text = x.cna_numeroNivel + ".-" + x.cna_descripcion;
                    auxNodo.Value = x.cna_codNivel.ToString();
                    x.cna_descripcion = x.cna_descripcion;
                    arbol.ChildNodes.Add(auxNodo); //Coloco su nodo hijo
                    getHijos(ls, x, auxNodo);
                }
            }
        }

        /// <summary>
        /// Reads the parent's text as it is at call time, so the result depends on whether the
        /// parent was already prefixed; a node without a parent keeps its text.
        /// </summary>
        public void agregarIndices(TreeNode nodo)
        {
            TreeNode padre = nodo.Parent;
            if (padre != null)
            {
                // Prefixes the node with everything before the first dash of its parent's
                // already-prefixed text. Parents are handled before their children, so the numbers
                // build up. For example, "1.- Niveles Torrarex" gives "1."; a child "2.-Frutas"
                // becomes "1.2.-Frutas"; its child "3.-Citricos" becomes "1.2.3.-Citricos".
                nodo.Text = padre.Text.Split('-')[0] + nodo.Text;
            }
        }

        /// <summary>
        /// Pre-order walk over the children of raiz: each child is prefixed before the walk
        /// descends into it, so agregarIndices always reads a fully prefixed parent. raiz itself is
        /// never prefixed, and a second walk over the same tree would add the prefixes again.
        /// </summary>
        public void recorrerArbol(TreeNode raiz)
        {
            TreeNodeCollection auxr = raiz.ChildNodes;
            if (auxr.Count > 0)
            {
                foreach (TreeNode indi in auxr)
                {
                    agregarIndices(indi);
                    recorrerArbol(indi);
                }
            }
        }

        /// <summary>
        /// Depth-first search below raiz for a node whose Value equals value, and raiz itself is
        /// not compared. The search does not stop at a match, so with duplicate values respuesta
        /// ends as the last match in pre-order, and it keeps the caller's value when nothing
        /// matches.
        /// </summary>
        public void buscarNodoPorValue(TreeNode raiz, string value, ref TreeNode respuesta)
        {
            TreeNodeCollection auxr = raiz.ChildNodes;
            if (auxr.Count > 0)
            {
                foreach (TreeNode indi in auxr)
                {
                    if (indi.Value.Equals(value))
                    {
                        respuesta = indi;
                    }
                    buscarNodoPorValue(indi, value, ref respuesta);
                }
            }
        }

        /// <summary>
        /// Builds the level tree: it fetches the flat category list, takes the row with
        /// cna_codPadre 0 as the root and hangs its descendants under a new empty node. It adds
        /// that node to tvNiveles, then sets the root's text and value and numbers the tree.
        /// </summary>
        public void cargarNiveles()
        {
            string AI_CategoriaNivel2Articulojson = cl.getAI_CategoriaNivel2Articulo();
            //Se cargan de manera recursiva
            List<AI_CategoriaNivel2Articulo> aux = JsonConvert.DeserializeObject<List<AI_CategoriaNivel2Articulo>>(AI_CategoriaNivel2Articulojson);
            //La descripción del padre, es distinta
            aux.FirstOrDefault(x => x.cna_codPadre.Equals(0)).cna_descripcion = "1.-" + aux.FirstOrDefault(x => x.cna_codPadre.Equals(0)).cna_descripcion;
            TreeNode auxNodo = new TreeNode();
            //Llamada recursiva desde el primer nodo padre
            getHijos(aux, aux.FirstOrDefault(x => x.cna_codPadre.Equals(0)), auxNodo);
            // This node is the one later addressed as Nodes[0], so that index is only the new root
            // while tvNiveles had no nodes before this call.
            tvNiveles.Nodes.Add(auxNodo); //Primer nodo
            tvNiveles.CollapseAll();
            // Collapsing everything and then expanding only the root shows just the first level of
            // categories.
            tvNiveles.Nodes[0].Expand();
            // The root's text must be set before recorrerArbol runs: children take the part before
            // the first dash, "1.", as their prefix. With the empty text the node has until now,
            // Split('-')[0] would be empty and no prefix would be added.
            tvNiveles.Nodes[0].Text = "1.- Niveles Torrarex";
            // The root carries the root row's cna_codNivel as its value, so selecting it yields
            // that id like any other node.
            tvNiveles.Nodes[0].Value = aux.FirstOrDefault(x => x.cna_codPadre.Equals(0)).cna_codNivel.ToString();
            tvNiveles.ExpandImageUrl = "images/open.png";
            tvNiveles.CollapseImageUrl = "images/close.png";
            tvNiveles.NoExpandImageUrl = "images/doc.png";
            tvNiveles.ShowExpandCollapse = true;
            recorrerArbol(tvNiveles.Nodes[0]);
        }

        /// <summary>
        /// Shows the selected node's numbered text in lblNivel and resets the red color that
        /// btnGuardarCodificacion sets when no level was chosen. btnGuardarCodificacion reads this
        /// label text to decide whether a level was picked.
        /// </summary>
        protected void tvNiveles_SelectedNodeChanged(object sender, EventArgs e)
        {
            lblNivel.ForeColor = Color.Black;
            lblNivel.Text = "Nivel: " + tvNiveles.SelectedNode.Text;
        }

        /// <summary>
        /// Saves the current wizard step's fields into the session request and calls
        /// getUpdatePoducto; only a failure produces a message, and a successful save registers no
        /// script.
        /// </summary>
        protected void btnSiguienteView_Click(object sender, EventArgs e)
        {
            // Cleared first so a message from an earlier attempt does not remain once the date is
            // given or the product type no longer needs it.
            lblFechaCaducidadDistri.Text = "";
            // For these three product types, compared by displayed text and not by value, an empty
            // distribution date stops the step before anything is saved.
            if (ddlProducto.SelectedItem.Text.Equals("MEDICAMENTOS") ||
                ddlProducto.SelectedItem.Text.Equals("PRODUCTOS NATURALES") ||
                ddlProducto.SelectedItem.Text.Equals("HOMEOPATICOS"))
            {
                if (string.IsNullOrEmpty(txtFechaDistribucion.Text))
                {
                    lblFechaCaducidadDistri.Text = "Campo obligatorio.";
                    return;
                }
            }
            try
            {
                tbl_SolicitudArticulos solicitudInsert = (tbl_SolicitudArticulos)Session["Solicitud"];
                string msj = "";
                //Seco 1
                solicitudInsert.sa_id_familia = Convert.ToInt32(ddlFamilia.SelectedValue);
                solicitudInsert.sa_modelo = txtModelo.Text;
                solicitudInsert.sa_empaque = Convert.ToInt32(ddlEmpaque.SelectedValue);
                solicitudInsert.sa_cantidad_empaque = Convert.ToInt32(txtCantidad.Text);
                solicitudInsert.sa_id_tipo = Convert.ToInt32(ddlTipo.SelectedValue);
                solicitudInsert.sa_id_consumidor = Convert.ToInt32(ddlConsumidor.SelectedValue);

                //Seco 2
                solicitudInsert.sa_deducible = ddlDeducible.SelectedValue;
                solicitudInsert.sa_id_via_administracion = Convert.ToInt32(ddlviaAdministracion.SelectedValue);
                solicitudInsert.sa_codigo_msp = txtCodigoATC.Text;
                solicitudInsert.sa_descripcion_cum_msp = txtdescripcionMSP.Text;
                solicitudInsert.sa_cum_rs = txtCumRS.Text;
                //Seco 3
                solicitudInsert.sa_autorizacion_distribucion = txtAutorizacion.Text;
                DateTime fec;
                // Text that does not parse as a date, including empty text, is stored as null.
                if (DateTime.TryParse(txtFechaDistribucion.Text, out fec))
                {
                    solicitudInsert.sa_caducidad_distribucion = fec;
                }
                else
                {
                    solicitudInsert.sa_caducidad_distribucion = null;
                }
                
                // Three-state mapping: no selection stores null, "1" stores true and any other
                // value false.
                if (string.IsNullOrEmpty(rbVadecum.SelectedValue))
                    solicitudInsert.sa_vadecum = null;
                else
                    solicitudInsert.sa_vadecum = rbVadecum.SelectedValue.Equals("1") ? true : false;
                if (string.IsNullOrEmpty(rbVirtual.SelectedValue))
                    solicitudInsert.sa_es_virtual = null;
                else
                    solicitudInsert.sa_es_virtual = rbVirtual.SelectedValue.Equals("1") ? true : false;
                if (string.IsNullOrEmpty(rbServicio.SelectedValue))
                    solicitudInsert.sa_es_servicio = null;
                else
                    solicitudInsert.sa_es_servicio = rbServicio.SelectedValue.Equals("1") ? true : false;

                //****  SECCIÓN 4  *******
                if (!string.IsNullOrEmpty(tvNiveles.SelectedValue))
                {
                    // The selected node's value is the cna_codNivel set by getHijos or
                    // cargarNiveles; without a selected node level 0 is stored.
                    solicitudInsert.sa_id_nivel = Convert.ToInt32(tvNiveles.SelectedValue);
                }
                else
                {
                    solicitudInsert.sa_id_nivel = 0;
                }

                // Se guardan los 4 campos de los factores de venta POS y distribución.            
                if (!ddlVentaPos.SelectedValue.Equals("-1"))
                {
                    // The "-1" placeholder of both factor dropdowns is stored as 0, as are empty
                    // quantity boxes: no POS factor chosen with quantity "12" stores 0 and 12.
                    solicitudInsert.sa_fac_venta_pos = Convert.ToInt32(ddlVentaPos.SelectedValue);
                }
                else
                {
                    solicitudInsert.sa_fac_venta_pos = 0;
                }

                if (!string.IsNullOrEmpty(txtcantidadVentaPos.Text))
                {
                    solicitudInsert.sa_cantidad_fac_venta_pos = Convert.ToInt32(txtcantidadVentaPos.Text);
                }
                else
                {
                    solicitudInsert.sa_cantidad_fac_venta_pos = 0;
                }

                if (!ddlfactorDistribucion.SelectedValue.Equals("-1"))
                {
                    solicitudInsert.sa_fac_distribucion = Convert.ToInt32(ddlfactorDistribucion.SelectedValue);
                }
                else
                {
                    solicitudInsert.sa_fac_distribucion = 0;
                }

                if (!string.IsNullOrEmpty(txtcantidadFactorDistribucion.Text))
                {
                    solicitudInsert.sa_cantidad_fac_distribucion = Convert.ToInt32(txtcantidadFactorDistribucion.Text);
                }
                else
                {
                    solicitudInsert.sa_cantidad_fac_distribucion = 0;
                }
                // A result other than "OK", or any exception, reports a save error.
                var actualizarproducto = cl.getUpdatePoducto(solicitudInsert, getCodigoBarras(ltsCodigoEan13.Items, solicitudInsert.sa_idsolicitud));
                // Only a non-"OK" answer is reported; on "OK" this handler registers no script.
                if (!actualizarproducto.Equals("OK"))
                {
                    msj = "Error al guardar.";
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + msj + "');", true);
                }
            }
            catch (Exception ex)
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('Error al guardar.');", true);
            }
        }

        /// <summary>
        /// Backward step: saves the same fields as the forward step without the distribution date
        /// check and does not inspect the update answer, so only an exception produces a message.
        /// </summary>
        protected void btnAnteriorView_Click(object sender, EventArgs e)
        {
            try {
                tbl_SolicitudArticulos solicitudInsert = (tbl_SolicitudArticulos)Session["Solicitud"];
                string msj = "";
                //Seco 1
                solicitudInsert.sa_id_familia = Convert.ToInt32(ddlFamilia.SelectedValue);
                solicitudInsert.sa_modelo = txtModelo.Text;
                solicitudInsert.sa_empaque = Convert.ToInt32(ddlEmpaque.SelectedValue);
                solicitudInsert.sa_cantidad_empaque = Convert.ToInt32(txtCantidad.Text);
                solicitudInsert.sa_id_tipo = Convert.ToInt32(ddlTipo.SelectedValue);
                solicitudInsert.sa_id_consumidor = Convert.ToInt32(ddlConsumidor.SelectedValue);

                //Seco 2
                solicitudInsert.sa_deducible = ddlDeducible.SelectedValue;
                solicitudInsert.sa_id_via_administracion = Convert.ToInt32(ddlviaAdministracion.SelectedValue);
                solicitudInsert.sa_codigo_msp = txtCodigoATC.Text;
                solicitudInsert.sa_descripcion_cum_msp = txtdescripcionMSP.Text;
                solicitudInsert.sa_cum_rs = txtCumRS.Text;
                //Seco 3
                solicitudInsert.sa_autorizacion_distribucion = txtAutorizacion.Text;
                // As in the forward step, an empty date is stored as null, and an unselected tree
                // node or an empty factor quantity as 0.
                DateTime fec;
                solicitudInsert.sa_caducidad_distribucion = DateTime.TryParse(txtFechaDistribucion.Text, out fec) ? (DateTime?)fec : null;

                // Here no selection maps to false rather than null as in the forward step, because
                // an empty SelectedValue does not equal "1".
                solicitudInsert.sa_vadecum = rbVadecum.SelectedValue.Equals("1") ? true : false;
                solicitudInsert.sa_id_nivel = string.IsNullOrEmpty(tvNiveles.SelectedValue) ? 0 : Convert.ToInt32(tvNiveles.SelectedValue);
                solicitudInsert.sa_es_virtual = rbVirtual.SelectedValue.Equals("1") ? true : false;
                solicitudInsert.sa_es_servicio = rbServicio.SelectedValue.Equals("1") ? true : false;

                // Se guardan los 4 campos de los factores de venta POS y distribución.
                solicitudInsert.sa_fac_venta_pos = Convert.ToInt32(ddlVentaPos.SelectedValue);
                solicitudInsert.sa_cantidad_fac_venta_pos = string.IsNullOrEmpty(txtcantidadVentaPos.Text) ? 0 : Convert.ToInt32(txtcantidadVentaPos.Text);
                solicitudInsert.sa_fac_distribucion = Convert.ToInt32(ddlfactorDistribucion.SelectedValue);
                solicitudInsert.sa_cantidad_fac_distribucion = string.IsNullOrEmpty(txtcantidadFactorDistribucion.Text) ? 0 : Convert.ToInt32(txtcantidadFactorDistribucion.Text);

                var actualizarproducto = cl.getUpdatePoducto(solicitudInsert, getCodigoBarras(ltsCodigoEan13.Items, solicitudInsert.sa_idsolicitud));
            }
            catch (Exception ex) {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('Error al guardar.');", true);
            }
        }

        /// <summary>
        /// Saves the coding step: requires a chosen level, copies all sections into the session
        /// request and, on "OK", passes CodificacionProductosPendientes.aspx to alerta.
        /// </summary>
        protected void btnGuardarCodificacion_Click(object sender, EventArgs e)
        {
            lblNivel.ForeColor = Color.Black;
            if (Page.IsValid)
            {
                tbl_SolicitudArticulos solicitudInsert = (tbl_SolicitudArticulos)Session["Solicitud"];

                string msj = "";
                // A level counts as missing when lblNivel still shows the bare "Nivel: " prefix or
                // the earlier warning text; tvNiveles_SelectedNodeChanged replaces both with the
                // node text. This check reads the label, not the tree's selection.
                if (lblNivel.Text.Equals("Nivel: ") || lblNivel.Text.Equals("Seleccione un nivel."))
                {
                    lblNivel.ForeColor = Color.Red;
                    lblNivel.Text = "Seleccione un nivel.";
                    msj = "Estimado usuario, complete los campos requeridos.";
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + msj + "');", true);
                }
                else
                {
                    //****  SECCIÓN 4  *******
                    if (!string.IsNullOrEmpty(tvNiveles.SelectedValue))
                    {
                        solicitudInsert.sa_id_nivel = Convert.ToInt32(tvNiveles.SelectedValue);
                    }
                    else
                    {
                        solicitudInsert.sa_id_nivel = 0;
                    }

                    //Aqui coloca los valores por secciones *************
                    //Seccion 1
                    solicitudInsert.sa_id_familia = Convert.ToInt32(ddlFamilia.SelectedValue);
                    solicitudInsert.sa_modelo = txtModelo.Text;
                    solicitudInsert.sa_empaque = Convert.ToInt32(ddlEmpaque.SelectedValue);
                    // As in the step handlers, text that is not a whole number throws here, but
                    // this handler has no catch, so the exception is not turned into the error
                    // alert.
                    solicitudInsert.sa_cantidad_empaque = Convert.ToInt32(txtCantidad.Text);
                    solicitudInsert.sa_id_tipo = Convert.ToInt32(ddlTipo.SelectedValue);
                    solicitudInsert.sa_id_consumidor = Convert.ToInt32(ddlConsumidor.SelectedValue);

                    //Seccion 2
                    solicitudInsert.sa_deducible = ddlDeducible.SelectedValue;
                    solicitudInsert.sa_id_via_administracion = Convert.ToInt32(ddlviaAdministracion.SelectedValue);
                    solicitudInsert.sa_codigo_msp = txtCodigoATC.Text;
                    solicitudInsert.sa_descripcion_cum_msp = txtdescripcionMSP.Text;
                    solicitudInsert.sa_cum_rs = txtCumRS.Text;

                    //Seccion 3
                    solicitudInsert.sa_autorizacion_distribucion = txtAutorizacion.Text;
                    // An empty or unreadable date is stored as null, as in the forward step.
                    DateTime fec;
                    solicitudInsert.sa_caducidad_distribucion = DateTime.TryParse(txtFechaDistribucion.Text, out fec) ? (DateTime?)fec : null;
                    
                    // Same three-state mapping as the forward step: no selection is null, "1" is
                    // true, anything else false.
                    if (string.IsNullOrEmpty(rbVadecum.SelectedValue))
                        solicitudInsert.sa_vadecum = null;
                    else
                        solicitudInsert.sa_vadecum = rbVadecum.SelectedValue.Equals("1") ? true : false;
                    if (string.IsNullOrEmpty(rbVirtual.SelectedValue))
                        solicitudInsert.sa_es_virtual = null;
                    else
                        solicitudInsert.sa_es_virtual = rbVirtual.SelectedValue.Equals("1") ? true : false;

                    if (string.IsNullOrEmpty(rbServicio.SelectedValue))
                        solicitudInsert.sa_es_servicio = null;
                    else
                        solicitudInsert.sa_es_servicio = rbServicio.SelectedValue.Equals("1") ? true : false;

                    // Se guardan los 4 campos de los factores de venta POS y distribución.            
                    if (!string.IsNullOrEmpty(tvNiveles.SelectedValue))
                    {
                        solicitudInsert.sa_id_nivel = Convert.ToInt32(tvNiveles.SelectedValue);
                    }
                    else
                    {
                        solicitudInsert.sa_id_nivel = 0;
                    }

                    // The "-1" placeholder and empty quantities map to 0, matching the forward
                    // step.
                    if (!ddlVentaPos.SelectedValue.Equals("-1"))
                    {
                        solicitudInsert.sa_fac_venta_pos = Convert.ToInt32(ddlVentaPos.SelectedValue);
                    }
                    else
                    {
                        solicitudInsert.sa_fac_venta_pos = 0;
                    }

                    if (!string.IsNullOrEmpty(txtcantidadVentaPos.Text))
                    {
                        solicitudInsert.sa_cantidad_fac_venta_pos = Convert.ToInt32(txtcantidadVentaPos.Text);
                    }
                    else
                    {
                        solicitudInsert.sa_cantidad_fac_venta_pos = 0;
                    }

                    if (!ddlfactorDistribucion.SelectedValue.Equals("-1"))
                    {
                        solicitudInsert.sa_fac_distribucion = Convert.ToInt32(ddlfactorDistribucion.SelectedValue);
                    }
                    else
                    {
                        solicitudInsert.sa_fac_distribucion = 0;
                    }

                    if (!string.IsNullOrEmpty(txtcantidadFactorDistribucion.Text))
                    {
                        solicitudInsert.sa_cantidad_fac_distribucion = Convert.ToInt32(txtcantidadFactorDistribucion.Text);
                    }
                    else
                    {
                        solicitudInsert.sa_cantidad_fac_distribucion = 0;
                    }

                    var actualizarproducto = cl.getUpdatePoducto(solicitudInsert, getCodigoBarras(ltsCodigoEan13.Items, solicitudInsert.sa_idsolicitud));
                    // Only the exact answer "OK" counts as saved; any other answer shows the save
                    // error.
                    if (actualizarproducto.Equals("OK"))
                    {
                        msj = "Datos guardados";
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "alerta", "alerta('" + msj + "', 'CodificacionProductosPendientes.aspx');", true);
                    }
                    else
                    {
                        msj = "Error al guardar.";
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + msj + "');", true);
                    }
                }
            }
            else
            {
                // Reached when any validator on the page is invalid; the level check above does
                // not run in that case.
                var msj = "Estimado Usuario, complete los campos requeridos.";
                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", "error1('" + msj + "');", true);
            }

        }
    }
}
