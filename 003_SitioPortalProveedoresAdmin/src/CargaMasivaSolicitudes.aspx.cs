/*
 * Serves a page where a supplier bulk-creates product requests from a spreadsheet. It builds a
 * downloadable Excel template whose dropdowns are filled from web-service lookup lists. It then
 * reads an uploaded file back and checks every cell of each row against the same lookups and
 * against length or number rules. The upload handler saves the file under a temporary name,
 * fetches the next request id and all lookup lists, and hands them to
 * validacionCargaMasivaSolicitud, which returns accepted requests and row errors as two JSON
 * strings. Accepted requests wait in session under "solcitudesCargaMasiva" until the user picks a
 * buyer, confirms in a modal and saves one request at a time, stopping at the first refusal; the
 * buyer dropdown's "-1" entry is the "nothing chosen" marker that the upload, confirm and save
 * handlers check and cancelar restores.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing;

using Entidades;

using System.Web.UI.HtmlControls;
using Newtonsoft.Json;

using ClosedXML.Excel;
using System.Threading;
using System.Globalization;
using ExcelDataReader;
using SitioPortalProveedoresAdmin.wcfProveedor;

namespace SitioPortalProveedoresAdmin
{
    public partial class CargaMasivaSolicitudes : System.Web.UI.Page
    {
        /// <summary>
        /// Runs before the master page is applied; ASP.NET accepts a MasterPageFile change only at
        /// this stage or earlier, so every request of this page renders inside MasterPage2.master.
        /// </summary>
        protected void Page_PreInit(object sender, EventArgs e)
        {
            String tipo = Convert.ToString(Session["TipoProductoSeleccionado"]);

         
            MasterPageFile = "MasterPage2.master";


        }
        /// <summary>
        /// Checks the session on every request and fills the buyer dropdown only on the first load;
        /// on postbacks the list and the current selection come back through view state and are not
        /// rebuilt.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            wcfProveedor.IwcfProveedorClient serviceWcfProveedor = new wcfProveedor.IwcfProveedorClient();
            Proveedor proveedor = new Proveedor();

            // Session["Proveedor"] holds the logged-in supplier as a JSON string. When it is
            // missing, the page queues a client-side error call, holds the request thread for 2000
            // ms and then redirects to Login.aspx.
            if (Session["Proveedor"] == null)
            {
                string respuesta = "Sesión caducada";
                String script = "error('" + respuesta + "')";
                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", script, true);
                int dormir = 2000; //espera 2000ms = 2seg
				Thread.Sleep(dormir);

				Response.Redirect("Login.aspx");
            }
            else
            {

                // deserializo el objeto proveedor
                string jsonProveedor = Session["Proveedor"].ToString();
                // The deserialized supplier provides numero_idproveedor, which is the key used to
                // ask the service for the buyers linked to this supplier.
                proveedor = Newtonsoft.Json.JsonConvert.DeserializeObject<Proveedor>(jsonProveedor);


                if (!IsPostBack)
                {
                    // The service returns the buyers as a JSON array; each one becomes a dropdown
                    // entry with numero_idcomprador as value and nombre_comercial as visible text.
                    string compradores = serviceWcfProveedor.getCompradoresProveedor(proveedor.numero_idproveedor);
                    List<tbl_proveedores_compradores> lstComp = JsonConvert.DeserializeObject<List<tbl_proveedores_compradores>>(compradores);

                    ddlComprador.DataSource = lstComp;
                    // The placeholder is added to the same list object already assigned as
                    // DataSource but before DataBind, so it is bound too and ends up as the last
                    // item. Its value "-1" is what the upload, confirm and save handlers read as
                    // "no buyer chosen".
                    tbl_proveedores_compradores o = new tbl_proveedores_compradores();
                    o.nombre_comercial = "--Seleccione--";
                    o.numero_idcomprador = "-1";
                    lstComp.Add(o);
                    ddlComprador.DataValueField = "numero_idcomprador";
                    ddlComprador.DataTextField = "nombre_comercial";
                    ddlComprador.DataBind();
                    // Selects the placeholder by taking the last list element; for example with
                    // three buyers the list has four items and index 3 holds "-1".
                    ddlComprador.SelectedValue = lstComp[lstComp.Count - 1].numero_idcomprador.ToString();

                    // A buyer remembered in session under "CompradorSeleccionado" replaces the
                    // placeholder selection on first load.
                    if (Session["CompradorSeleccionado"] != null)
                    {
                        ddlComprador.SelectedValue = Session["CompradorSeleccionado"].ToString();
                    }
                }

            }
        }

        /// <summary>
        /// Returns true as soon as the input contains any one of the listed punctuation marks,
        /// symbols or digits, so true means the text is rejected. For example "Ana2" returns true
        /// because of '2', "Ana" returns false, and an empty string returns false because no
        /// character is found.
        /// </summary>
        private bool validarCaracteryNumeros(String cadena)
        {
            String caracteresProhibidos = @"\|!#$%&/()=?»«@£§€{}.-;'<>_,1234567890";
            foreach (char c in caracteresProhibidos)
                if (cadena.Contains(c)) return true;
            return false;
        }

        /// <summary>
        /// Normalizes a date string to yyyy-MM-dd or returns the literal "error". The branch is
        /// chosen by length: more than 10 characters fails at once, exactly 10 is read as a full
        /// date, 6 to 9 as a year and month that becomes the first day of that month, and fewer
        /// than 6 fails. Parsing goes through Convert.ToDateTime, so it follows the thread's
        /// current culture.
        /// </summary>
        private String ValidarFecha(String fecha)
        {
            if (fecha.Length > 10) { return "error"; }
            //yyyy/mm/dd = 10 caracteres
            else if (fecha.Length == 10)
            {
                try
                {

                    // A separator in the fifth position means the year comes first, as in
                    // "2023-12-25", and the text is handed to Convert.ToDateTime unchanged.
                    if (fecha[4] == '/' || fecha[4] == '-')
                    {
                        return Convert.ToDateTime(fecha).ToString("yyyy-MM-dd");
                    }
                    else
                    {
                        // Otherwise the text is read as day, month and year at fixed offsets,
                        // ignoring whatever separators sit between them: "25/12/2023" gives dia
                        // "25", mes "12" and año "2023", is rebuilt as "2023/12/25" and formats as
                        // "2023-12-25".
                        string dia = fecha.Substring(0, 2);
                        string mes = fecha.Substring(3, 2);
                        string año = fecha.Substring(6);

                        return Convert.ToDateTime(año + "/" + mes + "/" + dia).ToString("yyyy-MM-dd");
                    }
                }
                catch (Exception e)
                {
                    // Any parse or substring failure becomes the string "error" rather than an
                    // exception, so callers must compare the result with that text.
                    return "error";
                }

            }
            //yyyy/mm = 7 caracteres
            else if (fecha.Length >= 6)
            {
                try
                {
                    // First attempt reads year then month: "2023/5" gives año "2023" and mes "5",
                    // which is padded to "05", so the date "2023/05/01" formats as "2023-05-01".
                    // Trim removes separators only at the ends of the month part.
                    string año = fecha.Substring(0, 4);
                    string mes = fecha.Substring(4).Trim('/').Trim('-');
                    return Convert.ToDateTime(año + "/" + mes.PadLeft(2, '0') + "/" + "01").ToString("yyyy-MM-dd");
                }
                catch
                {
                    try
                    {

                        // Fallback for month then year, as in "05/2023": mes "05" and año "2023"
                        // give "2023-05-01". Substring(3, 4) needs at least seven characters, so a
                        // six-character value that reaches this point throws and ends as "error".
                        string mes = fecha.Substring(0, 2);
                        string año = fecha.Substring(3, 4).Trim('/').Trim('-');

                        return Convert.ToDateTime(año + "/" + mes.PadLeft(2, '0') + "/" + "01").ToString("yyyy-MM-dd");
                    }
                    catch
                    {
                        return "error";
                    }
                }
            }
            else
                return "error";
        }
        /// <summary>
        /// Validates an uploaded spreadsheet and shows either the requests that would be created or
        /// a grid of errors. It needs a buyer chosen, Session["nombresUsuario"] set and the product
        /// type keys present in session. Nothing is sent to the service for saving here; accepted
        /// requests only go into session for btnGuardarClick.
        /// </summary>
        protected void btnCargaMasiva_Click(object sender, EventArgs e)
        {
            lblMensajeComprador.Text = "";
            wcfProveedor.IwcfProveedorClient serviceWcfProveedor = new wcfProveedor.IwcfProveedorClient();

            // "-1" is the placeholder added in Page_Load, so the upload is refused until a real
            // buyer is chosen.
            if (ddlComprador.SelectedValue.ToString().Equals("-1"))
            {
                lblMensajeComprador.Text = "Éste campo es Obligatorio.";
            }
            else
            {

                // The user-to-supplier record supplies the supplier id and user class for the
                // laboratory agreement lookup below; the cast requires the session value to be of
                // exactly this type.
                tbl_UsuarioProveedorComprador usuPrComp = ((tbl_UsuarioProveedorComprador)Session["nombresUsuario"]);

                // Clearing the previous batch first means a rejected upload leaves nothing behind
                // that a later save could send.
                Session.Remove("solcitudesCargaMasiva");
                mensajeCargaMasiva.ForeColor = System.Drawing.Color.Black;
                mensajeCargaMasiva.Text = "";
                lblMensajeError.Text = "";
                List<tbl_SolicitudArticulos> solicitudes = new List<tbl_SolicitudArticulos>();
                tbl_SolicitudArticulos soli = new tbl_SolicitudArticulos();

                List<ErroresCargaMasiva> Errors = new List<ErroresCargaMasiva>();
                ErroresCargaMasiva err = new ErroresCargaMasiva();

                

                // Only the extension is checked, lowercased so ".XLSX" also passes; whether the
                // content is really a workbook is found out when ExcelDataReader opens it. An
                // empty FileName has an empty extension and falls to the format message below.
                if (Path.GetExtension(fuCargaMasiva.FileName).ToLower().Equals(".xlsx") || Path.GetExtension(fuCargaMasiva.FileName).ToLower().Equals(".xls"))
                {

                    System.Web.HttpPostedFile archivoCargado = fuCargaMasiva.PostedFile;
                    string tmppath = @"\Files\";
                    // The file is stored under Files in the directory of the current request,
                    // named with a fresh GUID in "N" form (32 hex digits, no hyphens) plus the
                    // original extension, so two simultaneous uploads never share a name.
                    string path = Server.MapPath(null) + tmppath + Guid.NewGuid().ToString("N") + Path.GetExtension(fuCargaMasiva.FileName).ToLower();

                    archivoCargado.SaveAs(path);

                    // Stays 0 when the service returns no rows; otherwise it becomes one past the
                    // id reported by getMaxSolicitud.
                    int maxIdSolicitud = 0;

                    //Se procede a la lectura
                    //___________________________________________________________________
                    //OBTENGO EL MAXIMO

                    String maxSolicitud = serviceWcfProveedor.getMaxSolicitud();
                    List<Entidades.tbl_SolicitudArticulos> lstSolicitudMax = JsonConvert.DeserializeObject<List<Entidades.tbl_SolicitudArticulos>>(maxSolicitud);
                    // Each pass overwrites maxIdSolicitud, so only the last element counts; with a
                    // single row whose sa_idsolicitud is "120" the new batch is numbered from 121.
                    foreach (Entidades.tbl_SolicitudArticulos o in lstSolicitudMax)
                    {
                        maxIdSolicitud = Convert.ToInt32(o.sa_idsolicitud.ToString()) + 1;
                    }
                    //OBTENGO EN CONVENIOS PARA EL LABORATORIO FABRICANTE

                    String consultarLab = serviceWcfProveedor.getConvenioUsuarioNoAdministrativoPorIdProvClase(usuPrComp.usrpc_numero_idproveedor, Int32.Parse(usuPrComp.usrpc_clase));
                    // Laboratory agreements for this supplier and user class; usrpc_clase must
                    // hold an integer or Int32.Parse throws FormatException before any reading
                    // starts.
                    List<Entidades.vta_ConveniosUsuariosNoAdministrativos> listCuna = JsonConvert.DeserializeObject<List<Entidades.vta_ConveniosUsuariosNoAdministrativos>>(consultarLab);

                    //obtengo los paises 

                    String consultarOrigen = serviceWcfProveedor.getCargarPaises();
                    // Each lookup arrives as JSON and is deserialized into the entity list the
                    // validator matches cell text against: countries for column C, storage
                    // conditions for I, units for G, unit types for O and the two packaging lists
                    // for P and R.
                    List<Entidades.tbl_origen_articulo> lstp = JsonConvert.DeserializeObject<List<Entidades.tbl_origen_articulo>>(consultarOrigen);

                    //obtengo los productos por tipo
                    //edit boolean True cuando es seleccionar productos, si es agregar un producto debe estar en false


                    String cargarlsttp = serviceWcfProveedor.cargarProductos(true);
                    List<Entidades.tbl_TipoProducto> lsttp = JsonConvert.DeserializeObject<List<Entidades.tbl_TipoProducto>>(cargarlsttp);

                    //obtengo las condiciones de Almacenamiento

                    String cargarCA = serviceWcfProveedor.getCondicionesAlmacenamiento();
                    List<Entidades.SI_Condicion_Almacenamiento> lstcu = JsonConvert.DeserializeObject<List<Entidades.SI_Condicion_Almacenamiento>>(cargarCA);

                    //obtengo las marcas

                    String marcas = serviceWcfProveedor.getMarcas();
                    List<Entidades.tbl_marca> lstm = JsonConvert.DeserializeObject<List<Entidades.tbl_marca>>(marcas);

                    //obtengo las unidades de medida
                    String cargarlstu = serviceWcfProveedor.CargarUnidades();
                    List<Entidades.tbl_unidadmedida> lstu = JsonConvert.DeserializeObject<List<Entidades.tbl_unidadmedida>>(cargarlstu);


                    String cargarlsum = serviceWcfProveedor.GetAllTbl_TipoUnidadMedida();
                    List<Entidades.tbl_TipoUnidadMedida> lsum = JsonConvert.DeserializeObject<List<Entidades.tbl_TipoUnidadMedida>>(cargarlsum);


                    String cargarlsep = serviceWcfProveedor.GetAllTbl_TipoEmbalajePrimario();
                    List<Entidades.tbl_TipoEmbalajePrimario> lsep = JsonConvert.DeserializeObject<List<Entidades.tbl_TipoEmbalajePrimario>>(cargarlsep);

                    String cargarlses = serviceWcfProveedor.GetAllTbl_TipoEmbalajeSecundario();
                    List<Entidades.tbl_TipoEmbalajeSecundario> lses = JsonConvert.DeserializeObject<List<Entidades.tbl_TipoEmbalajeSecundario>>(cargarlses);

                    // All reading and checking happens in this call; it returns a two-element
                    // array of JSON strings, index 0 the accepted requests and index 1 the row
                    // errors, which are deserialized straight back into lists.
                    string[] matrizRespuesta = validacionCargaMasivaSolicitud(path, maxIdSolicitud, listCuna, lstp, lsttp, lstcu, lstm, lstu, lsum, lsep, lses);

                    solicitudes = JsonConvert.DeserializeObject<List<Entidades.tbl_SolicitudArticulos>>(matrizRespuesta[0]);
                    Errors = JsonConvert.DeserializeObject<List<Entidades.ErroresCargaMasiva>>(matrizRespuesta[1]);

                    // A single error anywhere rejects the whole file: the accepted requests are
                    // dropped, the save button is hidden and only the error grid is shown, so a
                    // batch is created from a file only when every row passed.
                    if (Errors.Count > 0)
                    {
                        foreach (Entidades.ErroresCargaMasiva e1 in Errors)
                        {
                            // Session["TipoProductoSeleccionado"] must be set, since ToString on a
                            // missing value throws NullReferenceException; it replaces the
                            // tipo_producto the validator put on each error.
                            e1.tipo_producto = Session["TipoProductoSeleccionado"].ToString();
                        }
                        btnGuardarDialog.Visible = false;
                        lblMensajeError.Text = "Estimado usuario el archivo no cumple con las validaciones requeridas, favor revisar y volver a cargar.";
                        divGvSolicitudes.Visible = false;
                        divGvErrores.Visible = true;
                        gdError.DataSource = Errors;
                        gdError.DataBind();
                        // Binding an empty DataTable clears rows left from an earlier upload.
                        gvSolicitudes.DataSource = new System.Data.DataTable(); ;
                        gvSolicitudes.DataBind();
                    }
                    else
                    {
                        foreach (Entidades.tbl_SolicitudArticulos sol in solicitudes)
                        {
                            // Every request in the batch receives the product type chosen earlier
                            // in the session, both name and id; the id is stored as text and
                            // converted with Convert.ToInt64, so it must hold an integer.
                            sol.sa_nombre_tipo_producto = Session["TipoProductoSeleccionado"].ToString();
                            sol.sa_tipoProducto = Convert.ToInt64(Session["IDTipoProductoSeleccionado"].ToString());
                        }
                        btnGuardarDialog.Visible = true;
                        lblMensajeError.Text = "";
                        divGvSolicitudes.Visible = true;
                        divGvErrores.Visible = false;
                        gvSolicitudes.DataSource = solicitudes;
                        gvSolicitudes.DataBind();
                        // Requests whose laboratory was "-- Otro --" should show the free name
                        // from column B instead of the marker. Rows are paired by the grid's first
                        // cell holding the request id and its third cell holding the marker, so
                        // this depends on the column order of gvSolicitudes and must run after
                        // DataBind, when the rows exist.
                        foreach (Entidades.tbl_SolicitudArticulos e1 in solicitudes)
                        {
                            foreach (GridViewRow e2 in gvSolicitudes.Rows)
                            {
                                if (e2.Cells[2].Text.Equals("-- Otro --") && e2.Cells[0].Text.Equals(e1.sa_idsolicitud))
                                {
                                    e2.Cells[2].Text = e1.sa_nombre_laboratorio_fabricante;
                                }
                            }
                            
                        }
                        // This session list is what btnGuardarDialogo and btnGuardarClick read; it
                        // only ever holds requests from a file that had no errors.
                        Session["solcitudesCargaMasiva"] = solicitudes;
                        gdError.DataSource = new System.Data.DataTable();
                        gdError.DataBind();
                        // A file whose first data row is blank yields zero requests and zero
                        // errors and lands here.
                        if (!(solicitudes.Count > 0))
                        {
                            btnGuardarDialog.Visible = false;
                            lblMensajeError.Text = "No se han cargado datos";
                        }
                    }

                    // The temporary upload is deleted once it has been read; a failed delete is
                    // swallowed so it cannot replace the validation result on screen.
                    if (File.Exists(path))
                    {
                        try
                        {
                            File.Delete(path);
                        }
                        catch { }

                    }


                }

                else
                {
                    // Reached for any other extension, including an empty file selection.
                    mensajeCargaMasiva.Text = "El formato del archivo no es correcto, seleccione un archivo en el formato.xlsx o.xls";
                    mensajeCargaMasiva.ForeColor = System.Drawing.Color.Red;

                }

            }


        }


        /// <summary>
        /// Discards the current batch and resets the form by delegating to cancelar.
        /// </summary>
        public void btnCancelarClick(Object sender, EventArgs e)
        {

            cancelar();
        }

        /// <summary>
        /// First step of saving: it only checks that a batch exists in session and a buyer is
        /// chosen, copies the buyer's display name into the confirmation dialog and opens it
        /// through a startup script. Nothing is sent to the service here; that is done by
        /// btnGuardarClick.
        /// </summary>
        public void btnGuardarDialogo(Object sender, EventArgs e)
        {
            lblMensajeComprador.Text = "";
            // Whether there is something to save is decided by the session key, not by the grid;
            // cancelar and every new upload remove the key.
            if (Session["solcitudesCargaMasiva"] == null)
            {
                lblMensajeError.Text = "No se han cargado datos";
            }
            else
                if (ddlComprador.SelectedValue.ToString().Equals("-1"))
                {
                    lblMensajeComprador.Text = "Éste campo es Obligatorio.";
                }
                else
                {
                    lblCompradorAsignado.Text = ddlComprador.SelectedItem.Text;
                    // The script runs in the browser after the response loads and shows the
                    // element with id exampleModalCenter through its modal call.
                    String script = " $('#exampleModalCenter').modal('show');";
                    ScriptManager.RegisterStartupScript(
                        this.Page,
                        Page.GetType(),
                        "mensaje",
                        script,
                        true);

                }

        }


        /// <summary>
        /// Sends the session batch to the service one request at a time. Each request gets
        /// supplier, buyer, user and default values, then getGuardarPoducto is called and the loop
        /// stops at the first answer other than "OK". Full success clears the page, leaves a
        /// message and the created ids in session and sends the browser on to
        /// EstadoSolicitudes.aspx; partial success keeps only the unsaved requests for another
        /// attempt.
        /// </summary>
        public void btnGuardarClick(Object sender, EventArgs e)
        {
            lblMensajeComprador.Text = "";
            String respuesta = "";
            String ids = "";
            List<string> numSolicitudes = new List<String>();
            wcfProveedor.IwcfProveedorClient serviceWcfProveedor = new wcfProveedor.IwcfProveedorClient();

            // The buyer is checked again at save time because the value posted with this request
            // is the one written onto every request.
            if (ddlComprador.SelectedValue.ToString().Equals("-1"))
            {
                lblMensajeComprador.Text = "Éste campo es Obligatorio.";
            }
            else
            {


                // When the session has expired this path redirects straight away, without the
                // two-second wait used in Page_Load.
                if (Session["Proveedor"] == null)
                {
                    string res = "Sesión caducada";
                    String script = "error('" + res + "')";
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "error", script, true);
                    Response.Redirect("Login.aspx");
                }
                else
                {
                    // deserializo el objeto proveedor
                    string jsonProveedor = Session["Proveedor"].ToString();
                    Proveedor proveedor = Newtonsoft.Json.JsonConvert.DeserializeObject<Proveedor>(jsonProveedor);
                    tbl_UsuarioProveedorComprador usuPrComp = ((tbl_UsuarioProveedorComprador)Session["nombresUsuario"]);

                    // id counts consecutive successful saves from the start of the list and
                    // afterwards doubles as the number of items to drop after a failure.
                    int id = 0;
                    if (Session["solcitudesCargaMasiva"] != null)
                    {
                        List<tbl_SolicitudArticulos> solList = (List<tbl_SolicitudArticulos>)Session["solcitudesCargaMasiva"];
                        // An empty list can be in session when the uploaded file had no data rows;
                        // it is refused here as well.
                        if (!(solList.Count > 0))
                        {
                            lblMensajeError.Text = "No se han cargado datos";
                        }
                        else
                        {
                            // Each request gets state CREADO for both the supplier and the
                            // administrator views, the supplier id from the session JSON, the
                            // buyer from the dropdown and usrpc_numero_idproveedor as requesting
                            // user.
                            foreach (Entidades.tbl_SolicitudArticulos o in solList)
                            {
                                //aqui puedo meter algun dato en los que provienen de la carga masiva
                                o.sa_estado = "CREADO";
                                o.sa_estado_administrador = "CREADO";


                                o.sa_numero_idproveedor = proveedor.numero_idproveedor;
                                o.sa_numero_idcomprador = ddlComprador.SelectedValue;
                                o.sa_usuario_solicitud = usuPrComp.usrpc_numero_idproveedor;


                                //completar datos que no provienen del excel
                                o.sa_clasificacionMedicamento = "";
                                o.sa_clasificacion1 = "";
                                o.sa_clasificacion2 = "";
                                o.sa_clasificacion3 = "";
                                o.sa_clasificacion4 = "";
                                o.sa_clasificacion5 = "";
                                o.sa_contraindicaciones = "";
                                o.sa_indicaciones = "";
                                o.sa_posologia = "";
                                o.sa_principioActivo = "";
                                o.sa_regimenPrecios = "";
                                o.sa_usuario_modificacion = "";
                                o.sa_otraMarcaDescripcion = "";
                                o.li_clase = "";
                                o.li_compania = "";
                                o.li_linea = "";
                                o.sa_adquisicion = "";
                                o.sa_codigo = "";
                                o.sa_division = "";
                                o.sa_mensajeDevuelto = "";
                                o.sa_mensajeRechazado = "";
                                o.sa_producto_nuevo = false;
                                o.sa_reactivacion_producto = false;
                                o.sa_venta_fraccion = false;
                                o.sa_id_familia = 0;
                                o.sa_modelo = "";
                                o.sa_empaque = 0;
                                o.sa_cantidad_empaque = 0;
                                o.sa_id_tipo = 0;
                                o.sa_id_consumidor = 0;
                                o.sa_deducible = "";
                                o.sa_id_via_administracion = 0;
                                o.sa_codigo_msp = "";
                                o.sa_descripcion_cum_msp = "";
                                o.sa_cum_rs = "";
                                o.sa_autorizacion_distribucion = "";
                                o.sa_caducidad_distribucion = DateTime.Today;
                                o.sa_vadecum = false;
                                o.sa_id_nivel = 0;
                                o.sa_es_virtual = false;
                                o.sa_es_servicio = false;
                                o.sa_fac_venta_pos = 0;
                                o.sa_cantidad_fac_venta_pos = 0;
                                o.sa_fac_distribucion = 0;
                                o.sa_cantidad_fac_distribucion = 0;
                                o.sa_forma_farmaceutica_otra = "";
                                o.sa_concentracion_otra = "";
                                o.sa_codigoCodificacion = "";
                                /*fin de campos que no encuentran asignados en la plantilla*/

                                //campos no mapeados en la informacion de la plantilla

                                o.sa_descuento_producto_nuevo = 0;
                                o.sa_descuento_compra = 0;
                                o.sa_bonificacion_compra = 0;
                                o.sa_bd_cantidad = 0;
                                o.sa_bd_bonificacion = 0;

                                o.sa_bd_cantidadb = 0;
                                o.sa_bd_bonificacionb = 0;

                                o.sa_bd_cantidadc = 0;
                                o.sa_bd_bonificacionc = 0;


                                //dato nuevo
                                o.sa_tipoMedicamento = "";
                                o.sa_efectos_secundarios = "";



                                // The service answers with the text "OK" on success; any other
                                // text is kept in respuesta and later shown to the user as the
                                // error.
                                respuesta = serviceWcfProveedor.getGuardarPoducto(o);

                                if (respuesta.Equals("OK"))
                                {
                                    id++;
                                }
                                else
                                {
                                    // Stopping at the first failure keeps id equal to the length
                                    // of the saved prefix, which the RemoveRange below relies on.
                                    break;
                                }

                            }
                            // id equals the list length only when every call returned "OK".
                            if (id == solList.Count)
                            {


                                foreach (Entidades.tbl_SolicitudArticulos o in solList)
                                {
                                    // These ids were assigned during validation from
                                    // maxIdSolicitud; they reach the next page through
                                    // Session["numSolicitudes"].
                                    numSolicitudes.Add(o.sa_idsolicitud);


                                }
                                // The buyer's employee record is looked up using the dropdown
                                // value as cedula and its Email is read; the JSON must deserialize
                                // to an object, since a null u makes the property access throw.
                                String consultarDatos = serviceWcfProveedor.getDatosEmpleadoPorCedula(ddlComprador.SelectedValue);
                                Usuario u = JsonConvert.DeserializeObject<Usuario>(consultarDatos);
                                String correoOrigen = "";
                                correoOrigen = u.Email;
                                
                                ids = String.Join(", #", numSolicitudes);
                                // cancelar clears both grids and the session batch before the
                                // redirect script is queued, so coming back to the page shows an
                                // empty form.
                                cancelar();
                                // The message is kept in session for the status page; the doubled
                                // backslash in the C# literal becomes a single backslash in the
                                // stored text.
                                Session["mensajeCargaMasiva"] = "Se han cargado las solicitudes, por favor proceda a cargar los documentos requeridos de la\\las solicitudes creadas.";
                                Session["numSolicitudes"] = numSolicitudes;
                                String result = "Solicitudes guardadas";
                                // alerta receives the confirmation text and a target URL that
                                // carries usrpc_usuario as the user query parameter.
                                String script = "alerta('" + result + "', 'EstadoSolicitudes.aspx?user=" + usuPrComp.usrpc_usuario + "');";
                                ScriptManager.RegisterStartupScript(this, this.GetType(), "alerta", script, true);
                            }
                            else
                            {
                                // Removes the requests already saved so a retry resends only the
                                // rest. For example with five requests and the third refused, id
                                // is 2, the first two are removed, and the three remaining,
                                // starting with the refused one, go back into session.
                                solList.RemoveRange(0, id);
                                Session["solcitudesCargaMasiva"] = solList;
                                // The service's answer text is passed unchanged to the client
                                // error function.
                                String script = "error('" + respuesta + "')";
                                ScriptManager.RegisterStartupScript(this, this.GetType(), "error", script, true);
                            }

                        }

                    }
                    else
                    {
                        lblMensajeError.Text = "No se han cargado datos";
                    }

                }
            }

        }
        /// <summary>
        /// Resets the page to its initial state: empties both messages and both grids, drops the
        /// session batch and selects the "-1" placeholder again, which therefore has to be among
        /// the dropdown items.
        /// </summary>
        protected void cancelar()
        {
            mensajeCargaMasiva.Text = "";
            lblMensajeError.Text = "";
            gdError.DataSource = new System.Data.DataTable();
            gdError.DataBind();
            gvSolicitudes.DataSource = new System.Data.DataTable();
            gvSolicitudes.DataBind();
            Session.Remove("solcitudesCargaMasiva");
            ddlComprador.SelectedValue = "-1";
        }

        #region GENERAR PLANTILLAS
        /// <summary>
        /// Turns one cell of the data sheet, at column columna and row fila, into a dropdown whose
        /// choices are the cells of rango on the source sheet. rango is a plain address built by
        /// btnGenerarPlantilla from the count of values written, e.g. four agreements plus "-- Otro
        /// --" leave cnt at 6 and give "A1:A5".
        /// </summary>
        public void crearListaDesplegable(IXLWorksheet worksheet1, IXLWorksheet worksheet2,
            String rango, Int32 fila, Int32 columna)
        {
            // Column(columna).Cell(fila) addresses the same cell as Cell(fila, columna); both
            // indices are 1-based, so column 1 is A.
            IXLCell cell = worksheet1.Column(columna).Cell(fila);
            // The second argument enables the in-cell arrow; the list points into the other sheet,
            // so the choices live on the hidden Hoja2 and not on the sheet users fill in.
            cell.SetDataValidation().List(worksheet2.Range(rango), true);

            // The Stop style makes Excel refuse any typed value not in the list while IgnoreBlanks
            // still lets the cell stay empty; the titles and texts set below are the prompt shown
            // on selection and the message shown on rejection.
            cell.SetDataValidation().ErrorStyle = XLErrorStyle.Stop;
            cell.SetDataValidation().IgnoreBlanks = true;
            cell.SetDataValidation().InCellDropdown = true;
            cell.SetDataValidation().ErrorMessage = "Los Datos ingresados son Incorrectos";
            cell.SetDataValidation().ShowErrorMessage = true;
            cell.SetDataValidation().ErrorTitle = "Error";
            cell.SetDataValidation().ShowInputMessage = true;
            cell.SetDataValidation().InputTitle = "Por favor";
            cell.SetDataValidation().InputMessage = "Seleccione un Item";
        }

        /// <summary>
        /// Styles one header cell at (fila, columna): font size 10, light gray fill, wrapped text
        /// and a thick border on all four sides, and sets the whole column's width to 18. It also
        /// centers the text of the cell's comment box, which the callers attach before calling it.
        /// </summary>
        public void crearEncabezado(IXLWorksheet worksheet, int columna, int fila)
        {
            IXLCell cell = worksheet.Cell(fila, columna);
            cell.Style.Font.FontSize = 10;
            cell.Style.Fill.BackgroundColor = XLColor.LightGray;
            worksheet.Column(columna).Width = 18;
            cell.Style.Alignment.WrapText = true;
            cell.Comment.Style.Alignment.SetHorizontal(XLDrawingHorizontalAlignment.Center);
            cell.Comment.Style.Alignment.SetVertical(XLDrawingVerticalAlignment.Center);
            cell.Style.Border.BottomBorder = XLBorderStyleValues.Thick;
            cell.Style.Border.TopBorder = XLBorderStyleValues.Thick;
            cell.Style.Border.LeftBorder = XLBorderStyleValues.Thick;
            cell.Style.Border.RightBorder = XLBorderStyleValues.Thick;
        }

        /// <summary>
        /// Builds the blank upload template and sends it as a download. Hoja1 gets a merged title
        /// in row 1, 36 headers from A to AJ in row 2 with help comments, and per-cell validation
        /// in rows 3 to 25; Hoja2 holds the dropdown values from the web service and is hidden at
        /// the end. Column order here must stay aligned with the indices read by
        /// validacionCargaMasivaSolicitud, where A is index 0 and AJ index 35.
        /// </summary>
        protected void btnGenerarPlantilla(object sender, EventArgs e)
        {
            string Curcu = "es-EC";
            CultureInfo culurt = new CultureInfo(Curcu);
            // Sets the invariant culture for this thread and, through DefaultThreadCurrentCulture,
            // as the default for threads created afterwards in the application domain;
            // number-to-text conversions on this thread then use a dot as decimal separator.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            Thread.CurrentThread.CurrentUICulture = CultureInfo.InvariantCulture;

            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;

            XLWorkbook wb = new XLWorkbook();
            // Hoja1 is the sheet users fill in; Hoja2 carries the source lists for the dropdowns
            // and is hidden before saving.
            IXLWorksheet worksheet = wb.Worksheets.Add("Hoja1");
            IXLWorksheet worksheet2 = wb.Worksheets.Add("Hoja2");


            //CABECERA
            worksheet.Range("A1:AJ1").Merge();
            // Row 1 is one merged cell spanning all 36 template columns; the upload reader skips
            // it together with the header row.
            worksheet.Range("A1:AJ1").Value = "S  O  L  I  C  I  T  U  D   D  E   C  R  E  A  C  I  Ó  N   M  A  S  I  V  A   D  E   P  R  O  D  U  C  T  O  S";


            worksheet.Range("A1:AJ1").Style.Font.Bold = true;
            worksheet.Range("A1:AJ1").Style.Font.FontSize = 18;
            worksheet.Range("A1:AJ1").Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
            worksheet.Range("A1:AJ1").Style.Fill.BackgroundColor = XLColor.LightGray;
            worksheet.Range("A1:AJ1").Style.Border.BottomBorder = XLBorderStyleValues.Thick;
            worksheet.Range("A1:AJ1").Style.Border.TopBorder = XLBorderStyleValues.Thick;
            worksheet.Range("A1:AJ1").Style.Border.LeftBorder = XLBorderStyleValues.Thick;
            worksheet.Range("A1:AJ1").Style.Border.RightBorder = XLBorderStyleValues.Thick;


            // Help texts are looked up by column letter, so every header below needs a matching
            // key in crearTextoAyuda or the indexer throws KeyNotFoundException.
            Dictionary<string, string> txtAyuda = crearTextoAyuda();

            // Every header follows the same pattern: take the cell in row 2, attach the help text
            // as a cell comment, write the label and style the column. The number passed to
            // crearEncabezado is the 1-based position of the letter, from A = 1 to AJ = 36.
            var c = worksheet.Range("A2");
            c.Cells().First().Comment.AddText((txtAyuda["A"]));
            c.Value = "LABORATORIO FABRICANTE";
            crearEncabezado(worksheet, 1, 2);

            c = worksheet.Range("B2");
            c.Value = "NOMBRE LABORATORIO FABRICANTE";
            c.Cells().First().Comment.AddText((txtAyuda["B"]));
            crearEncabezado(worksheet, 2, 2);

            c = worksheet.Range("C2");
            c.Value = "ORIGEN LABORATORIO FABRICANTE";
            c.Cells().First().Comment.AddText((txtAyuda["C"]));
            crearEncabezado(worksheet, 3, 2);

            c = worksheet.Range("D2");
            c.Value = "NOMBRE DEL PRODUCTO";
            c.Cells().First().Comment.AddText((txtAyuda["D"]));
            crearEncabezado(worksheet, 4, 2);

            c = worksheet.Range("E2");
            c.Value = "PRESENTACIÓN";
            c.Cells().First().Comment.AddText((txtAyuda["E"]));
            crearEncabezado(worksheet, 5, 2);

            c = worksheet.Range("F2");
            c.Value = "MARCA PRODUCTO";
            c.Cells().First().Comment.AddText((txtAyuda["F"]));
            crearEncabezado(worksheet, 6, 2);

            c = worksheet.Range("G2");
            c.Value = "MASTER PACK";
            c.Cells().First().Comment.AddText((txtAyuda["G"]));
            crearEncabezado(worksheet, 7, 2);

            c = worksheet.Range("H2");
            c.Value = "CANTIDAD MASTER PACK";
            c.Cells().First().Comment.AddText((txtAyuda["H"]));
            crearEncabezado(worksheet, 8, 2);
            
            
            c = worksheet.Range("I2");
            c.Value = "CONDICIONES ALMACENAMIENTO"; c.Cells().First().Comment.AddText((txtAyuda["I"]));
            crearEncabezado(worksheet, 9, 2);

            c = worksheet.Range("J2");
            c.Value = "CÓDIGO DE BARRA POR CAJA EAN14";
            c.Cells().First().Comment.AddText((txtAyuda["J"]));
            crearEncabezado(worksheet, 10, 2);

            c = worksheet.Range("K2");
            c.Value = "CÓDIGO DE BARRA POR UNIDAD EAN13";
            c.Cells().First().Comment.AddText((txtAyuda["K"]));
            crearEncabezado(worksheet, 11, 2);



            c = worksheet.Range("L2");
            c.Value = "TIEMPO VIDA ÚTIL DEL PRODUCTO";
            c.Cells().First().Comment.AddText((txtAyuda["L"]));
            crearEncabezado(worksheet, 12, 2);

            c = worksheet.Range("M2");
            c.Value = "RECOMENDACIONES";
            c.Cells().First().Comment.AddText((txtAyuda["M"]));
            crearEncabezado(worksheet, 13, 2);


            c = worksheet.Range("N2");
            c.Value = "MODO EMPLEO";
            c.Cells().First().Comment.AddText((txtAyuda["N"]));
            crearEncabezado(worksheet, 14, 2);

            c = worksheet.Range("O2");
            c.Value = "TIPO UNIDAD MEDIDA DE LA PRESENTACIÓN";
            c.Cells().First().Comment.AddText((txtAyuda["O"]));
            crearEncabezado(worksheet, 15, 2);

            c = worksheet.Range("P2");
            c.Value = "EMBALAJE PRIMARIO";
            c.Cells().First().Comment.AddText((txtAyuda["P"]));
            crearEncabezado(worksheet, 16, 2);

            c = worksheet.Range("Q2");
            c.Value = "CANTIDAD EMBALAJE PRIMARIO";
            c.Cells().First().Comment.AddText((txtAyuda["Q"]));
            crearEncabezado(worksheet, 17, 2);


            c = worksheet.Range("R2");
            c.Value = "EMBALAJE SECUNDARIO";
            c.Cells().First().Comment.AddText((txtAyuda["R"]));
            crearEncabezado(worksheet, 18, 2);

            c = worksheet.Range("S2");
            c.Value = "CANTIDAD EMBALAJE SECUNDARIO";
            c.Cells().First().Comment.AddText((txtAyuda["S"]));
            crearEncabezado(worksheet, 19, 2);


            c = worksheet.Range("T2");
            c.Value = "PESO (g) ENVASE";
            c.Cells().First().Comment.AddText((txtAyuda["T"]));
            crearEncabezado(worksheet, 20, 2);

            c = worksheet.Range("U2");
            c.Value = "ALTO (cm) ENVASE";
            c.Cells().First().Comment.AddText((txtAyuda["U"]));
            crearEncabezado(worksheet, 21, 2);

            c = worksheet.Range("V2");
            c.Value = "ANCHO (cm) ENVASE";
            c.Cells().First().Comment.AddText((txtAyuda["V"]));
            crearEncabezado(worksheet, 22, 2);

            c = worksheet.Range("W2");
            c.Value = "PROFUNDIDAD (cm) ENVASE";
            c.Cells().First().Comment.AddText((txtAyuda["W"]));
            crearEncabezado(worksheet, 23, 2);


            c = worksheet.Range("X2");
            c.Value = "¿ES FOTOSENSIBLE?";
            c.Cells().First().Comment.AddText((txtAyuda["X"]));
            crearEncabezado(worksheet, 24, 2);


            c = worksheet.Range("Y2");
            c.Value = "¿ES INFLAMABLE?";
            c.Cells().First().Comment.AddText((txtAyuda["Y"]));
            crearEncabezado(worksheet, 25, 2);

            c = worksheet.Range("Z2");
            c.Value = "SABOR";
            c.Cells().First().Comment.AddText((txtAyuda["Z"]));
            crearEncabezado(worksheet, 26, 2);

            c = worksheet.Range("AA2");
            c.Value = "AROMA";
            c.Cells().First().Comment.AddText((txtAyuda["AA"]));
            crearEncabezado(worksheet, 27, 2);

            c = worksheet.Range("AB2");
            c.Value = "TALLA";
            c.Cells().First().Comment.AddText((txtAyuda["AB"]));
            crearEncabezado(worksheet, 28, 2);

            c = worksheet.Range("AC2");
            c.Value = "GRABA IVA";
            c.Cells().First().Comment.AddText((txtAyuda["AC"]));
            crearEncabezado(worksheet, 29, 2);

            c = worksheet.Range("AD2");
            c.Value = "GRABA ICE";
            c.Cells().First().Comment.AddText((txtAyuda["AD"]));
            crearEncabezado(worksheet, 30, 2);

            c = worksheet.Range("AE2");
            c.Value = "IMPUESTO VERDE";
            c.Cells().First().Comment.AddText((txtAyuda["AE"]));
            crearEncabezado(worksheet, 31, 2);

            c = worksheet.Range("AF2");
            c.Value = "COSTO (SIN IVA)";
            c.Cells().First().Comment.AddText((txtAyuda["AF"]));
            crearEncabezado(worksheet, 32, 2);

            c = worksheet.Range("AG2");
            c.Value = "PVF (SIN IVA)";
            c.Cells().First().Comment.AddText((txtAyuda["AG"]));
            crearEncabezado(worksheet, 33, 2);

            c = worksheet.Range("AH2");
            c.Value = "PVP (SIN IVA)";
            c.Cells().First().Comment.AddText((txtAyuda["AH"]));
            crearEncabezado(worksheet, 34, 2);

            c = worksheet.Range("AI2");
            c.Value = "POLÍTICA DE DEVOLUCIÓN POR CADUCIDAD";
            c.Cells().First().Comment.AddText((txtAyuda["AI"]));
            crearEncabezado(worksheet, 35, 2);

            c = worksheet.Range("AJ2");
            c.Value = "PRODUCTOS SIMILARES EN EL MERCADO";
            c.Cells().First().Comment.AddText((txtAyuda["AJ"]));
            crearEncabezado(worksheet, 36, 2);

            


            //SELECCIÓN LAB FABRICANTE
            SitioPortalProveedoresAdmin.wcfProveedor.IwcfProveedorClient serviceWcfProveedor = new SitioPortalProveedoresAdmin.wcfProveedor.IwcfProveedorClient();
            // The agreements come from the same supplier-and-class lookup the upload handler uses,
            // so the dropdown offers the names that the upload check will later search for the
            // same user.
            tbl_UsuarioProveedorComprador usuPrComp = ((tbl_UsuarioProveedorComprador)Session["nombresUsuario"]);


            //OBTENGO EN CONVENIOS PARA EL LABORATORIO FABRICANTE

            String consultarLab = serviceWcfProveedor.getConvenioUsuarioNoAdministrativoPorIdProvClase(usuPrComp.usrpc_numero_idproveedor, Int32.Parse(usuPrComp.usrpc_clase));
            List<Entidades.vta_ConveniosUsuariosNoAdministrativos> listCuna = JsonConvert.DeserializeObject<List<Entidades.vta_ConveniosUsuariosNoAdministrativos>>(consultarLab);
            // A synthetic "-- Otro --" entry with class "-2" is appended to the choices; the
            // upload check recognizes the same text and then requires a free laboratory name in
            // column B.
            Entidades.vta_ConveniosUsuariosNoAdministrativos o1 = new Entidades.vta_ConveniosUsuariosNoAdministrativos();
            o1.clase = "-2";
            o1.nombre_corto = "-- Otro --";
            listCuna.Add(o1);
            // cnt is the next free row on Hoja2. After the loop it is one past the last value
            // written, hence cnt - 1 as the end of the range.
            int cnt = 1;
            foreach (Entidades.vta_ConveniosUsuariosNoAdministrativos conv in listCuna)
            {
                IXLRange r = worksheet2.Range("A" + cnt.ToString());
                r.Value = conv.nombre_corto.ToString();
                cnt++;
            }
            // Rows 3 to 25 each get the dropdown, 23 data rows in all; rows below 25 carry no
            // validation.
            for (Int32 fil = 3; fil <= 25; fil++)
                crearListaDesplegable(worksheet, worksheet2, "A" + 1 + ":A" + (cnt - 1).ToString(), fil, 1);


            //OBTENGO PAÍSES
            cnt = 1;
            String consultarPaises = serviceWcfProveedor.getCargarPaises();
            List<Entidades.tbl_origen_articulo> lstp = JsonConvert.DeserializeObject<List<Entidades.tbl_origen_articulo>>(consultarPaises);
            // The first element returned by the service is dropped before writing, for countries,
            // storage conditions and units alike; with an empty list RemoveAt(0) throws
            // ArgumentOutOfRangeException.
            lstp.RemoveAt(0);
            foreach (Entidades.tbl_origen_articulo pais in lstp)
            {
                IXLRange r = worksheet2.Range("C" + cnt.ToString());
                r.Value = pais.descripcion.ToString();
                cnt++;
            }
            for (Int32 fil = 3; fil <= 25; fil++)
                crearListaDesplegable(worksheet, worksheet2, "C" + 1 + ":C" + (cnt - 1).ToString(), fil, 3);

            //CONDICIONES DE ALMACENAMIENTO
            cnt = 1;
            String cargarCA = serviceWcfProveedor.getCondicionesAlmacenamiento();
            List<Entidades.SI_Condicion_Almacenamiento> lstcu = JsonConvert.DeserializeObject<List<Entidades.SI_Condicion_Almacenamiento>>(cargarCA);
            lstcu.RemoveAt(0);
            foreach (Entidades.SI_Condicion_Almacenamiento cond in lstcu)
            {
                IXLRange r = worksheet2.Range("I" + cnt.ToString());
                r.Value = cond.coa_descripcion.ToString();
                cnt++;
            }
            for (Int32 fil = 3; fil <= 25; fil++)
                crearListaDesplegable(worksheet, worksheet2, "I" + 1 + ":I" + (cnt - 1).ToString(), fil, 9);


            //OBTENGO UNIDADES DE MEDIDA

            cnt = 1;
            // Master pack choices are unit abbreviations, which is exactly what the upload check
            // compares column G against, ignoring case.
            String cargarlstu = serviceWcfProveedor.CargarUnidades();
            List<Entidades.tbl_unidadmedida> lstu = JsonConvert.DeserializeObject<List<Entidades.tbl_unidadmedida>>(cargarlstu);
            lstu.RemoveAt(0);
            foreach (Entidades.tbl_unidadmedida unidad in lstu)
            {
                IXLRange r = worksheet2.Range("G" + cnt.ToString());
                r.Value = unidad.abreviatura.ToString();
                cnt++;
            }
            for (Int32 fil = 3; fil <= 25; fil++)
                crearListaDesplegable(worksheet, worksheet2, "G" + 1 + ":G" + (cnt - 1).ToString(), fil, 7);


            //OBTENGO TIPO DE UNIDADES DE MEDIDA
            cnt = 1;
            // Unit types and both packaging lists are written in full, without dropping a first
            // element.
            String cargarlsum = serviceWcfProveedor.GetAllTbl_TipoUnidadMedida();
            List<Entidades.tbl_TipoUnidadMedida> lsum = JsonConvert.DeserializeObject<List<Entidades.tbl_TipoUnidadMedida>>(cargarlsum);
            foreach (Entidades.tbl_TipoUnidadMedida tipoUnidad in lsum)
            {
                IXLRange r = worksheet2.Range("O" + cnt.ToString());
                r.Value = tipoUnidad.tu_descripcion.ToString();
                cnt++;
            }
            for (Int32 fil = 3; fil <= 25; fil++)
                crearListaDesplegable(worksheet, worksheet2, "O" + 1 + ":O" + (cnt - 1).ToString(), fil, 15);




            //OBTENGO EMBALAJES PRIMARIOS
            cnt = 1;
            String cargarlsep = serviceWcfProveedor.GetAllTbl_TipoEmbalajePrimario();
            List<Entidades.tbl_TipoEmbalajePrimario> lsep = JsonConvert.DeserializeObject<List<Entidades.tbl_TipoEmbalajePrimario>>(cargarlsep);
            foreach (Entidades.tbl_TipoEmbalajePrimario embPrimario in lsep)
            {
                IXLRange r = worksheet2.Range("P" + cnt.ToString());
                r.Value = embPrimario.tep_descripcion.ToString();
                cnt++;
            }
            for (Int32 fil = 3; fil <= 25; fil++)
                crearListaDesplegable(worksheet, worksheet2, "P" + 1 + ":P" + (cnt - 1).ToString(), fil, 16);

            //OBTENGO EMBALAJES SECUNDARIOS
            cnt = 1;
            String cargarlses = serviceWcfProveedor.GetAllTbl_TipoEmbalajeSecundario();
            List<Entidades.tbl_TipoEmbalajeSecundario> lses = JsonConvert.DeserializeObject<List<Entidades.tbl_TipoEmbalajeSecundario>>(cargarlses);
            foreach (Entidades.tbl_TipoEmbalajeSecundario embSecundario in lses)
            {
                IXLRange r = worksheet2.Range("R" + cnt.ToString());
                r.Value = embSecundario.tes_descripcion.ToString();
                cnt++;
            }
            for (Int32 fil = 3; fil <= 25; fil++)
                crearListaDesplegable(worksheet, worksheet2, "R" + 1 + ":R" + (cnt - 1).ToString(), fil, 18);



            //NOMBRE LABORATORIO FABRICANTE
            for (Int32 fil = 3; fil <= 25; fil++)
            {
                // Free-text columns get length rules that match the upload check: B, D and F up to
                // 40 characters, E 20, M, N and AJ 200, Z to AB 20. Excel enforces them only for
                // values typed into rows 3 to 25.
                var cell = worksheet.Column(2).Cell(fil);
                cell.SetDataValidation().TextLength.Between(1, 40);
            }



            //NOMBRE PRODUCTO
            for (Int32 fil = 3; fil <= 25; fil++)
            {
                var cell = worksheet.Column(4).Cell(fil);
                cell.SetDataValidation().TextLength.Between(1, 40);
            }



            //PRESENTACION
            for (Int32 fil = 3; fil <= 25; fil++)
            {
                var cell = worksheet.Column(5).Cell(fil);
                cell.SetDataValidation().TextLength.Between(1, 20);
            }

            //MARCA PRODUCTO
            for (Int32 fil = 3; fil <= 25; fil++)
            {
                var cell = worksheet.Column(6).Cell(fil);
                cell.SetDataValidation().TextLength.Between(1, 40);
            }


            //CANTIDAD MASTER PACK
            for (Int32 fil = 3; fil <= 25; fil++)
            {
                // Whole numbers from 1 to 999 match the three-character limit applied to column H
                // on upload.
                var cell = worksheet.Column(8).Cell(fil);
                cell.SetDataValidation().WholeNumber.Between(1, 999);
            }



            //CODIGO DE BARRAS POR CAJA / EAN14
            for (Int32 fil = 3; fil <= 25; fil++)
            {
                // Barcode cells are limited by length only, 1 to 14 for J and 1 to 13 for K; that
                // they are digits is enforced only on upload through Int64.TryParse.
                var cell = worksheet.Column(10).Cell(fil);
                cell.SetDataValidation().TextLength.Between(1, 14);
            }
            //CODIGO DE BARRAS POR UNIDAD / EAN13
            for (Int32 fil = 3; fil <= 25; fil++)
            {
                var cell = worksheet.Column(11).Cell(fil);
                cell.SetDataValidation().TextLength.Between(1, 13);

            }


            //TIEMPO VIDA UTIL / MESES
            for (Int32 fil = 3; fil <= 25; fil++)
            {
                // Shelf life, like the return policy in column 35 below, accepts whole numbers
                // from 1 to 99, matching the two-character limit on upload.
                var cell = worksheet.Column(12).Cell(fil);
                cell.SetDataValidation().WholeNumber.Between(1, 99);
            }



            //RECOMENDACIONES
            for (Int32 fil = 3; fil <= 25; fil++)
            {
                var cell = worksheet.Column(13).Cell(fil);
                cell.SetDataValidation().TextLength.Between(1, 200);
            }

            //MODO EMPLEO
            for (Int32 fil = 3; fil <= 25; fil++)
            {
                var cell = worksheet.Column(14).Cell(fil);
                cell.SetDataValidation().TextLength.Between(1, 200);
            }


            //CANT EMBALAJE PRIMARIO
            for (Int32 fil = 3; fil <= 25; fil++)
            {
                // Packaging quantities are limited to at most four characters of text, mirroring
                // the upload's length check followed by an integer parse.
                var cell = worksheet.Column(17).Cell(fil);
                cell.SetDataValidation().TextLength.Between(1, 4);
            }


            //CANT EMBALAJE SECUNDARIO
            for (Int32 fil = 3; fil <= 25; fil++)
            {
                var cell = worksheet.Column(19).Cell(fil);
                cell.SetDataValidation().TextLength.Between(1, 4);
            }


            //SABOR
            for (Int32 fil = 3; fil <= 25; fil++)
            {
                var cell = worksheet.Column(26).Cell(fil);
                cell.SetDataValidation().TextLength.Between(1, 20);
            }

            //AROMA
            for (Int32 fil = 3; fil <= 25; fil++)
            {
                var cell = worksheet.Column(27).Cell(fil);
                cell.SetDataValidation().TextLength.Between(1, 20);
            }

            //TALLA
            for (Int32 fil = 3; fil <= 25; fil++)
            {
                var cell = worksheet.Column(28).Cell(fil);
                cell.SetDataValidation().TextLength.Between(1, 20);
            }




            //POLÍTICA DE DEVOLUCIÓN
            for (Int32 fil = 3; fil <= 25; fil++)
            {
                var cell = worksheet.Column(35).Cell(fil);
                cell.SetDataValidation().WholeNumber.Between(1, 99);
            }


            //PRODUCTOS SIMILARES
            for (Int32 fil = 3; fil <= 25; fil++)
            {
                var cell = worksheet.Column(36).Cell(fil);
                cell.SetDataValidation().TextLength.Between(1, 200);
            }





            //PESO columna 20
            for (Int32 fil = 3; fil <= 25; fil++)
            {
                // Weight and the three dimensions allow 0.01 to 9999.99, consistent with the
                // upload rule of a positive value with at most four integer digits rounded to two
                // decimals.
                var cell = worksheet.Column(20).Cell(fil);
                cell.SetDataValidation().Decimal.Between(0.01, 9999.99);
            }



            //ALTO columna 21
            for (Int32 fil = 3; fil <= 25; fil++)
            {
                var cell = worksheet.Column(21).Cell(fil);
                cell.SetDataValidation().Decimal.Between(0.01, 9999.99);
            }




            //ANCHO columna 22
            for (Int32 fil = 3; fil <= 25; fil++)
            {
                var cell = worksheet.Column(22).Cell(fil);
                cell.SetDataValidation().Decimal.Between(0.01, 9999.99);
            }



            //PROFUNDIDAD columna 23
            for (Int32 fil = 3; fil <= 25; fil++)
            {
                var cell = worksheet.Column(23).Cell(fil);
                cell.SetDataValidation().Decimal.Between(0.01, 9999.99);
            }


            //COSTO columna 32
            for (Int32 fil = 3; fil <= 25; fil++)
            {
                // Cost, PVF and PVP allow four decimals, 0.0001 to 9999.9999, and are rounded to
                // four places on upload.
                var cell = worksheet.Column(32).Cell(fil);
                cell.SetDataValidation().Decimal.Between(0.0001, 9999.9999);
            }

            //PVF columna 33
            for (Int32 fil = 3; fil <= 25; fil++)
            {
                var cell = worksheet.Column(33).Cell(fil);
                cell.SetDataValidation().Decimal.Between(0.0001, 9999.9999);
            }


            //PVP columna 34
            for (Int32 fil = 3; fil <= 25; fil++)
            {
                var cell = worksheet.Column(34).Cell(fil);
                cell.SetDataValidation().Decimal.Between(0.0001, 9999.9999);
            }




            // SI and NO are written once to Hoja2 X1:X2 and reused as the list for photosensitive,
            // flammable, IVA, ICE and green tax, columns 24, 25, 29, 30 and 31; the upload accepts
            // exactly these two uppercase texts.
            IXLRange c1 = worksheet2.Range("X" + 1);
            c1.Value = "SI";
            c1 = worksheet2.Range("X" + 2);
            c1.Value = "NO";

            for (Int32 fil = 3; fil <= 25; fil++)
                crearListaDesplegable(worksheet, worksheet2, "X1:X2", fil, 24);

            for (Int32 fil = 3; fil <= 25; fil++)
                crearListaDesplegable(worksheet, worksheet2, "X1:X2", fil, 25);

            for (Int32 fil = 3; fil <= 25; fil++)
                crearListaDesplegable(worksheet, worksheet2, "X1:X2", fil, 29);

            for (Int32 fil = 3; fil <= 25; fil++)
                crearListaDesplegable(worksheet, worksheet2, "X1:X2", fil, 30);

            for (Int32 fil = 3; fil <= 25; fil++)
                crearListaDesplegable(worksheet, worksheet2, "X1:X2", fil, 31);


            //CAMBIAR COLOR INTERCALADO
            for (Int32 fila = 3; fila <= 25; fila++)
            {
                IXLRange r = worksheet.Range("A" + fila.ToString() + ":AJ" + fila.ToString());
                r.Select();
                // AdjustToContents runs on every pass and resizes every column from its content,
                // which replaces the width of 18 set for the headers.
                worksheet.Columns().AdjustToContents();
                // Alternating fill for data rows by row parity: row 3 is white, row 4 LightCyan,
                // row 5 white and so on up to row 25.
                if (fila % 2 == 0)
                {
                    worksheet.Row(fila).Style.Fill.BackgroundColor = XLColor.LightCyan;
                }
                else
                {
                    worksheet.Row(fila).Style.Fill.BackgroundColor = XLColor.White;
                }

            }


            // Hiding Hoja2 keeps the source lists out of sight while the dropdowns on Hoja1 keep
            // reading from it.
            worksheet2.Visibility = XLWorksheetVisibility.Hidden;

            string tmppath = @"\Files\";
            // The workbook is saved under a fixed name in Files inside the current request's
            // directory, after any earlier copy found through the app-relative path is deleted.
            // The download below runs only if the app-relative path ~/Files names that same file,
            // as it does when the page sits in the application root.
            string path = Server.MapPath(null) + tmppath + "PlantillaCargaMasivaAutomatica.xlsx";

            string urlPhoto = "~/Files/PlantillaCargaMasivaAutomatica.xlsx";
            if(System.IO.File.Exists(Server.MapPath(urlPhoto)))
                File.Delete(Server.MapPath(urlPhoto));

            wb.SaveAs(path);


            if (System.IO.File.Exists(Server.MapPath(urlPhoto)))
            {
                Response.Clear();
                // The file goes out as an attachment named PlantillaCargaMasiva.xlsx; Response.End
                // stops page processing there, so nothing else is written into the download.
                Response.AddHeader("content-disposition", "attachment;filename=PlantillaCargaMasiva.xlsx");
                Response.ContentType = "application/vnd.ms-excel";
                Response.WriteFile(Server.MapPath(urlPhoto));
                Response.End();
            }
        }

        #endregion

        /// <summary>
        /// Returns the help comment for each template column keyed by its letter, A to AJ, 36
        /// entries matching the headers written by btnGenerarPlantilla; Add throws
        /// ArgumentException if a key is repeated.
        /// </summary>
        public Dictionary<string, string> crearTextoAyuda()
        {
            Dictionary<string, string> txtAyuda = new Dictionary<string, string>();
            txtAyuda.Add("A", "Ingrese en ésta columna el nombre del Laboratorio Fabricante");
            txtAyuda.Add("B", "Ingrese en ésta columna el nombre del Laboratorio Fabricante que no se encuentra en la lista");
            txtAyuda.Add("C", "Ingrese en ésta columna el origen del Laboratorio Fabricante");

            txtAyuda.Add("D", "Ingrese en ésta columna el Nombre del Producto Números y Letras 40 caracteres");
            txtAyuda.Add("E", "Ingrese en ésta columna la Presentación del Producto Números y Letras 20 caracteres");
            txtAyuda.Add("F", "Ingrese en ésta columna la Marca del Producto");
            txtAyuda.Add("G", "Ingrese en ésta columna el Master Pack en el que viene el Producto");
            txtAyuda.Add("H", "Ingrese en ésta columna la cantidad que viene del Producto");

            txtAyuda.Add("I", "Ingrese en ésta columna las Condiciones de Almacenamiento que necesita el Producto");
            txtAyuda.Add("J", "Ingrese en ésta columna el Código de Barra EAN14 solo números y exactemente 14 caracteres");
            txtAyuda.Add("K", "Ingrese en ésta columna el Código de Barra EAN13 solo números y exactemente 13 caracteres");
            txtAyuda.Add("L", "Ingrese en ésta columna el Tiempo de vida útil del producto expresado en meses solo números 2 caracteres Ejm: 60 = 60 meses");
            txtAyuda.Add("M", "Ingrese en ésta columna las Recomendaciones del producto Números y Letras 200 caracteres");
            txtAyuda.Add("N", "Ingrese en ésta columna el modo de empleo, alfanumérico máximo 200 caracteres");

            txtAyuda.Add("O", "Ingrese en ésta columna la unidad de medida en la que se presenta el producto");
            txtAyuda.Add("P", "Ingrese en ésta columna el embalaje primario de la lista desplegable");
            txtAyuda.Add("Q", "Ingrese en ésta columna la cantidad de embalaje primario máximo 4 caracteres");
            txtAyuda.Add("R", "Ingrese en ésta columna el embalaje secundario de la lista desplegable");
            txtAyuda.Add("S", "Ingrese en ésta columna la cantidad de embalaje secundario máximo 4 caracteres");

            txtAyuda.Add("T", "Ingrese en ésta columna el Peso en gramos del Producto solo números, puede manejar dos decimales mínimo 1 máximo 6 dígitos");
            txtAyuda.Add("U", "Ingrese en ésta columna el Alto en centímetros del Producto solo números, puede manejar dos decimales mínimo 1 máximo 6 dígitos");
            txtAyuda.Add("V", "Ingrese en ésta columna el Ancho en centímetros del Producto solo números, puede manejar dos decimales mínimo 1 máximo 6 dígitos");
            txtAyuda.Add("W", "Ingrese en ésta columna la Profundidad en centímetros del Producto solo números, puede manejar dos decimales mínimo 1 máximo 6 dígitos");

            txtAyuda.Add("X", "Ingrese en ésta columna la opción (SI o NO) el producto es fotosensible");
            txtAyuda.Add("Y", "Ingrese en ésta columna la opción (SI o NO) el producto es inflamable");
            txtAyuda.Add("Z", "Ingrese en ésta columna el sabor, alfanumérico máximo 20 caracteres");
            txtAyuda.Add("AA", "Ingrese en ésta columna el aroma, alfanumérico máximo 20 caracteres");
            txtAyuda.Add("AB", "Ingrese en ésta columna la talla, alfanumérico máximo 20 caracteres");

            txtAyuda.Add("AC", "Ingrese en ésta columna la opción (SI o NO) el producto posee Graba IVA solo letras 2 caracteres");
            txtAyuda.Add("AD", "Ingrese en ésta columna la opción (SI o NO) el producto posee Graba ICE solo letras 2 caracteres");
            txtAyuda.Add("AE", "Ingrese en ésta columna la opción (SI o NO) el producto posee IMPUESTO VERDE solo letras 2 caracteres");

            txtAyuda.Add("AF", "Ingrese en ésta columna el Costo del producto solo números, puede manejar dos decimales mínimo 1 máximo 6 dígitos");
            txtAyuda.Add("AG", "Ingrese en ésta columna el PVF (Sin IVA) del producto solo números, puede manejar dos decimales mínimo 1 máximo 6 dígitos");
            txtAyuda.Add("AH", "Ingrese en ésta columna el PVP (Sin IVA) del producto solo números, puede manejar dos decimales mínimo 1 máximo 6 dígitos");
            txtAyuda.Add("AI", "Ingrese en ésta columna el tiempo máximo de devolución que se va a conciderar en caso de caducidad expresado en meses solo números 2 caracteres Ejm: 60 = 60 meses");
            txtAyuda.Add("AJ", "Ingrese en ésta columna productos con los mismos principios activos en el mercado Números y Letras 200 caracteres");

            return txtAyuda;
        }


        /// <summary>
        /// Reads the uploaded workbook row by row and turns each data row into a
        /// tbl_SolicitudArticulos, or into an ErroresCargaMasiva listing every problem found in
        /// that row. Columns are checked independently, so one row can report many errors at once,
        /// each tagged with its Excel row number and column letter, such as "(5:J)". Lookup columns
        /// are matched against the lists passed in; text and number columns are checked for length
        /// and form. Accepted rows receive consecutive ids starting at maxIdSolicitud, and both
        /// lists are returned as JSON strings.
        /// </summary>
        public String[] validacionCargaMasivaSolicitud(String path, int maxIdSolicitud, List<Entidades.vta_ConveniosUsuariosNoAdministrativos> listCuna,
         List<Entidades.tbl_origen_articulo> lstp, List<Entidades.tbl_TipoProducto> lsttp, List<Entidades.SI_Condicion_Almacenamiento> lstcu, List<Entidades.tbl_marca> lstm,
         List<Entidades.tbl_unidadmedida> lstu, List<Entidades.tbl_TipoUnidadMedida> lsum, List<Entidades.tbl_TipoEmbalajePrimario> lsep, List<Entidades.tbl_TipoEmbalajeSecundario> lses)
        {
            List<tbl_SolicitudArticulos> solicitudes = new List<tbl_SolicitudArticulos>();
            tbl_SolicitudArticulos soli = new tbl_SolicitudArticulos();

            List<ErroresCargaMasiva> Errors = new List<ErroresCargaMasiva>();
            ErroresCargaMasiva err = new ErroresCargaMasiva();

            string ExcelFilePath = path;
            
            // indiceFila starts at 2 and is incremented before each data row is checked, so the
            // first data row reports as 3, its row number in Excel.
            int indiceFila = 2;

            // The file is opened read-only; ExcelReaderFactory chooses the binary or OpenXML
            // reader from the file content, and code page 1252 is used for files that do not
            // declare their own encoding.
            using (var stream = File.Open(ExcelFilePath, FileMode.Open, FileAccess.Read))
            {
                using (var excelDataReader = ExcelReaderFactory.CreateReader(stream, new ExcelReaderConfiguration()
                {
                    FallbackEncoding = Encoding.GetEncoding(1252),
                }))
                {
                    // The two Read calls skip the title row and the header row written by the
                    // template, so the loop starts at row 3.
                    excelDataReader.Read();
                    excelDataReader.Read();
                    while (excelDataReader.Read())
                    {

                        // soli and err are recreated for every row so no value from the previous
                        // row carries over; any field left unset keeps its default.
                        soli = new tbl_SolicitudArticulos();
                        err = new ErroresCargaMasiva();

                        // msg gathers this row's error messages; if it is still empty after all
                        // columns, the row is accepted.
                        string msg = "";

                        String textoColumna0 = string.Empty;
                        Boolean esFilaNula = false;
                        try
                        {
                            // A row counts as empty when columns 0 to 36 are all null. If the row
                            // has fewer fields, the first index past the end throws
                            // IndexOutOfRangeException, which is also treated as empty; because &&
                            // short-circuits, a row with a value in an earlier column never
                            // reaches the missing index.
                            if (excelDataReader.IsDBNull(0) && excelDataReader.IsDBNull(1) && excelDataReader.IsDBNull(2)
                                && excelDataReader.IsDBNull(3) && excelDataReader.IsDBNull(4) && excelDataReader.IsDBNull(5) && excelDataReader.IsDBNull(6)
                                && excelDataReader.IsDBNull(7) && excelDataReader.IsDBNull(8) && excelDataReader.IsDBNull(9) && excelDataReader.IsDBNull(10)
                                && excelDataReader.IsDBNull(11) && excelDataReader.IsDBNull(12) && excelDataReader.IsDBNull(13) && excelDataReader.IsDBNull(14)
                                && excelDataReader.IsDBNull(15) && excelDataReader.IsDBNull(16) && excelDataReader.IsDBNull(17) && excelDataReader.IsDBNull(18)
                                && excelDataReader.IsDBNull(19) && excelDataReader.IsDBNull(20) && excelDataReader.IsDBNull(21) && excelDataReader.IsDBNull(22)
                                && excelDataReader.IsDBNull(23) && excelDataReader.IsDBNull(24) && excelDataReader.IsDBNull(25)
                                && excelDataReader.IsDBNull(26) && excelDataReader.IsDBNull(27) && excelDataReader.IsDBNull(28)
                                && excelDataReader.IsDBNull(29) && excelDataReader.IsDBNull(30) && excelDataReader.IsDBNull(31)
                                && excelDataReader.IsDBNull(32) && excelDataReader.IsDBNull(33) && excelDataReader.IsDBNull(34)
                                && excelDataReader.IsDBNull(35) && excelDataReader.IsDBNull(36))
                                esFilaNula = true;
                        }
                        catch (IndexOutOfRangeException ie)
                        {
                            esFilaNula = true;
                        }

                        if (esFilaNula)
                        {
                            // The first empty row ends reading; rows after it are ignored even if
                            // they hold data.
                            break;
                        }

                        indiceFila++;
                        ///PRIMER CAMPO A

                        string sti = "";
                        

                        try
                        {
                            // Every column follows the same pattern: GetFieldType returns null for
                            // an empty cell, which leaves sti empty and produces a blank error; a
                            // numeric cell is read as double and turned into text with the current
                            // culture; anything else is read with GetString, which throws for
                            // other types such as dates or booleans and lands in the catch as "no
                            // es correcto".
                            System.Type tipo = excelDataReader.GetFieldType(0);
                            sti = "";

                            if (tipo != null)
                            {
                                if (tipo.Name.Equals("Double"))
                                {
                                    sti = excelDataReader.GetDouble(0).ToString();
                                }
                                else
                                {
                                    sti = excelDataReader.GetString(0);
                                }
                            }

                            if (sti != null && !sti.Equals(""))
                            {
                                string msg1 = "";
                                // Column A is matched by substring, ignoring case: every agreement
                                // whose short name contains the text is taken and the last one
                                // wins, unless one is equal, which stops the search. With names
                                // "ABC LAB" then "ABC", input "ABC" ends on "ABC" by equality;
                                // input "AB" matches both and keeps "ABC", the last one.
                                foreach (Entidades.vta_ConveniosUsuariosNoAdministrativos e in listCuna)
                                {
                                    if (e.nombre_corto.ToUpper().Contains(sti.ToUpper()))
                                    {
                                        soli.sa_nombre_laboratorio = e.nombre_corto;
                                        soli.sa_laboratorio = e.clase;

                                        msg1 = "ok";
                                        if (e.nombre_corto.ToUpper().Equals(sti.ToUpper()))
                                        {
                                            break;
                                        }

                                    }
                                }
                                // The "-- Otro --" marker is not in the agreements passed here, so
                                // it is recognized separately and given class "-2", the same value
                                // the template uses for it; this comparison is exact and
                                // case-sensitive.
                                if (sti.Equals("-- Otro --"))
                                {
                                    soli.sa_nombre_laboratorio = "-- Otro --";
                                    soli.sa_laboratorio = "-2";

                                    msg1 = "ok";
                                }
                                if (!msg1.Equals("ok"))
                                {
                                    msg += "LABORATORIO FABRICANTE no existe en la base de datos (" + indiceFila + ":A), ";
                                }
                            }
                            else
                            {
                                msg += "LABORATORIO FABRICANTE está en blanco (" + indiceFila + ":A), ";
                            }
                        }
                        catch
                        {
                            msg += "LABORATORIO FABRICANTE no es correcto (" + indiceFila + ":A), ";
                        }




                        //SEGUNDO CAMPO B
                        try
                        {
                            // Column B is read only for "-- Otro --"; for any other laboratory it
                            // is set to empty and its content ignored. If column A failed,
                            // sa_nombre_laboratorio is still null, the Equals call throws, and the
                            // row also gets a "no es correcto" message for B.
                            if (soli.sa_nombre_laboratorio.Equals("-- Otro --"))
                            {
                                System.Type tipo = excelDataReader.GetFieldType(1);
                                sti = "";
                                if (tipo != null)
                                {
                                    if (tipo.Name.Equals("Double"))
                                    {
                                        sti = excelDataReader.GetDouble(1).ToString();
                                    }
                                    else
                                    {
                                        sti = excelDataReader.GetString(1);
                                    }
                                }
                                if (sti != null && !sti.Equals(""))
                                {
                                    // The free laboratory name has the same 40-character limit
                                    // that the template sets on column B.
                                    if (!(sti.Length > 40))
                                    {
                                        soli.sa_nombre_laboratorio_fabricante = sti;
                                    }
                                    else
                                    {
                                        msg += "NOMBRE LABORATORIO FABRICANTE es demasiado largo max 40 caracteres(" + indiceFila + ":B), ";
                                    }
                                }
                                else
                                {
                                    msg += "NOMBRE LABORATORIO FABRICANTE está en blanco (" + indiceFila + ":B), ";
                                }
                            }
                            else {
                                soli.sa_nombre_laboratorio_fabricante = "";
                            }

                        }
                        catch (Exception e)
                        {
                            msg += "NOMBRE LABORATORIO FABRICANTE no es correcto (" + indiceFila + ":B), ";
                        }



                        //TERCER CAMPO C
                        try
                        {
                            System.Type tipo = excelDataReader.GetFieldType(2);
                            sti = "";
                            if (tipo != null)
                            {
                                if (tipo.Name.Equals("Double"))
                                {
                                    sti = excelDataReader.GetDouble(2).ToString();
                                }
                                else
                                {
                                    sti = excelDataReader.GetString(2);
                                }
                            }
                            if (sti != null && !sti.Equals(""))
                            {
                                string msg1 = "";
                                // Country uses the same contains-then-equal rule as column A and
                                // stores id_origen, which must convert to an integer.
                                foreach (Entidades.tbl_origen_articulo e in lstp)
                                {
                                    if (e.descripcion.ToUpper().Contains(sti.ToUpper()))
                                    {
                                        soli.sa_origen = Convert.ToInt32(e.id_origen);

                                        msg1 = "ok";
                                        if (e.descripcion.ToUpper().Equals(sti.ToUpper()))
                                        {
                                            break;
                                        }
                                    }
                                }
                                if (!msg1.Equals("ok"))
                                {
                                    msg += "PAÍS LABORATORIO FABRICANTE no existe en la base de datos (" + indiceFila + ":C), ";
                                }
                            }
                            else
                            {
                                msg += "PAÍS LABORATORIO FABRICANTE está en blanco (" + indiceFila + ":C), ";
                            }
                        }
                        catch (Exception e)
                        {
                            msg += "PAÍS LABORATORIO FABRICANTE no es correcto (" + indiceFila + ":C), ";
                        }
                        //CUARTO CAMPO D
                        try
                        {
                            System.Type tipo = excelDataReader.GetFieldType(3);
                            sti = "";
                            if (tipo != null)
                            {
                                if (tipo.Name.Equals("Double"))
                                {
                                    sti = excelDataReader.GetDouble(3).ToString();
                                }
                                else
                                {
                                    sti = excelDataReader.GetString(3);
                                }
                            }
                            if (sti != null && !sti.Equals(""))
                            {
                                // Length limits count the characters of the text as read; for a
                                // numeric cell that is the length of its formatted value.
                                if (!(sti.Length > 40))
                                {
                                    soli.sa_descripcion = sti;
                                }
                                else
                                {
                                    msg += "NOMBRE PRODUCTO es demasiado largo max 40 caracteres(" + indiceFila + ":D), ";
                                }
                            }
                            else
                            {
                                msg += "NOMBRE PRODUCTO está en blanco (" + indiceFila + ":D), ";
                            }
                        }
                        catch (Exception e)
                        {
                            msg += "NOMBRE PRODUCTO no es correcto (" + indiceFila + ":D), ";
                        }

                        //QUINTO CAMPO E
                        try
                        {
                            System.Type tipo = excelDataReader.GetFieldType(4);
                            sti = "";
                            if (tipo != null)
                            {
                                if (tipo.Name.Equals("Double"))
                                {
                                    sti = excelDataReader.GetDouble(4).ToString();
                                }
                                else
                                {
                                    sti = excelDataReader.GetString(4);
                                }
                            }
                            if (sti != null && !sti.Equals(""))
                            {
                                if (!(sti.Length > 20))
                                {
                                    soli.sa_presentacion = sti;
                                }
                                else
                                {
                                    msg += "PRESENTACIÓN es demasiado largo max 20 caracteres(" + indiceFila + ":E), ";
                                }
                            }
                            else
                            {
                                msg += "PRESENTACIÓN está en blanco (" + indiceFila + ":E), ";
                            }
                        }
                        catch (Exception e)
                        {
                            msg += "PRESENTACIÓN no es correcto (" + indiceFila + ":E), ";
                        }

                        //SEXTO CAMPO F
                        try
                        {
                            System.Type tipo = excelDataReader.GetFieldType(5);
                            sti = "";
                            if (tipo != null)
                            {
                                if (tipo.Name.Equals("Double"))
                                {
                                    sti = excelDataReader.GetDouble(5).ToString();
                                }
                                else
                                {
                                    sti = excelDataReader.GetString(5);
                                }
                            }
                            if (sti != null && !sti.Equals(""))
                            {
                                if (!(sti.Length > 40))
                                {
                                    // The brand is kept as free text in sa_marca_descripcion,
                                    // checked only for presence and length, not against a list.
                                    soli.sa_marca_descripcion = sti;
                                }
                                else
                                {
                                    msg += "MARCA PRODUCTO es demasiado largo max 40 caracteres(" + indiceFila + ":F), ";
                                }
                             
                            }
                            else
                            {
                                msg += "MARCA PRODUCTO está en blanco (" + indiceFila + ":F), ";
                            }
                        }
                        catch (Exception e)
                        {
                            msg += "MARCA PRODUCTO no es correcto (" + indiceFila + ":F), ";
                        }

                        //SEPTIMO CAMPO G
                        try
                        {
                            System.Type tipo = excelDataReader.GetFieldType(6);
                            sti = "";
                            if (tipo != null)
                            {
                                if (tipo.Name.Equals("Double"))
                                {
                                    sti = excelDataReader.GetDouble(6).ToString();
                                }
                                else
                                {
                                    sti = excelDataReader.GetString(6);
                                }
                            }
                            if (sti != null && !sti.Equals(""))
                            {
                                string msg1 = "";
                                // Master pack must equal a unit abbreviation, ignoring case; the
                                // loop does not break, so when several units match, the id of the
                                // last one is kept.
                                foreach (Entidades.tbl_unidadmedida e in lstu)
                                {
                                    if (e.abreviatura.ToUpper().Equals(sti.ToUpper()))
                                    {
                                        msg1 = "Ok";
                                        soli.sa_masterPack = Convert.ToInt32(e.idunidadmedida);
                                    }

                                }
                                if (!msg1.Equals("Ok"))
                                {
                                    msg += "MASTER PACK no existe en la base de datos (" + indiceFila + ":G), ";
                                }
                            }
                            else
                            {
                                msg += "MASTER PACK está en blanco (" + indiceFila + ":G), ";
                            }
                        }
                        catch (Exception e)
                        {
                            msg += "MASTER PACK no es correcto (" + indiceFila + ":G), ";
                        }



                        //OCTAVO CAMPO H
                        try
                        {
                            System.Type tipo = excelDataReader.GetFieldType(7);
                            sti = "";
                            if (tipo != null)
                            {
                                if (tipo.Name.Equals("Double"))
                                {
                                    sti = excelDataReader.GetDouble(7).ToString();
                                }
                                else
                                {
                                    sti = excelDataReader.GetString(7);
                                }
                            }
                            if (sti != null && !sti.Equals(""))
                            {
                                // Quantity must be at most three characters and parse as a whole
                                // number: a numeric cell holding 12 gives "12" and passes, 12.5
                                // gives "12.5" and fails the parse, and 1000 fails on length.
                                if (!(sti.Length > 3))
                                {
                                    Boolean esNumerico = Int64.TryParse(sti, out Int64 nume);
                                    if (esNumerico)
                                    {
                                        soli.sa_cantidadMasterPack = Convert.ToInt32(sti);
                                    }
                                    else {
                                        msg += "CANTIDAD MASTER PACK no es un número correcto (" + indiceFila + ":H), ";
                                    }
                                }
                                else
                                {
                                    msg += "CANTIDAD MASTER PACK es demasiado largo max 3 caracteres(" + indiceFila + ":H), ";
                                }
                            }
                            else
                            {
                                msg += "CANTIDAD MASTER PACK está en blanco (" + indiceFila + ":H), ";
                            }
                        }
                        catch (Exception e)
                        {
                            msg += "CANTIDAD MASTER PACK no es correcto (" + indiceFila + ":H), ";
                        }
                     

                        //NOVENO CAMPO I
                        try
                        {
                            System.Type tipo = excelDataReader.GetFieldType(8);
                            sti = "";
                            if (tipo != null)
                            {
                                if (tipo.Name.Equals("Double"))
                                {
                                    sti = excelDataReader.GetDouble(8).ToString();
                                }
                                else
                                {
                                    sti = excelDataReader.GetString(8);
                                }
                            }
                            if (sti != null && !sti.Equals(""))
                            {
                                string msg1 = "";
                                // Storage condition must equal a description, ignoring case, and
                                // stores coa_id_Condicion; with several matches the last one wins.
                                foreach (Entidades.SI_Condicion_Almacenamiento e in lstcu)
                                {
                                    if (e.coa_descripcion.ToUpper().Equals(sti.ToUpper()))
                                    {
                                        msg1 = "ok";
                                        soli.sa_condicionAlmacenamiento = e.coa_id_Condicion;
                                    }

                                }
                                if (!msg1.Equals("ok"))
                                {
                                    msg += "CONDICIONES ALMACENAMIENTO no existe en la base de datos (" + indiceFila + ":I), ";
                                }
                            }
                            else
                            {
                                msg += "CONDICIONES ALMACENAMIENTO está en blanco (" + indiceFila + ":I), ";
                            }
                        }
                        catch (Exception e)
                        {
                            msg += "CONDICIONES ALMACENAMIENTO no es correcto (" + indiceFila + ":I), ";
                        }



                        //DECIMO CAMPO J
                        try
                        {
                            System.Type tipo = excelDataReader.GetFieldType(9);
                            sti = "";
                            if (tipo != null)
                            {
                                if (tipo.Name.Equals("Double"))
                                {
                                    sti = excelDataReader.GetDouble(9).ToString();
                                }
                                else
                                {
                                    sti = excelDataReader.GetString(9);
                                }
                            }
                            if (sti != null && !sti.Equals(""))
                            {
                                if (!(sti.Length > 14))
                                {
                                    // The box barcode is text of up to 14 characters that must
                                    // parse as Int64 and is stored as that text. A barcode typed
                                    // as a number reaches here without leading zeros, so
                                    // 07701234567890 in a numeric cell arrives as the 13 digits
                                    // 7701234567890.
                                    Boolean esNumerico = Int64.TryParse(sti, out Int64 nume);
                                    if (esNumerico)
                                    {
                                        soli.sa_codigoBarraCaja = sti;
                                    }
                                    else {
                                        msg += "CÓDIGO EAN14 no es un número correcto (" + indiceFila + ":J), ";
                                    }
                                }
                                else
                                {
                                    msg += "CÓDIGO EAN14 demasiado largo máx 14 caracteres(" + indiceFila + ":J), ";
                                }
                            }
                            else
                            {
                                msg += "CÓDIGO EAN14 está en blanco (" + indiceFila + ":J), ";
                            }
                        }
                        catch (Exception e)
                        {
                            msg += "CÓDIGO EAN14 no es correcto (" + indiceFila + ":J), ";
                        }


                        //DECIMO PRIMER CAMPO k
                        try
                        {
                            System.Type tipo = excelDataReader.GetFieldType(10);
                            sti = "";
                            if (tipo != null)
                            {
                                if (tipo.Name.Equals("Double"))
                                {
                                    sti = excelDataReader.GetDouble(10).ToString();
                                }
                                else
                                {
                                    sti = excelDataReader.GetString(10);
                                }
                            }
                            if (sti != null && !sti.Equals(""))
                            {
                                if (!(sti.Length > 13))
                                {
                                    // Same rule for the unit barcode, with a 13-character limit.
                                    Boolean esNumerico = Int64.TryParse(sti, out Int64 nume);
                                    if (esNumerico)
                                    {
                                        soli.sa_codigoBarra = sti;
                                    }
                                    else
                                    {
                                        msg += "CÓDIGO EAN13 no es un número correcto (" + indiceFila + ":K), ";
                                    }
                                }
                                else
                                {
                                    msg += "CÓDIGO EAN13 demasiado largo máx 13 caracteres (" + indiceFila + ":K), ";
                                }
                            }
                            else
                            {
                                msg += "CÓDIGO EAN13 está en blanco (" + indiceFila + ":K), ";
                            }
                        }
                        catch (Exception e)
                        {
                            msg += "CÓDIGO EAN13 no es correcto (" + indiceFila + ":K), ";
                        }

                        //DECIMO SEGUNDO CAMPO L
                        try
                        {
                            System.Type tipo = excelDataReader.GetFieldType(11);
                            sti = "";
                            if (tipo != null)
                            {
                                if (tipo.Name.Equals("Double"))
                                {
                                    sti = excelDataReader.GetDouble(11).ToString();
                                }
                                else
                                {
                                    sti = excelDataReader.GetString(11);
                                }
                            }
                            if (sti != null && !sti.Equals(""))
                            {
                                // Shelf life must be at most two characters and a whole number;
                                // for example 60 passes and 120 fails on length.
                                if (!(sti.Length > 2))
                                {
                                    Boolean esNumerico = Int64.TryParse(sti, out Int64 nume);
                                    if (esNumerico)
                                    {
                                        soli.sa_tiempoVidaUtil = Convert.ToInt32(sti);
                                    }
                                    else
                                    {
                                        msg += "TIEMPO VIDA ÚTIL no es un número corrcto (" + indiceFila + ":L), ";
                                    }
                                }
                                else
                                {
                                    msg += "TIEMPO VIDA ÚTIL es demasiado largo max 2 caracteres(" + indiceFila + ":L), ";
                                }
                            }
                            else
                            {
                                msg += "TIEMPO VIDA ÚTIL está en blanco (" + indiceFila + ":L), ";
                            }
                        }
                        catch (Exception e)
                        {
                            msg += "TIEMPO VIDA ÚTIL no es correcto (" + indiceFila + ":L), ";
                        }

                        //DECIMO TERCER CAMPO M
                        try
                        {
                            System.Type tipo = excelDataReader.GetFieldType(12);
                            sti = "";
                            if (tipo != null)
                            {
                                if (tipo.Name.Equals("Double"))
                                {
                                    sti = excelDataReader.GetDouble(12).ToString();
                                }
                                else
                                {
                                    sti = excelDataReader.GetString(12);
                                }
                            }
                            if (sti != null && !sti.Equals(""))
                            {
                                if (!(sti.Length > 200))
                                {
                                    soli.sa_recomendaciones = sti;
                                }
                                else
                                {
                                    msg += "RECOMENDACIONES es demasiado largo max 200 caracteres (" + indiceFila + ":M), ";
                                }
                            }
                            else
                            {
                                msg += "RECOMENDACIONES está en blanco (" + indiceFila + ":M), ";
                            }
                        }
                        catch (Exception e)
                        {
                            msg += "RECOMENDACIONES no es correcto (" + indiceFila + ":M), ";
                        }

                        //DECIMO CUARTO CAMPO N
                        try
                        {
                            System.Type tipo = excelDataReader.GetFieldType(13);
                            sti = "";
                            if (tipo != null)
                            {
                                if (tipo.Name.Equals("Double"))
                                {
                                    sti = excelDataReader.GetDouble(13).ToString();
                                }
                                else
                                {
                                    sti = excelDataReader.GetString(13);
                                }
                            }
                            if (sti != null && !sti.Equals(""))
                            {
                                if (!(sti.Length > 200))
                                {
                                    soli.sa_modo_empleo = sti;
                                }
                                else
                                {
                                    msg += "MODO DE EMPLEO es demasiado largo max 200 caracteres (" + indiceFila + ":N), ";
                                }
                            }
                            else
                            {
                                msg += "MODO DE EMPLEO está en blanco (" + indiceFila + ":N), ";
                            }
                        }
                        catch (Exception e)
                        {
                            msg += "MODO DE EMPLEO no es correcto (" + indiceFila + ":N), ";
                        }


                        //DECIMO QUINTO CAMPO O
                        try
                        {
                            System.Type tipo = excelDataReader.GetFieldType(14);
                            sti = "";
                            if (tipo != null)
                            {
                                if (tipo.Name.Equals("Double"))
                                {
                                    sti = excelDataReader.GetDouble(14).ToString();
                                }
                                else
                                {
                                    sti = excelDataReader.GetString(14);
                                }
                            }
                            if (sti != null && !sti.Equals(""))
                            {
                                string msg1 = "";
                                // Unit type, primary packaging and secondary packaging each need
                                // an exact, case-insensitive match against their lists and store
                                // tu_id, tep_id and tes_id respectively.
                                foreach (Entidades.tbl_TipoUnidadMedida e in lsum)
                                {
                                    if (e.tu_descripcion.ToUpper().Equals(sti.ToUpper()))
                                    {
                                        msg1 = "Ok";
                                        soli.sa_id_tipo_unidad_medida = Convert.ToInt32(e.tu_id);
                                    }

                                }
                                if (!msg1.Equals("Ok"))
                                {
                                    msg += "TIPO DE UNIDAD DE MEDIDA no existe en la base de datos (" + indiceFila + ":O), ";
                                }
                            }
                            else
                            {
                                msg += "TIPO DE UNIDAD DE MEDIDA está en blanco (" + indiceFila + ":O), ";
                            }
                        }
                        catch (Exception e)
                        {
                            msg += "TIPO DE UNIDAD DE MEDIDA no es correcto (" + indiceFila + ":O), ";
                        }


                        //DECIMO SEXTO CAMPO P
                        try
                        {
                            System.Type tipo = excelDataReader.GetFieldType(15);
                            sti = "";
                            if (tipo != null)
                            {
                                if (tipo.Name.Equals("Double"))
                                {
                                    sti = excelDataReader.GetDouble(15).ToString();
                                }
                                else
                                {
                                    sti = excelDataReader.GetString(15);
                                }
                            }
                            if (sti != null && !sti.Equals(""))
                            {
                                string msg1 = "";
                                foreach (Entidades.tbl_TipoEmbalajePrimario e in lsep)
                                {
                                    if (e.tep_descripcion.ToUpper().Equals(sti.ToUpper()))
                                    {
                                        msg1 = "Ok";
                                        soli.sa_id_tipo_embalaje_primario = Convert.ToInt32(e.tep_id);
                                    }

                                }
                                if (!msg1.Equals("Ok"))
                                {
                                    msg += "TIPO DE EMBALAJE PRIMARIO no existe en la base de datos (" + indiceFila + ":P), ";
                                }
                            }
                            else
                            {
                                msg += "TIPO DE EMBALAJE PRIMARIO DE MEDIDA está en blanco (" + indiceFila + ":P), ";
                            }
                        }
                        catch (Exception e)
                        {
                            msg += "TIPO DE EMBALAJE PRIMARIO no es correcto (" + indiceFila + ":P), ";
                        }

                        //DECIMO SEPTIMO CAMPO Q
                        try
                        {
                            System.Type tipo = excelDataReader.GetFieldType(16);
                            sti = "";
                            if (tipo != null)
                            {
                                if (tipo.Name.Equals("Double"))
                                {
                                    sti = excelDataReader.GetDouble(16).ToString();
                                }
                                else
                                {
                                    sti = excelDataReader.GetString(16);
                                }
                            }
                            if (sti != null && !sti.Equals(""))
                            {
                                // Packaging quantities must be at most four characters and parse
                                // as Int64; for example 9999 passes and 10000 fails on length.
                                if (!(sti.Length > 4))
                                {
                                    Boolean esNumerico = Int64.TryParse(sti, out Int64 nume);
                                    if (esNumerico)
                                    {
                                        soli.sa_cant_embalaje_primario = Convert.ToInt32(sti);
                                    }
                                    else {
                                        msg += "CANTIDAD EMBALAJE PRIMARIO no es un número (" + indiceFila + ":Q), ";
                                    }
                                }
                                else
                                {
                                    msg += "CANTIDAD EMBALAJE PRIMARIO es demasiado largo max 4 caracteres(" + indiceFila + ":Q), ";
                                }
                            }
                            else
                            {
                                msg += "CANTIDAD EMBALAJE PRIMARIO está en blanco (" + indiceFila + ":Q), ";
                            }
                        }
                        catch (Exception e)
                        {
                            msg += "CANTIDAD EMBALAJE PRIMARIO no es correcto (" + indiceFila + ":Q), ";
                        }


                        //DECIMO OCTAVO CAMPO R
                        try
                        {
                            System.Type tipo = excelDataReader.GetFieldType(17);
                            sti = "";
                            if (tipo != null)
                            {
                                if (tipo.Name.Equals("Double"))
                                {
                                    sti = excelDataReader.GetDouble(17).ToString();
                                }
                                else
                                {
                                    sti = excelDataReader.GetString(17);
                                }
                            }
                            if (sti != null && !sti.Equals(""))
                            {
                                string msg1 = "";
                                foreach (Entidades.tbl_TipoEmbalajeSecundario e in lses)
                                {
                                    if (e.tes_descripcion.ToUpper().Equals(sti.ToUpper()))
                                    {
                                        msg1 = "Ok";
                                        soli.sa_id_tipo_embalaje_secundario = Convert.ToInt32(e.tes_id);
                                    }

                                }
                                if (!msg1.Equals("Ok"))
                                {
                                    msg += "TIPO DE EMBALAJE SECUNDARIO no existe en la base de datos (" + indiceFila + ":R), ";
                                }
                            }
                            else
                            {
                                msg += "TIPO DE EMBALAJE SECUNDARIO DE MEDIDA está en blanco (" + indiceFila + ":R), ";
                            }
                        }
                        catch (Exception e)
                        {
                            msg += "TIPO DE EMBALAJE SECUNDARIO no es correcto (" + indiceFila + ":R), ";
                        }


                        //DECIMO NOVENO CAMPO S
                        try
                        {
                            System.Type tipo = excelDataReader.GetFieldType(18);
                            sti = "";
                            if (tipo != null)
                            {
                                if (tipo.Name.Equals("Double"))
                                {
                                    sti = excelDataReader.GetDouble(18).ToString();
                                }
                                else
                                {
                                    sti = excelDataReader.GetString(18);
                                }
                            }
                            if (sti != null && !sti.Equals(""))
                            {
                                if (!(sti.Length > 4))
                                {
                                    Boolean esNumerico = Int64.TryParse(sti, out Int64 nume);
                                    if (esNumerico)
                                    {
                                        soli.sa_cant_embalaje_secundario = Convert.ToInt32(sti);
                                    }
                                    else {
                                        msg += "CANTIDAD EMBALAJE SECUNDARIO no es un número (" + indiceFila + ":S), ";
                                    }
                                }
                                else
                                {
                                    msg += "CANTIDAD EMBALAJE SECUNDARIO es demasiado largo max 4 caracteres(" + indiceFila + ":S), ";
                                }
                            }
                            else
                            {
                                msg += "CANTIDAD EMBALAJE SECUNDARIO está en blanco (" + indiceFila + ":S), ";
                            }
                        }
                        catch (Exception e)
                        {
                            msg += "CANTIDAD EMBALAJE SECUNDARIO no es correcto (" + indiceFila + ":S), ";
                        }

                        //VIGÉSIMO CAMPO T
                        try
                        {
                            System.Type tipo = excelDataReader.GetFieldType(19);
                            sti = "";
                            if (tipo != null)
                            {
                                if (tipo.Name.Equals("Double"))
                                {
                                    sti = excelDataReader.GetDouble(19).ToString();
                                }
                                else
                                {
                                    // Text cells have commas turned into dots before parsing,
                                    // while numeric cells are formatted with the current culture;
                                    // both are then parsed with Double.TryParse and
                                    // Convert.ToDecimal under the thread culture.
                                    sti = excelDataReader.GetString(19).Replace(",", ".");
                                }
                            }
                            if (sti != null && !sti.Equals(""))
                            {
                                Boolean esNumerico = Double.TryParse(sti, out Double numero);
                                // The value must parse and be positive, and its integer part,
                                // taken with Math.Truncate, may have at most four digits. For
                                // 1234.567 the integer part 1234 passes and the value is rounded
                                // to 1234.57; 12345.6 has five integer digits and is rejected.
                                if (esNumerico && Convert.ToDecimal(sti) > 0)
                                {
                                    if (!(Math.Truncate(Convert.ToDecimal(sti)).ToString().Length < 1))
                                    {
                                        if (!(Math.Truncate(Convert.ToDecimal(sti)).ToString().Length > 4))
                                        {
                                            // Math.Round on a decimal rounds halves to even by
                                            // default, so 0.125 becomes 0.12 and 0.135 becomes
                                            // 0.14.
                                            sti = Math.Round(Convert.ToDecimal(sti), 2).ToString();
                                            soli.sa_peso = Convert.ToDecimal(sti);
                                        }
                                        else
                                        {
                                            msg += "PESO ENVASE es demasiado largo max 6 caracteres (" + indiceFila + ":T), ";
                                        }
                                    }
                                    else
                                    {
                                        msg += "PESO ENVASE es demasiado corto min 1 caracter (" + indiceFila + ":T), ";
                                    }
                                }
                                else
                                {
                                    msg += "PESO ENVASE no es un número (" + indiceFila + ":T), ";
                                }
                            }
                            else
                            {
                                msg += "PESO ENVASE está en blanco o no es un número correcto (" + indiceFila + ":T), ";
                            }
                        }
                        catch (Exception e)
                        {
                            msg += "PESO ENVASE no es correcto (" + indiceFila + ":T), ";
                        }

                        //VIGÉSIMO PRIMER CAMPO U
                        try
                        {
                            // Height, width and depth repeat the weight rules exactly and write to
                            // sa_alto, sa_ancho and sa_profundidad.
                            System.Type tipo = excelDataReader.GetFieldType(20);
                            sti = "";
                            if (tipo != null)
                            {
                                if (tipo.Name.Equals("Double"))
                                {
                                    sti = excelDataReader.GetDouble(20).ToString();
                                }
                                else
                                {
                                    sti = excelDataReader.GetString(20).Replace(",", ".");
                                }
                            }
                            if (sti != null && !sti.Equals(""))
                            {
                                Boolean esNumerico = Double.TryParse(sti, out Double numero);

                                if (esNumerico && Convert.ToDecimal(sti) > 0)
                                {
                                    if (!(Math.Truncate(Convert.ToDecimal(sti)).ToString().Length < 1))
                                    {
                                        if (!(Math.Truncate(Convert.ToDecimal(sti)).ToString().Length > 4))
                                        {
                                            sti = Math.Round(Convert.ToDecimal(sti), 2).ToString();
                                            soli.sa_alto = Convert.ToDecimal(sti);
                                        }
                                        else
                                        {
                                            msg += "ALTO ENVASE es demasiado largo max 6 caracteres (" + indiceFila + ":U), ";
                                        }
                                    }
                                    else
                                    {
                                        msg += "ALTO ENVASE es demasiado corto min 1 caracter (" + indiceFila + ":U), ";
                                    }
                                }
                                else
                                {
                                    msg += "ALTO ENVASE no es un número (" + indiceFila + ":U), ";
                                }
                            }
                            else
                            {
                                msg += "ALTO ENVASE está en blanco  o no es un número correcto (" + indiceFila + ":U), ";
                            }
                        }
                        catch (Exception e)
                        {
                            msg += "ALTO ENVASE no es correcto (" + indiceFila + ":U), ";
                        }

                        //VIGÉSIMO SEGUNDO CAMPO V
                        try
                        {
                            System.Type tipo = excelDataReader.GetFieldType(21);
                            sti = "";
                            if (tipo != null)
                            {
                                if (tipo.Name.Equals("Double"))
                                {
                                    sti = excelDataReader.GetDouble(21).ToString();
                                }
                                else
                                {
                                    sti = excelDataReader.GetString(21).Replace(",", ".");
                                }
                            }
                            if (sti != null && !sti.Equals(""))
                            {
                                Boolean esNumerico = Double.TryParse(sti, out Double numero);

                                if (esNumerico && Convert.ToDecimal(sti) > 0)
                                {
                                    if (!(Math.Truncate(Convert.ToDecimal(sti)).ToString().Length < 1))
                                    {
                                        if (!(Math.Truncate(Convert.ToDecimal(sti)).ToString().Length > 4))
                                        {
                                            sti = Math.Round(Convert.ToDecimal(sti), 2).ToString();
                                            soli.sa_ancho = Convert.ToDecimal(sti);
                                        }
                                        else
                                        {
                                            msg += "ANCHO ENVASE es demasiado largo max 6 caracteres (" + indiceFila + ":V), ";
                                        }
                                    }
                                    else
                                    {
                                        msg += "ANCHO ENVASE es demasiado corto min 1 caracter (" + indiceFila + ":V), ";
                                    }
                                }
                                else
                                {
                                    msg += "ANCHO ENVASE no es un número (" + indiceFila + ":V), ";
                                }
                            }
                            else
                            {
                                msg += "ANCHO ENVASE está en blanco o no es un número correcto (" + indiceFila + ":V), ";
                            }
                        }
                        catch (Exception e)
                        {
                            msg += "ANCHO ENVASE no es correcto (" + indiceFila + ":V), ";
                        }


                        //VIGÉSIMO TERCER CAMPO W
                        try
                        {
                            System.Type tipo = excelDataReader.GetFieldType(22);
                            sti = "";
                            if (tipo != null)
                            {
                                if (tipo.Name.Equals("Double"))
                                {
                                    sti = excelDataReader.GetDouble(22).ToString();
                                }
                                else
                                {
                                    sti = excelDataReader.GetString(22).Replace(",", ".");
                                }
                            }
                            if (sti != null && !sti.Equals(""))
                            {
                                Boolean esNumerico = Double.TryParse(sti, out Double numero);

                                if (esNumerico && Convert.ToDecimal(sti) > 0)
                                {
                                    if (!(Math.Truncate(Convert.ToDecimal(sti)).ToString().Length < 1))
                                    {
                                        if (!(Math.Truncate(Convert.ToDecimal(sti)).ToString().Length > 4))
                                        {
                                            sti = Math.Round(Convert.ToDecimal(sti), 2).ToString();
                                            soli.sa_profundidad=Convert.ToDecimal(sti);
                                        }
                                        else
                                        {
                                            msg += "PROFUNDIDAD ENVASE es demasiado largo max 6 caracteres(" + indiceFila + ":W), ";
                                        }
                                    }
                                    else
                                    {
                                        msg += "PROFUNDIDAD ENVASE es demasiado corto min 1 caracter (" + indiceFila + ":W), ";
                                    }
                                }
                                else
                                {
                                    msg += "PROFUNDIDAD ENVASE no es un número (" + indiceFila + ":W), ";
                                }
                            }
                            else
                            {
                                msg += "PROFUNDIDAD ENVASE está en blanco o no es un número correcto (" + indiceFila + ":W), ";
                            }
                        }
                        catch (Exception e)
                        {
                            msg += "PROFUNDIDAD ENVASE no es correcto (" + indiceFila + ":W), ";
                        }


                        //VIGÉSIMO CUARTO CAMPO X
                        try
                        {
                            System.Type tipo = excelDataReader.GetFieldType(23);
                            sti = "";
                            if (tipo != null)
                            {
                                // Yes/no columns are read with GetString whatever the cell type,
                                // so a numeric cell throws and reports the same blank-or-invalid
                                // message. Only the exact uppercase texts "SI" and "NO" are
                                // accepted; "si" or "Si" fail.
                                sti = excelDataReader.GetString(23).ToString();
                            }
                            if (sti != null && !sti.Equals("") && (sti.Equals("SI")||sti.Equals("NO")))
                            {
                                // "SI" maps to true and "NO" to false; the same mapping fills
                                // sa_inflamable, sa_grabaIva, sa_grabaIce and sa_impuestoVerde
                                // below.
                                soli.sa_fotosensible = (sti.Equals("SI")) ? true : false;
                            }
                            else
                            {
                                msg += "ES FOTOSENSIBLE está en blanco o no es una opción correcta entre SI o NO (" + indiceFila + ":X), ";
                            }
                        }
                        catch (Exception e)
                        {
                            msg += "ES FOTOSENSIBLE está en blanco o no es una opción correcta entre SI o NO (" + indiceFila + ":X), ";
                        }

                        // VIGÉSIMO QUINTO campo Y
                        try
                        {
                            System.Type tipo = excelDataReader.GetFieldType(24);
                            sti = "";
                            if (tipo != null)
                            {
                                sti = excelDataReader.GetString(24).ToString();
                            }
                            if (sti != null && !sti.Equals("") && (sti.Equals("SI") || sti.Equals("NO")))
                            {
                                soli.sa_inflamable = (sti.Equals("SI")) ? true : false;
                            }
                            else
                            {
                                msg += "ES INFLAMABLE está en blanco o no es una opción correcta entre SI o NO (" + indiceFila + ":Y), ";
                            }
                        }
                        catch (Exception e)
                        {
                            msg += "ES INFLAMABLE está en blanco o no es una opción correcta entre SI o NO (" + indiceFila + ":Y), ";
                        }

                        //VIGÉSIMO SEXTO campo Z
                        try
                        {
                            System.Type tipo = excelDataReader.GetFieldType(25);
                            sti = "";
                            if (tipo != null)
                            {
                                if (tipo.Name.Equals("Double"))
                                {
                                    sti = excelDataReader.GetDouble(25).ToString();
                                }
                                else
                                {
                                    sti = excelDataReader.GetString(25);
                                }
                            }
                            if (sti != null && !sti.Equals(""))
                            {
                                // Flavor, aroma and size must each be non-blank and at most 20
                                // characters, the same limit as their template validation.
                                if (!(sti.Length > 20))
                                {
                                    soli.sa_sabor = sti;
                                    
                                }
                                else
                                {
                                    msg += "SABOR es demasiado largo max 20 caracteres (" + indiceFila + ":Z), ";
                                }

                            }
                            else
                            {
                                msg += "SABOR está en blanco (" + indiceFila + ":Z), ";
                            }
                        }
                        catch (Exception e)
                        {
                            msg += "SABOR no es correcto (" + indiceFila + ":Z), ";
                        }
                        //VIGÉSIMO SEPTIMO campo AA
                        try
                        {
                            System.Type tipo = excelDataReader.GetFieldType(26);
                            sti = "";
                            if (tipo != null)
                            {
                                if (tipo.Name.Equals("Double"))
                                {
                                    sti = excelDataReader.GetDouble(26).ToString();
                                }
                                else
                                {
                                    sti = excelDataReader.GetString(26);
                                }
                            }
                            if (sti != null && !sti.Equals(""))
                            {
                                if (!(sti.Length > 20))
                                {
                                    soli.sa_aroma = sti;
                                    
                                }
                                else
                                {
                                    msg += "AROMA es demasiado largo max 20 caracteres (" + indiceFila + ":AA), ";
                                }

                            }
                            else
                            {
                                msg += "AROMA está en blanco (" + indiceFila + ":AA), ";
                            }
                        }
                        catch (Exception e)
                        {
                            msg += "AROMA no es correcto (" + indiceFila + ":AA), ";
                        }

                        //VIGÉSIMO OCTAVO campo AB
                        try
                        {
                            System.Type tipo = excelDataReader.GetFieldType(27);
                            sti = "";
                            if (tipo != null)
                            {
                                if (tipo.Name.Equals("Double"))
                                {
                                    sti = excelDataReader.GetDouble(27).ToString();
                                }
                                else
                                {
                                    sti = excelDataReader.GetString(27);
                                }
                            }
                            if (sti != null && !sti.Equals(""))
                            {
                                if (!(sti.Length > 20))
                                {
                                    soli.sa_talla = sti;
                                   
                                }
                                else
                                {
                                    msg += "TALLA es demasiado largo max 20 caracteres (" + indiceFila + ":AB), ";
                                }

                            }
                            else
                            {
                                msg += "TALLA está en blanco (" + indiceFila + ":AB), ";
                            }
                        }
                        catch (Exception e)
                        {
                            msg += "TALLA no es correcto (" + indiceFila + ":AB), ";
                        }


                        //VIGÉSIMO NOVENO campo AC
                        try
                        {
                            System.Type tipo = excelDataReader.GetFieldType(28);
                            sti = "";
                            if (tipo != null)
                            {
                                sti = excelDataReader.GetString(28).ToString();
                            }
                            if (sti != null && !sti.Equals("")&&(sti.Equals("SI") || sti.Equals("NO")))
                            {
                                soli.sa_grabaIva = (sti.Equals("SI")) ? true : false;
                            }
                            else
                            {
                                msg += "GRABA IVA está en blanco o no es una opción correcta entre SI o NO (" + indiceFila + ":AC), ";
                            }
                        }
                        catch (Exception e)
                        {
                            msg += "GRABA IVA está en blanco o no es una opción correcta entre SI o NO (" + indiceFila + ":AC), ";
                        }


                        //trigesimo campo ad
                        try
                        {
                            System.Type tipo = excelDataReader.GetFieldType(29);
                            sti = "";
                            if (tipo != null)
                            {
                                sti = excelDataReader.GetString(29).ToString();
                            }
                            if (sti != null && !sti.Equals("") && (sti.Equals("SI") || sti.Equals("NO")))
                            {
                                soli.sa_grabaIce = (sti.Equals("SI")) ? true : false;
                            }
                            else
                            {
                                msg += "GRABA ICE está en blanco o no es una opción correcta entre SI o NO (" + indiceFila + ":AD), ";
                            }
                        }
                        catch (Exception e)
                        {
                            msg += "GRABA ICE está en blanco o no es una opción correcta entre SI o NO (" + indiceFila + ":AD), ";
                        }



                        //trigesimo primero campo AE
                        try
                        {
                            System.Type tipo = excelDataReader.GetFieldType(30);
                            sti = "";
                            if (tipo != null)
                            {
                                sti = excelDataReader.GetString(30).ToString();
                            }
                            if (sti != null && !sti.Equals("")&&(sti.Equals("SI")||sti.Equals("NO")))
                            {
                                soli.sa_impuestoVerde = (sti.Equals("SI")) ? true : false;
                            }
                            else
                            {
                                msg += "IMPUESTO VERDE está en blanco o no es una opción correcta entre SI o NO (" + indiceFila + ":AE), ";
                            }
                        }
                        catch (Exception e)
                        {
                            msg += "IMPUESTO VERDE está en blanco o no es una opción correcta entre SI o NO (" + indiceFila + ":AE), ";
                        }

                        //TRIGESIMO SEGUNDO campo AF
                        try
                        {
                            System.Type tipo = excelDataReader.GetFieldType(31);
                            sti = "";
                            if (tipo != null)
                            {
                                if (tipo.Name.Equals("Double"))
                                {
                                    sti = excelDataReader.GetDouble(31).ToString();
                                }
                                else
                                {
                                    sti = excelDataReader.GetString(31).Replace(",", ".");
                                }

                            }
                            if (sti != null && !sti.Equals(""))
                            {
                                Boolean esNumerico = Double.TryParse(sti, out Double numero);

                                // Cost, PVF and PVP use double rather than decimal: positive, at
                                // most four integer digits, rounded to four places; for example
                                // 12.34567 becomes 12.3457 and 12345.1 is rejected.
                                if (esNumerico && Convert.ToDouble(sti) > 0)
                                {
                                    if (!(Math.Truncate(Convert.ToDouble(sti)).ToString().Length < 1))
                                    {
                                        if (!(Math.Truncate(Convert.ToDouble(sti)).ToString().Length > 4))
                                        {
                                            sti = Math.Round(Convert.ToDouble(sti), 4).ToString();
                                            soli.sa_costo = Convert.ToDouble(sti);
                                        }
                                        else
                                        {
                                            msg += "COSTO SIN IVA es demasiado largo max 6 caracteres(" + indiceFila + ":AF), ";
                                        }
                                    }
                                    else
                                    {
                                        msg += "COSTO SIN IVA es demasiado corto min 1 caracter (" + indiceFila + ":AF), ";
                                    }
                                }
                                else
                                {
                                    msg += "COSTO SIN IVA no es un número (" + indiceFila + ":AF), ";
                                }
                            }
                            else
                            {
                                msg += "COSTO SIN IVA está en blanco o no es un número correcto (" + indiceFila + ":AF), ";
                            }
                        }
                        catch (Exception e)
                        {
                            msg += "COSTO SIN IVA no es correcto (" + indiceFila + ":AF), ";
                        }

                        //TRIGESIMO TERCERO campo ag
                        try
                        {
                            System.Type tipo = excelDataReader.GetFieldType(32);
                            sti = "";
                            if (tipo != null)
                            {
                                if (tipo.Name.Equals("Double"))
                                {
                                    sti = excelDataReader.GetDouble(32).ToString();
                                }
                                else
                                {
                                    sti = excelDataReader.GetString(32).Replace(",", ".");
                                }

                            }
                            if (sti != null && !sti.Equals(""))
                            {
                                Boolean esNumerico = Double.TryParse(sti, out Double numero);

                                if (esNumerico && Convert.ToDouble(sti) > 0)
                                {
                                    if (!(Math.Truncate(Convert.ToDouble(sti)).ToString().Length<1))
                                    {
                                        if (!(Math.Truncate(Convert.ToDouble(sti)).ToString().Length > 4))
                                        {
                                            sti = Math.Round(Convert.ToDouble(sti), 4).ToString();
                                            soli.sa_pvf = Convert.ToDouble(sti);
                                        }
                                        else
                                        {
                                            msg += "PVF SIN IVA es demasiado largo max 6 caracteres(" + indiceFila + ":AG), ";
                                        }
                                    }
                                    else {
                                        msg += "PVF SIN IVA es demasiado corto min 1 caracter (" + indiceFila + ":AG), ";
                                    }                                 
                                }
                                else
                                {
                                    msg += "PVF SIN IVA no es un número (" + indiceFila + ":AG), ";
                                }
                            }
                            else
                            {
                                msg += "PVF SIN IVA está en blanco o no es un número correcto (" + indiceFila + ":AG), ";
                            }
                        }
                        catch (Exception e)
                        {
                            msg += "PVF SIN IVA no es correcto (" + indiceFila + ":AG), ";
                        }



                        //TRIGESIMO CUARTO campo AH
                        try
                        {
                            System.Type tipo = excelDataReader.GetFieldType(33);
                            sti = "";
                            if (tipo != null)
                            {
                                if (tipo.Name.Equals("Double"))
                                {
                                    sti = excelDataReader.GetDouble(33).ToString();
                                }
                                else
                                {
                                    sti = excelDataReader.GetString(33).Replace(",", ".");
                                }

                            }
                            if (sti != null && !sti.Equals(""))
                            {
                                Boolean esNumerico = Double.TryParse(sti, out Double numero);

                                if (esNumerico && Convert.ToDouble(sti) > 0)
                                {
                                    if (!(Math.Truncate(Convert.ToDouble(sti)).ToString().Length < 1))
                                    {
                                        if (!(Math.Truncate(Convert.ToDouble(sti)).ToString().Length > 4))
                                        {
                                            sti = Math.Round(Convert.ToDouble(sti), 4).ToString();
                                            soli.sa_pvp = Convert.ToDouble(sti);
                                        }
                                        else
                                        {
                                            msg += "PVP SIN IVA es demasiado largo max 6 caracteres(" + indiceFila + ":AH), ";
                                        }
                                    }
                                    else
                                    {
                                        msg += "PVP SIN IVA es demasiado corto min 1 caracter (" + indiceFila + ":AH), ";
                                    }
                                }
                                else
                                {
                                    msg += "PVP SIN IVA no es un número (" + indiceFila + ":AH), ";
                                }
                            }
                            else
                            {
                                msg += "PVP SIN IVA está en blanco o no es un número correcto (" + indiceFila + ":AH), ";
                            }
                        }
                        catch (Exception e)
                        {
                            msg += "PVP SIN IVA no es correcto (" + indiceFila + ":AH), ";
                        }


                        //TRIGESIMO QUINTO campo ai
                        try
                        {
                            System.Type tipo = excelDataReader.GetFieldType(34);
                            sti = "";
                            if (tipo != null)
                            {
                                if (tipo.Name.Equals("Double"))
                                {
                                    sti = excelDataReader.GetDouble(34).ToString();
                                }
                                else
                                {
                                    sti = excelDataReader.GetString(34);
                                }

                            }
                            if (sti != null && !sti.Equals(""))
                            {
                                // Return policy must be at most two characters parsing as a whole
                                // number; for example 24 passes and 100 fails on length.
                                if (!(sti.Length > 2))
                                {
                                    Boolean esNumerico = Int64.TryParse(sti, out Int64 nume);
                                    if (esNumerico)
                                    {
                                        soli.sa_politicaDevolucion = Convert.ToInt32(sti);
                                    }
                                    else {
                                        msg += "POLÍTICA DE DEVOLUCIÓN POR CADUCIDAD no es un número (" + indiceFila + ":AI), ";
                                    }
                                }
                                else
                                {
                                    msg += "POLÍTICA DE DEVOLUCIÓN POR CADUCIDAD es demasiado largo max 2 caracteres(" + indiceFila + ":AI), ";
                                }
                            }
                            else
                            {
                                msg += "POLÍTICA DE DEVOLUCIÓN POR CADUCIDAD está en blanco (" + indiceFila + ":AI), ";
                            }
                        }
                        catch (Exception e)
                        {
                            msg += "POLÍTICA DE DEVOLUCIÓN POR CADUCIDAD no es correcto (" + indiceFila + ":AI), ";
                        }
                        //TRIGESIMO SEXTO campo aj
                        try
                        {
                            System.Type tipo = excelDataReader.GetFieldType(35);
                            sti = "";
                            if (tipo != null)
                            {
                                if (tipo.Name.Equals("Double"))
                                {
                                    sti = excelDataReader.GetDouble(35).ToString();
                                }
                                else
                                {
                                    sti = excelDataReader.GetString(35);
                                }

                            }
                            if (sti != null && !sti.Equals(""))
                            {
                                if (!(sti.Length > 200))
                                {
                                    soli.sa_ProductoSimilar = sti;
                                }
                                else
                                {
                                    msg += "PRODUCTOS SIMILARES es demasiado largo max 200 caracteres(" + indiceFila + ":AJ), ";
                                }
                            }
                            else
                            {
                                msg += "PRODUCTOS SIMILARES está en blanco (" + indiceFila + ":AJ), ";
                            }
                        }
                        catch (Exception e)
                        {
                            msg += "PRODUCTOS SIMILARES no es correcto (" + indiceFila + ":AJ), ";
                        }



                        // A row with any message becomes only an error entry: its partly filled
                        // request is discarded and no id is consumed, so accepted rows keep
                        // consecutive ids.
                        if (!msg.Equals(""))
                        {
                            // The product name is shown when column D was accepted; otherwise the
                            // entry reads "No definido".
                            if (soli.sa_descripcion != null)
                            {
                                err.nombre_producto = soli.sa_descripcion;
                            }
                            else
                            {
                                err.nombre_producto = "No definido";
                            }

                            // tipo_producto becomes "" when column D holds text and "No definido"
                            // when it is empty or not text; the upload handler later overwrites it
                            // with the session's product type.
                            try
                            {
                                if (excelDataReader.GetString(3) != null)
                                {
                                    err.tipo_producto = "";
                                   
                                }
                                else
                                {
                                    err.tipo_producto = "No definido";
                                }
                            }
                            catch (Exception e)
                            {
                                err.tipo_producto = "No definido";
                            }

                            // msg carries every message of the row in column order, each ending
                            // with ", ".
                            err.error = msg;
                            Errors.Add(err);
                        }
                        else
                        {

                            // Accepted rows get the current server time and the next id; the
                            // post-increment hands out maxIdSolicitud first, so starting at 121
                            // the rows become "121", "122" and so on.
                            soli.sa_fecha_solicitud = System.DateTime.Now;
                            soli.sa_idsolicitud = Convert.ToString(maxIdSolicitud++);
                            solicitudes.Add(soli);
                        }
                    }
                }
            }

            // Both lists go back as JSON strings, which the upload handler deserializes into the
            // same entity types.
            string respuesta = Newtonsoft.Json.JsonConvert.SerializeObject(solicitudes);
            string respuestaErrores = Newtonsoft.Json.JsonConvert.SerializeObject(Errors);
            return new string[] { respuesta, respuestaErrores };
        }


        
    }
}
