/*
 * Declares the WCF service contract that this host exposes, covering suppliers, buyers, product
 * requests, documents, purchase orders, invoices and lookup tables. Every method below carries an
 * operation attribute, so each becomes a request-reply call whose name, parameter names and types
 * together form the wire contract. Most operations take plain strings or Entidades objects and
 * answer with a String. A few return raw bytes, a DataTable, a number, a flag, an entity or a list
 * instead. The contract sets no session mode and no one-way calls, and nothing in it enforces an
 * order between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ServiceModel;

namespace WCF_PortalAdmin
{
    /// <summary>
    /// With no Name or Namespace given, the contract takes the interface name and the default WCF
    /// namespace, and endpoint configuration points at it by its full type name, so renaming the
    /// interface or its namespace breaks that configuration and clients generated from the old
    /// metadata.
    /// </summary>
    [ServiceContract]
    public interface IwcfProveedor
	{




		/// <summary>
		/// Operation names default to method names, so every method here needs a distinct name; WCF
		/// rejects two operations that share a name unless one gets its own Name in the attribute.
		/// </summary>
		[OperationContract]
		String UpdateLoteOFTbl_CertificadoAnalisisLotes(String codigo, String codigo_ean, String lote);
		[OperationContract]
		String FindCertificadoAnalisisLotesByOC(String oc);

		/// <summary>
		/// The list travels as an array of strings in the message; the implementation receives
		/// whatever the client sent, which may be an empty array or null.
		/// </summary>
		[OperationContract]
		string FindCertificadoAnalisisLotesByArticulosRuc(List<string> codigo_articulos, string ruc);
		/// <summary>
		/// The byte array comes back whole in one reply, base64-encoded on text bindings, so large
		/// files are bounded by the binding's message size and array length quotas.
		/// </summary>
		[OperationContract]
		byte[] getOrdenCompraXLSX(String numero_orden_compra);
		[OperationContract]
		string getvta_DocumentosTecnicosPorVencerAll();
		/// <summary>
		/// Entity parameters are part of the contract: the Entidades type must be serializable by
		/// WCF, and renaming or retyping its serialized members changes what clients have to send.
		/// </summary>
		[OperationContract]
		String createTbl_EstadoNotificacionDocumento(Entidades.tbl_EstadoNotificacionDocumento estado);
		[OperationContract]
		String updateTbl_EstadoNotificacionDocumento(Entidades.tbl_EstadoNotificacionDocumento estado);
		[OperationContract]
		String getClasesBYProveedor(String proveedor);
		[OperationContract]
		String getUsuariosProveedorCompradorPorIdProveedorALL(String id_proveedor, string clase);
		[OperationContract]
		string getTbl_articulos_codigosbarrasByCodigos(String codigos);
		[OperationContract]
		string getTbl_articulos_codigosbarrasByCodigo(String codigo);
		[OperationContract]
		string getTbl_articulos_codigosbarrasByCodigoExiste(String codigo);
		/// <summary>
		/// Six positional strings share one type, so swapping two arguments compiles silently;
		/// GetTbl_ActualizacionDocumentosByFiltro below takes the same six in the same order.
		/// </summary>
		[OperationContract]
		String getvta_ReporteDocumentosByFiltro(string numero_idproveedor, string codigo_ean, string tipo_doc, string clase, string nombre_prod, string estado_documento);

        [OperationContract]
        string getProveedoresModificacionDocumentos();

		[OperationContract]
		string GetTbl_ActualizacionDocumentosByFiltro(string numero_idproveedor, string codigo_ean, string tipo_doc, string clase, string nombre_prod, string estado_documento);
		/// <summary>
		/// The list arrives as one message; because the method returns void but IsOneWay is not
		/// set, the caller still waits for the server to finish and receives any fault raised while
		/// saving.
		/// </summary>
		[OperationContract]
		void CreateTbl_ActualizacionDocumentosList(List<Entidades.tbl_ActualizacionDocumentos> documentos);
		[OperationContract]
		string GetTbl_ActualizacionDocumentosByID(String id);
		[OperationContract]
		string UpdateTbl_ActualizacionDocumentos(Entidades.tbl_ActualizacionDocumentos documento);
		[OperationContract]
		string CreateTbl_ActualizacionDocumentos(Entidades.tbl_ActualizacionDocumentos documento);
		[OperationContract]
		string getvta_DocumentosArticulosCodigoOrNombre(String codigo, string nombre, string id_proveedor, string clase);
		[OperationContract]
		String getTbl_articulosByCodigoOrNombre(string codigo, string nombre);
		[OperationContract]
		string GetVta_CodigosBarraDescripcionByCodigoNombre(string codigo, string nombre);

		//metodos para administracion base
		[OperationContract]
		string getProveedoresByComprador(string id_comprador);
		/// <summary>
		/// Both buyer ids are plain strings in source then target order; this operation and
		/// replicarProveedores share exactly that shape, so the method name alone selects the
		/// behaviour.
		/// </summary>
		[OperationContract]
		string copiarProveedores(string idCompradorDesde, string idCompradorhasta);
		[OperationContract]
		string replicarProveedores(string idCompradorDesde, string idCompradorhasta);
		/// <summary>
		/// Takes the same five-part key as getProveedores_compradores, in the same order; keep the
		/// two signatures aligned when changing either.
		/// </summary>
		[OperationContract]
		string deleteProveedores_compradores(string compania, string tipo_idcomprador, string numero_idcomprador, string tipo_idproveedor, string numero_idproveedor);
		[OperationContract]
		string createProveedores_compradores(Entidades.proveedores_compradores p);
		[OperationContract]
		string updateProveedores_compradores(Entidades.proveedores_compradores p);
		[OperationContract]
		string getProveedores_compradores(string compania, string tipo_idcomprador, string numero_idcomprador, string tipo_idproveedor, string numero_idproveedor);
		[OperationContract]
		string getpa_CompradoresProveedorAll(string numero_idProveedor);
		[OperationContract]
		string getpa_VerificarExistenciaCodigoBarra(string codigoBarra);
		[OperationContract]
		string getTbl_compradores();

		[OperationContract]
		string getvta_DetalleDeudaCDPByOC(string oc);

		[OperationContract]
		string getCorreoAsistente(string numero_idcomprador);

		[OperationContract]
		string updateCorreoEnviadoMC_PosiblesDeudasProveedor(string oc);
		[OperationContract]
		string getDeudasPendientesCorreo();

		[OperationContract]
		string FindCertificadoAnalisisLotesNODigitalizados();
		[OperationContract]
		string updatetbl_DocumentosSolicitudArticulos(Entidades.tbl_DocumentosSolicitudArticulos documento);
		[OperationContract]
		string SelectDistinctLaboratorios();
		[OperationContract]
		string getClaseByOC(string oc);
		[OperationContract]
		string getClienteByRucAndTipo(string ruc);
		[OperationContract]
		string DigitalizarDocumento(string listgenerica);
		[OperationContract]
		string FindCertificadoAnalisisLotesPendientesRechazados(string ruc, string clase);
		/// <summary>
		/// Void but request-reply, so a failure on the server reaches the caller as a fault rather
		/// than being lost.
		/// </summary>
		[OperationContract]
		void EliminarArchivoServer(string fileName);
		/// <summary>
		/// The four DateTime bounds are not nullable, so a client must send a value for each; a
		/// range cannot be left open in the contract itself, only by passing some chosen date.
		/// </summary>
		[OperationContract]
		String FindCertificadoAnalisisLotesByFiltro(string codigoBarras, string lote, DateTime fechaIniCarga, DateTime fechaFinCarga, DateTime fechaIniAprobacion, DateTime fechaFinAprobacion, string ruc, string clase);
		[OperationContract]
		String FindCertificadoAnalisisLotesByRucAndClase(string ruc, string clase);
		[OperationContract]
		String Findtbl_CertificadoAnalisisLoteByID(String id);
		[OperationContract]
		string FindCALByProveedorAndEstado(string ruc, string estado);
		/// <summary>
		/// Unlike most neighbours this returns an Int32, so clients get a number without parsing
		/// text.
		/// </summary>
		[OperationContract]
		Int32 FindCALByLoteAndProducto(string ruc, string IDproducto, string IDlote);
		/// <summary>
		/// Name and content travel separately, and the whole file is one byte array in a single
		/// request, so its size is bounded by the binding quotas on the receiving side.
		/// </summary>
		[OperationContract]
		String GuardarArchivoServer(string fileName, byte[] arrayBytes);
		[OperationContract]
		void IniciarDigitalizacionCAL(string listgenerica);
		[OperationContract]
		String CreateCertificadoAnalisisLote(Entidades.tbl_CertificadoAnalisisLote cal);
		/// <summary>
		/// opcion is a bare int with no enumeration in the contract, so the accepted values are
		/// agreed only between callers and the implementation; BuscarProveedor and
		/// BuscarProveedorComprador follow the same pattern.
		/// </summary>
		[OperationContract]
		String GetProveedoresByFiltro(string cadena, int opcion);

		#region solicitud productos
		/// <summary>
		/// The date bounds fechaDesde and fechaHasta are strings, so their format is not checked by
		/// WCF; administrador is the only parameter typed beyond string.
		/// </summary>
		[OperationContract]
		string GetVta_CreacionProductosFiltroAdministracion(string idComprador, string estado, bool administrador, string fechaDesde, string fechaHasta, string nombreProd, string tipoProducto, string idProveedor, string num_solicitud);
		
		[OperationContract]
		string GetVta_CreacionProductosFiltro(string fechaDesde, string fechaHasta, string tipoProducto, string estado, string idProveedor);


		/// <summary>
		/// porVencer is a required Boolean, so every client must state it explicitly; the same flag
		/// appears on GetVta_ActualizacionDocumentos and gevta_DocumentosPorVencerByProveedor.
		/// </summary>
		[OperationContract]
		String Getvta_ActualizacionDocumentosFiltro(string codigoEAN, string nombreProducto, string tipoProducto, string idProveedor, string clase, bool porVencer);
		[OperationContract]
		string CreateAI_RegistroSanitarioArticulo(Entidades.AI_RegistroSanitarioArticulo doc);
		[OperationContract]
		string GetAI_RegistroSanitarioArticulo(String codigoProducto, String codigoDocumento);

		
		[OperationContract]
		string GetVta_ActualizacionDocumentos(string clase, string idProveedor, bool porVencer);

		[OperationContract]
		string SaveLog_Estado_SolicitudArticulo(Entidades.tbl_log_Estado_SolicitudArticulo log);

		[OperationContract]
		String gevta_DocumentosPorVencerFiltro(string fechaVencimiento, string tipoDocumento, string codigoEAN, string nombreProducto);
		/// <summary>
		/// tipoDocumento is an Int64 here, while getDocumentoBySolicitudTipoProdAndModulo takes its
		/// document type as a string, so callers must convert it differently for each operation.
		/// </summary>
		[OperationContract]
		String getDocumentoBySolicitudModuloTipoDoc(String idSolicitud, Int64 tipoDocumento, String modulo);
		/// <summary>
		/// The document id is an Int32 here but a String in getDocumentosSolicitudByID, so the two
		/// are not interchangeable in client code.
		/// </summary>
		[OperationContract]
		String getDocumentoByID(Int32 idDocumento, Boolean obtenerData);
		[OperationContract]
		String gevta_DocumentosPorVencerByProveedor(string idProveedor, bool porVencer);

		[OperationContract]
		String GetVta_CreacionProductos(Boolean cargainicial);

		[OperationContract]
		String GetI_Via_Administraciones();

		[OperationContract]
		String GetTbl_Articulo_Consumidores();

		[OperationContract]
		String GetTbl_Tipo_Articulos();



		[OperationContract]
		String GetTbl_Familias();
		[OperationContract]
		String getAI_CategoriaNivel2Articulo();

		/// <summary>
		/// The empty default for modulo is applied only by C# callers compiled against this
		/// interface; defaults are not part of the WCF message, so clients generated from metadata
		/// see a required parameter.
		/// </summary>
		[OperationContract]
		String getDocumentoBySolicitudTipoProdAndModulo(String idSolicitud, String tipoProd, String tipoDoc, Boolean obtenerData, string modulo="");

		[OperationContract]
		String GetSI_Responsable_Articulo();
		[OperationContract]
		String getDocumentoBySolicitudAndModulo(String idSolicitud, string modulo);
		[OperationContract]
		String getVSucursalBySolicitud(String idSolicitud);

		/// <summary>
		/// Void request-reply: the caller blocks until the update completes and sees any fault.
		/// </summary>
		[OperationContract]
		void UpdateDocumentosSolicitudArticulos(Entidades.tbl_DocumentosSolicitudArticulos documento);
		[OperationContract]
		String getDocumentosSolicitudesByCompradorAndModulo(String idComprador, string modulo, String solicitudes);

		[OperationContract]
		void limpiarRestriccionesBySolicitud(string idSolicitud);
		[OperationContract]
		string Get_SolicitudRestriccionesBySolicitud(string idSolicitud);
		[OperationContract]
		string GetVta_CreacionProductosByIdSolicitud(string idSolicitud);
		[OperationContract]
		void guardarRestricciones(Entidades.tbl_SolicitudArticulosRestricciones sar);
		[OperationContract]
		string gettbl_lineasByClase(string clase);

		[OperationContract]
		String getVSucursal();

		/// <summary>
		/// Takes a single estado value, while the variant below takes two; WCF cannot overload by
		/// signature, which is why the second one carries a separate name.
		/// </summary>
		[OperationContract]
		string GetVta_CreacionProductosByCompradorAndEstado(string numero_idcomprador, string estado, Boolean reporte, String id_solicitud, string nombre_razon);

		[OperationContract]
		string GetVta_CreacionProductosByCompradorAndEstado2(string numero_idcomprador, string estado1, string estado2, Boolean reporte, String id_solicitud, string nombre_razon);


		/// <summary>
		/// All three lookup keys are strings of one type; argument order is the only thing
		/// distinguishing them at the call site.
		/// </summary>
		[OperationContract]
		string GetAtribuciones(string nombreCorto, string perfil, string aplicacion);
		#endregion solicitud productos

		#region parametrizacion codigo retencion
		[OperationContract]
		string getParametrizadoCodRetencionByID(string codigo);
		[OperationContract]
		void guardarLogParamaetrizacionRetencion(Entidades.tbl_log_ParametrizadoCodRetencion p);
		[OperationContract]
		string GetFacturaDetallesLotes(string ruc, string nroFactura);
		[OperationContract]
		string GetAtributosProveedor(string ruc);
		[OperationContract]
		void actualizarProveedor(Entidades.Proveedor p);
		[OperationContract]
		String getProveedorById(string numero_idproveedor);


		[OperationContract]
		string getParametrizadoCodRetencion();
		/// <summary>
		/// The entity and its codigo travel as separate parameters, so the key used by the update
		/// is the separate string, not necessarily a value inside p.
		/// </summary>
		[OperationContract]
		void actualizarParamaetrizacionRetencion(Entidades.tbl_ParametrizadoCodRetencion p, string codigo);
		[OperationContract]
		void guardarParamaetrizacionRetencion(Entidades.tbl_ParametrizadoCodRetencion p);
		[OperationContract]
		string getMotivosRetencionesByTipo(string tipo);
		[OperationContract]
		string getMarcasByDescripcion(string descripcion);
		[OperationContract]
		string getClasificacionAtcByTipoYAbreviatura(string clasificacion, string abreviatura);
		[OperationContract]
		void crearClasificacion(Entidades.tbl_ClasificacionAtc cla);
		#endregion parametrizacion codigo retencion

		#region documentos articulos
		[OperationContract]
		void saveParametrizado(Entidades.tbl_ParametrizadoTipoProducto ptp);
		[OperationContract]
		void updateParametrizado(Entidades.tbl_ParametrizadoTipoProducto ptp);
		/// <summary>
		/// Both keys are typed int, unlike most keys in this contract, so a non-numeric value
		/// cannot reach the implementation.
		/// </summary>
		[OperationContract]
		string getParametrizadoById(int tipoProducto, int idDocumento);
		[OperationContract]
		string getParametrizado(int tipoProducto);
		[OperationContract]
		String getPaises();
		[OperationContract]
		String getDatosEmpleadoPorCedula(String idcomprador);
		#endregion documentos articulos

		#region solicitud productos


		/// <summary>
		/// Only the path string is sent, not file content, so the location must be one the service
		/// process itself can open.
		/// </summary>
		[OperationContract]
		string validacionCargaMasivaSolicitud(string path, int maxIdSolicitud, Entidades.tbl_UsuarioProveedorComprador upc);

		/// <summary>
		/// Returns Combo entities rather than a string, so Combo must be WCF-serializable;
		/// generated clients receive such lists as arrays unless configured to use lists.
		/// </summary>
		[OperationContract]
		List<Entidades.Combo> getLaboratorioPorProveedor(string ruc);

		[OperationContract]
		string getVta_CreacionProductosByRucAndClase(string ruc, bool cargaInicial);

		/// <summary>
		/// Takes the whole document entity rather than an id, so the client must supply whichever
		/// of its fields the implementation uses to find the row.
		/// </summary>
		[OperationContract]
		String eliminarDocumentoSolicitud(Entidades.tbl_DocumentosSolicitudArticulos doc);

		[OperationContract]
		String getDocumentosSolicitudes(String idsolicitud, String tipoArhivo, String modulo);
		[OperationContract]
		String getDocumentosSolicitudesAndTipo(String idsolicitud, String tipoArhivo);
		/// <summary>
		/// As with modulo above, the empty default for condicion exists only for C# callers of this
		/// interface, not in the service message.
		/// </summary>
		[OperationContract]
		String getDocumentosSolicitudByID(String iddocumento, string condicion = "");
		[OperationContract]
		String GuardarDocumentosSolicitudArticulo(Entidades.tbl_DocumentosSolicitudArticulos documento);
		[OperationContract]
		String EliminarDocumentosSolicitudArticulo(String idsolicitud);
		#endregion solicitud productos

		#region ordenes de compra

		#region ordenes compra prueba20220907


		/// <summary>
		/// Metodo que graba la factura
		/// </summary>
		[OperationContract]
		String ProcesarFacturas(string numero_idproveedor, String xmlfactura, String numeros_ordencompra, Boolean esfacturaxml);

		/// <summary>
		/// Accepts one DetalleCuadre, the same type ObtenerDetalle returns, so an item from that
		/// reply can be sent back here one at a time.
		/// </summary>
		[OperationContract]
		String Retornar_controlR(Entidades.DetalleCuadre item, String codigo_local);
		
		[OperationContract]
		String BuscarOrdenesCompraPendientes(String numero_idproveedor);

		/// <summary>
		/// The invoice comes in as a single string, so WCF does not validate its structure; any
		/// parse problem surfaces only inside the implementation.
		/// </summary>
		[OperationContract]
		String ProcesarFacturaManual(String jsonFactura, String numeros_ordencompra);

		/// <summary>
		/// Eight positional strings include dates and numeric ranges, so no format or ordering is
		/// enforced by the contract.
		/// </summary>
		[OperationContract]
		string IngresarAutorizacion(string rangoinicial, string rangofinal, string nrofactura, string serie_factura, string fechacaducidad, string nroautorizacion, string tipo_iddocumetno, string rucproveedor);
		#endregion ordenes compra prueba20220907

		/// <summary>
		/// The password is an ordinary string parameter; how it is protected in transit depends
		/// entirely on the binding's security settings.
		/// </summary>
		[OperationContract]
        string LoguinProveedor(String usuario_ingreso, String pasword);


        #region FacturasPendientes
        /// <summary>
        /// Both the invoice and the order list are single strings, so their internal format is a
        /// convention between client and implementation.
        /// </summary>
        [OperationContract]
        String GrabarFactura(String jsonFactura, String listoc);


        [OperationContract]
        String BuscarFacturas(String numero_idproveedor, String tipo_documento, String fecha_inicio, String fecha_fin, String numerodocumento);

        /// <summary>
        /// contrasenia and confirmacion are separate strings; whether they match is left to the
        /// implementation.
        /// </summary>
        [OperationContract]
        String CambioContrasenia(string usuario, string rucproveedor, String clase, String contrasenia, String confirmacion);

        [OperationContract]
        String FacturasPendientesNotasCredito(String numero_idproveedor);
        #endregion


        /// <summary>
        /// Returns entities directly instead of a serialized string, so clients get typed
        /// DetalleCuadre objects.
        /// </summary>
        [OperationContract]
		List<Entidades.DetalleCuadre> ObtenerDetalle(string numero_orden);
		/// <summary>
		/// clase is a list of strings here, while most other operations take a single clase string.
		/// </summary>
		[OperationContract]
		string BuscarOrdenesCompra(String fecha_desde, String fecha_hasta, String estado, string numeroorden, string ruc, List<string> clase);
		[OperationContract]
		string setCargaMasivaLotes(string json, string ruc_proveedor, string usuario_proveedor);
		/// <summary>
		/// The order numbers arrive as a String array, which WCF delivers as sent, including empty
		/// or null.
		/// </summary>
		[OperationContract]
		string setCerrarOrdenCompra(String[] ordenes_compra);
		[OperationContract]
		string setCambioEstadoOrdenesCompra(string[] num_orden_compra);
		/// <summary>
		/// Same single-key shape as getOrdenCompraPDF and getOrdenCompraXLSX; each returns the
		/// whole file as one byte array.
		/// </summary>
		[OperationContract]
		byte[] getOrdenCompraTXT(string numero_orden_compra);
		[OperationContract]
		byte[] getOrdenCompraPDF(string numero_orden_compra);
        #endregion ordenes de compra

        #region proveedor articulo

        /// <summary>
        /// Five positional strings; tipo, ruc and clase appear first, in the same relative order as
        /// ingresarArtUnidadProveedor below.
        /// </summary>
        [OperationContract]
        string obtenerArticuloUnidadesP(string tipo, string ruc, string clase, string codigo_barra, string descripcion);
        #endregion proveedor articulo

        #region agrupacion de articulos
        /// <summary>
        /// cantidad is an Int32, so the contract rejects non-numeric quantities before the
        /// implementation runs.
        /// </summary>
        [OperationContract]
        string ingresarArtUnidadProveedor(string tipo, string ruc, string codigo, string agrupa, Int32 cantidad);
        [OperationContract]
        string setCargaMasivaGrupoArticulo(string json, string tipo_idproveedor, string numero_idproveedor);
        /// <summary>
        /// WCF can serialize a DataTable only when its TableName is set; an unnamed table makes the
        /// reply fail and the caller sees a communication error.
        /// </summary>
        [OperationContract]
        DataTable getArticulosProveedorLaboratorio(string id_proveedor, string clase);
        [OperationContract]
        String getDatosEmpleado(String usuario);
        #endregion agrupacion de articulos

        #region UsersProveedoresComprador
        [OperationContract]
        String BuscarProveedorComprador(string cadena, int opcion, string id_comprador);
        [OperationContract]
        String BuscarProveedor(string cadena, int opcion);
        [OperationContract]
        String ObtenerConveniosProveedor(string cadena);
        [OperationContract]
        String ObtenerConveniosProveedorPrincipal(string cadena);
        [OperationContract]
        String IngresarUsuarioProveedorComprador(Entidades.tbl_UsuarioProveedorComprador usu);
        [OperationContract]
        String getUsuariosProveedorComprador(String id_comprador);
        /// <summary>
        /// Seven positional strings, including a password and three mail addresses; their order is
        /// the only guard against mixing them up.
        /// </summary>
        [OperationContract]
        String EnviarCorreoProveedor(String nombre_prov, String usuario, String laboratorio, String pass, String correoComprador, String correoUsuario, string correoOculto);
        [OperationContract]
        String getUsuariosProveedorCompradorPorRucUsuario(string ruc, string usuario);
        /// <summary>
        /// Returns only a Boolean, so the caller learns success or failure but not the reason.
        /// </summary>
        [OperationContract]
        Boolean reestablecerContrasena(Entidades.tbl_UsuarioProveedorComprador upc);
        [OperationContract]
        String getUsuariosProveedorCompradorPorUsuario(string usuario);
        [OperationContract]
        String CambioPassword(Entidades.tbl_UsuarioProveedorComprador upc);
        [OperationContract]
        Boolean validarEmail(String email);
        /// <summary>
        /// Takes the full user entity, like CambioPassword and reestablecerContrasena above.
        /// </summary>
        [OperationContract]
        String updateUsuarioProveedorComprador(Entidades.tbl_UsuarioProveedorComprador upc);
        #endregion

       

        #region Productos MasterDate

        [OperationContract]
        string cargarProductos(Boolean activos);
        /// <summary>
        /// The Boolean is named x in the contract, so the message element carries that name;
        /// renaming it would break existing clients.
        /// </summary>
        [OperationContract]
        string BuscarProductos(string producto, Boolean x);
        [OperationContract]
        string GuardarProductos(Entidades.tbl_TipoProducto producto);
        [OperationContract]
        string UpdateProductos(Entidades.tbl_TipoProducto producto);
        [OperationContract]
        string getUsuariosProveedorCompradorPorIdProveedor(string idProveedor);
        #endregion Productos


        /// <summary>
        /// Same load, search, save and update pattern as the product type block above, here for
        /// tbl_TipoMedicina.
        /// </summary>
        [OperationContract]
        string cargarMedicinas(Boolean activos);
        [OperationContract]
        string BuscarMedicinas(string Medicina, Boolean x);
        [OperationContract]
        string GuardarMedicinas(Entidades.tbl_TipoMedicina Medicina);
        [OperationContract]
        string UpdateMedicinas(Entidades.tbl_TipoMedicina Medicina);

        /// <summary>
        /// Unlike the product and medicine loaders, this one also takes a tipo string besides the
        /// active flag.
        /// </summary>
        [OperationContract]
        string cargarDocumentos(Boolean activos, String tipo);
        [OperationContract]
        string BuscarDocumentos(string Documento, Boolean x);
        [OperationContract]
        string GuardarDocumentos(Entidades.tbl_TipoDocumento Documento);
        [OperationContract]
        string UpdateDocumentos(Entidades.tbl_TipoDocumento Documento);


        #region asociacion ordenes de compra y usuario
        [OperationContract]
        String getUsuariosPortalProveedoresNoAdministrativoPorIdProvClase(string idProveedor, string clase);
        /// <summary>
        /// Returns the entity itself keyed by an Int32, unlike its string-returning neighbour that
        /// filters by provider and clase.
        /// </summary>
        [OperationContract]
        Entidades.vta_UsuariosPortalProveedoresNoAdministrativo getUsuariosPortalProveedoresNoAdministrativoPorId(Int32 usrpc_id);
        [OperationContract]
        String getPortalProveedoresAccesos();
        /// <summary>
        /// The access codes travel as a String array; updateAsignacionAccesosPortalProveedores
        /// takes the same shape under a different parameter name.
        /// </summary>
        [OperationContract]
        String guardarAsignacionAccesosPortalProveedores(String usuario, String[] accesos);
        [OperationContract]
        String updateAsignacionAccesosPortalProveedores(String usuario, String[] codigo_accesos);
        /// <summary>
        /// Returns a logo entity directly, the same type guardarLogoProveedor and
        /// eliminarLogoProveedor accept.
        /// </summary>
        [OperationContract]
        Entidades.tbl_PortalProveedoresLogo buscarLogoProveedorPorIdProv(String id_proveedor);
        [OperationContract]
        String guardarLogoProveedor(Entidades.tbl_PortalProveedoresLogo ppl);
        [OperationContract]
        String eliminarLogoProveedor(Entidades.tbl_PortalProveedoresLogo ppl);
        [OperationContract]
        String getAsignacionAccesosPorUsuario(String usuario);
        /// <summary>
        /// clase is an Int32 here, whereas most operations pass clase as a string.
        /// </summary>
        [OperationContract]
        String getConvenioUsuarioNoAdministrativoPorIdProvClase(String id_proveedor, Int32 clase);
        #endregion




        #region SolicitudProductos


        [OperationContract]
        String ObtenerClasificacion(String producto);

        [OperationContract]
        String CargarUnidades();

        [OperationContract]
        String getCompradoresProveedor(String idproveedor);

        [OperationContract]
        String getCargarPaises();

        [OperationContract]
        String getMarcas();

        [OperationContract]
        String getCondicionesAlmacenamiento();

        [OperationContract]
        String getCargarPresentacion();

        [OperationContract]
        String getCargarConcentraciones();

        [OperationContract]
        String getCargarSolicitud(string solicitud);

        [OperationContract]
        String getMaxSolicitud();

        [OperationContract]
        String getVerificarSolicitud(String producto, Boolean x);
        [OperationContract]
        string getGuardarPoducto(Entidades.tbl_SolicitudArticulos soli);
        /// <summary>
        /// The whole batch arrives as one list in one message, so its size is bounded by the
        /// binding quotas.
        /// </summary>
        [OperationContract]
        string getGuardarPoductoMasivo(List<Entidades.tbl_SolicitudArticulos> soli);

        [OperationContract]
        String getUpdatePoducto(Entidades.tbl_SolicitudArticulos soli, List<Entidades.BaseProveedores.tbl_SolicitudCodigoBarras> barras);

        /// <summary>
        /// Extends getUpdatePoducto with a third list, of tbl_OtraConcentracion; the two are
        /// separate operations with separate names.
        /// </summary>
        [OperationContract]
        String getUpdatePoducto2(Entidades.tbl_SolicitudArticulos soli, List<Entidades.BaseProveedores.tbl_SolicitudCodigoBarras> barras, List<Entidades.BaseProveedores.tbl_OtraConcentracion> concentracion);
        #endregion




        #region comp_cqr
        /// <summary>
        /// Returns a Companias entity directly, so that type is part of the contract.
        /// </summary>
        [OperationContract]
        Entidades.Companias getCompania(String codigo_compania);
        #endregion comp_cqr

        [OperationContract]
        String getParametrizadoCodRetencionPorcentaje();

        #region componentes
        /// <summary>
        /// The three component tables each get the same set of operations: get all, get by Int32
        /// id, update and create.
        /// </summary>
        [OperationContract]
        String GetAllTbl_TipoUnidadMedida();
        [OperationContract]
        String GetAllTbl_TipoEmbalajePrimario();
        [OperationContract]
        String GetAllTbl_TipoEmbalajeSecundario();
        [OperationContract]
        String GetTbl_TipoUnidadMedida(Int32 id);
        [OperationContract]
        String GetTbl_TipoEmbalajePrimario(Int32 id);
        [OperationContract]
        String GetTbl_TipoEmbalajeSecundario(Int32 id);        
        [OperationContract]
        String UpdateTbl_TipoUnidadMedida(Entidades.tbl_TipoUnidadMedida obj);
        [OperationContract]
        String UpdateTbl_TipoEmbalajePrimario(Entidades.tbl_TipoEmbalajePrimario obj);
        [OperationContract]
        String UpdateTbl_TipoEmbalajeSecundario(Entidades.tbl_TipoEmbalajeSecundario obj);
        [OperationContract]
        String CreateTbl_TipoUnidadMedida(Entidades.tbl_TipoUnidadMedida obj);
        [OperationContract]
        String CreateTbl_TipoEmbalajePrimario(Entidades.tbl_TipoEmbalajePrimario obj);
        [OperationContract]
        String CreateTbl_TipoEmbalajeSecundario(Entidades.tbl_TipoEmbalajeSecundario obj);

        #endregion componentes

        #region retencion factura por lote
        [OperationContract]
        String ActualizarRetencionFactura(string factura);
        #endregion retencion factura por lote
        #region FACTURAPORTAL

        /// <summary>
        /// Four positional strings identify the invoice to delete; the order of ruc and tipo must
        /// match the signature exactly.
        /// </summary>
        [OperationContract]
        string EliminarFacturaPortal(string numero_orden_compra, string numfactura, string ruc, string tipo);


        /// <summary>
        /// Returns a list of strings, which clients generated from metadata receive as an array by
        /// default.
        /// </summary>
        [OperationContract]
        List<String> getArticuloPorCodigo(string codigo);

        [OperationContract]
        List<Entidades.Combo> getEstadosAdministradorSolicitudArticulo();

        [OperationContract]
        List<Entidades.Combo> getNombreCompradorSolicitudArticulo();

        /// <summary>
        /// One byte array carries the whole package; the three flags are independent, so a client
        /// may send any combination, including all false.
        /// </summary>
        [OperationContract]
        byte[] getPaqueteOrdenCompra(String ordenes_compra, bool ext_pdf, bool ext_txt, bool ext_excel);

        /// <summary>
        /// Three string keys, in ruc, order, invoice order, select the file; the result is one byte
        /// array.
        /// </summary>
        [OperationContract]
        byte[] getArchivoLote(string ruc, string num_orden_compra, string num_factura);
        [OperationContract]
        List<Entidades.BaseProveedores.tbl_SolicitudCodigoBarras> getCodSolBarras(string sca_ean13);
        /// <summary>
        /// loadCodigoBarra and loadOtraConcentracion return the same list types that
        /// getUpdatePoducto2 accepts, so a client can load, edit and send them back.
        /// </summary>
        [OperationContract]
        List<Entidades.BaseProveedores.tbl_SolicitudCodigoBarras> loadCodigoBarra(string id_solicitud);
        [OperationContract]
        List<Entidades.BaseProveedores.tbl_OtraConcentracion> loadOtraConcentracion(string id_solicitud);

        #endregion FACTURAPORTAL

    }
}
