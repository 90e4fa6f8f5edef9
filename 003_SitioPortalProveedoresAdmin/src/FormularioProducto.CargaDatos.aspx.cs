/*
 * Fills the product-request form's dropdowns and list boxes, handles the document grid's commands,
 * checks the first step before moving on, and builds the article name. Each list comes from a JSON
 * string returned by a cl call and is bound to a control with a "--Seleccione--" entry added at
 * the end and selected. The lists and text boxes are filled from session state: "Proveedor" (JSON
 * text), "Solicitud" (a stored tbl_SolicitudArticulos object) and "nombresUsuario".
 * btnSiguienteCreacionProducto first rebuilds the document grid through
 * activarDocumentosPorParametrizado, whose row buttons raise the commands handled by
 * gvDocumentos_RowCommand. It then either redirects to bulk loading or unlocks the
 * individual-entry tabs.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Collections.Generic;
using Newtonsoft.Json;
using Entidades;
using BaseProveedores = Entidades.BaseProveedores;
using System.Linq;
using AccesoZALNETRA_API;
using System.Web.Services;
using System.Web.Script.Serialization;
using System.Web;
using System.Xml.XPath;
namespace SitioPortalProveedoresAdmin
{
    public partial class FormularioProducto : Page
    {
        /// <summary>
        /// Fills the three coding dropdowns with one repeated pattern: deserialize the list, assign
        /// it as DataSource, add a placeholder with id -1, set the value and text fields, select
        /// the placeholder, then bind. For example, if five article types come back, the
        /// placeholder ends up at index 5 and the selected value becomes "-1".
        /// </summary>
        public void cargarDatosCodificacion()
        {
            String result2 = cl.GetTbl_Tipo_Articulos();
            var listaTipoArticulos = JsonConvert.DeserializeObject<List<tbl_tipo_articulo>>(result2);
            ddlTipo.DataSource = listaTipoArticulos;
            // The placeholder is added after the list was assigned as DataSource. Because it is
            // the same List object, the entry is still bound when DataBind runs, and it shows at
            // the bottom of the list, not the top.
            tbl_tipo_articulo ultimoTipoArticulo = new tbl_tipo_articulo();
            ultimoTipoArticulo.descripcion = "--Seleccione--";
            ultimoTipoArticulo.id_tipo = -1;
            listaTipoArticulos.Add(ultimoTipoArticulo);
            ddlTipo.DataValueField = "id_tipo";
            ddlTipo.DataTextField = "descripcion";
            // Count - 1 always points at the placeholder that was just appended, so this selects
            // "-1".
            ddlTipo.SelectedValue = listaTipoArticulos[listaTipoArticulos.Count - 1].id_tipo.ToString();
            ddlTipo.DataBind();
            // Consumer list, same pattern, keyed by id_consumidor.
            String result3 = cl.GetTbl_Articulo_Consumidores();
            var listaarti = JsonConvert.DeserializeObject<List<tbl_articulo_consumidor>>(result3);
            ddlConsumidor.DataSource = listaarti;
            tbl_articulo_consumidor ultimoarticulouno = new tbl_articulo_consumidor();
            ultimoarticulouno.descripcion = "--Seleccione--";
            ultimoarticulouno.id_consumidor = -1;
            listaarti.Add(ultimoarticulouno);
            ddlConsumidor.DataValueField = "id_consumidor";
            ddlConsumidor.DataTextField = "descripcion";
            ddlConsumidor.SelectedValue = listaarti[listaarti.Count - 1].id_consumidor.ToString();
            ddlConsumidor.DataBind();
            // Administration-route list, same pattern, keyed by via_id_administracion with
            // via_descripcion as text.
            String result4 = cl.GetI_Via_Administraciones();
            var listaViaAdministracion = JsonConvert.DeserializeObject<List<SI_Via_Administracion>>(result4);
            ddlviaAdministracion.DataSource = listaViaAdministracion;
            SI_Via_Administracion ultimoarticulodos = new SI_Via_Administracion();
            ultimoarticulodos.via_descripcion = "--Seleccione--";
            ultimoarticulodos.via_id_administracion = -1;
            listaViaAdministracion.Add(ultimoarticulodos);
            ddlviaAdministracion.DataValueField = "via_id_administracion";
            ddlviaAdministracion.DataTextField = "via_descripcion";
            ddlviaAdministracion.SelectedValue = listaViaAdministracion[listaViaAdministracion.Count - 1].via_id_administracion.ToString();
            ddlviaAdministracion.DataBind();
        }
        /// <summary>
        /// Main form loader. The product-type dropdown is filled first, before the session check.
        /// Every other list needs Session["Proveedor"]. The else branch also expects
        /// Session["Solicitud"] and Session["nombresUsuario"] to hold objects of the cast types;
        /// when either is null, the first member access on it throws a NullReferenceException.
        /// </summary>
        public void cargarDatos()
        {
            // Product types. Unlike in cargarDatosCodificacion, the placeholder here is selected
            // after DataBind, and the same is true for the later lists.
            string result1 = cl.cargarProductos(true);
            var listaTipoProductos = JsonConvert.DeserializeObject<List<tbl_TipoProducto>>(result1);
            ddlProducto.DataSource = listaTipoProductos;
            tbl_TipoProducto ultimoProducto = new tbl_TipoProducto();
            ultimoProducto.tp_descripcion = "--Seleccione--";
            ultimoProducto.tp_id = -1;
            listaTipoProductos.Add(ultimoProducto);
            ddlProducto.DataValueField = "tp_id";
            ddlProducto.DataTextField = "tp_descripcion";
            ddlProducto.DataBind();
            ddlProducto.SelectedValue = listaTipoProductos[listaTipoProductos.Count - 1].tp_id.ToString();
            // With no provider in session, the page registers a client-side error() call with the
            // expired-session text and redirects to Login.aspx. No other list is loaded on that
            // path.
            if (Session["Proveedor"] == null)
            {
                String error = "Sesión caducada";
                ScriptManager.RegisterStartupScript(this, GetType(), "error", "error('" + error + "');", true);
                Response.Redirect("Login.aspx");
            }
            else {
                // The provider is kept in session as JSON text. It is used here only for
                // numero_idproveedor in the buyers request.
                String text = Session["Proveedor"].ToString();
                var proveedor = JsonConvert.DeserializeObject<Proveedor>(text);
                // The request is kept in session as an object, not JSON. Its sa_laboratorio picks
                // the divisions, its sa_codigo fills the code box, and its optional fields are
                // restored at the end of this method.
                tbl_SolicitudArticulos solicitud = (tbl_SolicitudArticulos)Session["Solicitud"];
                string result = cl.gettbl_lineasByClase(solicitud.sa_laboratorio);
                var listaDivisiones = JsonConvert.DeserializeObject<List<tbl_lineas>>(result);
                // Builds a composite key from company, line and class; for example Compania "01",
                // linea "5", clase "12" gives "01-5-12". This key is the dropdown value, so a
                // selected division carries all three parts.
                foreach(tbl_lineas linea in listaDivisiones)
                    linea.primaryKey = linea.Compania+"-"+linea.linea+"-"+ linea.clase;
                ddlDivision.DataSource = listaDivisiones;
                tbl_lineas uldiv = new tbl_lineas();
                uldiv.descripcion = "--Seleccione--";
                uldiv.primaryKey = "-1";
                listaDivisiones.Add(uldiv);
                ddlDivision.DataValueField = "primaryKey";
                ddlDivision.DataTextField = "descripcion";
                ddlDivision.DataBind();
                ddlDivision.SelectedValue = listaDivisiones[listaDivisiones.Count - 1].primaryKey.ToString();
                string result2 = cl.getVSucursal();
                var listaRestricciones = JsonConvert.DeserializeObject<List<VSucursal>>(result2);
                // Branch key is company and branch joined by a hyphen; for example "01" and "3"
                // give "01-3".
                foreach (VSucursal sucursal in listaRestricciones)
                    sucursal.vs_primaryKey = sucursal.Compania + "-" + sucursal.Sucursal;
                lbRestricciones.DataSource = listaRestricciones;
                // Two extra entries are appended: "N/A" with key "-2", then "--Seleccione--" with
                // key "-1". Adding the placeholder last keeps it at Count - 1 for the selection
                // below, with "N/A" just above it.
                VSucursal ultimasucursal = new VSucursal();
                ultimasucursal.Nombre = "N/A";
                ultimasucursal.vs_primaryKey = "-2";
                listaRestricciones.Add(ultimasucursal);
                VSucursal ultimasucursalnombre = new VSucursal();
                ultimasucursalnombre.Nombre = "--Seleccione--";
                ultimasucursalnombre.vs_primaryKey = "-1";
                listaRestricciones.Add(ultimasucursalnombre);
                lbRestricciones.DataValueField = "vs_primaryKey";
                lbRestricciones.DataTextField = "Nombre";
                lbRestricciones.DataBind();
                lbRestricciones.SelectedValue = listaRestricciones[listaRestricciones.Count - 1].vs_primaryKey.ToString();
                // Buyers linked to the logged-in provider. Their ids are strings, so the
                // placeholder value is the string "-1". btnSiguienteCreacionProducto tests this
                // value.
                String jsonCompradoresProveedor = cl.getCompradoresProveedor(proveedor.numero_idproveedor);
                var listaCompradores = JsonConvert.DeserializeObject<List<tbl_proveedores_compradores>>(jsonCompradoresProveedor);
                ddlComprador.DataSource = listaCompradores;
                tbl_proveedores_compradores ultimoComprador = new tbl_proveedores_compradores();
                ultimoComprador.nombre_comercial = "--Seleccione--";
                ultimoComprador.numero_idcomprador = "-1";
                listaCompradores.Add(ultimoComprador);
                ddlComprador.DataValueField = "numero_idcomprador";
                ddlComprador.DataTextField = "nombre_comercial";
                ddlComprador.DataBind();
                ddlComprador.SelectedValue = listaCompradores[listaCompradores.Count - 1].numero_idcomprador.ToString();
                // usrpc_clase is text. When it parses as an integer it is passed on, for example
                // "12" gives 12. Otherwise (non-numeric or null, both of which make TryParse
                // return false) -99 is sent instead.
                var nombresUsuario = (tbl_UsuarioProveedorComprador)Session["nombresUsuario"];
                int clase = 0;
                string respuesta = "";
                bool esNumero = Int32.TryParse(nombresUsuario.usrpc_clase, out clase);
                if (esNumero)
                {
                    respuesta = cl.getConvenioUsuarioNoAdministrativoPorIdProvClase(nombresUsuario.usrpc_numero_idproveedor, Int32.Parse(nombresUsuario.usrpc_clase));
                }
                else {
                    respuesta = cl.getConvenioUsuarioNoAdministrativoPorIdProvClase(nombresUsuario.usrpc_numero_idproveedor, -99);
                }
                // Manufacturer labs from the user's agreements. Only an "-- Otro --" entry with
                // clase "-2" is appended; this list gets no "--Seleccione--" entry and no explicit
                // selection.
                var listaUsuariosNoAdministrativos = JsonConvert.DeserializeObject<List<vta_ConveniosUsuariosNoAdministrativos>>(respuesta);
                ddlLFabricante.DataSource = listaUsuariosNoAdministrativos;
                vta_ConveniosUsuariosNoAdministrativos otroLaboratorio = new vta_ConveniosUsuariosNoAdministrativos();
                otroLaboratorio.clase = "-2";
                otroLaboratorio.nombre_corto = "-- Otro --";
                listaUsuariosNoAdministrativos.Add(otroLaboratorio);
                ddlLFabricante.DataValueField = "clase";
                ddlLFabricante.DataTextField = "nombre_corto";
                ddlLFabricante.DataBind();
                // Countries. The first item returned is dropped before binding; RemoveAt(0) throws
                // ArgumentOutOfRangeException when the list is empty. The same holds for the other
                // lists trimmed with RemoveAt(0) below.
                string result4 = cl.getCargarPaises();
                var listataPaises = JsonConvert.DeserializeObject<List<tbl_origen_articulo>>(result4);
                listataPaises.RemoveAt(0);
                ddlPLFabricante.DataSource = listataPaises;
                tbl_origen_articulo ultimopais = new tbl_origen_articulo();
                ultimopais.descripcion = "--Seleccione--";
                ultimopais.id_origen = -1;
                listataPaises.Add(ultimopais);
                ddlPLFabricante.DataValueField = "id_origen";
                ddlPLFabricante.DataTextField = "descripcion";
                ddlPLFabricante.DataBind();
                ddlPLFabricante.SelectedValue = listataPaises[listataPaises.Count - 1].id_origen.ToString();
                String result5 = cl.GetTbl_Familias();
                // Families are sorted by description before the placeholder is added, so the
                // placeholder stays last and is not sorted into the list.
                var listaFamilia = JsonConvert.DeserializeObject<List<tbl_familia>>(result5).OrderBy(g => g.descripcion).ToList();
                ddlFamilia.DataSource = listaFamilia;
                tbl_familia ultimaFamilia = new tbl_familia();
                ultimaFamilia.descripcion = "--Seleccione--";
                ultimaFamilia.idfamilia = -1;
                listaFamilia.Add(ultimaFamilia);
                ddlFamilia.DataValueField = "idfamilia";
                ddlFamilia.DataTextField = "descripcion";
                ddlFamilia.DataBind();
                ddlFamilia.SelectedValue = listaFamilia[listaFamilia.Count - 1].idfamilia.ToString();
                // Packaging units, shown by full description.
                String result6 = cl.CargarUnidades();
                var listaUnidades = JsonConvert.DeserializeObject<List<tbl_unidadmedida>>(result6);
                ddlEmpaque.DataSource = listaUnidades;
                tbl_unidadmedida ultimaUnidadMedida = new tbl_unidadmedida();
                ultimaUnidadMedida.descripcion = "--Seleccione--";
                ultimaUnidadMedida.idunidadmedida = -1;
                listaUnidades.Add(ultimaUnidadMedida);
                ddlEmpaque.DataValueField = "idunidadmedida";
                ddlEmpaque.DataTextField = "descripcion";
                ddlEmpaque.DataBind();
                ddlEmpaque.SelectedValue = listaUnidades[listaUnidades.Count - 1].idunidadmedida.ToString();
                // The units are fetched and deserialized a second time for the master-pack list.
                // Its first item is removed and abbreviations are shown, so this list differs from
                // ddlEmpaque; a separate copy means the removal does not touch the first list.
                String result7 = cl.CargarUnidades();
                var listaUnidades2 = JsonConvert.DeserializeObject<List<tbl_unidadmedida>>(result7);
                listaUnidades2.RemoveAt(0);
                ddlMasterP.DataSource = listaUnidades2;
                tbl_unidadmedida ultimaUnidadMedida2 = new tbl_unidadmedida();
                ultimaUnidadMedida2.abreviatura = "--Seleccione--";
                ultimaUnidadMedida2.idunidadmedida = -1;
                listaUnidades2.Add(ultimaUnidadMedida2);
                ddlMasterP.DataValueField = "idunidadmedida";
                ddlMasterP.DataTextField = "abreviatura";
                ddlMasterP.DataBind();
                ddlMasterP.SelectedValue = listaUnidades2[listaUnidades2.Count - 1].idunidadmedida.ToString();
                // Storage conditions, with the first returned item dropped.
                String result8 = cl.getCondicionesAlmacenamiento();
                var listaCondiciones = JsonConvert.DeserializeObject<List<SI_Condicion_Almacenamiento>>(result8);
                listaCondiciones.RemoveAt(0);
                ddlCondiciones.DataSource = listaCondiciones;
                SI_Condicion_Almacenamiento ultimaCondicion = new SI_Condicion_Almacenamiento();
                ultimaCondicion.coa_descripcion = "--Seleccione--";
                ultimaCondicion.coa_id_Condicion = -1;
                listaCondiciones.Add(ultimaCondicion);
                ddlCondiciones.DataValueField = "coa_id_Condicion";
                ddlCondiciones.DataTextField = "coa_descripcion";
                ddlCondiciones.DataBind();
                ddlCondiciones.SelectedValue = listaCondiciones[listaCondiciones.Count - 1].coa_id_Condicion.ToString();
                // Medicine types. A selected value of "8" changes how txtMarca_TextChanged builds
                // the article name.
                String result9 = cl.cargarMedicinas(true);
                var listaTipoMedicina = JsonConvert.DeserializeObject<List<tbl_TipoMedicina>>(result9);
                lbTipoMedicina.DataSource = listaTipoMedicina;
                tbl_TipoMedicina ultimoTipoMedicina = new tbl_TipoMedicina();
                ultimoTipoMedicina.tm_descripcion = "--Seleccione--";
                ultimoTipoMedicina.tm_id = -1;
                listaTipoMedicina.Add(ultimoTipoMedicina);
                lbTipoMedicina.DataValueField = "tm_id";
                lbTipoMedicina.DataTextField = "tm_descripcion";
                lbTipoMedicina.DataBind();
                lbTipoMedicina.SelectedValue = listaTipoMedicina[listaTipoMedicina.Count - 1].tm_id.ToString();
                // Pharmaceutical forms: the first item is dropped, then "--Otros--" (-2) and the
                // placeholder (-1) are appended in that order. txtMarca_TextChanged checks for the
                // text "--Otros--" to use the free-text form instead.
                String result10 = cl.getCargarPresentacion();
                var listaFfarmaceutica = JsonConvert.DeserializeObject<List<tbl_presentacion>>(result10);
                listaFfarmaceutica.RemoveAt(0);
                ddlFFarmaceutica.DataSource = listaFfarmaceutica;
                tbl_presentacion otroPresentacion = new tbl_presentacion();
                otroPresentacion.descripcion = "--Otros--";
                otroPresentacion.idpresentacion = -2;
                listaFfarmaceutica.Add(otroPresentacion);
                tbl_presentacion ultimaPresentacion = new tbl_presentacion();
                ultimaPresentacion.descripcion = "--Seleccione--";
                ultimaPresentacion.idpresentacion = -1;
                listaFfarmaceutica.Add(ultimaPresentacion);
                ddlFFarmaceutica.DataValueField = "idpresentacion";
                ddlFFarmaceutica.DataTextField = "descripcion";
                ddlFFarmaceutica.DataBind();
                ddlFFarmaceutica.SelectedValue = listaFfarmaceutica[listaFfarmaceutica.Count - 1].idpresentacion.ToString();
                // Concentrations use the same layout as the forms: first item dropped, "--Otros--"
                // as -2, placeholder as -1 at the end.
                String respuesta11 = cl.getCargarConcentraciones();
                var listaConcentraciones = JsonConvert.DeserializeObject<List<tbl_concentracion>>(respuesta11);
                listaConcentraciones.RemoveAt(0);
                ddlConcentracion.DataSource = listaConcentraciones;
                tbl_concentracion otroConcentracion = new tbl_concentracion();
                otroConcentracion.descripcion = "--Otros--";
                otroConcentracion.idconcentracion = -2;
                listaConcentraciones.Add(otroConcentracion);
                tbl_concentracion ultimaConcentracion = new tbl_concentracion();
                ultimaConcentracion.descripcion = "--Seleccione--";
                ultimaConcentracion.idconcentracion = -1;
                listaConcentraciones.Add(ultimaConcentracion);
                ddlConcentracion.DataValueField = "idconcentracion";
                ddlConcentracion.DataTextField = "descripcion";
                ddlConcentracion.DataBind();
                ddlConcentracion.SelectedValue = listaConcentraciones[listaConcentraciones.Count - 1].idconcentracion.ToString();
                // First ATC level, requested with type "1" and "%" as the abbreviation argument.
                var respuesta2 = cl.getClasificacionAtcByTipoYAbreviatura("1", "%");
                var listaAticas = JsonConvert.DeserializeObject<List<tbl_ClasificacionAtc>>(respuesta2);
                ddlCat1.DataSource = listaAticas;
                tbl_ClasificacionAtc ultimoAtc1 = new tbl_ClasificacionAtc();
                ultimoAtc1.ca_descripcion = "--Seleccione--";
                ultimoAtc1.ca_id = -1;
                listaAticas.Add(ultimoAtc1);
                ddlCat1.DataValueField = "ca_id";
                ddlCat1.DataTextField = "ca_descripcion";
                ddlCat1.DataBind();
                ddlCat1.SelectedValue = listaAticas[listaAticas.Count - 1].ca_id.ToString();
                // Document types requested with true and "D". "D" is the same code
                // activarDocumentosPorParametrizado passes to buscarParametrizado.
                String nombreDoc = cl.cargarDocumentos(true, "D");
                var Documento = JsonConvert.DeserializeObject<List<tbl_TipoDocumento>>(nombreDoc);
                ddltipoDocumento.DataSource = Documento;
                tbl_TipoDocumento ultimotipoDocumento = new tbl_TipoDocumento();
                ultimotipoDocumento.td_descripcion = "--Seleccione--";
                ultimotipoDocumento.td_id = -1;
                Documento.Add(ultimotipoDocumento);
                ddltipoDocumento.DataValueField = "td_id";
                ddltipoDocumento.DataTextField = "td_descripcion";
                ddltipoDocumento.DataBind();
                ddltipoDocumento.SelectedValue = Documento[Documento.Count - 1].td_id.ToString();
                // Measure unit types, same placeholder pattern.
                String result12 = cl.GetAllTbl_TipoUnidadMedida();
                var listaTipoUnidadMedida = JsonConvert.DeserializeObject<List<tbl_TipoUnidadMedida>>(result12);
                dllUnidadMedida.DataSource = listaTipoUnidadMedida;
                tbl_TipoUnidadMedida ultimaTipoUnidadMedida = new tbl_TipoUnidadMedida();
                ultimaTipoUnidadMedida.tu_descripcion = "--Seleccione--";
                ultimaTipoUnidadMedida.tu_id = -1;
                listaTipoUnidadMedida.Add(ultimaTipoUnidadMedida);
                dllUnidadMedida.DataValueField = "tu_id";
                dllUnidadMedida.DataTextField = "tu_descripcion";
                dllUnidadMedida.DataBind();
                dllUnidadMedida.SelectedValue = listaTipoUnidadMedida[listaTipoUnidadMedida.Count - 1].tu_id.ToString();
                // Primary packaging types, same placeholder pattern.
                String result13 = cl.GetAllTbl_TipoEmbalajePrimario();
                var listaTipoEmbalajePrimario = JsonConvert.DeserializeObject<List<tbl_TipoEmbalajePrimario>>(result13);
                ddlEmbalajePrimario.DataSource = listaTipoEmbalajePrimario;
                tbl_TipoEmbalajePrimario ultimaTipoEmbalajePri = new tbl_TipoEmbalajePrimario();
                ultimaTipoEmbalajePri.tep_descripcion = "--Seleccione--";
                ultimaTipoEmbalajePri.tep_id = -1;
                listaTipoEmbalajePrimario.Add(ultimaTipoEmbalajePri);
                ddlEmbalajePrimario.DataValueField = "tep_id";
                ddlEmbalajePrimario.DataTextField = "tep_descripcion";
                ddlEmbalajePrimario.DataBind();
                ddlEmbalajePrimario.SelectedValue = listaTipoEmbalajePrimario[listaTipoEmbalajePrimario.Count - 1].tep_id.ToString();
                // Secondary packaging types, same placeholder pattern.
                String result14 = cl.GetAllTbl_TipoEmbalajeSecundario();
                var listaTipoEmbalajeSecundario = JsonConvert.DeserializeObject<List<tbl_TipoEmbalajeSecundario>>(result14);
                ddlEmbalajeSecundario.DataSource = listaTipoEmbalajeSecundario;
                tbl_TipoEmbalajeSecundario ultimaTipoEmbalajeSec = new tbl_TipoEmbalajeSecundario();
                ultimaTipoEmbalajeSec.tes_descripcion = "--Seleccione--";
                ultimaTipoEmbalajeSec.tes_id = -1;
                listaTipoEmbalajeSecundario.Add(ultimaTipoEmbalajeSec);
                ddlEmbalajeSecundario.DataValueField = "tes_id";
                ddlEmbalajeSecundario.DataTextField = "tes_descripcion";
                ddlEmbalajeSecundario.DataBind();
                ddlEmbalajeSecundario.SelectedValue = listaTipoEmbalajeSecundario[listaTipoEmbalajeSecundario.Count - 1].tes_id.ToString();
                // Shows the request's code from the session object.
                txtCodigoCodificacion.Text = solicitud.sa_codigo;
                // Responsible-party list bound to ddlLinea, keyed by rea_id_responsable.
                String r15 = cl.GetSI_Responsable_Articulo();
                var listaResponsableArticulos = JsonConvert.DeserializeObject<List<SI_Responsable_Articulo>>(r15);
                ddlLinea.DataSource = listaResponsableArticulos;
                SI_Responsable_Articulo responsablearticuloultimo = new SI_Responsable_Articulo();
                responsablearticuloultimo.rea_descripcion = "--Seleccione--";
                responsablearticuloultimo.rea_id_responsable = -1;
                listaResponsableArticulos.Add(responsablearticuloultimo);
                ddlLinea.DataValueField = "rea_id_responsable";
                ddlLinea.DataTextField = "rea_descripcion";
                ddlLinea.DataBind();
                ddlLinea.SelectedValue = listaResponsableArticulos[listaResponsableArticulos.Count - 1].rea_id_responsable.ToString();
                // Each optional request field is restored in its own try with an empty catch. A
                // failure on one field, such as a null value or a value missing from the target
                // list (which makes SelectedValue throw), leaves that control unchanged and moves
                // on to the next field.
                try
                {
                    txtItemStfp.Text = solicitud.sa_itemSftp.ToString();
                }
                catch
                {
                }
                try
                {
                    // Works only when the stored value matches an existing item of
                    // ddlFormaAgrupada; otherwise the exception is swallowed and the current
                    // selection stays.
                    ddlFormaAgrupada.SelectedValue = solicitud.sa_formaAgrupada.ToString();
                }
                catch
                {
                }
                try
                {
                    txtPrecioTecho.Text = solicitud.sa_precioTechoStfp.ToString();
                }
                catch
                {
                }
                try
                {
                    txtPreciotechoPresen.Text = solicitud.sa_precioPresentacion.ToString();
                }
                catch
                {
                }
                try
                {
                    // A date is written only when present, formatted as four-digit year, month and
                    // day joined by hyphens.
                    if (solicitud.sa_fechaFijacion.HasValue)
                    {
                        if (solicitud.sa_fechaFijacion.HasValue)
                        {
                            txtFechaFijacion.Text = solicitud.sa_fechaFijacion.Value.ToString("yyyy-MM-dd");
                        }
                        else { }
                    }
                    else { }
                }
                catch
                {
                }
                try
                {
                    
                    // Restores the sample-shipment choice. The value must match one of the radio
                    // list's item values.
                    rbEnvioMuestra.SelectedValue = solicitud.sa_envio_muestra.ToString();
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Handles commands from the document grid. "DescargarPlantillaFotos" downloads the photo
        /// template. Any other command comes from a row button built in
        /// activarDocumentosPorParametrizado, where CommandName is the document type id and
        /// CommandArgument is the description text.
        /// </summary>
        protected void gvDocumentos_RowCommand(Object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName == "DescargarPlantillaFotos")
            {
                descargarPlantilla();
            }
            else
            {
                // The description cell text is HTML-encoded, so it is decoded and lowercased
                // before matching; for example "Im&#225;genes" becomes "imágenes" and matches.
                String valor = HttpUtility.HtmlDecode(e.CommandArgument.ToString()).ToLower();
                if (valor.EndsWith("imagenes") || valor.EndsWith("imágenes"))
                {
                    btnAbrir_DialogoImagen();
                }
                else
                {
                    
                    // For ordinary documents the command name is the numeric type id; for example
                    // "7" opens the dialog for type 7. A non-numeric name makes Convert.ToInt32
                    // throw a FormatException.
                    btnAbrir_Dialogo(Convert.ToInt32(e.CommandName));
                }
            }

        }
        /// <summary>
        /// Handles "Next" on the first step. It rebuilds the document grid first, clears the three
        /// messages, then checks product type, buyer and entry mode in that order, showing only the
        /// first failure.
        /// </summary>
        protected void btnSiguienteCreacionProducto(Object sender, EventArgs e)
        {
            activarDocumentosPorParametrizado();
            lblMensajeTipoProducto.Text = "";
            lblMensajeComprador.Text = "";
            lblMensajeCargaIndividualOMasiva.Text = "";
            if (ddlProducto.SelectedValue.Equals("-1"))
            {
                lblMensajeTipoProducto.Text = "Seleccione el Tipo de Producto";
            }
            else
            {
                if (ddlComprador.SelectedValue.Equals("-1"))
                {
                    lblMensajeComprador.Text = "Seleccione el comprador";
                }
                else {
                    if (rbCargaIndividualOMasiva.SelectedValue.Equals(""))
                    {
                        lblMensajeCargaIndividualOMasiva.Text = "Debe seleccionar el tipo de ingreso";
                    }
                    else
                    {
                        // Entry mode "1" is bulk loading: the chosen buyer is stored in
                        // Session["CompradorSeleccionado"] for CargaMasivaSolicitudes.aspx before
                        // the redirect.
                        if (rbCargaIndividualOMasiva.SelectedValue.Equals("1"))
                        {
                            if (!ddlComprador.SelectedValue.Equals("-1"))
                            {
                                Session["CompradorSeleccionado"] = ddlComprador.SelectedValue;
                            }
                            Response.Redirect("CargaMasivaSolicitudes.aspx");
                        }
                        else {
                            // Individual entry enables tabs by product type. A failure is only
                            // reported through the client-side error() script; TabPanel6 is still
                            // disabled and tab index 1 is still activated afterwards.
                            try
                            {
                                aplicarParametrizadoPantallas(Convert.ToInt32(ddlProducto.SelectedValue));
                            }
                            catch (Exception ex)
                            {
                                String error = "Error al activar las pastañas.";
                                ScriptManager.RegisterStartupScript(this, GetType(), "error", "error('" + error + ex.Message + "');", true);
                            }
                            TabPanel6.Enabled = false;
                            TabContainer1.ActiveTabIndex = 1;
                        }
                    }
                }
                
            } 
        }
        /// <summary>
        /// Binds the document types set up for the selected product (buscarParametrizado with "D")
        /// and adds an icon button to each row's PlaceHolder1. Cell 0 holds the type id and cell 1
        /// the description. These buttons are created in code and exist only for the request that
        /// runs this method.
        /// </summary>
        public void activarDocumentosPorParametrizado() {
            List<tbl_TipoDocumento> lista = new List<tbl_TipoDocumento>();
            // With the placeholder still selected, the id passed is -1.
            lista = buscarParametrizado(Convert.ToInt32(ddlProducto.SelectedValue),"D");
            gvDocumentos.DataSource = lista;
            gvDocumentos.DataBind();
            // Running number used to prefix each row's description, starting at 1.
            int desplegable = 1;
            foreach (GridViewRow row in gvDocumentos.Rows)
            {
                ImageButton imagen = new ImageButton();
                imagen.Width = Unit.Pixel(30);
                imagen.Height = Unit.Pixel(30);

                imagen.OnClientClick = "activarLoader()";
                // The button's ID and CommandName are both the type id from cell 0, so FindControl
                // with that text can find the button again below. CommandArgument takes the
                // description before it is numbered.
                imagen.CommandName = row.Cells[0].Text;
                imagen.CommandArgument = row.Cells[1].Text.ToString();
                imagen.ID = row.Cells[0].Text;
                imagen.Visible = true;
                imagen.ImageUrl = "images/pdf.png";
                PlaceHolder holderBotom = (PlaceHolder)row.FindControl("PlaceHolder1") as PlaceHolder;
                holderBotom.Controls.Add(imagen);
                // Loads the request's PDF documents for "CREACION", keyed by the request number in
                // lblNrosolicitud. This call runs once per row.
                String respuesta = cl.getDocumentosSolicitudes(lblNrosolicitud.Text, ".pdf","CREACION");
                var listaDocumentos = JsonConvert.DeserializeObject<List<tbl_DocumentosSolicitudArticulos>>(respuesta);
                // Takes the last uploaded document of this row's type. When one exists the icon
                // shows an attached PDF; otherwise it shows a plain PDF.
                tbl_DocumentosSolicitudArticulos buscarDocumento = listaDocumentos.FindLast(x => x.dsa_idtipodocumento == Convert.ToInt32(row.Cells[0].Text));
                if (buscarDocumento != null)
                    imagen.ImageUrl = "images/pdfadjunto.png";
                else
                    imagen.ImageUrl = "images/pdf.png";
                // Only the exact decoded, lowercased text "imagenes" is matched here, without the
                // accented spelling accepted in gvDocumentos_RowCommand. That row gets the
                // photo-example link and an image icon that replaces the PDF icon set above.
                if (HttpUtility.HtmlDecode(row.Cells[1].Text).ToLower().Equals("imagenes"))
                {
                    LinkButton btnArchivo = (LinkButton)gvDocumentos.Rows[row.RowIndex].FindControl("lkbArchivo") as LinkButton;
                    btnArchivo.Text = "Ejemplo de Visualizacion de Fotos";
                    btnArchivo.ToolTip = "Presione aquí para descargar las imágenes de ejemplo en un archivo pdf";
                    ImageButton ib = (ImageButton)gvDocumentos.Rows[row.RowIndex].FindControl(row.Cells[0].Text) as ImageButton;
                    ib.ImageUrl = "images/image.png";
                }
                else {
                    String descripcionDocumento = row.Cells[1].Text.ToString();
                    String descripcionDocumentoLimpio = HttpUtility.HtmlDecode(row.Cells[1].Text);
                    // Only the exact decoded text "GARANTÍA TÉCNICA" gets a link to the
                    // downloadable letter template; every other document hides lkbArchivo.
                    if (descripcionDocumentoLimpio.Equals("GARANTÍA TÉCNICA"))
                    {
                        LinkButton btnGarantiaTecnica = (LinkButton)gvDocumentos.Rows[row.RowIndex].FindControl("lkbArchivo") as LinkButton;
                        btnGarantiaTecnica.Text = "Descargar Plantilla";
                        btnGarantiaTecnica.ToolTip = "Presione aquí para descargar el formato de la carta";
                        btnGarantiaTecnica.Attributes["href"] = "Files/GarantíaTécnicaCalidadProductos.docx";
                    }
                    else {
                        LinkButton btnGarantiaTecnica = (LinkButton)gvDocumentos.Rows[row.RowIndex].FindControl("lkbArchivo") as LinkButton;
                        btnGarantiaTecnica.Visible = false;
                    }
                    
                }
                // Numbers the visible description, for example "Certificado" becomes "1.
                // Certificado". This happens after CommandArgument was copied, so the command
                // keeps the unnumbered text.
                row.Cells[1].Text = desplegable + ". " + row.Cells[1].Text;
                desplegable += 1;
            }
            
        }
        /// <summary>
        /// Mirrors the typed name into the article label.
        /// </summary>
        protected void txtNombre_TextChanged(object sender, EventArgs e)
        {
            lblarticulo.Text = txtNombre.Text;
        }
        /// <summary>
        /// Rebuilds the article name from the form fields, joining the parts with single spaces (an
        /// empty part leaves a double space). When TabPanel2 is enabled, the name includes the
        /// pharmaceutical form and the concentrations stored for the request. Otherwise it is
        /// brand, optional family, model and presentation.
        /// </summary>
        protected void txtMarca_TextChanged(object sender, EventArgs e)
        {

            String respuestaMedicina = lbTipoMedicina.SelectedValue.ToString();
            String perfilFactura;
            // Reads the selected text, not the value. "--Otros--" switches to the free text typed
            // in txtOtraFormaFarmaceutica.
            String respuesta = ddlFFarmaceutica.SelectedItem.ToString();
            if (respuesta.Equals("--Otros--"))
            {
                perfilFactura = txtOtraFormaFarmaceutica.Text;
            }
            else
            {
                perfilFactura = ddlFFarmaceutica.SelectedItem.ToString();
            }
            if (TabPanel2.Enabled.Equals(true))
            {
                // Extra concentrations saved for the current request number. When there are none,
                // the name is left unchanged in this branch.
                var concentraciones = cl.loadOtraConcentracion(lblNrosolicitud.Text).ToList();
                int numeroConcentraciones = concentraciones.Count;
                if (numeroConcentraciones != 0)
                {
                    BaseProveedores.tbl_OtraConcentracion primerConcentracion = concentraciones.First();
                    BaseProveedores.tbl_OtraConcentracion ultimaConcentracion = concentraciones.Last();
                    String AUXconcetracionFinal;
                    String valor1 = primerConcentracion.sa_concentracion;
                    String valor2 = ultimaConcentracion.sa_concentracion;
                    int conTotal = concentraciones.Count;
                    // With one or two concentrations, the first and last are combined. One entry,
                    // or two equal ones, gives that single value; "500mg" and "125mg" give
                    // "500mg/125mg". Three or more give an empty concentration part.
                    if (conTotal < 3)
                    {
                        if (valor1.Equals(valor2))
                        {
                            AUXconcetracionFinal = valor1;
                        }
                        else
                        {
                            AUXconcetracionFinal = valor1 + @"/" + valor2;
                        }
                    }
                    else
                    {
                        AUXconcetracionFinal = "";
                    }
                    // For every medicine type except "8", the order is brand, form, concentration,
                    // model, presentation.
                    if (!respuestaMedicina.Equals("8"))
                    {
                        txtNombre.Text = txtMarca.Text + " " + perfilFactura + " " + AUXconcetracionFinal + " " + txtModelo.Text + " " + txtPresentacion.Text;
                        lblarticulo.Text = txtNombre.Text;
                    }
                    else {
                        // For type "8", the family is put in front unless the family placeholder
                        // is still selected; for example family "X" and brand "Y" start the name
                        // with "X Y".
                        if (ddlFamilia.SelectedItem.ToString().Equals("--Seleccione--"))
                        {
                            txtNombre.Text = txtMarca.Text + " " + perfilFactura + " " + AUXconcetracionFinal + " " + txtModelo.Text + " " + txtPresentacion.Text;
                            lblarticulo.Text = txtNombre.Text;
                        }
                        else {
                            txtNombre.Text = ddlFamilia.SelectedItem.ToString() + " " + txtMarca.Text + " " + perfilFactura + " " + AUXconcetracionFinal + " " + txtModelo.Text + " " + txtPresentacion.Text;
                            lblarticulo.Text = txtNombre.Text;
                        }
                    }
                }
            }
            else {
                // Without TabPanel2, a chosen family goes after the brand, not before it. For
                // example brand "Y", family "X", model "M" and presentation "P" give "Y X M P".
                if (ddlFamilia.SelectedItem.ToString().Equals("--Seleccione--"))
                {
                    txtNombre.Text = txtMarca.Text + " " + txtModelo.Text + " " + txtPresentacion.Text;
                    lblarticulo.Text = txtNombre.Text;
                }
                else {
                    txtNombre.Text = txtMarca.Text + " " + ddlFamilia.SelectedItem.ToString() + " " + txtModelo.Text + " " + txtPresentacion.Text;
                    lblarticulo.Text = txtNombre.Text;
                }
            }
        }

    }
}
