/*
 * Fills the request-entry page's selection controls from catalogue service calls. Nearly every
 * block follows one pattern: a call returns JSON, Newtonsoft turns it into a list, the list
 * becomes a control's DataSource, a placeholder entry (usually "--Seleccione--" with key -1) is
 * appended, the value and text fields are named, and DataBind plus SelectedValue leave that
 * placeholder chosen. cargarDatosCodificacion reads through cl, cargarTipoProducto opens its own
 * wcfProveedor client and closes it at the end, and cargarDatos also reads the user and the
 * request from Session. ddlEmpaque is bound by two of these methods, so whichever runs last
 * decides its items.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using ClosedXML.Excel;
using Entidades;
using Newtonsoft.Json;
using SitioPortalProveedoresAdmin.wcfProveedor;

namespace SitioPortalProveedoresAdmin
{
    public partial class IngresoInformacionSolicitud : Page
    {
        #region métodos

        /// <summary>
        /// Binds the family, packaging, product type, consumer and administration route lists
        /// through cl, each ending with its -1 placeholder selected.
        /// </summary>
        public void cargarDatosCodificacion()
        {
            string resultadoFamilias = cl.GetTbl_Familias();
            // Only the family list is sorted, and the sort runs before the placeholder is added,
            // so "--Seleccione--" ends up at the bottom rather than among the sorted descriptions.
            List<tbl_familia> listadoFamilia = JsonConvert.DeserializeObject<List<tbl_familia>>(resultadoFamilias)
                                                          .OrderBy(g => g.descripcion)
                                                          .ToList();

            // DataSource keeps a reference to this same list object, so the placeholder appended
            // below is still included when DataBind enumerates it.
            ddlFamilia.DataSource = listadoFamilia;
            tbl_familia familia = new tbl_familia();
            familia.descripcion = "--Seleccione--";
            familia.idfamilia = -1;
            listadoFamilia.Add(familia);

            ddlFamilia.DataValueField = "idfamilia";
            ddlFamilia.DataTextField = "descripcion";
            // Count - 1 always indexes the placeholder just appended, so this selects "-1".
            // ASP.NET list controls hold a SelectedValue given before DataBind and apply it once
            // the items exist, which is why this works ahead of binding.
            ddlFamilia.SelectedValue = listadoFamilia[listadoFamilia.Count - 1].idfamilia.ToString();
            ddlFamilia.DataBind();

            #region Empaques

            // Same call and entity as the packaging block in cargarTipoProducto; here the full
            // list is kept and shown by descripcion.
            string resulUnidades = cl.CargarUnidades();
            List<tbl_unidadmedida> listadoEmpaque = JsonConvert.DeserializeObject<List<tbl_unidadmedida>>(resulUnidades);

            ddlEmpaque.DataSource = listadoEmpaque;
            tbl_unidadmedida empaque = new tbl_unidadmedida();
            empaque.descripcion = "--Seleccione--";
            empaque.idunidadmedida = -1;
            listadoEmpaque.Add(empaque);

            ddlEmpaque.DataValueField = "idunidadmedida";
            ddlEmpaque.DataTextField = "descripcion";
            ddlEmpaque.DataBind();

            // Unlike the family block, selection here follows DataBind; both orders end with "-1"
            // selected.
            ddlEmpaque.SelectedValue = listadoEmpaque[listadoEmpaque.Count - 1].idunidadmedida.ToString();

            #endregion Empaques

            #region Encuesta de Consumo

            #region Tipo de Producto

            // Product type, consumer and route blocks repeat the family pattern without sorting,
            // each keyed by its own id field.
            string resulTipos = cl.GetTbl_Tipo_Articulos();
            List<tbl_tipo_articulo> listadoTipo = JsonConvert.DeserializeObject<List<tbl_tipo_articulo>>(resulTipos);

            ddlTipo.DataSource = listadoTipo;
            tbl_tipo_articulo tipo = new tbl_tipo_articulo();
            tipo.descripcion = "--Seleccione--";
            tipo.id_tipo = -1;
            listadoTipo.Add(tipo);

            ddlTipo.DataValueField = "id_tipo";
            ddlTipo.DataTextField = "descripcion";
            ddlTipo.SelectedValue = listadoTipo[listadoTipo.Count - 1].id_tipo.ToString();
            ddlTipo.DataBind();

            #endregion Tipo de Producto

            #region Consumidores

            string resulConsumidores = cl.GetTbl_Articulo_Consumidores();
            List<tbl_articulo_consumidor> listadoConsumidores = JsonConvert.DeserializeObject<List<tbl_articulo_consumidor>>(resulConsumidores);

            ddlConsumidor.DataSource = listadoConsumidores;
            tbl_articulo_consumidor consumidor = new tbl_articulo_consumidor();
            consumidor.descripcion = "--Seleccione--";
            consumidor.id_consumidor = -1;
            listadoConsumidores.Add(consumidor);

            ddlConsumidor.DataValueField = "id_consumidor";
            ddlConsumidor.DataTextField = "descripcion";
            ddlConsumidor.SelectedValue = listadoConsumidores[listadoConsumidores.Count - 1].id_consumidor.ToString();
            ddlConsumidor.DataBind();

            #endregion Consumidores

            #region Vía Administraciones

            // This entity uses via_-prefixed fields, so both the placeholder and the bound field
            // names use via_descripcion and via_id_administracion.
            string resultVias = cl.GetI_Via_Administraciones();
            List<SI_Via_Administracion> listadoVias = JsonConvert.DeserializeObject<List<SI_Via_Administracion>>(resultVias);

            ddlviaAdministracion.DataSource = listadoVias;
            SI_Via_Administracion via = new SI_Via_Administracion();
            via.via_descripcion = "--Seleccione--";
            via.via_id_administracion = -1;
            listadoVias.Add(via);

            ddlviaAdministracion.DataValueField = "via_id_administracion";
            ddlviaAdministracion.DataTextField = "via_descripcion";
            ddlviaAdministracion.SelectedValue = listadoVias[listadoVias.Count - 1].via_id_administracion.ToString();
            ddlviaAdministracion.DataBind();

            #endregion Vía Administraciones

            #endregion Encuesta de Consumo
        }

        /// <summary>
        /// Método que carga los datos de los tipos de productos.
        /// </summary>
        public void cargarTipoProducto()
        {
            // One client serves every call in this method and is closed only after the last block.
            wcfProveedor.IwcfProveedorClient clie = new wcfProveedor.IwcfProveedorClient();

            #region Tipo de proveedor

            string resul = clie.cargarProductos(true);
            List<tbl_TipoProducto> listadoTipo = JsonConvert.DeserializeObject<List<tbl_TipoProducto>>(resul);

            // The placeholder is appended after this assignment but before DataBind, so it appears
            // as the final item.
            ddlProducto.DataSource = listadoTipo;
            tbl_TipoProducto tipo = new tbl_TipoProducto();
            tipo.tp_descripcion = "--Seleccione--";
            tipo.tp_id = -1;
            listadoTipo.Add(tipo);

            ddlProducto.DataValueField = "tp_id";
            ddlProducto.DataTextField = "tp_descripcion";
            ddlProducto.DataBind();
            ddlProducto.SelectedValue = listadoTipo[listadoTipo.Count - 1].tp_id.ToString();

            // ddlProducto2 reuses the same list object, which already holds the placeholder, so
            // both controls show identical items.
            ddlProducto2.DataSource = listadoTipo;
            ddlProducto2.DataValueField = "tp_id";
            ddlProducto2.DataTextField = "tp_descripcion";
            ddlProducto2.DataBind();

            // Copies the "-1" selection made on ddlProducto so the two controls start alike.
            ddlProducto2.SelectedValue = ddlProducto.SelectedValue;

            #endregion Tipo de proveedor

            #region Proveedor para cargar el codigo del comprador

            // Session["Proveedor"] holds the provider as JSON text and must be set before this
            // runs; its numero_idproveedor selects the buyers further down.
            string resultado = Session["Proveedor"].ToString();

            Proveedor proveedor = JsonConvert.DeserializeObject<Proveedor>(resultado);

            #endregion Proveedor para cargar el codigo del comprador

            #region Sucursales del proveedor (restricciones)

            string resultSucursales = clie.getVSucursal();

            List<VSucursal> sucursales = JsonConvert.DeserializeObject<List<VSucursal>>(resultSucursales);
            foreach (var s in sucursales)
            {
                // Builds a composite value from company and branch; for example Compania 1 and
                // Sucursal 5 give "1-5".
                s.vs_primaryKey = s.Compania + "-" + s.Sucursal;
            }

            lbRestricciones.DataSource = sucursales;

            // "N/A" with key "-2" is added before the placeholder so that "--Seleccione--" stays
            // last and is the one selected.
            VSucursal primerap = new VSucursal();
            primerap.Nombre = "N/A";
            primerap.vs_primaryKey = "-2";
            sucursales.Add(primerap);

            VSucursal primer = new VSucursal();
            primer.Nombre = "--Seleccione--";
            primer.vs_primaryKey = "-1";
            sucursales.Add(primer);

            lbRestricciones.DataValueField = "vs_primaryKey";
            lbRestricciones.DataTextField = "Nombre";
            lbRestricciones.DataBind();

            lbRestricciones.SelectedValue = sucursales[sucursales.Count - 1].vs_primaryKey.ToString();

            #endregion Sucursales del proveedor (restricciones)

            #region codigo del comprador

            // Buyers are limited to the provider read from the session.
            string resultComprador = clie.getCompradoresProveedor(proveedor.numero_idproveedor);

            List<tbl_proveedores_compradores> compradores =
                JsonConvert.DeserializeObject<List<tbl_proveedores_compradores>>(resultComprador);

            ddlComprador.DataSource = compradores;
            tbl_proveedores_compradores comprador = new tbl_proveedores_compradores();
            comprador.nombre_comercial = "--Seleccione--";
            // The buyer id field is a string, so the placeholder key is the text "-1" rather than
            // a number.
            comprador.numero_idcomprador = "-1";
            compradores.Add(comprador);

            ddlComprador.DataValueField = "numero_idcomprador";
            ddlComprador.DataTextField = "nombre_comercial";
            ddlComprador.DataBind();

            ddlComprador.SelectedValue = compradores[compradores.Count - 1].numero_idcomprador.ToString();

            #endregion codigo del comprador

            #region pais fabricacion

            string resPais = clie.getCargarPaises();
            List<tbl_origen_articulo> paises = JsonConvert.DeserializeObject<List<tbl_origen_articulo>>(resPais);
            // The first country returned is dropped before binding, so the service must return at
            // least one entry or RemoveAt throws.
            paises.RemoveAt(0);

            ddlPLFabricante.DataSource = paises;

            tbl_origen_articulo prm = new tbl_origen_articulo();
            prm.descripcion = "--Seleccione--";
            prm.id_origen = -1;
            paises.Add(prm);

            ddlPLFabricante.DataValueField = "id_origen";
            ddlPLFabricante.DataTextField = "descripcion";
            ddlPLFabricante.DataBind();

            ddlPLFabricante.SelectedValue = paises[paises.Count - 1].id_origen.ToString();

            #endregion pais fabricacion

            #region unidades (master pack)

            string resulUnidades = clie.CargarUnidades();
            List<tbl_unidadmedida> listadounidad = JsonConvert.DeserializeObject<List<tbl_unidadmedida>>(resulUnidades);
            // The first unit is dropped here too, so master pack offers one unit fewer than the
            // packaging list bound below from the same call.
            listadounidad.RemoveAt(0);

            ddlMasterP.DataSource = listadounidad;

            tbl_unidadmedida unidad = new tbl_unidadmedida();
            // The text field for this control is abreviatura, so the placeholder label goes in
            // abreviatura rather than descripcion.
            unidad.abreviatura = "--Seleccione--";
            unidad.idunidadmedida = -1;
            listadounidad.Add(unidad);

            ddlMasterP.DataValueField = "idunidadmedida";
            ddlMasterP.DataTextField = "abreviatura";
            ddlMasterP.DataBind();

            ddlMasterP.SelectedValue = listadounidad[listadounidad.Count - 1].idunidadmedida.ToString();
            #endregion unidades (master pack)

            #region Condiciones de almacenamiento
            string resulcondalmacenamiento = clie.getCondicionesAlmacenamiento();
            List<SI_Condicion_Almacenamiento> listadocondalmacenamiento = JsonConvert.DeserializeObject<List<SI_Condicion_Almacenamiento>>(resulcondalmacenamiento);
            // As with countries and units, the first storage condition returned is removed before
            // the placeholder is added.
            listadocondalmacenamiento.RemoveAt(0);

            ddlCondiciones.DataSource = listadocondalmacenamiento;

            SI_Condicion_Almacenamiento condalmacenamiento = new SI_Condicion_Almacenamiento();

            condalmacenamiento.coa_descripcion = "--Seleccione--";
            condalmacenamiento.coa_id_Condicion = -1;
            listadocondalmacenamiento.Add(condalmacenamiento);

            ddlCondiciones.DataValueField = "coa_id_Condicion";
            ddlCondiciones.DataTextField = "coa_descripcion";
            ddlCondiciones.DataBind();

            ddlCondiciones.SelectedValue = listadocondalmacenamiento[listadocondalmacenamiento.Count - 1].coa_id_Condicion.ToString();

            #endregion

            #region unidades (empaques)

            // Same data and binding as the packaging block in cargarDatosCodificacion: full list,
            // descripcion text, "-1" selected. Calling both methods rebinds ddlEmpaque.
            string resulEmpaques = clie.CargarUnidades();
            List<tbl_unidadmedida> listadoEmpaques = JsonConvert.DeserializeObject<List<tbl_unidadmedida>>(resulEmpaques);

            ddlEmpaque.DataSource = listadoEmpaques;

            tbl_unidadmedida empaque = new tbl_unidadmedida();
            empaque.descripcion = "--Seleccione--";
            empaque.idunidadmedida = -1;
            listadoEmpaques.Add(empaque);

            ddlEmpaque.DataValueField = "idunidadmedida";
            ddlEmpaque.DataTextField = "descripcion";
            ddlEmpaque.DataBind();

            ddlEmpaque.SelectedValue = listadoEmpaques[listadoEmpaques.Count - 1].idunidadmedida.ToString();

            #endregion unidades (empaques)

            #region codigo de medicina

            // The medicine type control follows the usual pattern with tm_id values and "-1"
            // selected.
            string resultMedicinas = clie.cargarMedicinas(true);
            List<tbl_TipoMedicina> medicinas = JsonConvert.DeserializeObject<List<tbl_TipoMedicina>>(resultMedicinas);

            lbTipoMedicina.DataSource = medicinas;
            tbl_TipoMedicina medicina = new tbl_TipoMedicina();
            medicina.tm_descripcion = "--Seleccione--";
            medicina.tm_id = -1;
            medicinas.Add(medicina);

            lbTipoMedicina.DataValueField = "tm_id";
            lbTipoMedicina.DataTextField = "tm_descripcion";
            lbTipoMedicina.DataBind();

            lbTipoMedicina.SelectedValue = medicinas[medicinas.Count - 1].tm_id.ToString();

            #endregion codigo de medicina

            #region forma farmaceutica

            string resultPresehm = clie.getCargarPresentacion();
            List<tbl_presentacion> presentacions = JsonConvert.DeserializeObject<List<tbl_presentacion>>(resultPresehm);
            // The first form returned is dropped, then "--Otros--" (-2) and the placeholder (-1)
            // are appended in that order so the placeholder is last.
            presentacions.RemoveAt(0);

            ddlFFarmaceutica.DataSource = presentacions;

            tbl_presentacion presentacion = new tbl_presentacion();
            presentacion.descripcion = "--Otros--";
            presentacion.idpresentacion = -2;
            presentacions.Add(presentacion);

            tbl_presentacion primero = new tbl_presentacion();
            primero.descripcion = "--Seleccione--";
            primero.idpresentacion = -1;
            presentacions.Add(primero);

            ddlFFarmaceutica.DataValueField = "idpresentacion";
            ddlFFarmaceutica.DataTextField = "descripcion";
            ddlFFarmaceutica.DataBind();

            ddlFFarmaceutica.SelectedValue = presentacions[presentacions.Count - 1].idpresentacion.ToString();

            #endregion forma farmaceutica

            #region Clasificacion ATC Nivel 1

            // Only level one of the classification is loaded here, requested with "1" and "%" as
            // arguments.
            string resultCats = clie.getClasificacionAtcByTipoYAbreviatura("1", "%");
            List<tbl_ClasificacionAtc> categorias = JsonConvert.DeserializeObject<List<tbl_ClasificacionAtc>>(resultCats);
            ddlCat1.DataSource = categorias;

            tbl_ClasificacionAtc categoria = new tbl_ClasificacionAtc();
            categoria.ca_descripcion = "--Seleccione--";
            categoria.ca_id = -1;
            categorias.Add(categoria);

            ddlCat1.DataValueField = "ca_id";
            ddlCat1.DataTextField = "ca_descripcion";
            ddlCat1.DataBind();

            ddlCat1.SelectedValue = categorias[categorias.Count - 1].ca_id.ToString();

            #endregion Clasificacion ATC Nivel 1

            #region Tipo de Documento

            // Document types come from cargarDocumentos with the arguments true and "D", bound by
            // td_id.
            string resultDocumentos = clie.cargarDocumentos(true, "D");
            List<tbl_TipoDocumento> documentos = JsonConvert.DeserializeObject<List<tbl_TipoDocumento>>(resultDocumentos);
            ddltipoDocumento.DataSource = documentos;

            tbl_TipoDocumento documento = new tbl_TipoDocumento();
            documento.td_descripcion = "--Seleccione--";
            documento.td_id = -1;
            documentos.Add(documento);

            ddltipoDocumento.DataValueField = "td_id";
            ddltipoDocumento.DataTextField = "td_descripcion";
            ddltipoDocumento.DataBind();

            ddltipoDocumento.SelectedValue = documentos[documentos.Count - 1].td_id.ToString();

            #endregion Tipo de Documento

            #region Unidad Medida

            // Unit types follow the usual pattern; the control is named dllUnidadMedida.
            string resultUnidades = clie.GetAllTbl_TipoUnidadMedida();
            List<tbl_TipoUnidadMedida> unidadesMedida = JsonConvert.DeserializeObject<List<tbl_TipoUnidadMedida>>(resultUnidades);
            dllUnidadMedida.DataSource = unidadesMedida;

            tbl_TipoUnidadMedida unidad2 = new tbl_TipoUnidadMedida();
            unidad2.tu_descripcion = "--Seleccione--";
            unidad2.tu_id = -1;
            unidadesMedida.Add(unidad2);

            dllUnidadMedida.DataValueField = "tu_id";
            dllUnidadMedida.DataTextField = "tu_descripcion";
            dllUnidadMedida.DataBind();

            dllUnidadMedida.SelectedValue = unidadesMedida[unidadesMedida.Count - 1].tu_id.ToString();

            #endregion Unidad Medida

            #region Tipo de Embalaje Primario

            // Primary and secondary packaging types follow the usual pattern, keyed by tep_id and
            // tes_id.
            string resultEmbalajesP = clie.GetAllTbl_TipoEmbalajePrimario();
            List<tbl_TipoEmbalajePrimario> embalajesP = JsonConvert.DeserializeObject<List<tbl_TipoEmbalajePrimario>>(resultEmbalajesP);
            ddlEmbalajePrimario.DataSource = embalajesP;

            tbl_TipoEmbalajePrimario embalajep = new tbl_TipoEmbalajePrimario();
            embalajep.tep_descripcion = "--Seleccione--";
            embalajep.tep_id = -1;
            embalajesP.Add(embalajep);

            ddlEmbalajePrimario.DataValueField = "tep_id";
            ddlEmbalajePrimario.DataTextField = "tep_descripcion";
            ddlEmbalajePrimario.DataBind();

            ddlEmbalajePrimario.SelectedValue = embalajesP[embalajesP.Count - 1].tep_id.ToString();

            #endregion Tipo de Embalaje Primario

            #region Tipo de Embalaje Secundario

            string resultEmbalajesS = clie.GetAllTbl_TipoEmbalajeSecundario();
            List<tbl_TipoEmbalajeSecundario> embalajesS = JsonConvert.DeserializeObject<List<tbl_TipoEmbalajeSecundario>>(resultEmbalajesS);
            ddlEmbalajeSecundario.DataSource = embalajesS;

            tbl_TipoEmbalajeSecundario embalajeS = new tbl_TipoEmbalajeSecundario();
            embalajeS.tes_descripcion = "--Seleccione--";
            embalajeS.tes_id = -1;
            embalajesS.Add(embalajeS);

            ddlEmbalajeSecundario.DataValueField = "tes_id";
            ddlEmbalajeSecundario.DataTextField = "tes_descripcion";
            ddlEmbalajeSecundario.DataBind();

            ddlEmbalajeSecundario.SelectedValue = embalajesS[embalajesS.Count - 1].tes_id.ToString();

            #endregion Tipo de Embalaje Secundario
            // Closes the client once every catalogue has been read, so any new call on clie has to
            // come before this line.
            clie.Close();
        }
        /// <summary>
        /// Fills the lists that cargarTipoProducto and cargarDatosCodificacion leave empty
        /// (laboratory, division, concentration, responsible line), as FormularioProducto's
        /// cargarDatos does; cargarCamposSolicitudEdit then selects the request's values. "-1" is
        /// the placeholder and "-2" the "Otro" choice.
        /// </summary>
        public void cargarDatos()
        {
            // The session user supplies both the provider id and the class passed to the
            // laboratory lookup.
            tbl_UsuarioProveedorComprador nombresUsuario = (tbl_UsuarioProveedorComprador)Session["nombresUsuario"];
            int clase;
            // A user class that is not numeric is sent as -99.
            if (!int.TryParse(nombresUsuario.usrpc_clase, out clase))
                clase = -99;
            // Laboratories are filtered by the user's provider and class; each entry's clase
            // string becomes its value.
            List<vta_ConveniosUsuariosNoAdministrativos> laboratorios = JsonConvert.DeserializeObject<List<vta_ConveniosUsuariosNoAdministrativos>>(
                cl.getConvenioUsuarioNoAdministrativoPorIdProvClase(nombresUsuario.usrpc_numero_idproveedor, clase));
            // Unlike the other lists, no "--Seleccione--" entry is added and no selection is set
            // here; "-- Otro --" with value "-2" is the last item.
            laboratorios.Add(new vta_ConveniosUsuariosNoAdministrativos { clase = "-2", nombre_corto = "-- Otro --" });
            ddlLFabricante.DataSource = laboratorios;
            ddlLFabricante.DataValueField = "clase";
            ddlLFabricante.DataTextField = "nombre_corto";
            ddlLFabricante.DataBind();

            // Divisions are those of the laboratory of the request kept in Session["Solicitud"].
            tbl_SolicitudArticulos solicitud = (tbl_SolicitudArticulos)Session["Solicitud"];
            // Requires Session["Solicitud"] to hold the request; its sa_laboratorio chooses which
            // divisions are returned.
            List<tbl_lineas> divisiones = JsonConvert.DeserializeObject<List<tbl_lineas>>(cl.gettbl_lineasByClase(solicitud.sa_laboratorio));
            // Each division gets a composite key of company, line and class, for example
            // "1-20-300" for Compania 1, linea 20 and clase 300.
            foreach (tbl_lineas linea in divisiones)
                linea.primaryKey = linea.Compania + "-" + linea.linea + "-" + linea.clase;
            // The placeholder key "-1" is a string because primaryKey is the composite text key.
            divisiones.Add(new tbl_lineas { descripcion = "--Seleccione--", primaryKey = "-1" });
            ddlDivision.DataSource = divisiones;
            ddlDivision.DataValueField = "primaryKey";
            ddlDivision.DataTextField = "descripcion";
            ddlDivision.DataBind();
            // Selecting the literal "-1" gives the same result as indexing the last entry, since
            // the placeholder was appended last.
            ddlDivision.SelectedValue = "-1";

            // As with the other catalogues, the first entry returned is dropped.
            List<tbl_concentracion> concentraciones = JsonConvert.DeserializeObject<List<tbl_concentracion>>(cl.getCargarConcentraciones());
            concentraciones.RemoveAt(0);
            // "--Otros--" goes in before the placeholder so the placeholder ends up last, matching
            // the pharmaceutical form list.
            concentraciones.Add(new tbl_concentracion { descripcion = "--Otros--", idconcentracion = -2 });
            concentraciones.Add(new tbl_concentracion { descripcion = "--Seleccione--", idconcentracion = -1 });
            ddlConcentracion.DataSource = concentraciones;
            ddlConcentracion.DataValueField = "idconcentracion";
            ddlConcentracion.DataTextField = "descripcion";
            ddlConcentracion.DataBind();
            ddlConcentracion.SelectedValue = "-1";

            // ddlLinea is filled with responsible entries, keyed by rea_id_responsable, not with
            // the divisions above.
            List<SI_Responsable_Articulo> responsables = JsonConvert.DeserializeObject<List<SI_Responsable_Articulo>>(cl.GetSI_Responsable_Articulo());
            responsables.Add(new SI_Responsable_Articulo { rea_descripcion = "--Seleccione--", rea_id_responsable = -1 });
            ddlLinea.DataSource = responsables;
            ddlLinea.DataValueField = "rea_id_responsable";
            ddlLinea.DataTextField = "rea_descripcion";
            ddlLinea.DataBind();
            // Leaves the responsible list on its placeholder until a later step selects the
            // request's value.
            ddlLinea.SelectedValue = "-1";
        }
        #endregion métodos
    }
}
