/*
 * Fills the request-creation page's selection lists from catalogues that the WCF provider client
 * returns as JSON strings, which Json.NET turns into the Entidades types. Each list follows one
 * pattern: fetch, deserialize, sometimes drop the first returned entry, and append a
 * "--Seleccione--" placeholder with value -1, at times with an "Otros", "Otro" or "N/A" entry
 * worth -2. It then sets the value and text fields, binds, and usually selects the placeholder.
 * cargarDatosCodificacion and cargarDatos call the page's cl client, while cargarTipoProducto
 * creates its own. cargarTipoProducto needs Session["Proveedor"], cargarDatos needs
 * Session["nombresUsuario"] and Session["Solicitud"], and ddlEmpaque is bound in two methods, so
 * the one that runs later decides its items.
 */
using Entidades;
using Newtonsoft.Json;
using SitioPortalProveedoresAdmin.wcfProveedor;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SitioPortalProveedoresAdmin
{
    public partial class frmCreacionSolicitudNueva : System.Web.UI.Page
    {
        /// <summary>
        /// Binds the five coding lists: family, packaging unit, product type, consumer type and
        /// administration route. None of these catalogues loses an entry, and only families are
        /// sorted, by description.
        /// </summary>
        public void cargarDatosCodificacion()
        {
            //Cargar Familias
            string resultado = cl.GetTbl_Familias();
            //Validacion
            List<tbl_familia> result = JsonConvert.DeserializeObject<List<tbl_familia>>(resultado).OrderBy(g => g.descripcion).ToList();
            // The control keeps a reference to this list and reads it only at DataBind, so the
            // placeholder appended below still appears, as the last item.
            ddlFamilia.DataSource = result;

            tbl_familia defaultFamilia = new tbl_familia();
            defaultFamilia.descripcion = "--Seleccione--";
            defaultFamilia.idfamilia = -1;
            // The placeholder's -1 is the value that the selection below matches.
            result.Add(defaultFamilia);

            ddlFamilia.DataValueField = "idfamilia";
            ddlFamilia.DataTextField = "descripcion";
            // result[Count - 1] is the placeholder just added, so this selects "-1". Here it is
            // set before DataBind, which the list control applies once the items are bound;
            // ddlEmpaque sets it after DataBind, and both end with the placeholder selected.
            ddlFamilia.SelectedValue = result[result.Count - 1].idfamilia.ToString();

            ddlFamilia.DataBind();


            //Cargar unidades de medida
            string resultUnidad = cl.CargarUnidades();
            //Validacion
            List<tbl_unidadmedida> unidad = JsonConvert.DeserializeObject<List<tbl_unidadmedida>>(resultUnidad);
            // cargarTipoProducto repeats this same load and rebinds ddlEmpaque with a fresh list
            // of the same shape.
            ddlEmpaque.DataSource = unidad;

            tbl_unidadmedida defaultUnit = new tbl_unidadmedida();
            defaultUnit.descripcion = "--Seleccione--";
            defaultUnit.idunidadmedida = -1;
            unidad.Add(defaultUnit);

            ddlEmpaque.DataValueField = "idunidadmedida";
            ddlEmpaque.DataTextField = "descripcion";

            ddlEmpaque.DataBind();

            // Set after DataBind, so "-1" is matched directly against the bound placeholder item.
            ddlEmpaque.SelectedValue = unidad[unidad.Count - 1].idunidadmedida.ToString();



            //Tipo de producto
            string resultTipo = cl.GetTbl_Tipo_Articulos();
            //Validacion
            List<tbl_tipo_articulo> tipos = JsonConvert.DeserializeObject<List<tbl_tipo_articulo>>(resultTipo);
            ddlTipo.DataSource = tipos;

            tbl_tipo_articulo defaultTipo = new tbl_tipo_articulo();
            defaultTipo.descripcion = "--Seleccione--";
            defaultTipo.id_tipo = -1;
            tipos.Add(defaultTipo);

            ddlTipo.DataValueField = "id_tipo";
            ddlTipo.DataTextField = "descripcion";
            ddlTipo.SelectedValue = tipos[tipos.Count - 1].id_tipo.ToString();

            ddlTipo.DataBind();

            //Tipo de consumidor (Final, eventual)
            string resultCons = cl.GetTbl_Articulo_Consumidores();
            //Validacion
            List<tbl_articulo_consumidor> cons = JsonConvert.DeserializeObject<List<tbl_articulo_consumidor>>(resultCons);
            ddlConsumidor.DataSource = cons;

            tbl_articulo_consumidor defaultCons = new tbl_articulo_consumidor();
            defaultCons.descripcion = "--Seleccione--";
            defaultCons.id_consumidor = -1;
            cons.Add(defaultCons);

            ddlConsumidor.DataValueField = "id_consumidor";
            ddlConsumidor.DataTextField = "descripcion";
            ddlConsumidor.SelectedValue = cons[cons.Count - 1].id_consumidor.ToString();

            ddlConsumidor.DataBind();

            //via de administracion (Oral, Intravenoso)
            string resultVia = cl.GetI_Via_Administraciones();
            //Validacion
            List<SI_Via_Administracion> via = JsonConvert.DeserializeObject<List<SI_Via_Administracion>>(resultVia);
            // Route entries use via_-prefixed members, so the value and text field names differ
            // from the other lists even though the pattern is the same.
            ddlviaAdministracion.DataSource = via;

            SI_Via_Administracion defaultVia = new SI_Via_Administracion();
            defaultVia.via_descripcion = "--Seleccione--";
            defaultVia.via_id_administracion = -1;
            via.Add(defaultVia);

            ddlviaAdministracion.DataValueField = "via_id_administracion";
            ddlviaAdministracion.DataTextField = "via_descripcion";
            ddlviaAdministracion.SelectedValue = via[via.Count - 1].via_id_administracion.ToString();

            ddlviaAdministracion.DataBind();
        }

        /// <summary>
        /// Binds the product-side lists: product type (twice), branch restrictions, provider
        /// buyers, country of manufacture, master-product unit, storage conditions, packaging unit,
        /// medicine type, pharmaceutical form, first ATC category, document type, unit type, and
        /// primary and secondary packaging. The countries, ddlMasterP units, storage conditions and
        /// pharmaceutical forms lose their first returned entry through RemoveAt(0), which throws
        /// ArgumentOutOfRangeException when the service returns an empty list.
        /// </summary>
        public void cargarTipoProducto()
        {
            // Every service call in this method goes through this local client, not the page's cl.
            wcfProveedor.IwcfProveedorClient cl = new wcfProveedor.IwcfProveedorClient();
            string tipoProductos = cl.cargarProductos(true);
            List<tbl_TipoProducto> result = JsonConvert.DeserializeObject<List<tbl_TipoProducto>>(tipoProductos);
            ddlProducto.DataSource = result;

            tbl_TipoProducto defaultSuc = new tbl_TipoProducto();
            defaultSuc.tp_descripcion = "--Seleccione--";
            defaultSuc.tp_id = -1;
            result.Add(defaultSuc);

            ddlProducto.DataValueField = "tp_id";
            ddlProducto.DataTextField = "tp_descripcion";

            ddlProducto.DataBind();

            ddlProducto.SelectedValue = result[result.Count - 1].tp_id.ToString();

            //Copiamos todos los resutlados que estan en ddlProductos para aplicarlos a ddlProducto2

            ddlProducto2.DataSource = result;

            // ddlProducto2 binds the same list object, placeholder included, so both product lists
            // carry identical items and values.
            ddlProducto2.DataValueField = "tp_id";
            ddlProducto2.DataTextField = "tp_descripcion";

            ddlProducto2.DataBind();
            // Copies "-1" from ddlProducto, whose placeholder was selected just above.
            ddlProducto2.SelectedValue = ddlProducto.SelectedValue;

            // Session["Proveedor"] must hold the provider as a JSON string, and a missing entry
            // makes ToString throw. Its numero_idproveedor later filters the buyer list.
            string row = Session["Proveedor"].ToString();
            Proveedor datos = JsonConvert.DeserializeObject<Proveedor>(row);

            string resultEmpresasSucursales = cl.getVSucursal();
            List<VSucursal> resultempresaSucursal = JsonConvert.DeserializeObject<List<VSucursal>>(resultEmpresasSucursales);

            // Each branch gets a composite value of "Compania-Sucursal". For example, Compania 2
            // and Sucursal 7 give "2-7", so equal branch numbers in different companies get
            // different values.
            foreach (var l in resultempresaSucursal)
                l.vs_primaryKey = l.Compania + "-" + l.Sucursal;

            lbRestricciones.DataSource = resultempresaSucursal;
            VSucursal defaultRamo = new VSucursal();
            defaultRamo.Nombre = "N/A";
            defaultRamo.vs_primaryKey = "-2";
            resultempresaSucursal.Add(defaultRamo); // Se añadio por motivos de validacion en Client Side para asignarle un valor a hiddenField
            VSucursal defaultBranch = new VSucursal();
            defaultBranch.Nombre = "--Seleccione--";
            defaultBranch.vs_primaryKey = "-1";
            // The -1 placeholder is added after the "N/A" (-2) entry, so it is last and the Count
            // - 1 lookup picks it rather than N/A.
            resultempresaSucursal.Add(defaultBranch);
            lbRestricciones.DataValueField = "vs_primaryKey";
            lbRestricciones.DataTextField = "Nombre";
            lbRestricciones.DataBind();

            //Se esta colocando un defaultBranch.vs_primaryKey que posee un valor de "-1" por default para luego ser comparado con este
            //Esta asignando el index para asi escoger el seleccione por defecto que formara parte del DropDown de la seccion de validacion
            lbRestricciones.SelectedValue = resultempresaSucursal[resultempresaSucursal.Count - 1].vs_primaryKey.ToString();

            // Buyers are those linked to the provider read from the session. numero_idcomprador is
            // a string, so the placeholder uses the text "-1".
            string resultCompradores = cl.getCompradoresProveedor(datos.numero_idproveedor);
            List<tbl_proveedores_compradores> resultCom = JsonConvert.DeserializeObject<List<tbl_proveedores_compradores>>(resultCompradores);
            ddlComprador.DataSource = resultCom;

            tbl_proveedores_compradores defaultCom = new tbl_proveedores_compradores();
            defaultCom.nombre_comercial = "--Seleccione--";
            defaultCom.numero_idcomprador = "-1";
            resultCom.Add(defaultCom);

            ddlComprador.DataValueField = "numero_idcomprador";
            ddlComprador.DataTextField = "nombre_comercial";

            ddlComprador.DataBind();


            ddlComprador.SelectedValue = resultCom[resultCom.Count - 1].numero_idcomprador.ToString();

            //Cargar MasterProducts

            string resultPaises = cl.getCargarPaises();
            List<tbl_origen_articulo> paisesData = JsonConvert.DeserializeObject<List<tbl_origen_articulo>>(resultPaises);
            // Drops the first country returned before the placeholder is appended; an empty
            // response makes RemoveAt(0) throw.
            paisesData.RemoveAt(0);
            ddlPLFabricante.DataSource = paisesData;

            tbl_origen_articulo defaultPais = new tbl_origen_articulo();
            defaultPais.descripcion = "--Seleccione--";
            defaultPais.id_origen = -1;
            paisesData.Add(defaultPais);

            ddlPLFabricante.DataValueField = "id_origen";
            ddlPLFabricante.DataTextField = "descripcion";

            ddlPLFabricante.DataBind();

            ddlPLFabricante.SelectedValue = paisesData[paisesData.Count - 1].id_origen.ToString();

            //Cargar unidades de medida Master Products
            string resultUM = cl.CargarUnidades();
            //Validacion
            List<tbl_unidadmedida> um = JsonConvert.DeserializeObject<List<tbl_unidadmedida>>(resultUM);
            um.RemoveAt(0);
            ddlMasterP.DataSource = um;

            tbl_unidadmedida defaultUM = new tbl_unidadmedida();
            // ddlMasterP displays abreviatura rather than descripcion, so the placeholder text is
            // set on abreviatura to be visible.
            defaultUM.abreviatura = "--Seleccione--";
            defaultUM.idunidadmedida = -1;
            um.Add(defaultUM);

            ddlMasterP.DataValueField = "idunidadmedida";
            ddlMasterP.DataTextField = "abreviatura";

            ddlMasterP.DataBind();

            ddlMasterP.SelectedValue = um[um.Count - 1].idunidadmedida.ToString();

            //Cargar v_condiciones almacenamiento
            string resultCO = cl.getCondicionesAlmacenamiento();
            //Validacion
            List<SI_Condicion_Almacenamiento> co = JsonConvert.DeserializeObject<List<SI_Condicion_Almacenamiento>>(resultCO);
            // Drops the first storage condition returned, as with the countries; an empty response
            // throws here too.
            co.RemoveAt(0);
            ddlCondiciones.DataSource = co;

            SI_Condicion_Almacenamiento defaultCO = new SI_Condicion_Almacenamiento();
            defaultCO.coa_descripcion = "--Seleccione--";
            defaultCO.coa_id_Condicion = -1;
            co.Add(defaultCO);

            ddlCondiciones.DataValueField = "coa_id_Condicion";
            ddlCondiciones.DataTextField = "coa_descripcion";

            ddlCondiciones.DataBind();

            ddlCondiciones.SelectedValue = co[co.Count - 1].coa_id_Condicion.ToString();

            // Repeats the ddlEmpaque load of cargarDatosCodificacion, again without dropping the
            // first unit. Whichever of the two methods runs last sets the items and selects -1.
            string resultUnidadMe = cl.CargarUnidades();
            //Validacion
            List<tbl_unidadmedida> unidadMe = JsonConvert.DeserializeObject<List<tbl_unidadmedida>>(resultUnidadMe);
            ddlEmpaque.DataSource = unidadMe;

            tbl_unidadmedida defaultUnitMe = new tbl_unidadmedida();
            defaultUnitMe.descripcion = "--Seleccione--";
            defaultUnitMe.idunidadmedida = -1;
            unidadMe.Add(defaultUnitMe);

            ddlEmpaque.DataValueField = "idunidadmedida";
            ddlEmpaque.DataTextField = "descripcion";

            ddlEmpaque.DataBind();

            ddlEmpaque.SelectedValue = unidadMe[unidadMe.Count - 1].idunidadmedida.ToString();

            string resultCMedi = cl.cargarMedicinas(true);
            List<tbl_TipoMedicina> result1 = JsonConvert.DeserializeObject<List<tbl_TipoMedicina>>(resultCMedi);
            lbTipoMedicina.DataSource = result1;
            tbl_TipoMedicina defaultTipoMedicina = new tbl_TipoMedicina();
            string tmRuta = defaultTipoMedicina.tm_id.ToString();
            defaultTipoMedicina.tm_descripcion = "--Seleccione--";
            defaultTipoMedicina.tm_id = -1;
            result1.Add(defaultTipoMedicina);
            lbTipoMedicina.DataValueField = "tm_id";
            lbTipoMedicina.DataTextField = "tm_descripcion";
            lbTipoMedicina.DataBind();
            // As with the other lists, the entry at Count - 1 is the appended placeholder, so the
            // medicine-type list starts on "-1".
            lbTipoMedicina.SelectedValue = result1[result1.Count - 1].tm_id.ToString();

            string tmDEs = lbTipoMedicina.SelectedValue.ToString();

            //Cargar F. FARMACEUTICA

            string resulFF = cl.getCargarPresentacion();
            List<tbl_presentacion> resultFF = JsonConvert.DeserializeObject<List<tbl_presentacion>>(resulFF);
            resultFF.RemoveAt(0);
            ddlFFarmaceutica.DataSource = resultFF;

            tbl_presentacion defaultSucFF = new tbl_presentacion();
            defaultSucFF.descripcion = "--Otros--";
            defaultSucFF.idpresentacion = -2;
            // Two entries are appended, "--Otros--" with -2 and then the -1 placeholder. This
            // order keeps the placeholder last, so the Count - 1 lookup selects -1, not -2.
            resultFF.Add(defaultSucFF);

            tbl_presentacion defaultSuc3 = new tbl_presentacion();
            defaultSuc3.descripcion = "--Seleccione--";
            defaultSuc3.idpresentacion = -1;

            resultFF.Add(defaultSuc3);

            ddlFFarmaceutica.DataValueField = "idpresentacion";
            ddlFFarmaceutica.DataTextField = "descripcion";

            ddlFFarmaceutica.DataBind();

            ddlFFarmaceutica.SelectedValue = resultFF[resultFF.Count - 1].idpresentacion.ToString();


            //Cargar CATEGORIA 1

            string resulCat1 = cl.getClasificacionAtcByTipoYAbreviatura("1", "%");
            // Loads the ATC classification for tipo "1" with "%" passed as the abbreviation
            // argument, and keeps every returned entry.
            List<tbl_ClasificacionAtc> resultCAT1 = JsonConvert.DeserializeObject<List<tbl_ClasificacionAtc>>(resulCat1);
            ddlCat1.DataSource = resultCAT1;

            tbl_ClasificacionAtc defaultSucCat1 = new tbl_ClasificacionAtc();
            defaultSucCat1.ca_descripcion = "--Seleccione--";
            defaultSucCat1.ca_id = -1;
            resultCAT1.Add(defaultSucCat1);

            ddlCat1.DataValueField = "ca_id";
            ddlCat1.DataTextField = "ca_descripcion";

            ddlCat1.DataBind();

            ddlCat1.SelectedValue = resultCAT1[resultCAT1.Count - 1].ca_id.ToString();

            // Document types come from cargarDocumentos with true and "D", and no entry is
            // dropped.
            string resultDoc = cl.cargarDocumentos(true, "D");
            List<tbl_TipoDocumento> resultDocValue = JsonConvert.DeserializeObject<List<tbl_TipoDocumento>>(resultDoc);
            ddltipoDocumento.DataSource = resultDocValue;
            tbl_TipoDocumento defaultTipoDoc = new tbl_TipoDocumento();
            defaultTipoDoc.td_descripcion = "--Seleccione--";
            defaultTipoDoc.td_id = -1;
            resultDocValue.Add(defaultTipoDoc);
            ddltipoDocumento.DataValueField = "td_id";
            ddltipoDocumento.DataTextField = "td_descripcion";
            ddltipoDocumento.DataBind();
            ddltipoDocumento.SelectedValue = resultDocValue[resultDocValue.Count - 1].td_id.ToString();


            // The unit-type list and the two packaging lists below follow the same fetch,
            // placeholder, bind and select sequence, with no entry dropped.
            string resultTU = cl.GetAllTbl_TipoUnidadMedida();
            List<tbl_TipoUnidadMedida> resulTipoUnidad = JsonConvert.DeserializeObject<List<tbl_TipoUnidadMedida>>(resultTU);
            dllUnidadMedida.DataSource = resulTipoUnidad;
            tbl_TipoUnidadMedida defaultTipoUM = new tbl_TipoUnidadMedida();
            defaultTipoUM.tu_descripcion = "--Seleccione--";
            defaultTipoUM.tu_id = -1;
            resulTipoUnidad.Add(defaultTipoUM);
            dllUnidadMedida.DataValueField = "tu_id";
            dllUnidadMedida.DataTextField = "tu_descripcion";
            dllUnidadMedida.DataBind();
            dllUnidadMedida.SelectedValue = resulTipoUnidad[resulTipoUnidad.Count - 1].tu_id.ToString();

            string resultTipoEmbalajeP = cl.GetAllTbl_TipoEmbalajePrimario();
            List<tbl_TipoEmbalajePrimario> resulTipoEmbalajePrimario = JsonConvert.DeserializeObject<List<tbl_TipoEmbalajePrimario>>(resultTipoEmbalajeP);
            ddlEmbalajePrimario.DataSource = resulTipoEmbalajePrimario;
            tbl_TipoEmbalajePrimario defaultTipoEmbelajeP = new tbl_TipoEmbalajePrimario();
            defaultTipoEmbelajeP.tep_descripcion = "--Seleccione--";
            defaultTipoEmbelajeP.tep_id = -1;
            resulTipoEmbalajePrimario.Add(defaultTipoEmbelajeP);
            ddlEmbalajePrimario.DataValueField = "tep_id";
            ddlEmbalajePrimario.DataTextField = "tep_descripcion";
            ddlEmbalajePrimario.DataBind();
            ddlEmbalajePrimario.SelectedValue = resulTipoEmbalajePrimario[resulTipoEmbalajePrimario.Count - 1].tep_id.ToString();

            // The secondary packaging list mirrors the primary one, with tes_ fields in place of
            // tep_.
            string resultTipoEmbalajeS = cl.GetAllTbl_TipoEmbalajeSecundario();
            List<tbl_TipoEmbalajeSecundario> resulTipoEmbalajeSecundario = JsonConvert.DeserializeObject<List<tbl_TipoEmbalajeSecundario>>(resultTipoEmbalajeS);
            ddlEmbalajeSecundario.DataSource = resulTipoEmbalajeSecundario;
            tbl_TipoEmbalajeSecundario defaultTipoEmbelajeS = new tbl_TipoEmbalajeSecundario();
            defaultTipoEmbelajeS.tes_descripcion = "--Seleccione--";
            defaultTipoEmbelajeS.tes_id = -1;
            resulTipoEmbalajeSecundario.Add(defaultTipoEmbelajeS);
            ddlEmbalajeSecundario.DataValueField = "tes_id";
            ddlEmbalajeSecundario.DataTextField = "tes_descripcion";
            ddlEmbalajeSecundario.DataBind();
            ddlEmbalajeSecundario.SelectedValue = resulTipoEmbalajeSecundario[resulTipoEmbalajeSecundario.Count - 1].tes_id.ToString();
        }
        /// <summary>
        /// Fills the lists that cargarTipoProducto and cargarDatosCodificacion leave empty
        /// (laboratory, division, concentration, responsible line), as FormularioProducto's
        /// cargarDatos does; cargarCamposSolicitudEdit then selects the request's values. "-1" is
        /// the placeholder and "-2" the "Otro" choice.
        /// </summary>
        public void cargarDatos()
        {
            // Session["nombresUsuario"] must hold a tbl_UsuarioProveedorComprador object, not JSON
            // as Session["Proveedor"] does. The cast throws for another type, and a missing entry
            // fails at the first property access below.
            tbl_UsuarioProveedorComprador nombresUsuario = (tbl_UsuarioProveedorComprador)Session["nombresUsuario"];
            int clase;
            // A user class that is not numeric is sent as -99.
            if (!int.TryParse(nombresUsuario.usrpc_clase, out clase))
                clase = -99;
            // Laboratories come from the agreements for the user's provider id and class, and each
            // row's clase is used as the list value.
            List<vta_ConveniosUsuariosNoAdministrativos> laboratorios = JsonConvert.DeserializeObject<List<vta_ConveniosUsuariosNoAdministrativos>>(
                cl.getConvenioUsuarioNoAdministrativoPorIdProvClase(nombresUsuario.usrpc_numero_idproveedor, clase));
            // Only an "Otro" entry (-2) is appended and nothing is selected here, so this list has
            // no -1 placeholder.
            laboratorios.Add(new vta_ConveniosUsuariosNoAdministrativos { clase = "-2", nombre_corto = "-- Otro --" });
            ddlLFabricante.DataSource = laboratorios;
            ddlLFabricante.DataValueField = "clase";
            ddlLFabricante.DataTextField = "nombre_corto";
            ddlLFabricante.DataBind();

            // Divisions are those of the laboratory of the request kept in Session["Solicitud"].
            tbl_SolicitudArticulos solicitud = (tbl_SolicitudArticulos)Session["Solicitud"];
            // A missing request fails at sa_laboratorio. The division list is not tied to whatever
            // ddlLFabricante currently shows.
            List<tbl_lineas> divisiones = JsonConvert.DeserializeObject<List<tbl_lineas>>(cl.gettbl_lineasByClase(solicitud.sa_laboratorio));
            // Each value joins company, line and class; for example, Compania 1, linea 5 and clase
            // 20 give "1-5-20", so equal line numbers from different companies or classes get
            // different values.
            foreach (tbl_lineas linea in divisiones)
                linea.primaryKey = linea.Compania + "-" + linea.linea + "-" + linea.clase;
            divisiones.Add(new tbl_lineas { descripcion = "--Seleccione--", primaryKey = "-1" });
            ddlDivision.DataSource = divisiones;
            ddlDivision.DataValueField = "primaryKey";
            ddlDivision.DataTextField = "descripcion";
            ddlDivision.DataBind();
            // Uses the literal "-1" instead of indexing the last item; both point to the same
            // placeholder.
            ddlDivision.SelectedValue = "-1";

            // As with the other catalogues, the first entry returned is dropped.
            List<tbl_concentracion> concentraciones = JsonConvert.DeserializeObject<List<tbl_concentracion>>(cl.getCargarConcentraciones());
            // An empty response makes RemoveAt(0) throw ArgumentOutOfRangeException.
            concentraciones.RemoveAt(0);
            // "--Otros--" (-2) goes before the -1 placeholder, matching the pharmaceutical-form
            // list in cargarTipoProducto.
            concentraciones.Add(new tbl_concentracion { descripcion = "--Otros--", idconcentracion = -2 });
            concentraciones.Add(new tbl_concentracion { descripcion = "--Seleccione--", idconcentracion = -1 });
            ddlConcentracion.DataSource = concentraciones;
            ddlConcentracion.DataValueField = "idconcentracion";
            ddlConcentracion.DataTextField = "descripcion";
            ddlConcentracion.DataBind();
            ddlConcentracion.SelectedValue = "-1";

            // Responsible entries are bound as returned, with only the placeholder added, into
            // ddlLinea.
            List<SI_Responsable_Articulo> responsables = JsonConvert.DeserializeObject<List<SI_Responsable_Articulo>>(cl.GetSI_Responsable_Articulo());
            responsables.Add(new SI_Responsable_Articulo { rea_descripcion = "--Seleccione--", rea_id_responsable = -1 });
            ddlLinea.DataSource = responsables;
            ddlLinea.DataValueField = "rea_id_responsable";
            ddlLinea.DataTextField = "rea_descripcion";
            ddlLinea.DataBind();
            ddlLinea.SelectedValue = "-1";
        }
    }
}
