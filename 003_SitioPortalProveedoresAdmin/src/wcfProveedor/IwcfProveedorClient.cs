namespace SitioPortalProveedoresAdmin.wcfProveedor {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class IwcfProveedorClient : System.ServiceModel.ClientBase<SitioPortalProveedoresAdmin.wcfProveedor.IwcfProveedor>, SitioPortalProveedoresAdmin.wcfProveedor.IwcfProveedor {
        
        public IwcfProveedorClient() {
        }
        
        public IwcfProveedorClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public IwcfProveedorClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public IwcfProveedorClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public IwcfProveedorClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public string getConvenioUsuarioNoAdministrativoPorIdProvClase(string id_proveedor, int clase) {
            return base.Channel.getConvenioUsuarioNoAdministrativoPorIdProvClase(id_proveedor, clase);
        }
        
        public System.Threading.Tasks.Task<string> getConvenioUsuarioNoAdministrativoPorIdProvClaseAsync(string id_proveedor, int clase) {
            return base.Channel.getConvenioUsuarioNoAdministrativoPorIdProvClaseAsync(id_proveedor, clase);
        }
        
        public string ObtenerClasificacion(string producto) {
            return base.Channel.ObtenerClasificacion(producto);
        }
        
        public System.Threading.Tasks.Task<string> ObtenerClasificacionAsync(string producto) {
            return base.Channel.ObtenerClasificacionAsync(producto);
        }
        
        public string CargarUnidades() {
            return base.Channel.CargarUnidades();
        }
        
        public System.Threading.Tasks.Task<string> CargarUnidadesAsync() {
            return base.Channel.CargarUnidadesAsync();
        }
        
        public string getCompradoresProveedor(string idproveedor) {
            return base.Channel.getCompradoresProveedor(idproveedor);
        }
        
        public System.Threading.Tasks.Task<string> getCompradoresProveedorAsync(string idproveedor) {
            return base.Channel.getCompradoresProveedorAsync(idproveedor);
        }
        
        public string getCargarPaises() {
            return base.Channel.getCargarPaises();
        }
        
        public System.Threading.Tasks.Task<string> getCargarPaisesAsync() {
            return base.Channel.getCargarPaisesAsync();
        }
        
        public string getMarcas() {
            return base.Channel.getMarcas();
        }
        
        public System.Threading.Tasks.Task<string> getMarcasAsync() {
            return base.Channel.getMarcasAsync();
        }
        
        public string getCondicionesAlmacenamiento() {
            return base.Channel.getCondicionesAlmacenamiento();
        }
        
        public System.Threading.Tasks.Task<string> getCondicionesAlmacenamientoAsync() {
            return base.Channel.getCondicionesAlmacenamientoAsync();
        }
        
        public string getCargarPresentacion() {
            return base.Channel.getCargarPresentacion();
        }
        
        public System.Threading.Tasks.Task<string> getCargarPresentacionAsync() {
            return base.Channel.getCargarPresentacionAsync();
        }
        
        public string getCargarConcentraciones() {
            return base.Channel.getCargarConcentraciones();
        }
        
        public System.Threading.Tasks.Task<string> getCargarConcentracionesAsync() {
            return base.Channel.getCargarConcentracionesAsync();
        }
        
        public string getCargarSolicitud(string solicitud) {
            return base.Channel.getCargarSolicitud(solicitud);
        }
        
        public System.Threading.Tasks.Task<string> getCargarSolicitudAsync(string solicitud) {
            return base.Channel.getCargarSolicitudAsync(solicitud);
        }
        
        public string getMaxSolicitud() {
            return base.Channel.getMaxSolicitud();
        }
        
        public System.Threading.Tasks.Task<string> getMaxSolicitudAsync() {
            return base.Channel.getMaxSolicitudAsync();
        }
        
        public string getVerificarSolicitud(string producto, bool x) {
            return base.Channel.getVerificarSolicitud(producto, x);
        }
        
        public System.Threading.Tasks.Task<string> getVerificarSolicitudAsync(string producto, bool x) {
            return base.Channel.getVerificarSolicitudAsync(producto, x);
        }
        
        public string getGuardarPoducto(Entidades.tbl_SolicitudArticulos soli) {
            return base.Channel.getGuardarPoducto(soli);
        }
        
        public System.Threading.Tasks.Task<string> getGuardarPoductoAsync(Entidades.tbl_SolicitudArticulos soli) {
            return base.Channel.getGuardarPoductoAsync(soli);
        }
        
        public string getGuardarPoductoMasivo(Entidades.tbl_SolicitudArticulos[] soli) {
            return base.Channel.getGuardarPoductoMasivo(soli);
        }
        
        public System.Threading.Tasks.Task<string> getGuardarPoductoMasivoAsync(Entidades.tbl_SolicitudArticulos[] soli) {
            return base.Channel.getGuardarPoductoMasivoAsync(soli);
        }

        public string getUpdatePoducto(Entidades.tbl_SolicitudArticulos soli, Entidades.BaseProveedores.tbl_SolicitudCodigoBarras[] barras) {
            return base.Channel.getUpdatePoducto(soli, barras);
        }
        
        public System.Threading.Tasks.Task<string> getUpdatePoductoAsync(Entidades.tbl_SolicitudArticulos soli, Entidades.BaseProveedores.tbl_SolicitudCodigoBarras[] barras) {
            return base.Channel.getUpdatePoductoAsync(soli, barras);
        }
        
        public string getUpdatePoducto2(Entidades.tbl_SolicitudArticulos soli, Entidades.BaseProveedores.tbl_SolicitudCodigoBarras[] barras, Entidades.BaseProveedores.tbl_OtraConcentracion[] concentracion) {
            return base.Channel.getUpdatePoducto2(soli, barras, concentracion);
        }
        
        public System.Threading.Tasks.Task<string> getUpdatePoducto2Async(Entidades.tbl_SolicitudArticulos soli, Entidades.BaseProveedores.tbl_SolicitudCodigoBarras[] barras, Entidades.BaseProveedores.tbl_OtraConcentracion[] concentracion) {
            return base.Channel.getUpdatePoducto2Async(soli, barras, concentracion);
        }

        public Entidades.Companias getCompania(string codigo_compania) {
            return base.Channel.getCompania(codigo_compania);
        }
        
        public System.Threading.Tasks.Task<Entidades.Companias> getCompaniaAsync(string codigo_compania) {
            return base.Channel.getCompaniaAsync(codigo_compania);
        }
        
        public string getParametrizadoCodRetencionPorcentaje() {
            return base.Channel.getParametrizadoCodRetencionPorcentaje();
        }
        
        public System.Threading.Tasks.Task<string> getParametrizadoCodRetencionPorcentajeAsync() {
            return base.Channel.getParametrizadoCodRetencionPorcentajeAsync();
        }
        
        public string GetAllTbl_TipoUnidadMedida() {
            return base.Channel.GetAllTbl_TipoUnidadMedida();
        }
        
        public System.Threading.Tasks.Task<string> GetAllTbl_TipoUnidadMedidaAsync() {
            return base.Channel.GetAllTbl_TipoUnidadMedidaAsync();
        }
        
        public string GetAllTbl_TipoEmbalajePrimario() {
            return base.Channel.GetAllTbl_TipoEmbalajePrimario();
        }
        
        public System.Threading.Tasks.Task<string> GetAllTbl_TipoEmbalajePrimarioAsync() {
            return base.Channel.GetAllTbl_TipoEmbalajePrimarioAsync();
        }
        
        public string GetAllTbl_TipoEmbalajeSecundario() {
            return base.Channel.GetAllTbl_TipoEmbalajeSecundario();
        }
        
        public System.Threading.Tasks.Task<string> GetAllTbl_TipoEmbalajeSecundarioAsync() {
            return base.Channel.GetAllTbl_TipoEmbalajeSecundarioAsync();
        }
        
        public string GetTbl_TipoUnidadMedida(int id) {
            return base.Channel.GetTbl_TipoUnidadMedida(id);
        }
        
        public System.Threading.Tasks.Task<string> GetTbl_TipoUnidadMedidaAsync(int id) {
            return base.Channel.GetTbl_TipoUnidadMedidaAsync(id);
        }
        
        public string GetTbl_TipoEmbalajePrimario(int id) {
            return base.Channel.GetTbl_TipoEmbalajePrimario(id);
        }
        
        public System.Threading.Tasks.Task<string> GetTbl_TipoEmbalajePrimarioAsync(int id) {
            return base.Channel.GetTbl_TipoEmbalajePrimarioAsync(id);
        }
        
        public string GetTbl_TipoEmbalajeSecundario(int id) {
            return base.Channel.GetTbl_TipoEmbalajeSecundario(id);
        }
        
        public System.Threading.Tasks.Task<string> GetTbl_TipoEmbalajeSecundarioAsync(int id) {
            return base.Channel.GetTbl_TipoEmbalajeSecundarioAsync(id);
        }
        
        public string UpdateTbl_TipoUnidadMedida(Entidades.tbl_TipoUnidadMedida obj) {
            return base.Channel.UpdateTbl_TipoUnidadMedida(obj);
        }
        
        public System.Threading.Tasks.Task<string> UpdateTbl_TipoUnidadMedidaAsync(Entidades.tbl_TipoUnidadMedida obj) {
            return base.Channel.UpdateTbl_TipoUnidadMedidaAsync(obj);
        }
        
        public string UpdateTbl_TipoEmbalajePrimario(Entidades.tbl_TipoEmbalajePrimario obj) {
            return base.Channel.UpdateTbl_TipoEmbalajePrimario(obj);
        }
        
        public System.Threading.Tasks.Task<string> UpdateTbl_TipoEmbalajePrimarioAsync(Entidades.tbl_TipoEmbalajePrimario obj) {
            return base.Channel.UpdateTbl_TipoEmbalajePrimarioAsync(obj);
        }
        
        public string UpdateTbl_TipoEmbalajeSecundario(Entidades.tbl_TipoEmbalajeSecundario obj) {
            return base.Channel.UpdateTbl_TipoEmbalajeSecundario(obj);
        }
        
        public System.Threading.Tasks.Task<string> UpdateTbl_TipoEmbalajeSecundarioAsync(Entidades.tbl_TipoEmbalajeSecundario obj) {
            return base.Channel.UpdateTbl_TipoEmbalajeSecundarioAsync(obj);
        }
        
        public string CreateTbl_TipoUnidadMedida(Entidades.tbl_TipoUnidadMedida obj) {
            return base.Channel.CreateTbl_TipoUnidadMedida(obj);
        }
        
        public System.Threading.Tasks.Task<string> CreateTbl_TipoUnidadMedidaAsync(Entidades.tbl_TipoUnidadMedida obj) {
            return base.Channel.CreateTbl_TipoUnidadMedidaAsync(obj);
        }
        
        public string CreateTbl_TipoEmbalajePrimario(Entidades.tbl_TipoEmbalajePrimario obj) {
            return base.Channel.CreateTbl_TipoEmbalajePrimario(obj);
        }
        
        public System.Threading.Tasks.Task<string> CreateTbl_TipoEmbalajePrimarioAsync(Entidades.tbl_TipoEmbalajePrimario obj) {
            return base.Channel.CreateTbl_TipoEmbalajePrimarioAsync(obj);
        }
        
        public string CreateTbl_TipoEmbalajeSecundario(Entidades.tbl_TipoEmbalajeSecundario obj) {
            return base.Channel.CreateTbl_TipoEmbalajeSecundario(obj);
        }
        
        public System.Threading.Tasks.Task<string> CreateTbl_TipoEmbalajeSecundarioAsync(Entidades.tbl_TipoEmbalajeSecundario obj) {
            return base.Channel.CreateTbl_TipoEmbalajeSecundarioAsync(obj);
        }
        
        public string ActualizarRetencionFactura(string factura) {
            return base.Channel.ActualizarRetencionFactura(factura);
        }
        
        public System.Threading.Tasks.Task<string> ActualizarRetencionFacturaAsync(string factura) {
            return base.Channel.ActualizarRetencionFacturaAsync(factura);
        }
        
        public string EliminarFacturaPortal(string numero_orden_compra, string numfactura, string ruc, string tipo) {
            return base.Channel.EliminarFacturaPortal(numero_orden_compra, numfactura, ruc, tipo);
        }
        
        public System.Threading.Tasks.Task<string> EliminarFacturaPortalAsync(string numero_orden_compra, string numfactura, string ruc, string tipo) {
            return base.Channel.EliminarFacturaPortalAsync(numero_orden_compra, numfactura, ruc, tipo);
        }
        
        public string[] getArticuloPorCodigo(string codigo) {
            return base.Channel.getArticuloPorCodigo(codigo);
        }
        
        public System.Threading.Tasks.Task<string[]> getArticuloPorCodigoAsync(string codigo) {
            return base.Channel.getArticuloPorCodigoAsync(codigo);
        }
        
        public Entidades.Combo[] getEstadosAdministradorSolicitudArticulo() {
            return base.Channel.getEstadosAdministradorSolicitudArticulo();
        }
        
        public System.Threading.Tasks.Task<Entidades.Combo[]> getEstadosAdministradorSolicitudArticuloAsync() {
            return base.Channel.getEstadosAdministradorSolicitudArticuloAsync();
        }
        
        public Entidades.Combo[] getNombreCompradorSolicitudArticulo() {
            return base.Channel.getNombreCompradorSolicitudArticulo();
        }
        
        public System.Threading.Tasks.Task<Entidades.Combo[]> getNombreCompradorSolicitudArticuloAsync() {
            return base.Channel.getNombreCompradorSolicitudArticuloAsync();
        }
        
        public byte[] getPaqueteOrdenCompra(string ordenes_compra, bool ext_pdf, bool ext_txt, bool ext_excel) {
            return base.Channel.getPaqueteOrdenCompra(ordenes_compra, ext_pdf, ext_txt, ext_excel);
        }
        
        public System.Threading.Tasks.Task<byte[]> getPaqueteOrdenCompraAsync(string ordenes_compra, bool ext_pdf, bool ext_txt, bool ext_excel) {
            return base.Channel.getPaqueteOrdenCompraAsync(ordenes_compra, ext_pdf, ext_txt, ext_excel);
        }
        
        public byte[] getArchivoLote(string ruc, string num_orden_compra, string num_factura) {
            return base.Channel.getArchivoLote(ruc, num_orden_compra, num_factura);
        }
        
        public System.Threading.Tasks.Task<byte[]> getArchivoLoteAsync(string ruc, string num_orden_compra, string num_factura) {
            return base.Channel.getArchivoLoteAsync(ruc, num_orden_compra, num_factura);
        }
        
        public Entidades.BaseProveedores.tbl_SolicitudCodigoBarras[] getCodSolBarras(string sca_ean13) {
            return base.Channel.getCodSolBarras(sca_ean13);
        }
        
        public System.Threading.Tasks.Task<Entidades.BaseProveedores.tbl_SolicitudCodigoBarras[]> getCodSolBarrasAsync(string sca_ean13) {
            return base.Channel.getCodSolBarrasAsync(sca_ean13);
        }
        
        public Entidades.BaseProveedores.tbl_SolicitudCodigoBarras[] loadCodigoBarra(string id_solicitud) {
            return base.Channel.loadCodigoBarra(id_solicitud);
        }
        
        public System.Threading.Tasks.Task<Entidades.BaseProveedores.tbl_SolicitudCodigoBarras[]> loadCodigoBarraAsync(string id_solicitud) {
            return base.Channel.loadCodigoBarraAsync(id_solicitud);
        }
        
        public Entidades.BaseProveedores.tbl_OtraConcentracion[] loadOtraConcentracion(string id_solicitud) {
            return base.Channel.loadOtraConcentracion(id_solicitud);
        }
        
        public System.Threading.Tasks.Task<Entidades.BaseProveedores.tbl_OtraConcentracion[]> loadOtraConcentracionAsync(string id_solicitud) {
            return base.Channel.loadOtraConcentracionAsync(id_solicitud);
        }
        
        public string getParametrizadoCodRetencionByID(string codigo) {
            return base.Channel.getParametrizadoCodRetencionByID(codigo);
        }
        
        public System.Threading.Tasks.Task<string> getParametrizadoCodRetencionByIDAsync(string codigo) {
            return base.Channel.getParametrizadoCodRetencionByIDAsync(codigo);
        }
        
        public void guardarLogParamaetrizacionRetencion(Entidades.tbl_log_ParametrizadoCodRetencion p) {
            base.Channel.guardarLogParamaetrizacionRetencion(p);
        }
        
        public System.Threading.Tasks.Task guardarLogParamaetrizacionRetencionAsync(Entidades.tbl_log_ParametrizadoCodRetencion p) {
            return base.Channel.guardarLogParamaetrizacionRetencionAsync(p);
        }
        
        public string GetFacturaDetallesLotes(string ruc, string nroFactura) {
            return base.Channel.GetFacturaDetallesLotes(ruc, nroFactura);
        }
        
        public System.Threading.Tasks.Task<string> GetFacturaDetallesLotesAsync(string ruc, string nroFactura) {
            return base.Channel.GetFacturaDetallesLotesAsync(ruc, nroFactura);
        }
        
        public string GetAtributosProveedor(string ruc) {
            return base.Channel.GetAtributosProveedor(ruc);
        }
        
        public System.Threading.Tasks.Task<string> GetAtributosProveedorAsync(string ruc) {
            return base.Channel.GetAtributosProveedorAsync(ruc);
        }
        
        public void actualizarProveedor(Entidades.Proveedor p) {
            base.Channel.actualizarProveedor(p);
        }
        
        public System.Threading.Tasks.Task actualizarProveedorAsync(Entidades.Proveedor p) {
            return base.Channel.actualizarProveedorAsync(p);
        }
        
        public string getProveedorById(string numero_idproveedor) {
            return base.Channel.getProveedorById(numero_idproveedor);
        }
        
        public System.Threading.Tasks.Task<string> getProveedorByIdAsync(string numero_idproveedor) {
            return base.Channel.getProveedorByIdAsync(numero_idproveedor);
        }
        
        public string getParametrizadoCodRetencion() {
            return base.Channel.getParametrizadoCodRetencion();
        }
        
        public System.Threading.Tasks.Task<string> getParametrizadoCodRetencionAsync() {
            return base.Channel.getParametrizadoCodRetencionAsync();
        }
        
        public void actualizarParamaetrizacionRetencion(Entidades.tbl_ParametrizadoCodRetencion p, string codigo) {
            base.Channel.actualizarParamaetrizacionRetencion(p, codigo);
        }
        
        public System.Threading.Tasks.Task actualizarParamaetrizacionRetencionAsync(Entidades.tbl_ParametrizadoCodRetencion p, string codigo) {
            return base.Channel.actualizarParamaetrizacionRetencionAsync(p, codigo);
        }
        
        public void guardarParamaetrizacionRetencion(Entidades.tbl_ParametrizadoCodRetencion p) {
            base.Channel.guardarParamaetrizacionRetencion(p);
        }
        
        public System.Threading.Tasks.Task guardarParamaetrizacionRetencionAsync(Entidades.tbl_ParametrizadoCodRetencion p) {
            return base.Channel.guardarParamaetrizacionRetencionAsync(p);
        }
        
        public string getMotivosRetencionesByTipo(string tipo) {
            return base.Channel.getMotivosRetencionesByTipo(tipo);
        }
        
        public System.Threading.Tasks.Task<string> getMotivosRetencionesByTipoAsync(string tipo) {
            return base.Channel.getMotivosRetencionesByTipoAsync(tipo);
        }
        
        public string getMarcasByDescripcion(string descripcion) {
            return base.Channel.getMarcasByDescripcion(descripcion);
        }
        
        public System.Threading.Tasks.Task<string> getMarcasByDescripcionAsync(string descripcion) {
            return base.Channel.getMarcasByDescripcionAsync(descripcion);
        }
        
        public string getClasificacionAtcByTipoYAbreviatura(string clasificacion, string abreviatura) {
            return base.Channel.getClasificacionAtcByTipoYAbreviatura(clasificacion, abreviatura);
        }
        
        public System.Threading.Tasks.Task<string> getClasificacionAtcByTipoYAbreviaturaAsync(string clasificacion, string abreviatura) {
            return base.Channel.getClasificacionAtcByTipoYAbreviaturaAsync(clasificacion, abreviatura);
        }
        
        public void crearClasificacion(Entidades.tbl_ClasificacionAtc cla) {
            base.Channel.crearClasificacion(cla);
        }
        
        public System.Threading.Tasks.Task crearClasificacionAsync(Entidades.tbl_ClasificacionAtc cla) {
            return base.Channel.crearClasificacionAsync(cla);
        }
        
        public void saveParametrizado(Entidades.tbl_ParametrizadoTipoProducto ptp) {
            base.Channel.saveParametrizado(ptp);
        }
        
        public System.Threading.Tasks.Task saveParametrizadoAsync(Entidades.tbl_ParametrizadoTipoProducto ptp) {
            return base.Channel.saveParametrizadoAsync(ptp);
        }
        
        public void updateParametrizado(Entidades.tbl_ParametrizadoTipoProducto ptp) {
            base.Channel.updateParametrizado(ptp);
        }
        
        public System.Threading.Tasks.Task updateParametrizadoAsync(Entidades.tbl_ParametrizadoTipoProducto ptp) {
            return base.Channel.updateParametrizadoAsync(ptp);
        }
        
        public string getParametrizadoById(int tipoProducto, int idDocumento) {
            return base.Channel.getParametrizadoById(tipoProducto, idDocumento);
        }
        
        public System.Threading.Tasks.Task<string> getParametrizadoByIdAsync(int tipoProducto, int idDocumento) {
            return base.Channel.getParametrizadoByIdAsync(tipoProducto, idDocumento);
        }
        
        public string getParametrizado(int tipoProducto) {
            return base.Channel.getParametrizado(tipoProducto);
        }
        
        public System.Threading.Tasks.Task<string> getParametrizadoAsync(int tipoProducto) {
            return base.Channel.getParametrizadoAsync(tipoProducto);
        }
        
        public string getPaises() {
            return base.Channel.getPaises();
        }
        
        public System.Threading.Tasks.Task<string> getPaisesAsync() {
            return base.Channel.getPaisesAsync();
        }
        
        public string getDatosEmpleadoPorCedula(string idcomprador) {
            return base.Channel.getDatosEmpleadoPorCedula(idcomprador);
        }
        
        public System.Threading.Tasks.Task<string> getDatosEmpleadoPorCedulaAsync(string idcomprador) {
            return base.Channel.getDatosEmpleadoPorCedulaAsync(idcomprador);
        }
        
        public string validacionCargaMasivaSolicitud(string path, int maxIdSolicitud, Entidades.tbl_UsuarioProveedorComprador upc) {
            return base.Channel.validacionCargaMasivaSolicitud(path, maxIdSolicitud, upc);
        }
        
        public System.Threading.Tasks.Task<string> validacionCargaMasivaSolicitudAsync(string path, int maxIdSolicitud, Entidades.tbl_UsuarioProveedorComprador upc) {
            return base.Channel.validacionCargaMasivaSolicitudAsync(path, maxIdSolicitud, upc);
        }
        
        public Entidades.Combo[] getLaboratorioPorProveedor(string ruc) {
            return base.Channel.getLaboratorioPorProveedor(ruc);
        }
        
        public System.Threading.Tasks.Task<Entidades.Combo[]> getLaboratorioPorProveedorAsync(string ruc) {
            return base.Channel.getLaboratorioPorProveedorAsync(ruc);
        }
        
        public string getVta_CreacionProductosByRucAndClase(string ruc, bool cargaInicial) {
            return base.Channel.getVta_CreacionProductosByRucAndClase(ruc, cargaInicial);
        }
        
        public System.Threading.Tasks.Task<string> getVta_CreacionProductosByRucAndClaseAsync(string ruc, bool cargaInicial) {
            return base.Channel.getVta_CreacionProductosByRucAndClaseAsync(ruc, cargaInicial);
        }
        
        public string eliminarDocumentoSolicitud(Entidades.tbl_DocumentosSolicitudArticulos doc) {
            return base.Channel.eliminarDocumentoSolicitud(doc);
        }
        
        public System.Threading.Tasks.Task<string> eliminarDocumentoSolicitudAsync(Entidades.tbl_DocumentosSolicitudArticulos doc) {
            return base.Channel.eliminarDocumentoSolicitudAsync(doc);
        }
        
        public string getDocumentosSolicitudes(string idsolicitud, string tipoArhivo, string modulo) {
            return base.Channel.getDocumentosSolicitudes(idsolicitud, tipoArhivo, modulo);
        }
        
        public System.Threading.Tasks.Task<string> getDocumentosSolicitudesAsync(string idsolicitud, string tipoArhivo, string modulo) {
            return base.Channel.getDocumentosSolicitudesAsync(idsolicitud, tipoArhivo, modulo);
        }
        
        public string getDocumentosSolicitudesAndTipo(string idsolicitud, string tipoArhivo) {
            return base.Channel.getDocumentosSolicitudesAndTipo(idsolicitud, tipoArhivo);
        }
        
        public System.Threading.Tasks.Task<string> getDocumentosSolicitudesAndTipoAsync(string idsolicitud, string tipoArhivo) {
            return base.Channel.getDocumentosSolicitudesAndTipoAsync(idsolicitud, tipoArhivo);
        }
        
        public string getDocumentosSolicitudByID(string iddocumento, string condicion) {
            return base.Channel.getDocumentosSolicitudByID(iddocumento, condicion);
        }
        
        public System.Threading.Tasks.Task<string> getDocumentosSolicitudByIDAsync(string iddocumento, string condicion) {
            return base.Channel.getDocumentosSolicitudByIDAsync(iddocumento, condicion);
        }
        
        public string GuardarDocumentosSolicitudArticulo(Entidades.tbl_DocumentosSolicitudArticulos documento) {
            return base.Channel.GuardarDocumentosSolicitudArticulo(documento);
        }
        
        public System.Threading.Tasks.Task<string> GuardarDocumentosSolicitudArticuloAsync(Entidades.tbl_DocumentosSolicitudArticulos documento) {
            return base.Channel.GuardarDocumentosSolicitudArticuloAsync(documento);
        }
        
        public string EliminarDocumentosSolicitudArticulo(string idsolicitud) {
            return base.Channel.EliminarDocumentosSolicitudArticulo(idsolicitud);
        }
        
        public System.Threading.Tasks.Task<string> EliminarDocumentosSolicitudArticuloAsync(string idsolicitud) {
            return base.Channel.EliminarDocumentosSolicitudArticuloAsync(idsolicitud);
        }
        
        public string ProcesarFacturas(string numero_idproveedor, string xmlfactura, string numeros_ordencompra, bool esfacturaxml) {
            return base.Channel.ProcesarFacturas(numero_idproveedor, xmlfactura, numeros_ordencompra, esfacturaxml);
        }
        
        public System.Threading.Tasks.Task<string> ProcesarFacturasAsync(string numero_idproveedor, string xmlfactura, string numeros_ordencompra, bool esfacturaxml) {
            return base.Channel.ProcesarFacturasAsync(numero_idproveedor, xmlfactura, numeros_ordencompra, esfacturaxml);
        }
        
        public string Retornar_controlR(Entidades.DetalleCuadre item, string codigo_local) {
            return base.Channel.Retornar_controlR(item, codigo_local);
        }
        
        public System.Threading.Tasks.Task<string> Retornar_controlRAsync(Entidades.DetalleCuadre item, string codigo_local) {
            return base.Channel.Retornar_controlRAsync(item, codigo_local);
        }
        
        public string BuscarOrdenesCompraPendientes(string numero_idproveedor) {
            return base.Channel.BuscarOrdenesCompraPendientes(numero_idproveedor);
        }
        
        public System.Threading.Tasks.Task<string> BuscarOrdenesCompraPendientesAsync(string numero_idproveedor) {
            return base.Channel.BuscarOrdenesCompraPendientesAsync(numero_idproveedor);
        }
        
        public string ProcesarFacturaManual(string jsonFactura, string numeros_ordencompra) {
            return base.Channel.ProcesarFacturaManual(jsonFactura, numeros_ordencompra);
        }
        
        public System.Threading.Tasks.Task<string> ProcesarFacturaManualAsync(string jsonFactura, string numeros_ordencompra) {
            return base.Channel.ProcesarFacturaManualAsync(jsonFactura, numeros_ordencompra);
        }
        
        public string IngresarAutorizacion(string rangoinicial, string rangofinal, string nrofactura, string serie_factura, string fechacaducidad, string nroautorizacion, string tipo_iddocumetno, string rucproveedor) {
            return base.Channel.IngresarAutorizacion(rangoinicial, rangofinal, nrofactura, serie_factura, fechacaducidad, nroautorizacion, tipo_iddocumetno, rucproveedor);
        }
        
        public System.Threading.Tasks.Task<string> IngresarAutorizacionAsync(string rangoinicial, string rangofinal, string nrofactura, string serie_factura, string fechacaducidad, string nroautorizacion, string tipo_iddocumetno, string rucproveedor) {
            return base.Channel.IngresarAutorizacionAsync(rangoinicial, rangofinal, nrofactura, serie_factura, fechacaducidad, nroautorizacion, tipo_iddocumetno, rucproveedor);
        }
        
        public string LoguinProveedor(string usuario_ingreso, string pasword) {
            return base.Channel.LoguinProveedor(usuario_ingreso, pasword);
        }
        
        public System.Threading.Tasks.Task<string> LoguinProveedorAsync(string usuario_ingreso, string pasword) {
            return base.Channel.LoguinProveedorAsync(usuario_ingreso, pasword);
        }
        
        public string GrabarFactura(string jsonFactura, string listoc) {
            return base.Channel.GrabarFactura(jsonFactura, listoc);
        }
        
        public System.Threading.Tasks.Task<string> GrabarFacturaAsync(string jsonFactura, string listoc) {
            return base.Channel.GrabarFacturaAsync(jsonFactura, listoc);
        }
        
        public string BuscarFacturas(string numero_idproveedor, string tipo_documento, string fecha_inicio, string fecha_fin, string numerodocumento) {
            return base.Channel.BuscarFacturas(numero_idproveedor, tipo_documento, fecha_inicio, fecha_fin, numerodocumento);
        }
        
        public System.Threading.Tasks.Task<string> BuscarFacturasAsync(string numero_idproveedor, string tipo_documento, string fecha_inicio, string fecha_fin, string numerodocumento) {
            return base.Channel.BuscarFacturasAsync(numero_idproveedor, tipo_documento, fecha_inicio, fecha_fin, numerodocumento);
        }
        
        public string CambioContrasenia(string usuario, string rucproveedor, string clase, string contrasenia, string confirmacion) {
            return base.Channel.CambioContrasenia(usuario, rucproveedor, clase, contrasenia, confirmacion);
        }
        
        public System.Threading.Tasks.Task<string> CambioContraseniaAsync(string usuario, string rucproveedor, string clase, string contrasenia, string confirmacion) {
            return base.Channel.CambioContraseniaAsync(usuario, rucproveedor, clase, contrasenia, confirmacion);
        }
        
        public string FacturasPendientesNotasCredito(string numero_idproveedor) {
            return base.Channel.FacturasPendientesNotasCredito(numero_idproveedor);
        }
        
        public System.Threading.Tasks.Task<string> FacturasPendientesNotasCreditoAsync(string numero_idproveedor) {
            return base.Channel.FacturasPendientesNotasCreditoAsync(numero_idproveedor);
        }
        
        public Entidades.DetalleCuadre[] ObtenerDetalle(string numero_orden) {
            return base.Channel.ObtenerDetalle(numero_orden);
        }
        
        public System.Threading.Tasks.Task<Entidades.DetalleCuadre[]> ObtenerDetalleAsync(string numero_orden) {
            return base.Channel.ObtenerDetalleAsync(numero_orden);
        }
        
        public string BuscarOrdenesCompra(string fecha_desde, string fecha_hasta, string estado, string numeroorden, string ruc, string[] clase) {
            return base.Channel.BuscarOrdenesCompra(fecha_desde, fecha_hasta, estado, numeroorden, ruc, clase);
        }
        
        public System.Threading.Tasks.Task<string> BuscarOrdenesCompraAsync(string fecha_desde, string fecha_hasta, string estado, string numeroorden, string ruc, string[] clase) {
            return base.Channel.BuscarOrdenesCompraAsync(fecha_desde, fecha_hasta, estado, numeroorden, ruc, clase);
        }
        
        public string setCargaMasivaLotes(string json, string ruc_proveedor, string usuario_proveedor) {
            return base.Channel.setCargaMasivaLotes(json, ruc_proveedor, usuario_proveedor);
        }
        
        public System.Threading.Tasks.Task<string> setCargaMasivaLotesAsync(string json, string ruc_proveedor, string usuario_proveedor) {
            return base.Channel.setCargaMasivaLotesAsync(json, ruc_proveedor, usuario_proveedor);
        }
        
        public string setCerrarOrdenCompra(string[] ordenes_compra) {
            return base.Channel.setCerrarOrdenCompra(ordenes_compra);
        }
        
        public System.Threading.Tasks.Task<string> setCerrarOrdenCompraAsync(string[] ordenes_compra) {
            return base.Channel.setCerrarOrdenCompraAsync(ordenes_compra);
        }
        
        public string setCambioEstadoOrdenesCompra(string[] num_orden_compra) {
            return base.Channel.setCambioEstadoOrdenesCompra(num_orden_compra);
        }
        
        public System.Threading.Tasks.Task<string> setCambioEstadoOrdenesCompraAsync(string[] num_orden_compra) {
            return base.Channel.setCambioEstadoOrdenesCompraAsync(num_orden_compra);
        }
        
        public byte[] getOrdenCompraTXT(string numero_orden_compra) {
            return base.Channel.getOrdenCompraTXT(numero_orden_compra);
        }
        
        public System.Threading.Tasks.Task<byte[]> getOrdenCompraTXTAsync(string numero_orden_compra) {
            return base.Channel.getOrdenCompraTXTAsync(numero_orden_compra);
        }
        
        public byte[] getOrdenCompraPDF(string numero_orden_compra) {
            return base.Channel.getOrdenCompraPDF(numero_orden_compra);
        }
        
        public System.Threading.Tasks.Task<byte[]> getOrdenCompraPDFAsync(string numero_orden_compra) {
            return base.Channel.getOrdenCompraPDFAsync(numero_orden_compra);
        }
        
        public string obtenerArticuloUnidadesP(string tipo, string ruc, string clase, string codigo_barra, string descripcion) {
            return base.Channel.obtenerArticuloUnidadesP(tipo, ruc, clase, codigo_barra, descripcion);
        }
        
        public System.Threading.Tasks.Task<string> obtenerArticuloUnidadesPAsync(string tipo, string ruc, string clase, string codigo_barra, string descripcion) {
            return base.Channel.obtenerArticuloUnidadesPAsync(tipo, ruc, clase, codigo_barra, descripcion);
        }
        
        public string ingresarArtUnidadProveedor(string tipo, string ruc, string codigo, string agrupa, int cantidad) {
            return base.Channel.ingresarArtUnidadProveedor(tipo, ruc, codigo, agrupa, cantidad);
        }
        
        public System.Threading.Tasks.Task<string> ingresarArtUnidadProveedorAsync(string tipo, string ruc, string codigo, string agrupa, int cantidad) {
            return base.Channel.ingresarArtUnidadProveedorAsync(tipo, ruc, codigo, agrupa, cantidad);
        }
        
        public string setCargaMasivaGrupoArticulo(string json, string tipo_idproveedor, string numero_idproveedor) {
            return base.Channel.setCargaMasivaGrupoArticulo(json, tipo_idproveedor, numero_idproveedor);
        }
        
        public System.Threading.Tasks.Task<string> setCargaMasivaGrupoArticuloAsync(string json, string tipo_idproveedor, string numero_idproveedor) {
            return base.Channel.setCargaMasivaGrupoArticuloAsync(json, tipo_idproveedor, numero_idproveedor);
        }
        
        public System.Data.DataTable getArticulosProveedorLaboratorio(string id_proveedor, string clase) {
            return base.Channel.getArticulosProveedorLaboratorio(id_proveedor, clase);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataTable> getArticulosProveedorLaboratorioAsync(string id_proveedor, string clase) {
            return base.Channel.getArticulosProveedorLaboratorioAsync(id_proveedor, clase);
        }
        
        public string getDatosEmpleado(string usuario) {
            return base.Channel.getDatosEmpleado(usuario);
        }
        
        public System.Threading.Tasks.Task<string> getDatosEmpleadoAsync(string usuario) {
            return base.Channel.getDatosEmpleadoAsync(usuario);
        }
        
        public string BuscarProveedorComprador(string cadena, int opcion, string id_comprador) {
            return base.Channel.BuscarProveedorComprador(cadena, opcion, id_comprador);
        }
        
        public System.Threading.Tasks.Task<string> BuscarProveedorCompradorAsync(string cadena, int opcion, string id_comprador) {
            return base.Channel.BuscarProveedorCompradorAsync(cadena, opcion, id_comprador);
        }
        
        public string BuscarProveedor(string cadena, int opcion) {
            return base.Channel.BuscarProveedor(cadena, opcion);
        }
        
        public System.Threading.Tasks.Task<string> BuscarProveedorAsync(string cadena, int opcion) {
            return base.Channel.BuscarProveedorAsync(cadena, opcion);
        }
        
        public string ObtenerConveniosProveedor(string cadena) {
            return base.Channel.ObtenerConveniosProveedor(cadena);
        }
        
        public System.Threading.Tasks.Task<string> ObtenerConveniosProveedorAsync(string cadena) {
            return base.Channel.ObtenerConveniosProveedorAsync(cadena);
        }
        
        public string ObtenerConveniosProveedorPrincipal(string cadena) {
            return base.Channel.ObtenerConveniosProveedorPrincipal(cadena);
        }
        
        public System.Threading.Tasks.Task<string> ObtenerConveniosProveedorPrincipalAsync(string cadena) {
            return base.Channel.ObtenerConveniosProveedorPrincipalAsync(cadena);
        }
        
        public string IngresarUsuarioProveedorComprador(Entidades.tbl_UsuarioProveedorComprador usu) {
            return base.Channel.IngresarUsuarioProveedorComprador(usu);
        }
        
        public System.Threading.Tasks.Task<string> IngresarUsuarioProveedorCompradorAsync(Entidades.tbl_UsuarioProveedorComprador usu) {
            return base.Channel.IngresarUsuarioProveedorCompradorAsync(usu);
        }
        
        public string getUsuariosProveedorComprador(string id_comprador) {
            return base.Channel.getUsuariosProveedorComprador(id_comprador);
        }
        
        public System.Threading.Tasks.Task<string> getUsuariosProveedorCompradorAsync(string id_comprador) {
            return base.Channel.getUsuariosProveedorCompradorAsync(id_comprador);
        }
        
        public string EnviarCorreoProveedor(string nombre_prov, string usuario, string laboratorio, string pass, string correoComprador, string correoUsuario, string correoOculto) {
            return base.Channel.EnviarCorreoProveedor(nombre_prov, usuario, laboratorio, pass, correoComprador, correoUsuario, correoOculto);
        }
        
        public System.Threading.Tasks.Task<string> EnviarCorreoProveedorAsync(string nombre_prov, string usuario, string laboratorio, string pass, string correoComprador, string correoUsuario, string correoOculto) {
            return base.Channel.EnviarCorreoProveedorAsync(nombre_prov, usuario, laboratorio, pass, correoComprador, correoUsuario, correoOculto);
        }
        
        public string getUsuariosProveedorCompradorPorRucUsuario(string ruc, string usuario) {
            return base.Channel.getUsuariosProveedorCompradorPorRucUsuario(ruc, usuario);
        }
        
        public System.Threading.Tasks.Task<string> getUsuariosProveedorCompradorPorRucUsuarioAsync(string ruc, string usuario) {
            return base.Channel.getUsuariosProveedorCompradorPorRucUsuarioAsync(ruc, usuario);
        }
        
        public bool reestablecerContrasena(Entidades.tbl_UsuarioProveedorComprador upc) {
            return base.Channel.reestablecerContrasena(upc);
        }
        
        public System.Threading.Tasks.Task<bool> reestablecerContrasenaAsync(Entidades.tbl_UsuarioProveedorComprador upc) {
            return base.Channel.reestablecerContrasenaAsync(upc);
        }
        
        public string getUsuariosProveedorCompradorPorUsuario(string usuario) {
            return base.Channel.getUsuariosProveedorCompradorPorUsuario(usuario);
        }
        
        public System.Threading.Tasks.Task<string> getUsuariosProveedorCompradorPorUsuarioAsync(string usuario) {
            return base.Channel.getUsuariosProveedorCompradorPorUsuarioAsync(usuario);
        }
        
        public string CambioPassword(Entidades.tbl_UsuarioProveedorComprador upc) {
            return base.Channel.CambioPassword(upc);
        }
        
        public System.Threading.Tasks.Task<string> CambioPasswordAsync(Entidades.tbl_UsuarioProveedorComprador upc) {
            return base.Channel.CambioPasswordAsync(upc);
        }
        
        public bool validarEmail(string email) {
            return base.Channel.validarEmail(email);
        }
        
        public System.Threading.Tasks.Task<bool> validarEmailAsync(string email) {
            return base.Channel.validarEmailAsync(email);
        }
        
        public string updateUsuarioProveedorComprador(Entidades.tbl_UsuarioProveedorComprador upc) {
            return base.Channel.updateUsuarioProveedorComprador(upc);
        }
        
        public System.Threading.Tasks.Task<string> updateUsuarioProveedorCompradorAsync(Entidades.tbl_UsuarioProveedorComprador upc) {
            return base.Channel.updateUsuarioProveedorCompradorAsync(upc);
        }
        
        public string cargarProductos(bool activos) {
            return base.Channel.cargarProductos(activos);
        }
        
        public System.Threading.Tasks.Task<string> cargarProductosAsync(bool activos) {
            return base.Channel.cargarProductosAsync(activos);
        }
        
        public string BuscarProductos(string producto, bool x) {
            return base.Channel.BuscarProductos(producto, x);
        }
        
        public System.Threading.Tasks.Task<string> BuscarProductosAsync(string producto, bool x) {
            return base.Channel.BuscarProductosAsync(producto, x);
        }
        
        public string GuardarProductos(Entidades.tbl_TipoProducto producto) {
            return base.Channel.GuardarProductos(producto);
        }
        
        public System.Threading.Tasks.Task<string> GuardarProductosAsync(Entidades.tbl_TipoProducto producto) {
            return base.Channel.GuardarProductosAsync(producto);
        }
        
        public string UpdateProductos(Entidades.tbl_TipoProducto producto) {
            return base.Channel.UpdateProductos(producto);
        }
        
        public System.Threading.Tasks.Task<string> UpdateProductosAsync(Entidades.tbl_TipoProducto producto) {
            return base.Channel.UpdateProductosAsync(producto);
        }
        
        public string getUsuariosProveedorCompradorPorIdProveedor(string idProveedor) {
            return base.Channel.getUsuariosProveedorCompradorPorIdProveedor(idProveedor);
        }
        
        public System.Threading.Tasks.Task<string> getUsuariosProveedorCompradorPorIdProveedorAsync(string idProveedor) {
            return base.Channel.getUsuariosProveedorCompradorPorIdProveedorAsync(idProveedor);
        }
        
        public string cargarMedicinas(bool activos) {
            return base.Channel.cargarMedicinas(activos);
        }
        
        public System.Threading.Tasks.Task<string> cargarMedicinasAsync(bool activos) {
            return base.Channel.cargarMedicinasAsync(activos);
        }
        
        public string BuscarMedicinas(string Medicina, bool x) {
            return base.Channel.BuscarMedicinas(Medicina, x);
        }
        
        public System.Threading.Tasks.Task<string> BuscarMedicinasAsync(string Medicina, bool x) {
            return base.Channel.BuscarMedicinasAsync(Medicina, x);
        }
        
        public string GuardarMedicinas(Entidades.tbl_TipoMedicina Medicina) {
            return base.Channel.GuardarMedicinas(Medicina);
        }
        
        public System.Threading.Tasks.Task<string> GuardarMedicinasAsync(Entidades.tbl_TipoMedicina Medicina) {
            return base.Channel.GuardarMedicinasAsync(Medicina);
        }
        
        public string UpdateMedicinas(Entidades.tbl_TipoMedicina Medicina) {
            return base.Channel.UpdateMedicinas(Medicina);
        }
        
        public System.Threading.Tasks.Task<string> UpdateMedicinasAsync(Entidades.tbl_TipoMedicina Medicina) {
            return base.Channel.UpdateMedicinasAsync(Medicina);
        }
        
        public string cargarDocumentos(bool activos, string tipo) {
            return base.Channel.cargarDocumentos(activos, tipo);
        }
        
        public System.Threading.Tasks.Task<string> cargarDocumentosAsync(bool activos, string tipo) {
            return base.Channel.cargarDocumentosAsync(activos, tipo);
        }
        
        public string BuscarDocumentos(string Documento, bool x) {
            return base.Channel.BuscarDocumentos(Documento, x);
        }
        
        public System.Threading.Tasks.Task<string> BuscarDocumentosAsync(string Documento, bool x) {
            return base.Channel.BuscarDocumentosAsync(Documento, x);
        }
        
        public string GuardarDocumentos(Entidades.tbl_TipoDocumento Documento) {
            return base.Channel.GuardarDocumentos(Documento);
        }
        
        public System.Threading.Tasks.Task<string> GuardarDocumentosAsync(Entidades.tbl_TipoDocumento Documento) {
            return base.Channel.GuardarDocumentosAsync(Documento);
        }
        
        public string UpdateDocumentos(Entidades.tbl_TipoDocumento Documento) {
            return base.Channel.UpdateDocumentos(Documento);
        }
        
        public System.Threading.Tasks.Task<string> UpdateDocumentosAsync(Entidades.tbl_TipoDocumento Documento) {
            return base.Channel.UpdateDocumentosAsync(Documento);
        }
        
        public string getUsuariosPortalProveedoresNoAdministrativoPorIdProvClase(string idProveedor, string clase) {
            return base.Channel.getUsuariosPortalProveedoresNoAdministrativoPorIdProvClase(idProveedor, clase);
        }
        
        public System.Threading.Tasks.Task<string> getUsuariosPortalProveedoresNoAdministrativoPorIdProvClaseAsync(string idProveedor, string clase) {
            return base.Channel.getUsuariosPortalProveedoresNoAdministrativoPorIdProvClaseAsync(idProveedor, clase);
        }
        
        public Entidades.vta_UsuariosPortalProveedoresNoAdministrativo getUsuariosPortalProveedoresNoAdministrativoPorId(int usrpc_id) {
            return base.Channel.getUsuariosPortalProveedoresNoAdministrativoPorId(usrpc_id);
        }
        
        public System.Threading.Tasks.Task<Entidades.vta_UsuariosPortalProveedoresNoAdministrativo> getUsuariosPortalProveedoresNoAdministrativoPorIdAsync(int usrpc_id) {
            return base.Channel.getUsuariosPortalProveedoresNoAdministrativoPorIdAsync(usrpc_id);
        }
        
        public string getPortalProveedoresAccesos() {
            return base.Channel.getPortalProveedoresAccesos();
        }
        
        public System.Threading.Tasks.Task<string> getPortalProveedoresAccesosAsync() {
            return base.Channel.getPortalProveedoresAccesosAsync();
        }
        
        public string guardarAsignacionAccesosPortalProveedores(string usuario, string[] accesos) {
            return base.Channel.guardarAsignacionAccesosPortalProveedores(usuario, accesos);
        }
        
        public System.Threading.Tasks.Task<string> guardarAsignacionAccesosPortalProveedoresAsync(string usuario, string[] accesos) {
            return base.Channel.guardarAsignacionAccesosPortalProveedoresAsync(usuario, accesos);
        }
        
        public string updateAsignacionAccesosPortalProveedores(string usuario, string[] codigo_accesos) {
            return base.Channel.updateAsignacionAccesosPortalProveedores(usuario, codigo_accesos);
        }
        
        public System.Threading.Tasks.Task<string> updateAsignacionAccesosPortalProveedoresAsync(string usuario, string[] codigo_accesos) {
            return base.Channel.updateAsignacionAccesosPortalProveedoresAsync(usuario, codigo_accesos);
        }
        
        public Entidades.tbl_PortalProveedoresLogo buscarLogoProveedorPorIdProv(string id_proveedor) {
            return base.Channel.buscarLogoProveedorPorIdProv(id_proveedor);
        }
        
        public System.Threading.Tasks.Task<Entidades.tbl_PortalProveedoresLogo> buscarLogoProveedorPorIdProvAsync(string id_proveedor) {
            return base.Channel.buscarLogoProveedorPorIdProvAsync(id_proveedor);
        }
        
        public string guardarLogoProveedor(Entidades.tbl_PortalProveedoresLogo ppl) {
            return base.Channel.guardarLogoProveedor(ppl);
        }
        
        public System.Threading.Tasks.Task<string> guardarLogoProveedorAsync(Entidades.tbl_PortalProveedoresLogo ppl) {
            return base.Channel.guardarLogoProveedorAsync(ppl);
        }
        
        public string eliminarLogoProveedor(Entidades.tbl_PortalProveedoresLogo ppl) {
            return base.Channel.eliminarLogoProveedor(ppl);
        }
        
        public System.Threading.Tasks.Task<string> eliminarLogoProveedorAsync(Entidades.tbl_PortalProveedoresLogo ppl) {
            return base.Channel.eliminarLogoProveedorAsync(ppl);
        }
        
        public string getAsignacionAccesosPorUsuario(string usuario) {
            return base.Channel.getAsignacionAccesosPorUsuario(usuario);
        }
        
        public System.Threading.Tasks.Task<string> getAsignacionAccesosPorUsuarioAsync(string usuario) {
            return base.Channel.getAsignacionAccesosPorUsuarioAsync(usuario);
        }
        
        public string UpdateLoteOFTbl_CertificadoAnalisisLotes(string codigo, string codigo_ean, string lote) {
            return base.Channel.UpdateLoteOFTbl_CertificadoAnalisisLotes(codigo, codigo_ean, lote);
        }
        
        public System.Threading.Tasks.Task<string> UpdateLoteOFTbl_CertificadoAnalisisLotesAsync(string codigo, string codigo_ean, string lote) {
            return base.Channel.UpdateLoteOFTbl_CertificadoAnalisisLotesAsync(codigo, codigo_ean, lote);
        }
        
        public string FindCertificadoAnalisisLotesByOC(string oc) {
            return base.Channel.FindCertificadoAnalisisLotesByOC(oc);
        }
        
        public System.Threading.Tasks.Task<string> FindCertificadoAnalisisLotesByOCAsync(string oc) {
            return base.Channel.FindCertificadoAnalisisLotesByOCAsync(oc);
        }
        
        public string FindCertificadoAnalisisLotesByArticulosRuc(string[] codigo_articulos, string ruc) {
            return base.Channel.FindCertificadoAnalisisLotesByArticulosRuc(codigo_articulos, ruc);
        }
        
        public System.Threading.Tasks.Task<string> FindCertificadoAnalisisLotesByArticulosRucAsync(string[] codigo_articulos, string ruc) {
            return base.Channel.FindCertificadoAnalisisLotesByArticulosRucAsync(codigo_articulos, ruc);
        }
        
        public byte[] getOrdenCompraXLSX(string numero_orden_compra) {
            return base.Channel.getOrdenCompraXLSX(numero_orden_compra);
        }
        
        public System.Threading.Tasks.Task<byte[]> getOrdenCompraXLSXAsync(string numero_orden_compra) {
            return base.Channel.getOrdenCompraXLSXAsync(numero_orden_compra);
        }
        
        public string getvta_DocumentosTecnicosPorVencerAll() {
            return base.Channel.getvta_DocumentosTecnicosPorVencerAll();
        }
        
        public System.Threading.Tasks.Task<string> getvta_DocumentosTecnicosPorVencerAllAsync() {
            return base.Channel.getvta_DocumentosTecnicosPorVencerAllAsync();
        }
        
        public string createTbl_EstadoNotificacionDocumento(Entidades.tbl_EstadoNotificacionDocumento estado) {
            return base.Channel.createTbl_EstadoNotificacionDocumento(estado);
        }
        
        public System.Threading.Tasks.Task<string> createTbl_EstadoNotificacionDocumentoAsync(Entidades.tbl_EstadoNotificacionDocumento estado) {
            return base.Channel.createTbl_EstadoNotificacionDocumentoAsync(estado);
        }
        
        public string updateTbl_EstadoNotificacionDocumento(Entidades.tbl_EstadoNotificacionDocumento estado) {
            return base.Channel.updateTbl_EstadoNotificacionDocumento(estado);
        }
        
        public System.Threading.Tasks.Task<string> updateTbl_EstadoNotificacionDocumentoAsync(Entidades.tbl_EstadoNotificacionDocumento estado) {
            return base.Channel.updateTbl_EstadoNotificacionDocumentoAsync(estado);
        }
        
        public string getClasesBYProveedor(string proveedor) {
            return base.Channel.getClasesBYProveedor(proveedor);
        }
        
        public System.Threading.Tasks.Task<string> getClasesBYProveedorAsync(string proveedor) {
            return base.Channel.getClasesBYProveedorAsync(proveedor);
        }
        
        public string getUsuariosProveedorCompradorPorIdProveedorALL(string id_proveedor, string clase) {
            return base.Channel.getUsuariosProveedorCompradorPorIdProveedorALL(id_proveedor, clase);
        }
        
        public System.Threading.Tasks.Task<string> getUsuariosProveedorCompradorPorIdProveedorALLAsync(string id_proveedor, string clase) {
            return base.Channel.getUsuariosProveedorCompradorPorIdProveedorALLAsync(id_proveedor, clase);
        }
        
        public string getTbl_articulos_codigosbarrasByCodigos(string codigos) {
            return base.Channel.getTbl_articulos_codigosbarrasByCodigos(codigos);
        }
        
        public System.Threading.Tasks.Task<string> getTbl_articulos_codigosbarrasByCodigosAsync(string codigos) {
            return base.Channel.getTbl_articulos_codigosbarrasByCodigosAsync(codigos);
        }
        
        public string getTbl_articulos_codigosbarrasByCodigo(string codigo) {
            return base.Channel.getTbl_articulos_codigosbarrasByCodigo(codigo);
        }
        
        public System.Threading.Tasks.Task<string> getTbl_articulos_codigosbarrasByCodigoAsync(string codigo) {
            return base.Channel.getTbl_articulos_codigosbarrasByCodigoAsync(codigo);
        }
        
        public string getTbl_articulos_codigosbarrasByCodigoExiste(string codigo) {
            return base.Channel.getTbl_articulos_codigosbarrasByCodigoExiste(codigo);
        }
        
        public System.Threading.Tasks.Task<string> getTbl_articulos_codigosbarrasByCodigoExisteAsync(string codigo) {
            return base.Channel.getTbl_articulos_codigosbarrasByCodigoExisteAsync(codigo);
        }
        
        public string getvta_ReporteDocumentosByFiltro(string numero_idproveedor, string codigo_ean, string tipo_doc, string clase, string nombre_prod, string estado_documento) {
            return base.Channel.getvta_ReporteDocumentosByFiltro(numero_idproveedor, codigo_ean, tipo_doc, clase, nombre_prod, estado_documento);
        }
        
        public System.Threading.Tasks.Task<string> getvta_ReporteDocumentosByFiltroAsync(string numero_idproveedor, string codigo_ean, string tipo_doc, string clase, string nombre_prod, string estado_documento) {
            return base.Channel.getvta_ReporteDocumentosByFiltroAsync(numero_idproveedor, codigo_ean, tipo_doc, clase, nombre_prod, estado_documento);
        }
        
        public string getProveedoresModificacionDocumentos() {
            return base.Channel.getProveedoresModificacionDocumentos();
        }
        
        public System.Threading.Tasks.Task<string> getProveedoresModificacionDocumentosAsync() {
            return base.Channel.getProveedoresModificacionDocumentosAsync();
        }
        
        public string GetTbl_ActualizacionDocumentosByFiltro(string numero_idproveedor, string codigo_ean, string tipo_doc, string clase, string nombre_prod, string estado_documento) {
            return base.Channel.GetTbl_ActualizacionDocumentosByFiltro(numero_idproveedor, codigo_ean, tipo_doc, clase, nombre_prod, estado_documento);
        }
        
        public System.Threading.Tasks.Task<string> GetTbl_ActualizacionDocumentosByFiltroAsync(string numero_idproveedor, string codigo_ean, string tipo_doc, string clase, string nombre_prod, string estado_documento) {
            return base.Channel.GetTbl_ActualizacionDocumentosByFiltroAsync(numero_idproveedor, codigo_ean, tipo_doc, clase, nombre_prod, estado_documento);
        }
        
        public void CreateTbl_ActualizacionDocumentosList(Entidades.tbl_ActualizacionDocumentos[] documentos) {
            base.Channel.CreateTbl_ActualizacionDocumentosList(documentos);
        }
        
        public System.Threading.Tasks.Task CreateTbl_ActualizacionDocumentosListAsync(Entidades.tbl_ActualizacionDocumentos[] documentos) {
            return base.Channel.CreateTbl_ActualizacionDocumentosListAsync(documentos);
        }
        
        public string GetTbl_ActualizacionDocumentosByID(string id) {
            return base.Channel.GetTbl_ActualizacionDocumentosByID(id);
        }
        
        public System.Threading.Tasks.Task<string> GetTbl_ActualizacionDocumentosByIDAsync(string id) {
            return base.Channel.GetTbl_ActualizacionDocumentosByIDAsync(id);
        }
        
        public string UpdateTbl_ActualizacionDocumentos(Entidades.tbl_ActualizacionDocumentos documento) {
            return base.Channel.UpdateTbl_ActualizacionDocumentos(documento);
        }
        
        public System.Threading.Tasks.Task<string> UpdateTbl_ActualizacionDocumentosAsync(Entidades.tbl_ActualizacionDocumentos documento) {
            return base.Channel.UpdateTbl_ActualizacionDocumentosAsync(documento);
        }
        
        public string CreateTbl_ActualizacionDocumentos(Entidades.tbl_ActualizacionDocumentos documento) {
            return base.Channel.CreateTbl_ActualizacionDocumentos(documento);
        }
        
        public System.Threading.Tasks.Task<string> CreateTbl_ActualizacionDocumentosAsync(Entidades.tbl_ActualizacionDocumentos documento) {
            return base.Channel.CreateTbl_ActualizacionDocumentosAsync(documento);
        }
        
        public string getvta_DocumentosArticulosCodigoOrNombre(string codigo, string nombre, string id_proveedor, string clase) {
            return base.Channel.getvta_DocumentosArticulosCodigoOrNombre(codigo, nombre, id_proveedor, clase);
        }
        
        public System.Threading.Tasks.Task<string> getvta_DocumentosArticulosCodigoOrNombreAsync(string codigo, string nombre, string id_proveedor, string clase) {
            return base.Channel.getvta_DocumentosArticulosCodigoOrNombreAsync(codigo, nombre, id_proveedor, clase);
        }
        
        public string getTbl_articulosByCodigoOrNombre(string codigo, string nombre) {
            return base.Channel.getTbl_articulosByCodigoOrNombre(codigo, nombre);
        }
        
        public System.Threading.Tasks.Task<string> getTbl_articulosByCodigoOrNombreAsync(string codigo, string nombre) {
            return base.Channel.getTbl_articulosByCodigoOrNombreAsync(codigo, nombre);
        }
        
        public string GetVta_CodigosBarraDescripcionByCodigoNombre(string codigo, string nombre) {
            return base.Channel.GetVta_CodigosBarraDescripcionByCodigoNombre(codigo, nombre);
        }
        
        public System.Threading.Tasks.Task<string> GetVta_CodigosBarraDescripcionByCodigoNombreAsync(string codigo, string nombre) {
            return base.Channel.GetVta_CodigosBarraDescripcionByCodigoNombreAsync(codigo, nombre);
        }
        
        public string getProveedoresByComprador(string id_comprador) {
            return base.Channel.getProveedoresByComprador(id_comprador);
        }
        
        public System.Threading.Tasks.Task<string> getProveedoresByCompradorAsync(string id_comprador) {
            return base.Channel.getProveedoresByCompradorAsync(id_comprador);
        }
        
        public string copiarProveedores(string idCompradorDesde, string idCompradorhasta) {
            return base.Channel.copiarProveedores(idCompradorDesde, idCompradorhasta);
        }
        
        public System.Threading.Tasks.Task<string> copiarProveedoresAsync(string idCompradorDesde, string idCompradorhasta) {
            return base.Channel.copiarProveedoresAsync(idCompradorDesde, idCompradorhasta);
        }
        
        public string replicarProveedores(string idCompradorDesde, string idCompradorhasta) {
            return base.Channel.replicarProveedores(idCompradorDesde, idCompradorhasta);
        }
        
        public System.Threading.Tasks.Task<string> replicarProveedoresAsync(string idCompradorDesde, string idCompradorhasta) {
            return base.Channel.replicarProveedoresAsync(idCompradorDesde, idCompradorhasta);
        }
        
        public string deleteProveedores_compradores(string compania, string tipo_idcomprador, string numero_idcomprador, string tipo_idproveedor, string numero_idproveedor) {
            return base.Channel.deleteProveedores_compradores(compania, tipo_idcomprador, numero_idcomprador, tipo_idproveedor, numero_idproveedor);
        }
        
        public System.Threading.Tasks.Task<string> deleteProveedores_compradoresAsync(string compania, string tipo_idcomprador, string numero_idcomprador, string tipo_idproveedor, string numero_idproveedor) {
            return base.Channel.deleteProveedores_compradoresAsync(compania, tipo_idcomprador, numero_idcomprador, tipo_idproveedor, numero_idproveedor);
        }
        
        public string createProveedores_compradores(Entidades.proveedores_compradores p) {
            return base.Channel.createProveedores_compradores(p);
        }
        
        public System.Threading.Tasks.Task<string> createProveedores_compradoresAsync(Entidades.proveedores_compradores p) {
            return base.Channel.createProveedores_compradoresAsync(p);
        }
        
        public string updateProveedores_compradores(Entidades.proveedores_compradores p) {
            return base.Channel.updateProveedores_compradores(p);
        }
        
        public System.Threading.Tasks.Task<string> updateProveedores_compradoresAsync(Entidades.proveedores_compradores p) {
            return base.Channel.updateProveedores_compradoresAsync(p);
        }
        
        public string getProveedores_compradores(string compania, string tipo_idcomprador, string numero_idcomprador, string tipo_idproveedor, string numero_idproveedor) {
            return base.Channel.getProveedores_compradores(compania, tipo_idcomprador, numero_idcomprador, tipo_idproveedor, numero_idproveedor);
        }
        
        public System.Threading.Tasks.Task<string> getProveedores_compradoresAsync(string compania, string tipo_idcomprador, string numero_idcomprador, string tipo_idproveedor, string numero_idproveedor) {
            return base.Channel.getProveedores_compradoresAsync(compania, tipo_idcomprador, numero_idcomprador, tipo_idproveedor, numero_idproveedor);
        }
        
        public string getpa_CompradoresProveedorAll(string numero_idProveedor) {
            return base.Channel.getpa_CompradoresProveedorAll(numero_idProveedor);
        }
        
        public System.Threading.Tasks.Task<string> getpa_CompradoresProveedorAllAsync(string numero_idProveedor) {
            return base.Channel.getpa_CompradoresProveedorAllAsync(numero_idProveedor);
        }
        
        public string getpa_VerificarExistenciaCodigoBarra(string codigoBarra) {
            return base.Channel.getpa_VerificarExistenciaCodigoBarra(codigoBarra);
        }
        
        public System.Threading.Tasks.Task<string> getpa_VerificarExistenciaCodigoBarraAsync(string codigoBarra) {
            return base.Channel.getpa_VerificarExistenciaCodigoBarraAsync(codigoBarra);
        }
        
        public string getTbl_compradores() {
            return base.Channel.getTbl_compradores();
        }
        
        public System.Threading.Tasks.Task<string> getTbl_compradoresAsync() {
            return base.Channel.getTbl_compradoresAsync();
        }
        
        public string getvta_DetalleDeudaCDPByOC(string oc) {
            return base.Channel.getvta_DetalleDeudaCDPByOC(oc);
        }
        
        public System.Threading.Tasks.Task<string> getvta_DetalleDeudaCDPByOCAsync(string oc) {
            return base.Channel.getvta_DetalleDeudaCDPByOCAsync(oc);
        }
        
        public string getCorreoAsistente(string numero_idcomprador) {
            return base.Channel.getCorreoAsistente(numero_idcomprador);
        }
        
        public System.Threading.Tasks.Task<string> getCorreoAsistenteAsync(string numero_idcomprador) {
            return base.Channel.getCorreoAsistenteAsync(numero_idcomprador);
        }
        
        public string updateCorreoEnviadoMC_PosiblesDeudasProveedor(string oc) {
            return base.Channel.updateCorreoEnviadoMC_PosiblesDeudasProveedor(oc);
        }
        
        public System.Threading.Tasks.Task<string> updateCorreoEnviadoMC_PosiblesDeudasProveedorAsync(string oc) {
            return base.Channel.updateCorreoEnviadoMC_PosiblesDeudasProveedorAsync(oc);
        }
        
        public string getDeudasPendientesCorreo() {
            return base.Channel.getDeudasPendientesCorreo();
        }
        
        public System.Threading.Tasks.Task<string> getDeudasPendientesCorreoAsync() {
            return base.Channel.getDeudasPendientesCorreoAsync();
        }
        
        public string FindCertificadoAnalisisLotesNODigitalizados() {
            return base.Channel.FindCertificadoAnalisisLotesNODigitalizados();
        }
        
        public System.Threading.Tasks.Task<string> FindCertificadoAnalisisLotesNODigitalizadosAsync() {
            return base.Channel.FindCertificadoAnalisisLotesNODigitalizadosAsync();
        }
        
        public string updatetbl_DocumentosSolicitudArticulos(Entidades.tbl_DocumentosSolicitudArticulos documento) {
            return base.Channel.updatetbl_DocumentosSolicitudArticulos(documento);
        }
        
        public System.Threading.Tasks.Task<string> updatetbl_DocumentosSolicitudArticulosAsync(Entidades.tbl_DocumentosSolicitudArticulos documento) {
            return base.Channel.updatetbl_DocumentosSolicitudArticulosAsync(documento);
        }
        
        public string SelectDistinctLaboratorios() {
            return base.Channel.SelectDistinctLaboratorios();
        }
        
        public System.Threading.Tasks.Task<string> SelectDistinctLaboratoriosAsync() {
            return base.Channel.SelectDistinctLaboratoriosAsync();
        }
        
        public string getClaseByOC(string oc) {
            return base.Channel.getClaseByOC(oc);
        }
        
        public System.Threading.Tasks.Task<string> getClaseByOCAsync(string oc) {
            return base.Channel.getClaseByOCAsync(oc);
        }
        
        public string getClienteByRucAndTipo(string ruc) {
            return base.Channel.getClienteByRucAndTipo(ruc);
        }
        
        public System.Threading.Tasks.Task<string> getClienteByRucAndTipoAsync(string ruc) {
            return base.Channel.getClienteByRucAndTipoAsync(ruc);
        }
        
        public string DigitalizarDocumento(string listgenerica) {
            return base.Channel.DigitalizarDocumento(listgenerica);
        }
        
        public System.Threading.Tasks.Task<string> DigitalizarDocumentoAsync(string listgenerica) {
            return base.Channel.DigitalizarDocumentoAsync(listgenerica);
        }
        
        public string FindCertificadoAnalisisLotesPendientesRechazados(string ruc, string clase) {
            return base.Channel.FindCertificadoAnalisisLotesPendientesRechazados(ruc, clase);
        }
        
        public System.Threading.Tasks.Task<string> FindCertificadoAnalisisLotesPendientesRechazadosAsync(string ruc, string clase) {
            return base.Channel.FindCertificadoAnalisisLotesPendientesRechazadosAsync(ruc, clase);
        }
        
        public void EliminarArchivoServer(string fileName) {
            base.Channel.EliminarArchivoServer(fileName);
        }
        
        public System.Threading.Tasks.Task EliminarArchivoServerAsync(string fileName) {
            return base.Channel.EliminarArchivoServerAsync(fileName);
        }
        
        public string FindCertificadoAnalisisLotesByFiltro(string codigoBarras, string lote, System.DateTime fechaIniCarga, System.DateTime fechaFinCarga, System.DateTime fechaIniAprobacion, System.DateTime fechaFinAprobacion, string ruc, string clase) {
            return base.Channel.FindCertificadoAnalisisLotesByFiltro(codigoBarras, lote, fechaIniCarga, fechaFinCarga, fechaIniAprobacion, fechaFinAprobacion, ruc, clase);
        }
        
        public System.Threading.Tasks.Task<string> FindCertificadoAnalisisLotesByFiltroAsync(string codigoBarras, string lote, System.DateTime fechaIniCarga, System.DateTime fechaFinCarga, System.DateTime fechaIniAprobacion, System.DateTime fechaFinAprobacion, string ruc, string clase) {
            return base.Channel.FindCertificadoAnalisisLotesByFiltroAsync(codigoBarras, lote, fechaIniCarga, fechaFinCarga, fechaIniAprobacion, fechaFinAprobacion, ruc, clase);
        }
        
        public string FindCertificadoAnalisisLotesByRucAndClase(string ruc, string clase) {
            return base.Channel.FindCertificadoAnalisisLotesByRucAndClase(ruc, clase);
        }
        
        public System.Threading.Tasks.Task<string> FindCertificadoAnalisisLotesByRucAndClaseAsync(string ruc, string clase) {
            return base.Channel.FindCertificadoAnalisisLotesByRucAndClaseAsync(ruc, clase);
        }
        
        public string Findtbl_CertificadoAnalisisLoteByID(string id) {
            return base.Channel.Findtbl_CertificadoAnalisisLoteByID(id);
        }
        
        public System.Threading.Tasks.Task<string> Findtbl_CertificadoAnalisisLoteByIDAsync(string id) {
            return base.Channel.Findtbl_CertificadoAnalisisLoteByIDAsync(id);
        }
        
        public string FindCALByProveedorAndEstado(string ruc, string estado) {
            return base.Channel.FindCALByProveedorAndEstado(ruc, estado);
        }
        
        public System.Threading.Tasks.Task<string> FindCALByProveedorAndEstadoAsync(string ruc, string estado) {
            return base.Channel.FindCALByProveedorAndEstadoAsync(ruc, estado);
        }
        
        public int FindCALByLoteAndProducto(string ruc, string IDproducto, string IDlote) {
            return base.Channel.FindCALByLoteAndProducto(ruc, IDproducto, IDlote);
        }
        
        public System.Threading.Tasks.Task<int> FindCALByLoteAndProductoAsync(string ruc, string IDproducto, string IDlote) {
            return base.Channel.FindCALByLoteAndProductoAsync(ruc, IDproducto, IDlote);
        }
        
        public string GuardarArchivoServer(string fileName, byte[] arrayBytes) {
            return base.Channel.GuardarArchivoServer(fileName, arrayBytes);
        }
        
        public System.Threading.Tasks.Task<string> GuardarArchivoServerAsync(string fileName, byte[] arrayBytes) {
            return base.Channel.GuardarArchivoServerAsync(fileName, arrayBytes);
        }
        
        public void IniciarDigitalizacionCAL(string listgenerica) {
            base.Channel.IniciarDigitalizacionCAL(listgenerica);
        }
        
        public System.Threading.Tasks.Task IniciarDigitalizacionCALAsync(string listgenerica) {
            return base.Channel.IniciarDigitalizacionCALAsync(listgenerica);
        }
        
        public string CreateCertificadoAnalisisLote(Entidades.tbl_CertificadoAnalisisLote cal) {
            return base.Channel.CreateCertificadoAnalisisLote(cal);
        }
        
        public System.Threading.Tasks.Task<string> CreateCertificadoAnalisisLoteAsync(Entidades.tbl_CertificadoAnalisisLote cal) {
            return base.Channel.CreateCertificadoAnalisisLoteAsync(cal);
        }
        
        public string GetProveedoresByFiltro(string cadena, int opcion) {
            return base.Channel.GetProveedoresByFiltro(cadena, opcion);
        }
        
        public System.Threading.Tasks.Task<string> GetProveedoresByFiltroAsync(string cadena, int opcion) {
            return base.Channel.GetProveedoresByFiltroAsync(cadena, opcion);
        }
        
        public string GetVta_CreacionProductosFiltroAdministracion(string idComprador, string estado, bool administrador, string fechaDesde, string fechaHasta, string nombreProd, string tipoProducto, string idProveedor, string num_solicitud) {
            return base.Channel.GetVta_CreacionProductosFiltroAdministracion(idComprador, estado, administrador, fechaDesde, fechaHasta, nombreProd, tipoProducto, idProveedor, num_solicitud);
        }
        
        public System.Threading.Tasks.Task<string> GetVta_CreacionProductosFiltroAdministracionAsync(string idComprador, string estado, bool administrador, string fechaDesde, string fechaHasta, string nombreProd, string tipoProducto, string idProveedor, string num_solicitud) {
            return base.Channel.GetVta_CreacionProductosFiltroAdministracionAsync(idComprador, estado, administrador, fechaDesde, fechaHasta, nombreProd, tipoProducto, idProveedor, num_solicitud);
        }
        
        public string GetVta_CreacionProductosFiltro(string fechaDesde, string fechaHasta, string tipoProducto, string estado, string idProveedor) {
            return base.Channel.GetVta_CreacionProductosFiltro(fechaDesde, fechaHasta, tipoProducto, estado, idProveedor);
        }
        
        public System.Threading.Tasks.Task<string> GetVta_CreacionProductosFiltroAsync(string fechaDesde, string fechaHasta, string tipoProducto, string estado, string idProveedor) {
            return base.Channel.GetVta_CreacionProductosFiltroAsync(fechaDesde, fechaHasta, tipoProducto, estado, idProveedor);
        }
        
        public string Getvta_ActualizacionDocumentosFiltro(string codigoEAN, string nombreProducto, string tipoProducto, string idProveedor, string clase, bool porVencer) {
            return base.Channel.Getvta_ActualizacionDocumentosFiltro(codigoEAN, nombreProducto, tipoProducto, idProveedor, clase, porVencer);
        }
        
        public System.Threading.Tasks.Task<string> Getvta_ActualizacionDocumentosFiltroAsync(string codigoEAN, string nombreProducto, string tipoProducto, string idProveedor, string clase, bool porVencer) {
            return base.Channel.Getvta_ActualizacionDocumentosFiltroAsync(codigoEAN, nombreProducto, tipoProducto, idProveedor, clase, porVencer);
        }
        
        public string CreateAI_RegistroSanitarioArticulo(Entidades.AI_RegistroSanitarioArticulo doc) {
            return base.Channel.CreateAI_RegistroSanitarioArticulo(doc);
        }
        
        public System.Threading.Tasks.Task<string> CreateAI_RegistroSanitarioArticuloAsync(Entidades.AI_RegistroSanitarioArticulo doc) {
            return base.Channel.CreateAI_RegistroSanitarioArticuloAsync(doc);
        }
        
        public string GetAI_RegistroSanitarioArticulo(string codigoProducto, string codigoDocumento) {
            return base.Channel.GetAI_RegistroSanitarioArticulo(codigoProducto, codigoDocumento);
        }
        
        public System.Threading.Tasks.Task<string> GetAI_RegistroSanitarioArticuloAsync(string codigoProducto, string codigoDocumento) {
            return base.Channel.GetAI_RegistroSanitarioArticuloAsync(codigoProducto, codigoDocumento);
        }
        
        public string GetVta_ActualizacionDocumentos(string clase, string idProveedor, bool porVencer) {
            return base.Channel.GetVta_ActualizacionDocumentos(clase, idProveedor, porVencer);
        }
        
        public System.Threading.Tasks.Task<string> GetVta_ActualizacionDocumentosAsync(string clase, string idProveedor, bool porVencer) {
            return base.Channel.GetVta_ActualizacionDocumentosAsync(clase, idProveedor, porVencer);
        }
        
        public string SaveLog_Estado_SolicitudArticulo(Entidades.tbl_log_Estado_SolicitudArticulo log) {
            return base.Channel.SaveLog_Estado_SolicitudArticulo(log);
        }
        
        public System.Threading.Tasks.Task<string> SaveLog_Estado_SolicitudArticuloAsync(Entidades.tbl_log_Estado_SolicitudArticulo log) {
            return base.Channel.SaveLog_Estado_SolicitudArticuloAsync(log);
        }
        
        public string gevta_DocumentosPorVencerFiltro(string fechaVencimiento, string tipoDocumento, string codigoEAN, string nombreProducto) {
            return base.Channel.gevta_DocumentosPorVencerFiltro(fechaVencimiento, tipoDocumento, codigoEAN, nombreProducto);
        }
        
        public System.Threading.Tasks.Task<string> gevta_DocumentosPorVencerFiltroAsync(string fechaVencimiento, string tipoDocumento, string codigoEAN, string nombreProducto) {
            return base.Channel.gevta_DocumentosPorVencerFiltroAsync(fechaVencimiento, tipoDocumento, codigoEAN, nombreProducto);
        }
        
        public string getDocumentoBySolicitudModuloTipoDoc(string idSolicitud, long tipoDocumento, string modulo) {
            return base.Channel.getDocumentoBySolicitudModuloTipoDoc(idSolicitud, tipoDocumento, modulo);
        }
        
        public System.Threading.Tasks.Task<string> getDocumentoBySolicitudModuloTipoDocAsync(string idSolicitud, long tipoDocumento, string modulo) {
            return base.Channel.getDocumentoBySolicitudModuloTipoDocAsync(idSolicitud, tipoDocumento, modulo);
        }
        
        public string getDocumentoByID(int idDocumento, bool obtenerData) {
            return base.Channel.getDocumentoByID(idDocumento, obtenerData);
        }
        
        public System.Threading.Tasks.Task<string> getDocumentoByIDAsync(int idDocumento, bool obtenerData) {
            return base.Channel.getDocumentoByIDAsync(idDocumento, obtenerData);
        }
        
        public string gevta_DocumentosPorVencerByProveedor(string idProveedor, bool porVencer) {
            return base.Channel.gevta_DocumentosPorVencerByProveedor(idProveedor, porVencer);
        }
        
        public System.Threading.Tasks.Task<string> gevta_DocumentosPorVencerByProveedorAsync(string idProveedor, bool porVencer) {
            return base.Channel.gevta_DocumentosPorVencerByProveedorAsync(idProveedor, porVencer);
        }
        
        public string GetVta_CreacionProductos(bool cargainicial) {
            return base.Channel.GetVta_CreacionProductos(cargainicial);
        }
        
        public System.Threading.Tasks.Task<string> GetVta_CreacionProductosAsync(bool cargainicial) {
            return base.Channel.GetVta_CreacionProductosAsync(cargainicial);
        }
        
        public string GetI_Via_Administraciones() {
            return base.Channel.GetI_Via_Administraciones();
        }
        
        public System.Threading.Tasks.Task<string> GetI_Via_AdministracionesAsync() {
            return base.Channel.GetI_Via_AdministracionesAsync();
        }
        
        public string GetTbl_Articulo_Consumidores() {
            return base.Channel.GetTbl_Articulo_Consumidores();
        }
        
        public System.Threading.Tasks.Task<string> GetTbl_Articulo_ConsumidoresAsync() {
            return base.Channel.GetTbl_Articulo_ConsumidoresAsync();
        }
        
        public string GetTbl_Tipo_Articulos() {
            return base.Channel.GetTbl_Tipo_Articulos();
        }
        
        public System.Threading.Tasks.Task<string> GetTbl_Tipo_ArticulosAsync() {
            return base.Channel.GetTbl_Tipo_ArticulosAsync();
        }
        
        public string GetTbl_Familias() {
            return base.Channel.GetTbl_Familias();
        }
        
        public System.Threading.Tasks.Task<string> GetTbl_FamiliasAsync() {
            return base.Channel.GetTbl_FamiliasAsync();
        }
        
        public string getAI_CategoriaNivel2Articulo() {
            return base.Channel.getAI_CategoriaNivel2Articulo();
        }
        
        public System.Threading.Tasks.Task<string> getAI_CategoriaNivel2ArticuloAsync() {
            return base.Channel.getAI_CategoriaNivel2ArticuloAsync();
        }
        
        public string getDocumentoBySolicitudTipoProdAndModulo(string idSolicitud, string tipoProd, string tipoDoc, bool obtenerData, string modulo) {
            return base.Channel.getDocumentoBySolicitudTipoProdAndModulo(idSolicitud, tipoProd, tipoDoc, obtenerData, modulo);
        }
        
        public System.Threading.Tasks.Task<string> getDocumentoBySolicitudTipoProdAndModuloAsync(string idSolicitud, string tipoProd, string tipoDoc, bool obtenerData, string modulo) {
            return base.Channel.getDocumentoBySolicitudTipoProdAndModuloAsync(idSolicitud, tipoProd, tipoDoc, obtenerData, modulo);
        }
        
        public string GetSI_Responsable_Articulo() {
            return base.Channel.GetSI_Responsable_Articulo();
        }
        
        public System.Threading.Tasks.Task<string> GetSI_Responsable_ArticuloAsync() {
            return base.Channel.GetSI_Responsable_ArticuloAsync();
        }
        
        public string getDocumentoBySolicitudAndModulo(string idSolicitud, string modulo) {
            return base.Channel.getDocumentoBySolicitudAndModulo(idSolicitud, modulo);
        }
        
        public System.Threading.Tasks.Task<string> getDocumentoBySolicitudAndModuloAsync(string idSolicitud, string modulo) {
            return base.Channel.getDocumentoBySolicitudAndModuloAsync(idSolicitud, modulo);
        }
        
        public string getVSucursalBySolicitud(string idSolicitud) {
            return base.Channel.getVSucursalBySolicitud(idSolicitud);
        }
        
        public System.Threading.Tasks.Task<string> getVSucursalBySolicitudAsync(string idSolicitud) {
            return base.Channel.getVSucursalBySolicitudAsync(idSolicitud);
        }
        
        public void UpdateDocumentosSolicitudArticulos(Entidades.tbl_DocumentosSolicitudArticulos documento) {
            base.Channel.UpdateDocumentosSolicitudArticulos(documento);
        }
        
        public System.Threading.Tasks.Task UpdateDocumentosSolicitudArticulosAsync(Entidades.tbl_DocumentosSolicitudArticulos documento) {
            return base.Channel.UpdateDocumentosSolicitudArticulosAsync(documento);
        }
        
        public string getDocumentosSolicitudesByCompradorAndModulo(string idComprador, string modulo, string solicitudes) {
            return base.Channel.getDocumentosSolicitudesByCompradorAndModulo(idComprador, modulo, solicitudes);
        }
        
        public System.Threading.Tasks.Task<string> getDocumentosSolicitudesByCompradorAndModuloAsync(string idComprador, string modulo, string solicitudes) {
            return base.Channel.getDocumentosSolicitudesByCompradorAndModuloAsync(idComprador, modulo, solicitudes);
        }
        
        public void limpiarRestriccionesBySolicitud(string idSolicitud) {
            base.Channel.limpiarRestriccionesBySolicitud(idSolicitud);
        }
        
        public System.Threading.Tasks.Task limpiarRestriccionesBySolicitudAsync(string idSolicitud) {
            return base.Channel.limpiarRestriccionesBySolicitudAsync(idSolicitud);
        }
        
        public string Get_SolicitudRestriccionesBySolicitud(string idSolicitud) {
            return base.Channel.Get_SolicitudRestriccionesBySolicitud(idSolicitud);
        }
        
        public System.Threading.Tasks.Task<string> Get_SolicitudRestriccionesBySolicitudAsync(string idSolicitud) {
            return base.Channel.Get_SolicitudRestriccionesBySolicitudAsync(idSolicitud);
        }
        
        public string GetVta_CreacionProductosByIdSolicitud(string idSolicitud) {
            return base.Channel.GetVta_CreacionProductosByIdSolicitud(idSolicitud);
        }
        
        public System.Threading.Tasks.Task<string> GetVta_CreacionProductosByIdSolicitudAsync(string idSolicitud) {
            return base.Channel.GetVta_CreacionProductosByIdSolicitudAsync(idSolicitud);
        }
        
        public void guardarRestricciones(Entidades.tbl_SolicitudArticulosRestricciones sar) {
            base.Channel.guardarRestricciones(sar);
        }
        
        public System.Threading.Tasks.Task guardarRestriccionesAsync(Entidades.tbl_SolicitudArticulosRestricciones sar) {
            return base.Channel.guardarRestriccionesAsync(sar);
        }
        
        public string gettbl_lineasByClase(string clase) {
            return base.Channel.gettbl_lineasByClase(clase);
        }
        
        public System.Threading.Tasks.Task<string> gettbl_lineasByClaseAsync(string clase) {
            return base.Channel.gettbl_lineasByClaseAsync(clase);
        }
        
        public string getVSucursal() {
            return base.Channel.getVSucursal();
        }
        
        public System.Threading.Tasks.Task<string> getVSucursalAsync() {
            return base.Channel.getVSucursalAsync();
        }
        
        public string GetVta_CreacionProductosByCompradorAndEstado(string numero_idcomprador, string estado, bool reporte, string id_solicitud, string nombre_razon) {
            return base.Channel.GetVta_CreacionProductosByCompradorAndEstado(numero_idcomprador, estado, reporte, id_solicitud, nombre_razon);
        }
        
        public System.Threading.Tasks.Task<string> GetVta_CreacionProductosByCompradorAndEstadoAsync(string numero_idcomprador, string estado, bool reporte, string id_solicitud, string nombre_razon) {
            return base.Channel.GetVta_CreacionProductosByCompradorAndEstadoAsync(numero_idcomprador, estado, reporte, id_solicitud, nombre_razon);
        }
        
        public string GetVta_CreacionProductosByCompradorAndEstado2(string numero_idcomprador, string estado1, string estado2, bool reporte, string id_solicitud, string nombre_razon) {
            return base.Channel.GetVta_CreacionProductosByCompradorAndEstado2(numero_idcomprador, estado1, estado2, reporte, id_solicitud, nombre_razon);
        }
        
        public System.Threading.Tasks.Task<string> GetVta_CreacionProductosByCompradorAndEstado2Async(string numero_idcomprador, string estado1, string estado2, bool reporte, string id_solicitud, string nombre_razon) {
            return base.Channel.GetVta_CreacionProductosByCompradorAndEstado2Async(numero_idcomprador, estado1, estado2, reporte, id_solicitud, nombre_razon);
        }
        
        public string GetAtribuciones(string nombreCorto, string perfil, string aplicacion) {
            return base.Channel.GetAtribuciones(nombreCorto, perfil, aplicacion);
        }
        
        public System.Threading.Tasks.Task<string> GetAtribucionesAsync(string nombreCorto, string perfil, string aplicacion) {
            return base.Channel.GetAtribucionesAsync(nombreCorto, perfil, aplicacion);
        }
    }
}
