#pragma warning disable 1591

namespace SitioPortalProveedoresAdmin.wcfProveedor {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="wcfProveedor.IwcfProveedor")]
    public interface IwcfProveedor {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getConvenioUsuarioNoAdministrativoPorIdProvClase", ReplyAction="http://tempuri.org/IwcfProveedor/getConvenioUsuarioNoAdministrativoPorIdProvClaseRe" +
            "sponse")]
        string getConvenioUsuarioNoAdministrativoPorIdProvClase(string id_proveedor, int clase);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getConvenioUsuarioNoAdministrativoPorIdProvClase", ReplyAction="http://tempuri.org/IwcfProveedor/getConvenioUsuarioNoAdministrativoPorIdProvClaseRe" +
            "sponse")]
        System.Threading.Tasks.Task<string> getConvenioUsuarioNoAdministrativoPorIdProvClaseAsync(string id_proveedor, int clase);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/ObtenerClasificacion", ReplyAction="http://tempuri.org/IwcfProveedor/ObtenerClasificacionResponse")]
        string ObtenerClasificacion(string producto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/ObtenerClasificacion", ReplyAction="http://tempuri.org/IwcfProveedor/ObtenerClasificacionResponse")]
        System.Threading.Tasks.Task<string> ObtenerClasificacionAsync(string producto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/CargarUnidades", ReplyAction="http://tempuri.org/IwcfProveedor/CargarUnidadesResponse")]
        string CargarUnidades();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/CargarUnidades", ReplyAction="http://tempuri.org/IwcfProveedor/CargarUnidadesResponse")]
        System.Threading.Tasks.Task<string> CargarUnidadesAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getCompradoresProveedor", ReplyAction="http://tempuri.org/IwcfProveedor/getCompradoresProveedorResponse")]
        string getCompradoresProveedor(string idproveedor);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getCompradoresProveedor", ReplyAction="http://tempuri.org/IwcfProveedor/getCompradoresProveedorResponse")]
        System.Threading.Tasks.Task<string> getCompradoresProveedorAsync(string idproveedor);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getCargarPaises", ReplyAction="http://tempuri.org/IwcfProveedor/getCargarPaisesResponse")]
        string getCargarPaises();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getCargarPaises", ReplyAction="http://tempuri.org/IwcfProveedor/getCargarPaisesResponse")]
        System.Threading.Tasks.Task<string> getCargarPaisesAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getMarcas", ReplyAction="http://tempuri.org/IwcfProveedor/getMarcasResponse")]
        string getMarcas();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getMarcas", ReplyAction="http://tempuri.org/IwcfProveedor/getMarcasResponse")]
        System.Threading.Tasks.Task<string> getMarcasAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getCondicionesAlmacenamiento", ReplyAction="http://tempuri.org/IwcfProveedor/getCondicionesAlmacenamientoResponse")]
        string getCondicionesAlmacenamiento();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getCondicionesAlmacenamiento", ReplyAction="http://tempuri.org/IwcfProveedor/getCondicionesAlmacenamientoResponse")]
        System.Threading.Tasks.Task<string> getCondicionesAlmacenamientoAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getCargarPresentacion", ReplyAction="http://tempuri.org/IwcfProveedor/getCargarPresentacionResponse")]
        string getCargarPresentacion();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getCargarPresentacion", ReplyAction="http://tempuri.org/IwcfProveedor/getCargarPresentacionResponse")]
        System.Threading.Tasks.Task<string> getCargarPresentacionAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getCargarConcentraciones", ReplyAction="http://tempuri.org/IwcfProveedor/getCargarConcentracionesResponse")]
        string getCargarConcentraciones();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getCargarConcentraciones", ReplyAction="http://tempuri.org/IwcfProveedor/getCargarConcentracionesResponse")]
        System.Threading.Tasks.Task<string> getCargarConcentracionesAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getCargarSolicitud", ReplyAction="http://tempuri.org/IwcfProveedor/getCargarSolicitudResponse")]
        string getCargarSolicitud(string solicitud);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getCargarSolicitud", ReplyAction="http://tempuri.org/IwcfProveedor/getCargarSolicitudResponse")]
        System.Threading.Tasks.Task<string> getCargarSolicitudAsync(string solicitud);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getMaxSolicitud", ReplyAction="http://tempuri.org/IwcfProveedor/getMaxSolicitudResponse")]
        string getMaxSolicitud();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getMaxSolicitud", ReplyAction="http://tempuri.org/IwcfProveedor/getMaxSolicitudResponse")]
        System.Threading.Tasks.Task<string> getMaxSolicitudAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getVerificarSolicitud", ReplyAction="http://tempuri.org/IwcfProveedor/getVerificarSolicitudResponse")]
        string getVerificarSolicitud(string producto, bool x);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getVerificarSolicitud", ReplyAction="http://tempuri.org/IwcfProveedor/getVerificarSolicitudResponse")]
        System.Threading.Tasks.Task<string> getVerificarSolicitudAsync(string producto, bool x);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getGuardarPoducto", ReplyAction="http://tempuri.org/IwcfProveedor/getGuardarPoductoResponse")]
        string getGuardarPoducto(Entidades.tbl_SolicitudArticulos soli);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getGuardarPoducto", ReplyAction="http://tempuri.org/IwcfProveedor/getGuardarPoductoResponse")]
        System.Threading.Tasks.Task<string> getGuardarPoductoAsync(Entidades.tbl_SolicitudArticulos soli);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getGuardarPoductoMasivo", ReplyAction="http://tempuri.org/IwcfProveedor/getGuardarPoductoMasivoResponse")]
        string getGuardarPoductoMasivo(Entidades.tbl_SolicitudArticulos[] soli);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getGuardarPoductoMasivo", ReplyAction="http://tempuri.org/IwcfProveedor/getGuardarPoductoMasivoResponse")]
        System.Threading.Tasks.Task<string> getGuardarPoductoMasivoAsync(Entidades.tbl_SolicitudArticulos[] soli);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getUpdatePoducto", ReplyAction="http://tempuri.org/IwcfProveedor/getUpdatePoductoResponse")]
        string getUpdatePoducto(Entidades.tbl_SolicitudArticulos soli, Entidades.BaseProveedores.tbl_SolicitudCodigoBarras[] barras);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getUpdatePoducto", ReplyAction="http://tempuri.org/IwcfProveedor/getUpdatePoductoResponse")]
        System.Threading.Tasks.Task<string> getUpdatePoductoAsync(Entidades.tbl_SolicitudArticulos soli, Entidades.BaseProveedores.tbl_SolicitudCodigoBarras[] barras);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getUpdatePoducto2", ReplyAction="http://tempuri.org/IwcfProveedor/getUpdatePoducto2Response")]
        string getUpdatePoducto2(Entidades.tbl_SolicitudArticulos soli, Entidades.BaseProveedores.tbl_SolicitudCodigoBarras[] barras, Entidades.BaseProveedores.tbl_OtraConcentracion[] concentracion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getUpdatePoducto2", ReplyAction="http://tempuri.org/IwcfProveedor/getUpdatePoducto2Response")]
        System.Threading.Tasks.Task<string> getUpdatePoducto2Async(Entidades.tbl_SolicitudArticulos soli, Entidades.BaseProveedores.tbl_SolicitudCodigoBarras[] barras, Entidades.BaseProveedores.tbl_OtraConcentracion[] concentracion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getCompania", ReplyAction="http://tempuri.org/IwcfProveedor/getCompaniaResponse")]
        Entidades.Companias getCompania(string codigo_compania);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getCompania", ReplyAction="http://tempuri.org/IwcfProveedor/getCompaniaResponse")]
        System.Threading.Tasks.Task<Entidades.Companias> getCompaniaAsync(string codigo_compania);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getParametrizadoCodRetencionPorcentaje", ReplyAction="http://tempuri.org/IwcfProveedor/getParametrizadoCodRetencionPorcentajeRespo" +
            "nse")]
        string getParametrizadoCodRetencionPorcentaje();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getParametrizadoCodRetencionPorcentaje", ReplyAction="http://tempuri.org/IwcfProveedor/getParametrizadoCodRetencionPorcentajeRespo" +
            "nse")]
        System.Threading.Tasks.Task<string> getParametrizadoCodRetencionPorcentajeAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/GetAllTbl_TipoUnidadMedida", ReplyAction="http://tempuri.org/IwcfProveedor/GetAllTbl_TipoUnidadMedidaResponse")]
        string GetAllTbl_TipoUnidadMedida();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/GetAllTbl_TipoUnidadMedida", ReplyAction="http://tempuri.org/IwcfProveedor/GetAllTbl_TipoUnidadMedidaResponse")]
        System.Threading.Tasks.Task<string> GetAllTbl_TipoUnidadMedidaAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/GetAllTbl_TipoEmbalajePrimario", ReplyAction="http://tempuri.org/IwcfProveedor/GetAllTbl_TipoEmbalajePrimarioResponse")]
        string GetAllTbl_TipoEmbalajePrimario();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/GetAllTbl_TipoEmbalajePrimario", ReplyAction="http://tempuri.org/IwcfProveedor/GetAllTbl_TipoEmbalajePrimarioResponse")]
        System.Threading.Tasks.Task<string> GetAllTbl_TipoEmbalajePrimarioAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/GetAllTbl_TipoEmbalajeSecundario", ReplyAction="http://tempuri.org/IwcfProveedor/GetAllTbl_TipoEmbalajeSecundarioResponse")]
        string GetAllTbl_TipoEmbalajeSecundario();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/GetAllTbl_TipoEmbalajeSecundario", ReplyAction="http://tempuri.org/IwcfProveedor/GetAllTbl_TipoEmbalajeSecundarioResponse")]
        System.Threading.Tasks.Task<string> GetAllTbl_TipoEmbalajeSecundarioAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/GetTbl_TipoUnidadMedida", ReplyAction="http://tempuri.org/IwcfProveedor/GetTbl_TipoUnidadMedidaResponse")]
        string GetTbl_TipoUnidadMedida(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/GetTbl_TipoUnidadMedida", ReplyAction="http://tempuri.org/IwcfProveedor/GetTbl_TipoUnidadMedidaResponse")]
        System.Threading.Tasks.Task<string> GetTbl_TipoUnidadMedidaAsync(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/GetTbl_TipoEmbalajePrimario", ReplyAction="http://tempuri.org/IwcfProveedor/GetTbl_TipoEmbalajePrimarioResponse")]
        string GetTbl_TipoEmbalajePrimario(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/GetTbl_TipoEmbalajePrimario", ReplyAction="http://tempuri.org/IwcfProveedor/GetTbl_TipoEmbalajePrimarioResponse")]
        System.Threading.Tasks.Task<string> GetTbl_TipoEmbalajePrimarioAsync(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/GetTbl_TipoEmbalajeSecundario", ReplyAction="http://tempuri.org/IwcfProveedor/GetTbl_TipoEmbalajeSecundarioResponse")]
        string GetTbl_TipoEmbalajeSecundario(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/GetTbl_TipoEmbalajeSecundario", ReplyAction="http://tempuri.org/IwcfProveedor/GetTbl_TipoEmbalajeSecundarioResponse")]
        System.Threading.Tasks.Task<string> GetTbl_TipoEmbalajeSecundarioAsync(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/UpdateTbl_TipoUnidadMedida", ReplyAction="http://tempuri.org/IwcfProveedor/UpdateTbl_TipoUnidadMedidaResponse")]
        string UpdateTbl_TipoUnidadMedida(Entidades.tbl_TipoUnidadMedida obj);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/UpdateTbl_TipoUnidadMedida", ReplyAction="http://tempuri.org/IwcfProveedor/UpdateTbl_TipoUnidadMedidaResponse")]
        System.Threading.Tasks.Task<string> UpdateTbl_TipoUnidadMedidaAsync(Entidades.tbl_TipoUnidadMedida obj);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/UpdateTbl_TipoEmbalajePrimario", ReplyAction="http://tempuri.org/IwcfProveedor/UpdateTbl_TipoEmbalajePrimarioResponse")]
        string UpdateTbl_TipoEmbalajePrimario(Entidades.tbl_TipoEmbalajePrimario obj);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/UpdateTbl_TipoEmbalajePrimario", ReplyAction="http://tempuri.org/IwcfProveedor/UpdateTbl_TipoEmbalajePrimarioResponse")]
        System.Threading.Tasks.Task<string> UpdateTbl_TipoEmbalajePrimarioAsync(Entidades.tbl_TipoEmbalajePrimario obj);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/UpdateTbl_TipoEmbalajeSecundario", ReplyAction="http://tempuri.org/IwcfProveedor/UpdateTbl_TipoEmbalajeSecundarioResponse")]
        string UpdateTbl_TipoEmbalajeSecundario(Entidades.tbl_TipoEmbalajeSecundario obj);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/UpdateTbl_TipoEmbalajeSecundario", ReplyAction="http://tempuri.org/IwcfProveedor/UpdateTbl_TipoEmbalajeSecundarioResponse")]
        System.Threading.Tasks.Task<string> UpdateTbl_TipoEmbalajeSecundarioAsync(Entidades.tbl_TipoEmbalajeSecundario obj);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/CreateTbl_TipoUnidadMedida", ReplyAction="http://tempuri.org/IwcfProveedor/CreateTbl_TipoUnidadMedidaResponse")]
        string CreateTbl_TipoUnidadMedida(Entidades.tbl_TipoUnidadMedida obj);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/CreateTbl_TipoUnidadMedida", ReplyAction="http://tempuri.org/IwcfProveedor/CreateTbl_TipoUnidadMedidaResponse")]
        System.Threading.Tasks.Task<string> CreateTbl_TipoUnidadMedidaAsync(Entidades.tbl_TipoUnidadMedida obj);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/CreateTbl_TipoEmbalajePrimario", ReplyAction="http://tempuri.org/IwcfProveedor/CreateTbl_TipoEmbalajePrimarioResponse")]
        string CreateTbl_TipoEmbalajePrimario(Entidades.tbl_TipoEmbalajePrimario obj);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/CreateTbl_TipoEmbalajePrimario", ReplyAction="http://tempuri.org/IwcfProveedor/CreateTbl_TipoEmbalajePrimarioResponse")]
        System.Threading.Tasks.Task<string> CreateTbl_TipoEmbalajePrimarioAsync(Entidades.tbl_TipoEmbalajePrimario obj);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/CreateTbl_TipoEmbalajeSecundario", ReplyAction="http://tempuri.org/IwcfProveedor/CreateTbl_TipoEmbalajeSecundarioResponse")]
        string CreateTbl_TipoEmbalajeSecundario(Entidades.tbl_TipoEmbalajeSecundario obj);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/CreateTbl_TipoEmbalajeSecundario", ReplyAction="http://tempuri.org/IwcfProveedor/CreateTbl_TipoEmbalajeSecundarioResponse")]
        System.Threading.Tasks.Task<string> CreateTbl_TipoEmbalajeSecundarioAsync(Entidades.tbl_TipoEmbalajeSecundario obj);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/ActualizarRetencionFactura", ReplyAction="http://tempuri.org/IwcfProveedor/ActualizarRetencionFacturaResponse")]
        string ActualizarRetencionFactura(string factura);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/ActualizarRetencionFactura", ReplyAction="http://tempuri.org/IwcfProveedor/ActualizarRetencionFacturaResponse")]
        System.Threading.Tasks.Task<string> ActualizarRetencionFacturaAsync(string factura);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/EliminarFacturaPortal", ReplyAction="http://tempuri.org/IwcfProveedor/EliminarFacturaPortalResponse")]
        string EliminarFacturaPortal(string numero_orden_compra, string numfactura, string ruc, string tipo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/EliminarFacturaPortal", ReplyAction="http://tempuri.org/IwcfProveedor/EliminarFacturaPortalResponse")]
        System.Threading.Tasks.Task<string> EliminarFacturaPortalAsync(string numero_orden_compra, string numfactura, string ruc, string tipo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getArticuloPorCodigo", ReplyAction="http://tempuri.org/IwcfProveedor/getArticuloPorCodigoResponse")]
        string[] getArticuloPorCodigo(string codigo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getArticuloPorCodigo", ReplyAction="http://tempuri.org/IwcfProveedor/getArticuloPorCodigoResponse")]
        System.Threading.Tasks.Task<string[]> getArticuloPorCodigoAsync(string codigo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getEstadosAdministradorSolicitudArticulo", ReplyAction="http://tempuri.org/IwcfProveedor/getEstadosAdministradorSolicitudArticuloResponse" +
            "")]
        Entidades.Combo[] getEstadosAdministradorSolicitudArticulo();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getEstadosAdministradorSolicitudArticulo", ReplyAction="http://tempuri.org/IwcfProveedor/getEstadosAdministradorSolicitudArticuloResponse" +
            "")]
        System.Threading.Tasks.Task<Entidades.Combo[]> getEstadosAdministradorSolicitudArticuloAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getNombreCompradorSolicitudArticulo", ReplyAction="http://tempuri.org/IwcfProveedor/getNombreCompradorSolicitudArticuloResponse" +
            "")]
        Entidades.Combo[] getNombreCompradorSolicitudArticulo();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getNombreCompradorSolicitudArticulo", ReplyAction="http://tempuri.org/IwcfProveedor/getNombreCompradorSolicitudArticuloResponse" +
            "")]
        System.Threading.Tasks.Task<Entidades.Combo[]> getNombreCompradorSolicitudArticuloAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getPaqueteOrdenCompra", ReplyAction="http://tempuri.org/IwcfProveedor/getPaqueteOrdenCompraResponse")]
        byte[] getPaqueteOrdenCompra(string ordenes_compra, bool ext_pdf, bool ext_txt, bool ext_excel);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getPaqueteOrdenCompra", ReplyAction="http://tempuri.org/IwcfProveedor/getPaqueteOrdenCompraResponse")]
        System.Threading.Tasks.Task<byte[]> getPaqueteOrdenCompraAsync(string ordenes_compra, bool ext_pdf, bool ext_txt, bool ext_excel);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getArchivoLote", ReplyAction="http://tempuri.org/IwcfProveedor/getArchivoLoteResponse")]
        byte[] getArchivoLote(string ruc, string num_orden_compra, string num_factura);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getArchivoLote", ReplyAction="http://tempuri.org/IwcfProveedor/getArchivoLoteResponse")]
        System.Threading.Tasks.Task<byte[]> getArchivoLoteAsync(string ruc, string num_orden_compra, string num_factura);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getCodSolBarras", ReplyAction="http://tempuri.org/IwcfProveedor/getCodSolBarrasResponse")]
        Entidades.BaseProveedores.tbl_SolicitudCodigoBarras[] getCodSolBarras(string sca_ean13);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getCodSolBarras", ReplyAction="http://tempuri.org/IwcfProveedor/getCodSolBarrasResponse")]
        System.Threading.Tasks.Task<Entidades.BaseProveedores.tbl_SolicitudCodigoBarras[]> getCodSolBarrasAsync(string sca_ean13);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/loadCodigoBarra", ReplyAction="http://tempuri.org/IwcfProveedor/loadCodigoBarraResponse")]
        Entidades.BaseProveedores.tbl_SolicitudCodigoBarras[] loadCodigoBarra(string id_solicitud);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/loadCodigoBarra", ReplyAction="http://tempuri.org/IwcfProveedor/loadCodigoBarraResponse")]
        System.Threading.Tasks.Task<Entidades.BaseProveedores.tbl_SolicitudCodigoBarras[]> loadCodigoBarraAsync(string id_solicitud);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/loadOtraConcentracion", ReplyAction="http://tempuri.org/IwcfProveedor/loadOtraConcentracionResponse")]
        Entidades.BaseProveedores.tbl_OtraConcentracion[] loadOtraConcentracion(string id_solicitud);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/loadOtraConcentracion", ReplyAction="http://tempuri.org/IwcfProveedor/loadOtraConcentracionResponse")]
        System.Threading.Tasks.Task<Entidades.BaseProveedores.tbl_OtraConcentracion[]> loadOtraConcentracionAsync(string id_solicitud);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getParametrizadoCodRetencionByID", ReplyAction="http://tempuri.org/IwcfProveedor/getParametrizadoCodRetencionByIDResponse")]
        string getParametrizadoCodRetencionByID(string codigo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getParametrizadoCodRetencionByID", ReplyAction="http://tempuri.org/IwcfProveedor/getParametrizadoCodRetencionByIDResponse")]
        System.Threading.Tasks.Task<string> getParametrizadoCodRetencionByIDAsync(string codigo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/guardarLogParamaetrizacionRetencion", ReplyAction="http://tempuri.org/IwcfProveedor/guardarLogParamaetrizacionRetencionRespo" +
            "nse")]
        void guardarLogParamaetrizacionRetencion(Entidades.tbl_log_ParametrizadoCodRetencion p);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/guardarLogParamaetrizacionRetencion", ReplyAction="http://tempuri.org/IwcfProveedor/guardarLogParamaetrizacionRetencionRespo" +
            "nse")]
        System.Threading.Tasks.Task guardarLogParamaetrizacionRetencionAsync(Entidades.tbl_log_ParametrizadoCodRetencion p);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/GetFacturaDetallesLotes", ReplyAction="http://tempuri.org/IwcfProveedor/GetFacturaDetallesLotesResponse")]
        string GetFacturaDetallesLotes(string ruc, string nroFactura);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/GetFacturaDetallesLotes", ReplyAction="http://tempuri.org/IwcfProveedor/GetFacturaDetallesLotesResponse")]
        System.Threading.Tasks.Task<string> GetFacturaDetallesLotesAsync(string ruc, string nroFactura);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/GetAtributosProveedor", ReplyAction="http://tempuri.org/IwcfProveedor/GetAtributosProveedorResponse")]
        string GetAtributosProveedor(string ruc);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/GetAtributosProveedor", ReplyAction="http://tempuri.org/IwcfProveedor/GetAtributosProveedorResponse")]
        System.Threading.Tasks.Task<string> GetAtributosProveedorAsync(string ruc);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/actualizarProveedor", ReplyAction="http://tempuri.org/IwcfProveedor/actualizarProveedorResponse")]
        void actualizarProveedor(Entidades.Proveedor p);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/actualizarProveedor", ReplyAction="http://tempuri.org/IwcfProveedor/actualizarProveedorResponse")]
        System.Threading.Tasks.Task actualizarProveedorAsync(Entidades.Proveedor p);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getProveedorById", ReplyAction="http://tempuri.org/IwcfProveedor/getProveedorByIdResponse")]
        string getProveedorById(string numero_idproveedor);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getProveedorById", ReplyAction="http://tempuri.org/IwcfProveedor/getProveedorByIdResponse")]
        System.Threading.Tasks.Task<string> getProveedorByIdAsync(string numero_idproveedor);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getParametrizadoCodRetencion", ReplyAction="http://tempuri.org/IwcfProveedor/getParametrizadoCodRetencionResponse")]
        string getParametrizadoCodRetencion();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getParametrizadoCodRetencion", ReplyAction="http://tempuri.org/IwcfProveedor/getParametrizadoCodRetencionResponse")]
        System.Threading.Tasks.Task<string> getParametrizadoCodRetencionAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/actualizarParamaetrizacionRetencion", ReplyAction="http://tempuri.org/IwcfProveedor/actualizarParamaetrizacionRetencionRespons" +
            "e")]
        void actualizarParamaetrizacionRetencion(Entidades.tbl_ParametrizadoCodRetencion p, string codigo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/actualizarParamaetrizacionRetencion", ReplyAction="http://tempuri.org/IwcfProveedor/actualizarParamaetrizacionRetencionRespons" +
            "e")]
        System.Threading.Tasks.Task actualizarParamaetrizacionRetencionAsync(Entidades.tbl_ParametrizadoCodRetencion p, string codigo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/guardarParamaetrizacionRetencion", ReplyAction="http://tempuri.org/IwcfProveedor/guardarParamaetrizacionRetencionResponse")]
        void guardarParamaetrizacionRetencion(Entidades.tbl_ParametrizadoCodRetencion p);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/guardarParamaetrizacionRetencion", ReplyAction="http://tempuri.org/IwcfProveedor/guardarParamaetrizacionRetencionResponse")]
        System.Threading.Tasks.Task guardarParamaetrizacionRetencionAsync(Entidades.tbl_ParametrizadoCodRetencion p);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getMotivosRetencionesByTipo", ReplyAction="http://tempuri.org/IwcfProveedor/getMotivosRetencionesByTipoResponse")]
        string getMotivosRetencionesByTipo(string tipo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getMotivosRetencionesByTipo", ReplyAction="http://tempuri.org/IwcfProveedor/getMotivosRetencionesByTipoResponse")]
        System.Threading.Tasks.Task<string> getMotivosRetencionesByTipoAsync(string tipo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getMarcasByDescripcion", ReplyAction="http://tempuri.org/IwcfProveedor/getMarcasByDescripcionResponse")]
        string getMarcasByDescripcion(string descripcion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getMarcasByDescripcion", ReplyAction="http://tempuri.org/IwcfProveedor/getMarcasByDescripcionResponse")]
        System.Threading.Tasks.Task<string> getMarcasByDescripcionAsync(string descripcion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getClasificacionAtcByTipoYAbreviatura", ReplyAction="http://tempuri.org/IwcfProveedor/getClasificacionAtcByTipoYAbreviaturaRespon" +
            "se")]
        string getClasificacionAtcByTipoYAbreviatura(string clasificacion, string abreviatura);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getClasificacionAtcByTipoYAbreviatura", ReplyAction="http://tempuri.org/IwcfProveedor/getClasificacionAtcByTipoYAbreviaturaRespon" +
            "se")]
        System.Threading.Tasks.Task<string> getClasificacionAtcByTipoYAbreviaturaAsync(string clasificacion, string abreviatura);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/crearClasificacion", ReplyAction="http://tempuri.org/IwcfProveedor/crearClasificacionResponse")]
        void crearClasificacion(Entidades.tbl_ClasificacionAtc cla);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/crearClasificacion", ReplyAction="http://tempuri.org/IwcfProveedor/crearClasificacionResponse")]
        System.Threading.Tasks.Task crearClasificacionAsync(Entidades.tbl_ClasificacionAtc cla);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/saveParametrizado", ReplyAction="http://tempuri.org/IwcfProveedor/saveParametrizadoResponse")]
        void saveParametrizado(Entidades.tbl_ParametrizadoTipoProducto ptp);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/saveParametrizado", ReplyAction="http://tempuri.org/IwcfProveedor/saveParametrizadoResponse")]
        System.Threading.Tasks.Task saveParametrizadoAsync(Entidades.tbl_ParametrizadoTipoProducto ptp);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/updateParametrizado", ReplyAction="http://tempuri.org/IwcfProveedor/updateParametrizadoResponse")]
        void updateParametrizado(Entidades.tbl_ParametrizadoTipoProducto ptp);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/updateParametrizado", ReplyAction="http://tempuri.org/IwcfProveedor/updateParametrizadoResponse")]
        System.Threading.Tasks.Task updateParametrizadoAsync(Entidades.tbl_ParametrizadoTipoProducto ptp);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getParametrizadoById", ReplyAction="http://tempuri.org/IwcfProveedor/getParametrizadoByIdResponse")]
        string getParametrizadoById(int tipoProducto, int idDocumento);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getParametrizadoById", ReplyAction="http://tempuri.org/IwcfProveedor/getParametrizadoByIdResponse")]
        System.Threading.Tasks.Task<string> getParametrizadoByIdAsync(int tipoProducto, int idDocumento);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getParametrizado", ReplyAction="http://tempuri.org/IwcfProveedor/getParametrizadoResponse")]
        string getParametrizado(int tipoProducto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getParametrizado", ReplyAction="http://tempuri.org/IwcfProveedor/getParametrizadoResponse")]
        System.Threading.Tasks.Task<string> getParametrizadoAsync(int tipoProducto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getPaises", ReplyAction="http://tempuri.org/IwcfProveedor/getPaisesResponse")]
        string getPaises();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getPaises", ReplyAction="http://tempuri.org/IwcfProveedor/getPaisesResponse")]
        System.Threading.Tasks.Task<string> getPaisesAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getDatosEmpleadoPorCedula", ReplyAction="http://tempuri.org/IwcfProveedor/getDatosEmpleadoPorCedulaResponse")]
        string getDatosEmpleadoPorCedula(string idcomprador);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getDatosEmpleadoPorCedula", ReplyAction="http://tempuri.org/IwcfProveedor/getDatosEmpleadoPorCedulaResponse")]
        System.Threading.Tasks.Task<string> getDatosEmpleadoPorCedulaAsync(string idcomprador);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/validacionCargaMasivaSolicitud", ReplyAction="http://tempuri.org/IwcfProveedor/validacionCargaMasivaSolicitudResponse" +
            "")]
        string validacionCargaMasivaSolicitud(string path, int maxIdSolicitud, Entidades.tbl_UsuarioProveedorComprador upc);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/validacionCargaMasivaSolicitud", ReplyAction="http://tempuri.org/IwcfProveedor/validacionCargaMasivaSolicitudResponse" +
            "")]
        System.Threading.Tasks.Task<string> validacionCargaMasivaSolicitudAsync(string path, int maxIdSolicitud, Entidades.tbl_UsuarioProveedorComprador upc);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getLaboratorioPorProveedor", ReplyAction="http://tempuri.org/IwcfProveedor/getLaboratorioPorProveedorResponse")]
        Entidades.Combo[] getLaboratorioPorProveedor(string ruc);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getLaboratorioPorProveedor", ReplyAction="http://tempuri.org/IwcfProveedor/getLaboratorioPorProveedorResponse")]
        System.Threading.Tasks.Task<Entidades.Combo[]> getLaboratorioPorProveedorAsync(string ruc);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getVta_CreacionProductosByRucAndClase", ReplyAction="http://tempuri.org/IwcfProveedor/getVta_CreacionProductosByRucAndClaseResponse" +
            "")]
        string getVta_CreacionProductosByRucAndClase(string ruc, bool cargaInicial);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getVta_CreacionProductosByRucAndClase", ReplyAction="http://tempuri.org/IwcfProveedor/getVta_CreacionProductosByRucAndClaseResponse" +
            "")]
        System.Threading.Tasks.Task<string> getVta_CreacionProductosByRucAndClaseAsync(string ruc, bool cargaInicial);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/eliminarDocumentoSolicitud", ReplyAction="http://tempuri.org/IwcfProveedor/eliminarDocumentoSolicitudResponse")]
        string eliminarDocumentoSolicitud(Entidades.tbl_DocumentosSolicitudArticulos doc);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/eliminarDocumentoSolicitud", ReplyAction="http://tempuri.org/IwcfProveedor/eliminarDocumentoSolicitudResponse")]
        System.Threading.Tasks.Task<string> eliminarDocumentoSolicitudAsync(Entidades.tbl_DocumentosSolicitudArticulos doc);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getDocumentosSolicitudes", ReplyAction="http://tempuri.org/IwcfProveedor/getDocumentosSolicitudesResponse")]
        string getDocumentosSolicitudes(string idsolicitud, string tipoArhivo, string modulo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getDocumentosSolicitudes", ReplyAction="http://tempuri.org/IwcfProveedor/getDocumentosSolicitudesResponse")]
        System.Threading.Tasks.Task<string> getDocumentosSolicitudesAsync(string idsolicitud, string tipoArhivo, string modulo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getDocumentosSolicitudesAndTipo", ReplyAction="http://tempuri.org/IwcfProveedor/getDocumentosSolicitudesAndTipoResponse")]
        string getDocumentosSolicitudesAndTipo(string idsolicitud, string tipoArhivo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getDocumentosSolicitudesAndTipo", ReplyAction="http://tempuri.org/IwcfProveedor/getDocumentosSolicitudesAndTipoResponse")]
        System.Threading.Tasks.Task<string> getDocumentosSolicitudesAndTipoAsync(string idsolicitud, string tipoArhivo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getDocumentosSolicitudByID", ReplyAction="http://tempuri.org/IwcfProveedor/getDocumentosSolicitudByIDResponse")]
        string getDocumentosSolicitudByID(string iddocumento, string condicion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getDocumentosSolicitudByID", ReplyAction="http://tempuri.org/IwcfProveedor/getDocumentosSolicitudByIDResponse")]
        System.Threading.Tasks.Task<string> getDocumentosSolicitudByIDAsync(string iddocumento, string condicion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/GuardarDocumentosSolicitudArticulo", ReplyAction="http://tempuri.org/IwcfProveedor/GuardarDocumentosSolicitudArticuloResponse" +
            "")]
        string GuardarDocumentosSolicitudArticulo(Entidades.tbl_DocumentosSolicitudArticulos documento);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/GuardarDocumentosSolicitudArticulo", ReplyAction="http://tempuri.org/IwcfProveedor/GuardarDocumentosSolicitudArticuloResponse" +
            "")]
        System.Threading.Tasks.Task<string> GuardarDocumentosSolicitudArticuloAsync(Entidades.tbl_DocumentosSolicitudArticulos documento);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/EliminarDocumentosSolicitudArticulo", ReplyAction="http://tempuri.org/IwcfProveedor/EliminarDocumentosSolicitudArticuloResponse" +
            "")]
        string EliminarDocumentosSolicitudArticulo(string idsolicitud);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/EliminarDocumentosSolicitudArticulo", ReplyAction="http://tempuri.org/IwcfProveedor/EliminarDocumentosSolicitudArticuloResponse" +
            "")]
        System.Threading.Tasks.Task<string> EliminarDocumentosSolicitudArticuloAsync(string idsolicitud);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/ProcesarFacturas", ReplyAction="http://tempuri.org/IwcfProveedor/ProcesarFacturasResponse")]
        string ProcesarFacturas(string numero_idproveedor, string xmlfactura, string numeros_ordencompra, bool esfacturaxml);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/ProcesarFacturas", ReplyAction="http://tempuri.org/IwcfProveedor/ProcesarFacturasResponse")]
        System.Threading.Tasks.Task<string> ProcesarFacturasAsync(string numero_idproveedor, string xmlfactura, string numeros_ordencompra, bool esfacturaxml);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/Retornar_controlR", ReplyAction="http://tempuri.org/IwcfProveedor/Retornar_controlRResponse")]
        string Retornar_controlR(Entidades.DetalleCuadre item, string codigo_local);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/Retornar_controlR", ReplyAction="http://tempuri.org/IwcfProveedor/Retornar_controlRResponse")]
        System.Threading.Tasks.Task<string> Retornar_controlRAsync(Entidades.DetalleCuadre item, string codigo_local);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/BuscarOrdenesCompraPendientes", ReplyAction="http://tempuri.org/IwcfProveedor/BuscarOrdenesCompraPendientesResponse")]
        string BuscarOrdenesCompraPendientes(string numero_idproveedor);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/BuscarOrdenesCompraPendientes", ReplyAction="http://tempuri.org/IwcfProveedor/BuscarOrdenesCompraPendientesResponse")]
        System.Threading.Tasks.Task<string> BuscarOrdenesCompraPendientesAsync(string numero_idproveedor);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/ProcesarFacturaManual", ReplyAction="http://tempuri.org/IwcfProveedor/ProcesarFacturaManualResponse")]
        string ProcesarFacturaManual(string jsonFactura, string numeros_ordencompra);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/ProcesarFacturaManual", ReplyAction="http://tempuri.org/IwcfProveedor/ProcesarFacturaManualResponse")]
        System.Threading.Tasks.Task<string> ProcesarFacturaManualAsync(string jsonFactura, string numeros_ordencompra);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/IngresarAutorizacion", ReplyAction="http://tempuri.org/IwcfProveedor/IngresarAutorizacionResponse")]
        string IngresarAutorizacion(string rangoinicial, string rangofinal, string nrofactura, string serie_factura, string fechacaducidad, string nroautorizacion, string tipo_iddocumetno, string rucproveedor);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/IngresarAutorizacion", ReplyAction="http://tempuri.org/IwcfProveedor/IngresarAutorizacionResponse")]
        System.Threading.Tasks.Task<string> IngresarAutorizacionAsync(string rangoinicial, string rangofinal, string nrofactura, string serie_factura, string fechacaducidad, string nroautorizacion, string tipo_iddocumetno, string rucproveedor);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/LoguinProveedor", ReplyAction="http://tempuri.org/IwcfProveedor/LoguinProveedorResponse")]
        string LoguinProveedor(string usuario_ingreso, string pasword);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/LoguinProveedor", ReplyAction="http://tempuri.org/IwcfProveedor/LoguinProveedorResponse")]
        System.Threading.Tasks.Task<string> LoguinProveedorAsync(string usuario_ingreso, string pasword);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/GrabarFactura", ReplyAction="http://tempuri.org/IwcfProveedor/GrabarFacturaResponse")]
        string GrabarFactura(string jsonFactura, string listoc);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/GrabarFactura", ReplyAction="http://tempuri.org/IwcfProveedor/GrabarFacturaResponse")]
        System.Threading.Tasks.Task<string> GrabarFacturaAsync(string jsonFactura, string listoc);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/BuscarFacturas", ReplyAction="http://tempuri.org/IwcfProveedor/BuscarFacturasResponse")]
        string BuscarFacturas(string numero_idproveedor, string tipo_documento, string fecha_inicio, string fecha_fin, string numerodocumento);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/BuscarFacturas", ReplyAction="http://tempuri.org/IwcfProveedor/BuscarFacturasResponse")]
        System.Threading.Tasks.Task<string> BuscarFacturasAsync(string numero_idproveedor, string tipo_documento, string fecha_inicio, string fecha_fin, string numerodocumento);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/CambioContrasenia", ReplyAction="http://tempuri.org/IwcfProveedor/CambioContraseniaResponse")]
        string CambioContrasenia(string usuario, string rucproveedor, string clase, string contrasenia, string confirmacion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/CambioContrasenia", ReplyAction="http://tempuri.org/IwcfProveedor/CambioContraseniaResponse")]
        System.Threading.Tasks.Task<string> CambioContraseniaAsync(string usuario, string rucproveedor, string clase, string contrasenia, string confirmacion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/FacturasPendientesNotasCredito", ReplyAction="http://tempuri.org/IwcfProveedor/FacturasPendientesNotasCreditoResponse")]
        string FacturasPendientesNotasCredito(string numero_idproveedor);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/FacturasPendientesNotasCredito", ReplyAction="http://tempuri.org/IwcfProveedor/FacturasPendientesNotasCreditoResponse")]
        System.Threading.Tasks.Task<string> FacturasPendientesNotasCreditoAsync(string numero_idproveedor);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/ObtenerDetalle", ReplyAction="http://tempuri.org/IwcfProveedor/ObtenerDetalleResponse")]
        Entidades.DetalleCuadre[] ObtenerDetalle(string numero_orden);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/ObtenerDetalle", ReplyAction="http://tempuri.org/IwcfProveedor/ObtenerDetalleResponse")]
        System.Threading.Tasks.Task<Entidades.DetalleCuadre[]> ObtenerDetalleAsync(string numero_orden);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/BuscarOrdenesCompra", ReplyAction="http://tempuri.org/IwcfProveedor/BuscarOrdenesCompraResponse")]
        string BuscarOrdenesCompra(string fecha_desde, string fecha_hasta, string estado, string numeroorden, string ruc, string[] clase);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/BuscarOrdenesCompra", ReplyAction="http://tempuri.org/IwcfProveedor/BuscarOrdenesCompraResponse")]
        System.Threading.Tasks.Task<string> BuscarOrdenesCompraAsync(string fecha_desde, string fecha_hasta, string estado, string numeroorden, string ruc, string[] clase);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/setCargaMasivaLotes", ReplyAction="http://tempuri.org/IwcfProveedor/setCargaMasivaLotesResponse")]
        string setCargaMasivaLotes(string json, string ruc_proveedor, string usuario_proveedor);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/setCargaMasivaLotes", ReplyAction="http://tempuri.org/IwcfProveedor/setCargaMasivaLotesResponse")]
        System.Threading.Tasks.Task<string> setCargaMasivaLotesAsync(string json, string ruc_proveedor, string usuario_proveedor);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/setCerrarOrdenCompra", ReplyAction="http://tempuri.org/IwcfProveedor/setCerrarOrdenCompraResponse")]
        string setCerrarOrdenCompra(string[] ordenes_compra);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/setCerrarOrdenCompra", ReplyAction="http://tempuri.org/IwcfProveedor/setCerrarOrdenCompraResponse")]
        System.Threading.Tasks.Task<string> setCerrarOrdenCompraAsync(string[] ordenes_compra);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/setCambioEstadoOrdenesCompra", ReplyAction="http://tempuri.org/IwcfProveedor/setCambioEstadoOrdenesCompraResponse")]
        string setCambioEstadoOrdenesCompra(string[] num_orden_compra);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/setCambioEstadoOrdenesCompra", ReplyAction="http://tempuri.org/IwcfProveedor/setCambioEstadoOrdenesCompraResponse")]
        System.Threading.Tasks.Task<string> setCambioEstadoOrdenesCompraAsync(string[] num_orden_compra);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getOrdenCompraTXT", ReplyAction="http://tempuri.org/IwcfProveedor/getOrdenCompraTXTResponse")]
        byte[] getOrdenCompraTXT(string numero_orden_compra);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getOrdenCompraTXT", ReplyAction="http://tempuri.org/IwcfProveedor/getOrdenCompraTXTResponse")]
        System.Threading.Tasks.Task<byte[]> getOrdenCompraTXTAsync(string numero_orden_compra);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getOrdenCompraPDF", ReplyAction="http://tempuri.org/IwcfProveedor/getOrdenCompraPDFResponse")]
        byte[] getOrdenCompraPDF(string numero_orden_compra);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getOrdenCompraPDF", ReplyAction="http://tempuri.org/IwcfProveedor/getOrdenCompraPDFResponse")]
        System.Threading.Tasks.Task<byte[]> getOrdenCompraPDFAsync(string numero_orden_compra);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/obtenerArticuloUnidadesP", ReplyAction="http://tempuri.org/IwcfProveedor/obtenerArticuloUnidadesPResponse")]
        string obtenerArticuloUnidadesP(string tipo, string ruc, string clase, string codigo_barra, string descripcion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/obtenerArticuloUnidadesP", ReplyAction="http://tempuri.org/IwcfProveedor/obtenerArticuloUnidadesPResponse")]
        System.Threading.Tasks.Task<string> obtenerArticuloUnidadesPAsync(string tipo, string ruc, string clase, string codigo_barra, string descripcion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/ingresarArtUnidadProveedor", ReplyAction="http://tempuri.org/IwcfProveedor/ingresarArtUnidadProveedorResponse")]
        string ingresarArtUnidadProveedor(string tipo, string ruc, string codigo, string agrupa, int cantidad);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/ingresarArtUnidadProveedor", ReplyAction="http://tempuri.org/IwcfProveedor/ingresarArtUnidadProveedorResponse")]
        System.Threading.Tasks.Task<string> ingresarArtUnidadProveedorAsync(string tipo, string ruc, string codigo, string agrupa, int cantidad);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/setCargaMasivaGrupoArticulo", ReplyAction="http://tempuri.org/IwcfProveedor/setCargaMasivaGrupoArticuloResponse")]
        string setCargaMasivaGrupoArticulo(string json, string tipo_idproveedor, string numero_idproveedor);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/setCargaMasivaGrupoArticulo", ReplyAction="http://tempuri.org/IwcfProveedor/setCargaMasivaGrupoArticuloResponse")]
        System.Threading.Tasks.Task<string> setCargaMasivaGrupoArticuloAsync(string json, string tipo_idproveedor, string numero_idproveedor);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getArticulosProveedorLaboratorio", ReplyAction="http://tempuri.org/IwcfProveedor/getArticulosProveedorLaboratorioResponse")]
        System.Data.DataTable getArticulosProveedorLaboratorio(string id_proveedor, string clase);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getArticulosProveedorLaboratorio", ReplyAction="http://tempuri.org/IwcfProveedor/getArticulosProveedorLaboratorioResponse")]
        System.Threading.Tasks.Task<System.Data.DataTable> getArticulosProveedorLaboratorioAsync(string id_proveedor, string clase);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getDatosEmpleado", ReplyAction="http://tempuri.org/IwcfProveedor/getDatosEmpleadoResponse")]
        string getDatosEmpleado(string usuario);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getDatosEmpleado", ReplyAction="http://tempuri.org/IwcfProveedor/getDatosEmpleadoResponse")]
        System.Threading.Tasks.Task<string> getDatosEmpleadoAsync(string usuario);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/BuscarProveedorComprador", ReplyAction="http://tempuri.org/IwcfProveedor/BuscarProveedorCompradorResponse")]
        string BuscarProveedorComprador(string cadena, int opcion, string id_comprador);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/BuscarProveedorComprador", ReplyAction="http://tempuri.org/IwcfProveedor/BuscarProveedorCompradorResponse")]
        System.Threading.Tasks.Task<string> BuscarProveedorCompradorAsync(string cadena, int opcion, string id_comprador);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/BuscarProveedor", ReplyAction="http://tempuri.org/IwcfProveedor/BuscarProveedorResponse")]
        string BuscarProveedor(string cadena, int opcion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/BuscarProveedor", ReplyAction="http://tempuri.org/IwcfProveedor/BuscarProveedorResponse")]
        System.Threading.Tasks.Task<string> BuscarProveedorAsync(string cadena, int opcion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/ObtenerConveniosProveedor", ReplyAction="http://tempuri.org/IwcfProveedor/ObtenerConveniosProveedorResponse")]
        string ObtenerConveniosProveedor(string cadena);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/ObtenerConveniosProveedor", ReplyAction="http://tempuri.org/IwcfProveedor/ObtenerConveniosProveedorResponse")]
        System.Threading.Tasks.Task<string> ObtenerConveniosProveedorAsync(string cadena);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/ObtenerConveniosProveedorPrincipal", ReplyAction="http://tempuri.org/IwcfProveedor/ObtenerConveniosProveedorPrincipalResponse" +
            "")]
        string ObtenerConveniosProveedorPrincipal(string cadena);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/ObtenerConveniosProveedorPrincipal", ReplyAction="http://tempuri.org/IwcfProveedor/ObtenerConveniosProveedorPrincipalResponse" +
            "")]
        System.Threading.Tasks.Task<string> ObtenerConveniosProveedorPrincipalAsync(string cadena);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/IngresarUsuarioProveedorComprador", ReplyAction="http://tempuri.org/IwcfProveedor/IngresarUsuarioProveedorCompradorRespo" +
            "nse")]
        string IngresarUsuarioProveedorComprador(Entidades.tbl_UsuarioProveedorComprador usu);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/IngresarUsuarioProveedorComprador", ReplyAction="http://tempuri.org/IwcfProveedor/IngresarUsuarioProveedorCompradorRespo" +
            "nse")]
        System.Threading.Tasks.Task<string> IngresarUsuarioProveedorCompradorAsync(Entidades.tbl_UsuarioProveedorComprador usu);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getUsuariosProveedorComprador", ReplyAction="http://tempuri.org/IwcfProveedor/getUsuariosProveedorCompradorResponse")]
        string getUsuariosProveedorComprador(string id_comprador);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getUsuariosProveedorComprador", ReplyAction="http://tempuri.org/IwcfProveedor/getUsuariosProveedorCompradorResponse")]
        System.Threading.Tasks.Task<string> getUsuariosProveedorCompradorAsync(string id_comprador);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/EnviarCorreoProveedor", ReplyAction="http://tempuri.org/IwcfProveedor/EnviarCorreoProveedorResponse")]
        string EnviarCorreoProveedor(string nombre_prov, string usuario, string laboratorio, string pass, string correoComprador, string correoUsuario, string correoOculto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/EnviarCorreoProveedor", ReplyAction="http://tempuri.org/IwcfProveedor/EnviarCorreoProveedorResponse")]
        System.Threading.Tasks.Task<string> EnviarCorreoProveedorAsync(string nombre_prov, string usuario, string laboratorio, string pass, string correoComprador, string correoUsuario, string correoOculto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getUsuariosProveedorCompradorPorRucUsuario", ReplyAction="http://tempuri.org/IwcfProveedor/getUsuariosProveedorCompradorPorRucUsuarioRes" +
            "ponse")]
        string getUsuariosProveedorCompradorPorRucUsuario(string ruc, string usuario);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getUsuariosProveedorCompradorPorRucUsuario", ReplyAction="http://tempuri.org/IwcfProveedor/getUsuariosProveedorCompradorPorRucUsuarioRes" +
            "ponse")]
        System.Threading.Tasks.Task<string> getUsuariosProveedorCompradorPorRucUsuarioAsync(string ruc, string usuario);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/reestablecerContrasena", ReplyAction="http://tempuri.org/IwcfProveedor/reestablecerContrasenaResponse")]
        bool reestablecerContrasena(Entidades.tbl_UsuarioProveedorComprador upc);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/reestablecerContrasena", ReplyAction="http://tempuri.org/IwcfProveedor/reestablecerContrasenaResponse")]
        System.Threading.Tasks.Task<bool> reestablecerContrasenaAsync(Entidades.tbl_UsuarioProveedorComprador upc);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getUsuariosProveedorCompradorPorUsuario", ReplyAction="http://tempuri.org/IwcfProveedor/getUsuariosProveedorCompradorPorUsuarioResp" +
            "onse")]
        string getUsuariosProveedorCompradorPorUsuario(string usuario);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getUsuariosProveedorCompradorPorUsuario", ReplyAction="http://tempuri.org/IwcfProveedor/getUsuariosProveedorCompradorPorUsuarioResp" +
            "onse")]
        System.Threading.Tasks.Task<string> getUsuariosProveedorCompradorPorUsuarioAsync(string usuario);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/CambioPassword", ReplyAction="http://tempuri.org/IwcfProveedor/CambioPasswordResponse")]
        string CambioPassword(Entidades.tbl_UsuarioProveedorComprador upc);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/CambioPassword", ReplyAction="http://tempuri.org/IwcfProveedor/CambioPasswordResponse")]
        System.Threading.Tasks.Task<string> CambioPasswordAsync(Entidades.tbl_UsuarioProveedorComprador upc);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/validarEmail", ReplyAction="http://tempuri.org/IwcfProveedor/validarEmailResponse")]
        bool validarEmail(string email);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/validarEmail", ReplyAction="http://tempuri.org/IwcfProveedor/validarEmailResponse")]
        System.Threading.Tasks.Task<bool> validarEmailAsync(string email);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/updateUsuarioProveedorComprador", ReplyAction="http://tempuri.org/IwcfProveedor/updateUsuarioProveedorCompradorResponse")]
        string updateUsuarioProveedorComprador(Entidades.tbl_UsuarioProveedorComprador upc);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/updateUsuarioProveedorComprador", ReplyAction="http://tempuri.org/IwcfProveedor/updateUsuarioProveedorCompradorResponse")]
        System.Threading.Tasks.Task<string> updateUsuarioProveedorCompradorAsync(Entidades.tbl_UsuarioProveedorComprador upc);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/cargarProductos", ReplyAction="http://tempuri.org/IwcfProveedor/cargarProductosResponse")]
        string cargarProductos(bool activos);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/cargarProductos", ReplyAction="http://tempuri.org/IwcfProveedor/cargarProductosResponse")]
        System.Threading.Tasks.Task<string> cargarProductosAsync(bool activos);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/BuscarProductos", ReplyAction="http://tempuri.org/IwcfProveedor/BuscarProductosResponse")]
        string BuscarProductos(string producto, bool x);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/BuscarProductos", ReplyAction="http://tempuri.org/IwcfProveedor/BuscarProductosResponse")]
        System.Threading.Tasks.Task<string> BuscarProductosAsync(string producto, bool x);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/GuardarProductos", ReplyAction="http://tempuri.org/IwcfProveedor/GuardarProductosResponse")]
        string GuardarProductos(Entidades.tbl_TipoProducto producto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/GuardarProductos", ReplyAction="http://tempuri.org/IwcfProveedor/GuardarProductosResponse")]
        System.Threading.Tasks.Task<string> GuardarProductosAsync(Entidades.tbl_TipoProducto producto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/UpdateProductos", ReplyAction="http://tempuri.org/IwcfProveedor/UpdateProductosResponse")]
        string UpdateProductos(Entidades.tbl_TipoProducto producto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/UpdateProductos", ReplyAction="http://tempuri.org/IwcfProveedor/UpdateProductosResponse")]
        System.Threading.Tasks.Task<string> UpdateProductosAsync(Entidades.tbl_TipoProducto producto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getUsuariosProveedorCompradorPorIdProveedor", ReplyAction="http://tempuri.org/IwcfProveedor/getUsuariosProveedorCompradorPorIdProveedorRe" +
            "sponse")]
        string getUsuariosProveedorCompradorPorIdProveedor(string idProveedor);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getUsuariosProveedorCompradorPorIdProveedor", ReplyAction="http://tempuri.org/IwcfProveedor/getUsuariosProveedorCompradorPorIdProveedorRe" +
            "sponse")]
        System.Threading.Tasks.Task<string> getUsuariosProveedorCompradorPorIdProveedorAsync(string idProveedor);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/cargarMedicinas", ReplyAction="http://tempuri.org/IwcfProveedor/cargarMedicinasResponse")]
        string cargarMedicinas(bool activos);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/cargarMedicinas", ReplyAction="http://tempuri.org/IwcfProveedor/cargarMedicinasResponse")]
        System.Threading.Tasks.Task<string> cargarMedicinasAsync(bool activos);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/BuscarMedicinas", ReplyAction="http://tempuri.org/IwcfProveedor/BuscarMedicinasResponse")]
        string BuscarMedicinas(string Medicina, bool x);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/BuscarMedicinas", ReplyAction="http://tempuri.org/IwcfProveedor/BuscarMedicinasResponse")]
        System.Threading.Tasks.Task<string> BuscarMedicinasAsync(string Medicina, bool x);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/GuardarMedicinas", ReplyAction="http://tempuri.org/IwcfProveedor/GuardarMedicinasResponse")]
        string GuardarMedicinas(Entidades.tbl_TipoMedicina Medicina);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/GuardarMedicinas", ReplyAction="http://tempuri.org/IwcfProveedor/GuardarMedicinasResponse")]
        System.Threading.Tasks.Task<string> GuardarMedicinasAsync(Entidades.tbl_TipoMedicina Medicina);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/UpdateMedicinas", ReplyAction="http://tempuri.org/IwcfProveedor/UpdateMedicinasResponse")]
        string UpdateMedicinas(Entidades.tbl_TipoMedicina Medicina);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/UpdateMedicinas", ReplyAction="http://tempuri.org/IwcfProveedor/UpdateMedicinasResponse")]
        System.Threading.Tasks.Task<string> UpdateMedicinasAsync(Entidades.tbl_TipoMedicina Medicina);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/cargarDocumentos", ReplyAction="http://tempuri.org/IwcfProveedor/cargarDocumentosResponse")]
        string cargarDocumentos(bool activos, string tipo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/cargarDocumentos", ReplyAction="http://tempuri.org/IwcfProveedor/cargarDocumentosResponse")]
        System.Threading.Tasks.Task<string> cargarDocumentosAsync(bool activos, string tipo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/BuscarDocumentos", ReplyAction="http://tempuri.org/IwcfProveedor/BuscarDocumentosResponse")]
        string BuscarDocumentos(string Documento, bool x);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/BuscarDocumentos", ReplyAction="http://tempuri.org/IwcfProveedor/BuscarDocumentosResponse")]
        System.Threading.Tasks.Task<string> BuscarDocumentosAsync(string Documento, bool x);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/GuardarDocumentos", ReplyAction="http://tempuri.org/IwcfProveedor/GuardarDocumentosResponse")]
        string GuardarDocumentos(Entidades.tbl_TipoDocumento Documento);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/GuardarDocumentos", ReplyAction="http://tempuri.org/IwcfProveedor/GuardarDocumentosResponse")]
        System.Threading.Tasks.Task<string> GuardarDocumentosAsync(Entidades.tbl_TipoDocumento Documento);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/UpdateDocumentos", ReplyAction="http://tempuri.org/IwcfProveedor/UpdateDocumentosResponse")]
        string UpdateDocumentos(Entidades.tbl_TipoDocumento Documento);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/UpdateDocumentos", ReplyAction="http://tempuri.org/IwcfProveedor/UpdateDocumentosResponse")]
        System.Threading.Tasks.Task<string> UpdateDocumentosAsync(Entidades.tbl_TipoDocumento Documento);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getUsuariosPortalProveedoresNoAdministrativoPorIdProvCl" +
            "ase", ReplyAction="http://tempuri.org/IwcfProveedor/getUsuariosPortalProveedoresNoAdministrativoPorIdProv" +
            "ClaseResponse")]
        string getUsuariosPortalProveedoresNoAdministrativoPorIdProvClase(string idProveedor, string clase);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getUsuariosPortalProveedoresNoAdministrativoPorIdProvCl" +
            "ase", ReplyAction="http://tempuri.org/IwcfProveedor/getUsuariosPortalProveedoresNoAdministrativoPorIdProv" +
            "ClaseResponse")]
        System.Threading.Tasks.Task<string> getUsuariosPortalProveedoresNoAdministrativoPorIdProvClaseAsync(string idProveedor, string clase);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getUsuariosPortalProveedoresNoAdministrativoPorId", ReplyAction="http://tempuri.org/IwcfProveedor/getUsuariosPortalProveedoresNoAdministrativoPorId" +
            "Response")]
        Entidades.vta_UsuariosPortalProveedoresNoAdministrativo getUsuariosPortalProveedoresNoAdministrativoPorId(int usrpc_id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getUsuariosPortalProveedoresNoAdministrativoPorId", ReplyAction="http://tempuri.org/IwcfProveedor/getUsuariosPortalProveedoresNoAdministrativoPorId" +
            "Response")]
        System.Threading.Tasks.Task<Entidades.vta_UsuariosPortalProveedoresNoAdministrativo> getUsuariosPortalProveedoresNoAdministrativoPorIdAsync(int usrpc_id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getPortalProveedoresAccesos", ReplyAction="http://tempuri.org/IwcfProveedor/getPortalProveedoresAccesosResponse")]
        string getPortalProveedoresAccesos();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getPortalProveedoresAccesos", ReplyAction="http://tempuri.org/IwcfProveedor/getPortalProveedoresAccesosResponse")]
        System.Threading.Tasks.Task<string> getPortalProveedoresAccesosAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/guardarAsignacionAccesosPortalProveedores", ReplyAction="http://tempuri.org/IwcfProveedor/guardarAsignacionAccesosPortalProveedoresR" +
            "esponse")]
        string guardarAsignacionAccesosPortalProveedores(string usuario, string[] accesos);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/guardarAsignacionAccesosPortalProveedores", ReplyAction="http://tempuri.org/IwcfProveedor/guardarAsignacionAccesosPortalProveedoresR" +
            "esponse")]
        System.Threading.Tasks.Task<string> guardarAsignacionAccesosPortalProveedoresAsync(string usuario, string[] accesos);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/updateAsignacionAccesosPortalProveedores", ReplyAction="http://tempuri.org/IwcfProveedor/updateAsignacionAccesosPortalProveedoresRe" +
            "sponse")]
        string updateAsignacionAccesosPortalProveedores(string usuario, string[] codigo_accesos);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/updateAsignacionAccesosPortalProveedores", ReplyAction="http://tempuri.org/IwcfProveedor/updateAsignacionAccesosPortalProveedoresRe" +
            "sponse")]
        System.Threading.Tasks.Task<string> updateAsignacionAccesosPortalProveedoresAsync(string usuario, string[] codigo_accesos);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/buscarLogoProveedorPorIdProv", ReplyAction="http://tempuri.org/IwcfProveedor/buscarLogoProveedorPorIdProvResponse")]
        Entidades.tbl_PortalProveedoresLogo buscarLogoProveedorPorIdProv(string id_proveedor);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/buscarLogoProveedorPorIdProv", ReplyAction="http://tempuri.org/IwcfProveedor/buscarLogoProveedorPorIdProvResponse")]
        System.Threading.Tasks.Task<Entidades.tbl_PortalProveedoresLogo> buscarLogoProveedorPorIdProvAsync(string id_proveedor);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/guardarLogoProveedor", ReplyAction="http://tempuri.org/IwcfProveedor/guardarLogoProveedorResponse")]
        string guardarLogoProveedor(Entidades.tbl_PortalProveedoresLogo ppl);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/guardarLogoProveedor", ReplyAction="http://tempuri.org/IwcfProveedor/guardarLogoProveedorResponse")]
        System.Threading.Tasks.Task<string> guardarLogoProveedorAsync(Entidades.tbl_PortalProveedoresLogo ppl);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/eliminarLogoProveedor", ReplyAction="http://tempuri.org/IwcfProveedor/eliminarLogoProveedorResponse")]
        string eliminarLogoProveedor(Entidades.tbl_PortalProveedoresLogo ppl);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/eliminarLogoProveedor", ReplyAction="http://tempuri.org/IwcfProveedor/eliminarLogoProveedorResponse")]
        System.Threading.Tasks.Task<string> eliminarLogoProveedorAsync(Entidades.tbl_PortalProveedoresLogo ppl);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getAsignacionAccesosPorUsuario", ReplyAction="http://tempuri.org/IwcfProveedor/getAsignacionAccesosPorUsuarioResponse")]
        string getAsignacionAccesosPorUsuario(string usuario);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getAsignacionAccesosPorUsuario", ReplyAction="http://tempuri.org/IwcfProveedor/getAsignacionAccesosPorUsuarioResponse")]
        System.Threading.Tasks.Task<string> getAsignacionAccesosPorUsuarioAsync(string usuario);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/UpdateLoteOFTbl_CertificadoAnalisisLotes", ReplyAction="http://tempuri.org/IwcfProveedor/UpdateLoteOFTbl_CertificadoAnalisisLotesRespons" +
            "e")]
        string UpdateLoteOFTbl_CertificadoAnalisisLotes(string codigo, string codigo_ean, string lote);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/UpdateLoteOFTbl_CertificadoAnalisisLotes", ReplyAction="http://tempuri.org/IwcfProveedor/UpdateLoteOFTbl_CertificadoAnalisisLotesRespons" +
            "e")]
        System.Threading.Tasks.Task<string> UpdateLoteOFTbl_CertificadoAnalisisLotesAsync(string codigo, string codigo_ean, string lote);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/FindCertificadoAnalisisLotesByOC", ReplyAction="http://tempuri.org/IwcfProveedor/FindCertificadoAnalisisLotesByOCResponse")]
        string FindCertificadoAnalisisLotesByOC(string oc);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/FindCertificadoAnalisisLotesByOC", ReplyAction="http://tempuri.org/IwcfProveedor/FindCertificadoAnalisisLotesByOCResponse")]
        System.Threading.Tasks.Task<string> FindCertificadoAnalisisLotesByOCAsync(string oc);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/FindCertificadoAnalisisLotesByArticulosRuc", ReplyAction="http://tempuri.org/IwcfProveedor/FindCertificadoAnalisisLotesByArticulosRu" +
            "cResponse")]
        string FindCertificadoAnalisisLotesByArticulosRuc(string[] codigo_articulos, string ruc);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/FindCertificadoAnalisisLotesByArticulosRuc", ReplyAction="http://tempuri.org/IwcfProveedor/FindCertificadoAnalisisLotesByArticulosRu" +
            "cResponse")]
        System.Threading.Tasks.Task<string> FindCertificadoAnalisisLotesByArticulosRucAsync(string[] codigo_articulos, string ruc);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getOrdenCompraXLSX", ReplyAction="http://tempuri.org/IwcfProveedor/getOrdenCompraXLSXResponse")]
        byte[] getOrdenCompraXLSX(string numero_orden_compra);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getOrdenCompraXLSX", ReplyAction="http://tempuri.org/IwcfProveedor/getOrdenCompraXLSXResponse")]
        System.Threading.Tasks.Task<byte[]> getOrdenCompraXLSXAsync(string numero_orden_compra);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getvta_DocumentosTecnicosPorVencerAll", ReplyAction="http://tempuri.org/IwcfProveedor/getvta_DocumentosTecnicosPorVencerAllRespo" +
            "nse")]
        string getvta_DocumentosTecnicosPorVencerAll();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getvta_DocumentosTecnicosPorVencerAll", ReplyAction="http://tempuri.org/IwcfProveedor/getvta_DocumentosTecnicosPorVencerAllRespo" +
            "nse")]
        System.Threading.Tasks.Task<string> getvta_DocumentosTecnicosPorVencerAllAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/createTbl_EstadoNotificacionDocumento", ReplyAction="http://tempuri.org/IwcfProveedor/createTbl_EstadoNotificacionDocumentoRespo" +
            "nse")]
        string createTbl_EstadoNotificacionDocumento(Entidades.tbl_EstadoNotificacionDocumento estado);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/createTbl_EstadoNotificacionDocumento", ReplyAction="http://tempuri.org/IwcfProveedor/createTbl_EstadoNotificacionDocumentoRespo" +
            "nse")]
        System.Threading.Tasks.Task<string> createTbl_EstadoNotificacionDocumentoAsync(Entidades.tbl_EstadoNotificacionDocumento estado);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/updateTbl_EstadoNotificacionDocumento", ReplyAction="http://tempuri.org/IwcfProveedor/updateTbl_EstadoNotificacionDocumentoRespo" +
            "nse")]
        string updateTbl_EstadoNotificacionDocumento(Entidades.tbl_EstadoNotificacionDocumento estado);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/updateTbl_EstadoNotificacionDocumento", ReplyAction="http://tempuri.org/IwcfProveedor/updateTbl_EstadoNotificacionDocumentoRespo" +
            "nse")]
        System.Threading.Tasks.Task<string> updateTbl_EstadoNotificacionDocumentoAsync(Entidades.tbl_EstadoNotificacionDocumento estado);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getClasesBYProveedor", ReplyAction="http://tempuri.org/IwcfProveedor/getClasesBYProveedorResponse")]
        string getClasesBYProveedor(string proveedor);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getClasesBYProveedor", ReplyAction="http://tempuri.org/IwcfProveedor/getClasesBYProveedorResponse")]
        System.Threading.Tasks.Task<string> getClasesBYProveedorAsync(string proveedor);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getUsuariosProveedorCompradorPorIdProveedorA" +
            "LL", ReplyAction="http://tempuri.org/IwcfProveedor/getUsuariosProveedorCompradorPorIdProveedorALLRespon" +
            "se")]
        string getUsuariosProveedorCompradorPorIdProveedorALL(string id_proveedor, string clase);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getUsuariosProveedorCompradorPorIdProveedorA" +
            "LL", ReplyAction="http://tempuri.org/IwcfProveedor/getUsuariosProveedorCompradorPorIdProveedorALLRespon" +
            "se")]
        System.Threading.Tasks.Task<string> getUsuariosProveedorCompradorPorIdProveedorALLAsync(string id_proveedor, string clase);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getTbl_articulos_codigosbarrasByCodigos", ReplyAction="http://tempuri.org/IwcfProveedor/getTbl_articulos_codigosbarrasByCodigosRespo" +
            "nse")]
        string getTbl_articulos_codigosbarrasByCodigos(string codigos);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getTbl_articulos_codigosbarrasByCodigos", ReplyAction="http://tempuri.org/IwcfProveedor/getTbl_articulos_codigosbarrasByCodigosRespo" +
            "nse")]
        System.Threading.Tasks.Task<string> getTbl_articulos_codigosbarrasByCodigosAsync(string codigos);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getTbl_articulos_codigosbarrasByCodigo", ReplyAction="http://tempuri.org/IwcfProveedor/getTbl_articulos_codigosbarrasByCodigoResp" +
            "onse")]
        string getTbl_articulos_codigosbarrasByCodigo(string codigo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getTbl_articulos_codigosbarrasByCodigo", ReplyAction="http://tempuri.org/IwcfProveedor/getTbl_articulos_codigosbarrasByCodigoResp" +
            "onse")]
        System.Threading.Tasks.Task<string> getTbl_articulos_codigosbarrasByCodigoAsync(string codigo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getTbl_articulos_codigosbarrasByCodigoExiste", ReplyAction="http://tempuri.org/IwcfProveedor/getTbl_articulos_codigosbarrasByCodigoExist" +
            "eResponse")]
        string getTbl_articulos_codigosbarrasByCodigoExiste(string codigo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getTbl_articulos_codigosbarrasByCodigoExiste", ReplyAction="http://tempuri.org/IwcfProveedor/getTbl_articulos_codigosbarrasByCodigoExist" +
            "eResponse")]
        System.Threading.Tasks.Task<string> getTbl_articulos_codigosbarrasByCodigoExisteAsync(string codigo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getvta_ReporteDocumentosByFiltro", ReplyAction="http://tempuri.org/IwcfProveedor/getvta_ReporteDocumentosByFiltroRespons" +
            "e")]
        string getvta_ReporteDocumentosByFiltro(string numero_idproveedor, string codigo_ean, string tipo_doc, string clase, string nombre_prod, string estado_documento);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getvta_ReporteDocumentosByFiltro", ReplyAction="http://tempuri.org/IwcfProveedor/getvta_ReporteDocumentosByFiltroRespons" +
            "e")]
        System.Threading.Tasks.Task<string> getvta_ReporteDocumentosByFiltroAsync(string numero_idproveedor, string codigo_ean, string tipo_doc, string clase, string nombre_prod, string estado_documento);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getProveedoresModificacionDocumentos", ReplyAction="http://tempuri.org/IwcfProveedor/getProveedoresModificacionDocumentosRe" +
            "sponse")]
        string getProveedoresModificacionDocumentos();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getProveedoresModificacionDocumentos", ReplyAction="http://tempuri.org/IwcfProveedor/getProveedoresModificacionDocumentosRe" +
            "sponse")]
        System.Threading.Tasks.Task<string> getProveedoresModificacionDocumentosAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/GetTbl_ActualizacionDocumentosByFiltro", ReplyAction="http://tempuri.org/IwcfProveedor/GetTbl_ActualizacionDocumentosByFiltroR" +
            "esponse")]
        string GetTbl_ActualizacionDocumentosByFiltro(string numero_idproveedor, string codigo_ean, string tipo_doc, string clase, string nombre_prod, string estado_documento);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/GetTbl_ActualizacionDocumentosByFiltro", ReplyAction="http://tempuri.org/IwcfProveedor/GetTbl_ActualizacionDocumentosByFiltroR" +
            "esponse")]
        System.Threading.Tasks.Task<string> GetTbl_ActualizacionDocumentosByFiltroAsync(string numero_idproveedor, string codigo_ean, string tipo_doc, string clase, string nombre_prod, string estado_documento);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/CreateTbl_ActualizacionDocumentosList", ReplyAction="http://tempuri.org/IwcfProveedor/CreateTbl_ActualizacionDocumentosListRespo" +
            "nse")]
        void CreateTbl_ActualizacionDocumentosList(Entidades.tbl_ActualizacionDocumentos[] documentos);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/CreateTbl_ActualizacionDocumentosList", ReplyAction="http://tempuri.org/IwcfProveedor/CreateTbl_ActualizacionDocumentosListRespo" +
            "nse")]
        System.Threading.Tasks.Task CreateTbl_ActualizacionDocumentosListAsync(Entidades.tbl_ActualizacionDocumentos[] documentos);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/GetTbl_ActualizacionDocumentosByID", ReplyAction="http://tempuri.org/IwcfProveedor/GetTbl_ActualizacionDocumentosByIDRespons" +
            "e")]
        string GetTbl_ActualizacionDocumentosByID(string id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/GetTbl_ActualizacionDocumentosByID", ReplyAction="http://tempuri.org/IwcfProveedor/GetTbl_ActualizacionDocumentosByIDRespons" +
            "e")]
        System.Threading.Tasks.Task<string> GetTbl_ActualizacionDocumentosByIDAsync(string id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/UpdateTbl_ActualizacionDocumentos", ReplyAction="http://tempuri.org/IwcfProveedor/UpdateTbl_ActualizacionDocumentosRespon" +
            "se")]
        string UpdateTbl_ActualizacionDocumentos(Entidades.tbl_ActualizacionDocumentos documento);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/UpdateTbl_ActualizacionDocumentos", ReplyAction="http://tempuri.org/IwcfProveedor/UpdateTbl_ActualizacionDocumentosRespon" +
            "se")]
        System.Threading.Tasks.Task<string> UpdateTbl_ActualizacionDocumentosAsync(Entidades.tbl_ActualizacionDocumentos documento);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/CreateTbl_ActualizacionDocumentos", ReplyAction="http://tempuri.org/IwcfProveedor/CreateTbl_ActualizacionDocumentosRespons" +
            "e")]
        string CreateTbl_ActualizacionDocumentos(Entidades.tbl_ActualizacionDocumentos documento);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/CreateTbl_ActualizacionDocumentos", ReplyAction="http://tempuri.org/IwcfProveedor/CreateTbl_ActualizacionDocumentosRespons" +
            "e")]
        System.Threading.Tasks.Task<string> CreateTbl_ActualizacionDocumentosAsync(Entidades.tbl_ActualizacionDocumentos documento);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getvta_DocumentosArticulosCodigoOrNombre", ReplyAction="http://tempuri.org/IwcfProveedor/getvta_DocumentosArticulosCodigoOrNomb" +
            "reResponse")]
        string getvta_DocumentosArticulosCodigoOrNombre(string codigo, string nombre, string id_proveedor, string clase);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getvta_DocumentosArticulosCodigoOrNombre", ReplyAction="http://tempuri.org/IwcfProveedor/getvta_DocumentosArticulosCodigoOrNomb" +
            "reResponse")]
        System.Threading.Tasks.Task<string> getvta_DocumentosArticulosCodigoOrNombreAsync(string codigo, string nombre, string id_proveedor, string clase);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getTbl_articulosByCodigoOrNombre", ReplyAction="http://tempuri.org/IwcfProveedor/getTbl_articulosByCodigoOrNombreResp" +
            "onse")]
        string getTbl_articulosByCodigoOrNombre(string codigo, string nombre);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getTbl_articulosByCodigoOrNombre", ReplyAction="http://tempuri.org/IwcfProveedor/getTbl_articulosByCodigoOrNombreResp" +
            "onse")]
        System.Threading.Tasks.Task<string> getTbl_articulosByCodigoOrNombreAsync(string codigo, string nombre);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/GetVta_CodigosBarraDescripcionByCodigoNombre", ReplyAction="http://tempuri.org/IwcfProveedor/GetVta_CodigosBarraDescripcionByC" +
            "odigoNombreResponse")]
        string GetVta_CodigosBarraDescripcionByCodigoNombre(string codigo, string nombre);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/GetVta_CodigosBarraDescripcionByCodigoNombre", ReplyAction="http://tempuri.org/IwcfProveedor/GetVta_CodigosBarraDescripcionByC" +
            "odigoNombreResponse")]
        System.Threading.Tasks.Task<string> GetVta_CodigosBarraDescripcionByCodigoNombreAsync(string codigo, string nombre);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getProveedoresByComprador", ReplyAction="http://tempuri.org/IwcfProveedor/getProveedoresByCompradorResponse")]
        string getProveedoresByComprador(string id_comprador);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getProveedoresByComprador", ReplyAction="http://tempuri.org/IwcfProveedor/getProveedoresByCompradorResponse")]
        System.Threading.Tasks.Task<string> getProveedoresByCompradorAsync(string id_comprador);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/copiarProveedores", ReplyAction="http://tempuri.org/IwcfProveedor/copiarProveedoresResponse")]
        string copiarProveedores(string idCompradorDesde, string idCompradorhasta);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/copiarProveedores", ReplyAction="http://tempuri.org/IwcfProveedor/copiarProveedoresResponse")]
        System.Threading.Tasks.Task<string> copiarProveedoresAsync(string idCompradorDesde, string idCompradorhasta);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/replicarProveedores", ReplyAction="http://tempuri.org/IwcfProveedor/replicarProveedoresResponse")]
        string replicarProveedores(string idCompradorDesde, string idCompradorhasta);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/replicarProveedores", ReplyAction="http://tempuri.org/IwcfProveedor/replicarProveedoresResponse")]
        System.Threading.Tasks.Task<string> replicarProveedoresAsync(string idCompradorDesde, string idCompradorhasta);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/deleteProveedores_compradores", ReplyAction="http://tempuri.org/IwcfProveedor/deleteProveedores_compradoresRespon" +
            "se")]
        string deleteProveedores_compradores(string compania, string tipo_idcomprador, string numero_idcomprador, string tipo_idproveedor, string numero_idproveedor);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/deleteProveedores_compradores", ReplyAction="http://tempuri.org/IwcfProveedor/deleteProveedores_compradoresRespon" +
            "se")]
        System.Threading.Tasks.Task<string> deleteProveedores_compradoresAsync(string compania, string tipo_idcomprador, string numero_idcomprador, string tipo_idproveedor, string numero_idproveedor);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/createProveedores_compradores", ReplyAction="http://tempuri.org/IwcfProveedor/createProveedores_compradoresResponse")]
        string createProveedores_compradores(Entidades.proveedores_compradores p);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/createProveedores_compradores", ReplyAction="http://tempuri.org/IwcfProveedor/createProveedores_compradoresResponse")]
        System.Threading.Tasks.Task<string> createProveedores_compradoresAsync(Entidades.proveedores_compradores p);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/updateProveedores_compradores", ReplyAction="http://tempuri.org/IwcfProveedor/updateProveedores_compradoresResponse")]
        string updateProveedores_compradores(Entidades.proveedores_compradores p);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/updateProveedores_compradores", ReplyAction="http://tempuri.org/IwcfProveedor/updateProveedores_compradoresResponse")]
        System.Threading.Tasks.Task<string> updateProveedores_compradoresAsync(Entidades.proveedores_compradores p);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getProveedores_compradores", ReplyAction="http://tempuri.org/IwcfProveedor/getProveedores_compradoresResponse")]
        string getProveedores_compradores(string compania, string tipo_idcomprador, string numero_idcomprador, string tipo_idproveedor, string numero_idproveedor);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getProveedores_compradores", ReplyAction="http://tempuri.org/IwcfProveedor/getProveedores_compradoresResponse")]
        System.Threading.Tasks.Task<string> getProveedores_compradoresAsync(string compania, string tipo_idcomprador, string numero_idcomprador, string tipo_idproveedor, string numero_idproveedor);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getpa_CompradoresProveedorAll", ReplyAction="http://tempuri.org/IwcfProveedor/getpa_CompradoresProveedorAllRespo" +
            "nse")]
        string getpa_CompradoresProveedorAll(string numero_idProveedor);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getpa_CompradoresProveedorAll", ReplyAction="http://tempuri.org/IwcfProveedor/getpa_CompradoresProveedorAllRespo" +
            "nse")]
        System.Threading.Tasks.Task<string> getpa_CompradoresProveedorAllAsync(string numero_idProveedor);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getpa_VerificarExistenciaCodigoBarra", ReplyAction="http://tempuri.org/IwcfProveedor/getpa_VerificarExistenciaCodigoBa" +
            "rraResponse")]
        string getpa_VerificarExistenciaCodigoBarra(string codigoBarra);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getpa_VerificarExistenciaCodigoBarra", ReplyAction="http://tempuri.org/IwcfProveedor/getpa_VerificarExistenciaCodigoBa" +
            "rraResponse")]
        System.Threading.Tasks.Task<string> getpa_VerificarExistenciaCodigoBarraAsync(string codigoBarra);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getTbl_compradores", ReplyAction="http://tempuri.org/IwcfProveedor/getTbl_compradoresResponse")]
        string getTbl_compradores();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getTbl_compradores", ReplyAction="http://tempuri.org/IwcfProveedor/getTbl_compradoresResponse")]
        System.Threading.Tasks.Task<string> getTbl_compradoresAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getvta_DetalleDeudaCDPByOC", ReplyAction="http://tempuri.org/IwcfProveedor/getvta_DetalleDeudaCDPByOCResponse" +
            "")]
        string getvta_DetalleDeudaCDPByOC(string oc);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getvta_DetalleDeudaCDPByOC", ReplyAction="http://tempuri.org/IwcfProveedor/getvta_DetalleDeudaCDPByOCResponse" +
            "")]
        System.Threading.Tasks.Task<string> getvta_DetalleDeudaCDPByOCAsync(string oc);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getCorreoAsistente", ReplyAction="http://tempuri.org/IwcfProveedor/getCorreoAsistenteResponse")]
        string getCorreoAsistente(string numero_idcomprador);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getCorreoAsistente", ReplyAction="http://tempuri.org/IwcfProveedor/getCorreoAsistenteResponse")]
        System.Threading.Tasks.Task<string> getCorreoAsistenteAsync(string numero_idcomprador);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/updateCorreoEnviadoMC_PosiblesDeudasProveedor", ReplyAction="http://tempuri.org/IwcfProveedor/updateCorreoEnviadoMC_PosiblesDe" +
            "udasProveedorResponse")]
        string updateCorreoEnviadoMC_PosiblesDeudasProveedor(string oc);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/updateCorreoEnviadoMC_PosiblesDeudasProveedor", ReplyAction="http://tempuri.org/IwcfProveedor/updateCorreoEnviadoMC_PosiblesDe" +
            "udasProveedorResponse")]
        System.Threading.Tasks.Task<string> updateCorreoEnviadoMC_PosiblesDeudasProveedorAsync(string oc);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getDeudasPendientesCorreo", ReplyAction="http://tempuri.org/IwcfProveedor/getDeudasPendientesCorreoResponse" +
            "")]
        string getDeudasPendientesCorreo();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getDeudasPendientesCorreo", ReplyAction="http://tempuri.org/IwcfProveedor/getDeudasPendientesCorreoResponse" +
            "")]
        System.Threading.Tasks.Task<string> getDeudasPendientesCorreoAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/FindCertificadoAnalisisLotesNODigitalizados", ReplyAction="http://tempuri.org/IwcfProveedor/FindCertificadoAnalisisLotesNODigitaliz" +
            "adosResponse")]
        string FindCertificadoAnalisisLotesNODigitalizados();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/FindCertificadoAnalisisLotesNODigitalizados", ReplyAction="http://tempuri.org/IwcfProveedor/FindCertificadoAnalisisLotesNODigitaliz" +
            "adosResponse")]
        System.Threading.Tasks.Task<string> FindCertificadoAnalisisLotesNODigitalizadosAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/updatetbl_DocumentosSolicitudArticulos", ReplyAction="http://tempuri.org/IwcfProveedor/updatetbl_DocumentosSolicitudArticulo" +
            "sResponse")]
        string updatetbl_DocumentosSolicitudArticulos(Entidades.tbl_DocumentosSolicitudArticulos documento);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/updatetbl_DocumentosSolicitudArticulos", ReplyAction="http://tempuri.org/IwcfProveedor/updatetbl_DocumentosSolicitudArticulo" +
            "sResponse")]
        System.Threading.Tasks.Task<string> updatetbl_DocumentosSolicitudArticulosAsync(Entidades.tbl_DocumentosSolicitudArticulos documento);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/SelectDistinctLaboratorios", ReplyAction="http://tempuri.org/IwcfProveedor/SelectDistinctLaboratoriosResponse")]
        string SelectDistinctLaboratorios();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/SelectDistinctLaboratorios", ReplyAction="http://tempuri.org/IwcfProveedor/SelectDistinctLaboratoriosResponse")]
        System.Threading.Tasks.Task<string> SelectDistinctLaboratoriosAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getClaseByOC", ReplyAction="http://tempuri.org/IwcfProveedor/getClaseByOCResponse")]
        string getClaseByOC(string oc);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getClaseByOC", ReplyAction="http://tempuri.org/IwcfProveedor/getClaseByOCResponse")]
        System.Threading.Tasks.Task<string> getClaseByOCAsync(string oc);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getClienteByRucAndTipo", ReplyAction="http://tempuri.org/IwcfProveedor/getClienteByRucAndTipoResponse")]
        string getClienteByRucAndTipo(string ruc);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getClienteByRucAndTipo", ReplyAction="http://tempuri.org/IwcfProveedor/getClienteByRucAndTipoResponse")]
        System.Threading.Tasks.Task<string> getClienteByRucAndTipoAsync(string ruc);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/DigitalizarDocumento", ReplyAction="http://tempuri.org/IwcfProveedor/DigitalizarDocumentoResponse")]
        string DigitalizarDocumento(string listgenerica);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/DigitalizarDocumento", ReplyAction="http://tempuri.org/IwcfProveedor/DigitalizarDocumentoResponse")]
        System.Threading.Tasks.Task<string> DigitalizarDocumentoAsync(string listgenerica);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/FindCertificadoAnalisisLotesPendientesRechazados", ReplyAction="http://tempuri.org/IwcfProveedor/FindCertificadoAnalisisLotesPendie" +
            "ntesRechazadosResponse")]
        string FindCertificadoAnalisisLotesPendientesRechazados(string ruc, string clase);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/FindCertificadoAnalisisLotesPendientesRechazados", ReplyAction="http://tempuri.org/IwcfProveedor/FindCertificadoAnalisisLotesPendie" +
            "ntesRechazadosResponse")]
        System.Threading.Tasks.Task<string> FindCertificadoAnalisisLotesPendientesRechazadosAsync(string ruc, string clase);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/EliminarArchivoServer", ReplyAction="http://tempuri.org/IwcfProveedor/EliminarArchivoServerResponse" +
            "")]
        void EliminarArchivoServer(string fileName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/EliminarArchivoServer", ReplyAction="http://tempuri.org/IwcfProveedor/EliminarArchivoServerResponse" +
            "")]
        System.Threading.Tasks.Task EliminarArchivoServerAsync(string fileName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/FindCertificadoAnalisisLotesByFiltro", ReplyAction="http://tempuri.org/IwcfProveedor/FindCertificadoAnalisisLotesByFiltro" +
            "Response")]
        string FindCertificadoAnalisisLotesByFiltro(string codigoBarras, string lote, System.DateTime fechaIniCarga, System.DateTime fechaFinCarga, System.DateTime fechaIniAprobacion, System.DateTime fechaFinAprobacion, string ruc, string clase);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/FindCertificadoAnalisisLotesByFiltro", ReplyAction="http://tempuri.org/IwcfProveedor/FindCertificadoAnalisisLotesByFiltro" +
            "Response")]
        System.Threading.Tasks.Task<string> FindCertificadoAnalisisLotesByFiltroAsync(string codigoBarras, string lote, System.DateTime fechaIniCarga, System.DateTime fechaFinCarga, System.DateTime fechaIniAprobacion, System.DateTime fechaFinAprobacion, string ruc, string clase);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/FindCertificadoAnalisisLotesByRucAndClase", ReplyAction="http://tempuri.org/IwcfProveedor/FindCertificadoAnalisisLotesByRucAndC" +
            "laseResponse")]
        string FindCertificadoAnalisisLotesByRucAndClase(string ruc, string clase);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/FindCertificadoAnalisisLotesByRucAndClase", ReplyAction="http://tempuri.org/IwcfProveedor/FindCertificadoAnalisisLotesByRucAndC" +
            "laseResponse")]
        System.Threading.Tasks.Task<string> FindCertificadoAnalisisLotesByRucAndClaseAsync(string ruc, string clase);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/Findtbl_CertificadoAnalisisLoteByID", ReplyAction="http://tempuri.org/IwcfProveedor/Findtbl_CertificadoAnalisisLoteByIDR" +
            "esponse")]
        string Findtbl_CertificadoAnalisisLoteByID(string id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/Findtbl_CertificadoAnalisisLoteByID", ReplyAction="http://tempuri.org/IwcfProveedor/Findtbl_CertificadoAnalisisLoteByIDR" +
            "esponse")]
        System.Threading.Tasks.Task<string> Findtbl_CertificadoAnalisisLoteByIDAsync(string id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/FindCALByProveedorAndEstado", ReplyAction="http://tempuri.org/IwcfProveedor/FindCALByProveedorAndEstadoResponse" +
            "")]
        string FindCALByProveedorAndEstado(string ruc, string estado);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/FindCALByProveedorAndEstado", ReplyAction="http://tempuri.org/IwcfProveedor/FindCALByProveedorAndEstadoResponse" +
            "")]
        System.Threading.Tasks.Task<string> FindCALByProveedorAndEstadoAsync(string ruc, string estado);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/FindCALByLoteAndProducto", ReplyAction="http://tempuri.org/IwcfProveedor/FindCALByLoteAndProductoResponse" +
            "")]
        int FindCALByLoteAndProducto(string ruc, string IDproducto, string IDlote);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/FindCALByLoteAndProducto", ReplyAction="http://tempuri.org/IwcfProveedor/FindCALByLoteAndProductoResponse" +
            "")]
        System.Threading.Tasks.Task<int> FindCALByLoteAndProductoAsync(string ruc, string IDproducto, string IDlote);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/GuardarArchivoServer", ReplyAction="http://tempuri.org/IwcfProveedor/GuardarArchivoServerResponse" +
            "")]
        string GuardarArchivoServer(string fileName, byte[] arrayBytes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/GuardarArchivoServer", ReplyAction="http://tempuri.org/IwcfProveedor/GuardarArchivoServerResponse" +
            "")]
        System.Threading.Tasks.Task<string> GuardarArchivoServerAsync(string fileName, byte[] arrayBytes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/IniciarDigitalizacionCAL", ReplyAction="http://tempuri.org/IwcfProveedor/IniciarDigitalizacionCALResponse" +
            "")]
        void IniciarDigitalizacionCAL(string listgenerica);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/IniciarDigitalizacionCAL", ReplyAction="http://tempuri.org/IwcfProveedor/IniciarDigitalizacionCALResponse" +
            "")]
        System.Threading.Tasks.Task IniciarDigitalizacionCALAsync(string listgenerica);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/CreateCertificadoAnalisisLote", ReplyAction="http://tempuri.org/IwcfProveedor/CreateCertificadoAnalisisLoteResp" +
            "onse")]
        string CreateCertificadoAnalisisLote(Entidades.tbl_CertificadoAnalisisLote cal);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/CreateCertificadoAnalisisLote", ReplyAction="http://tempuri.org/IwcfProveedor/CreateCertificadoAnalisisLoteResp" +
            "onse")]
        System.Threading.Tasks.Task<string> CreateCertificadoAnalisisLoteAsync(Entidades.tbl_CertificadoAnalisisLote cal);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/GetProveedoresByFiltro", ReplyAction="http://tempuri.org/IwcfProveedor/GetProveedoresByFiltroResponse")]
        string GetProveedoresByFiltro(string cadena, int opcion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/GetProveedoresByFiltro", ReplyAction="http://tempuri.org/IwcfProveedor/GetProveedoresByFiltroResponse")]
        System.Threading.Tasks.Task<string> GetProveedoresByFiltroAsync(string cadena, int opcion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/GetVta_CreacionProductosFiltroAdministracion", ReplyAction="http://tempuri.org/IwcfProveedor/GetVta_CreacionProductosFiltroAdmi" +
            "nistracionResponse")]
        string GetVta_CreacionProductosFiltroAdministracion(string idComprador, string estado, bool administrador, string fechaDesde, string fechaHasta, string nombreProd, string tipoProducto, string idProveedor, string num_solicitud);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/GetVta_CreacionProductosFiltroAdministracion", ReplyAction="http://tempuri.org/IwcfProveedor/GetVta_CreacionProductosFiltroAdmi" +
            "nistracionResponse")]
        System.Threading.Tasks.Task<string> GetVta_CreacionProductosFiltroAdministracionAsync(string idComprador, string estado, bool administrador, string fechaDesde, string fechaHasta, string nombreProd, string tipoProducto, string idProveedor, string num_solicitud);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/GetVta_CreacionProductosFiltro", ReplyAction="http://tempuri.org/IwcfProveedor/GetVta_CreacionProductosFiltroRes" +
            "ponse")]
        string GetVta_CreacionProductosFiltro(string fechaDesde, string fechaHasta, string tipoProducto, string estado, string idProveedor);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/GetVta_CreacionProductosFiltro", ReplyAction="http://tempuri.org/IwcfProveedor/GetVta_CreacionProductosFiltroRes" +
            "ponse")]
        System.Threading.Tasks.Task<string> GetVta_CreacionProductosFiltroAsync(string fechaDesde, string fechaHasta, string tipoProducto, string estado, string idProveedor);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/Getvta_ActualizacionDocumentosFiltro", ReplyAction="http://tempuri.org/IwcfProveedor/Getvta_ActualizacionDocumentosFiltroResp" +
            "onse")]
        string Getvta_ActualizacionDocumentosFiltro(string codigoEAN, string nombreProducto, string tipoProducto, string idProveedor, string clase, bool porVencer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/Getvta_ActualizacionDocumentosFiltro", ReplyAction="http://tempuri.org/IwcfProveedor/Getvta_ActualizacionDocumentosFiltroResp" +
            "onse")]
        System.Threading.Tasks.Task<string> Getvta_ActualizacionDocumentosFiltroAsync(string codigoEAN, string nombreProducto, string tipoProducto, string idProveedor, string clase, bool porVencer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/CreateAI_RegistroSanitarioArticulo", ReplyAction="http://tempuri.org/IwcfProveedor/CreateAI_RegistroSanitarioArticuloRe" +
            "sponse")]
        string CreateAI_RegistroSanitarioArticulo(Entidades.AI_RegistroSanitarioArticulo doc);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/CreateAI_RegistroSanitarioArticulo", ReplyAction="http://tempuri.org/IwcfProveedor/CreateAI_RegistroSanitarioArticuloRe" +
            "sponse")]
        System.Threading.Tasks.Task<string> CreateAI_RegistroSanitarioArticuloAsync(Entidades.AI_RegistroSanitarioArticulo doc);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/GetAI_RegistroSanitarioArticulo", ReplyAction="http://tempuri.org/IwcfProveedor/GetAI_RegistroSanitarioArticuloRespon" +
            "se")]
        string GetAI_RegistroSanitarioArticulo(string codigoProducto, string codigoDocumento);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/GetAI_RegistroSanitarioArticulo", ReplyAction="http://tempuri.org/IwcfProveedor/GetAI_RegistroSanitarioArticuloRespon" +
            "se")]
        System.Threading.Tasks.Task<string> GetAI_RegistroSanitarioArticuloAsync(string codigoProducto, string codigoDocumento);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/GetVta_ActualizacionDocumentos", ReplyAction="http://tempuri.org/IwcfProveedor/GetVta_ActualizacionDocumentosResp" +
            "onse")]
        string GetVta_ActualizacionDocumentos(string clase, string idProveedor, bool porVencer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/GetVta_ActualizacionDocumentos", ReplyAction="http://tempuri.org/IwcfProveedor/GetVta_ActualizacionDocumentosResp" +
            "onse")]
        System.Threading.Tasks.Task<string> GetVta_ActualizacionDocumentosAsync(string clase, string idProveedor, bool porVencer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/SaveLog_Estado_SolicitudArticulo", ReplyAction="http://tempuri.org/IwcfProveedor/SaveLog_Estado_SolicitudArticuloRespo" +
            "nse")]
        string SaveLog_Estado_SolicitudArticulo(Entidades.tbl_log_Estado_SolicitudArticulo log);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/SaveLog_Estado_SolicitudArticulo", ReplyAction="http://tempuri.org/IwcfProveedor/SaveLog_Estado_SolicitudArticuloRespo" +
            "nse")]
        System.Threading.Tasks.Task<string> SaveLog_Estado_SolicitudArticuloAsync(Entidades.tbl_log_Estado_SolicitudArticulo log);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/gevta_DocumentosPorVencerFiltro", ReplyAction="http://tempuri.org/IwcfProveedor/gevta_DocumentosPorVencerFiltroRe" +
            "sponse")]
        string gevta_DocumentosPorVencerFiltro(string fechaVencimiento, string tipoDocumento, string codigoEAN, string nombreProducto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/gevta_DocumentosPorVencerFiltro", ReplyAction="http://tempuri.org/IwcfProveedor/gevta_DocumentosPorVencerFiltroRe" +
            "sponse")]
        System.Threading.Tasks.Task<string> gevta_DocumentosPorVencerFiltroAsync(string fechaVencimiento, string tipoDocumento, string codigoEAN, string nombreProducto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getDocumentoBySolicitudModuloTipoDoc", ReplyAction="http://tempuri.org/IwcfProveedor/getDocumentoBySolicitudModuloTipoDocRe" +
            "sponse")]
        string getDocumentoBySolicitudModuloTipoDoc(string idSolicitud, long tipoDocumento, string modulo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getDocumentoBySolicitudModuloTipoDoc", ReplyAction="http://tempuri.org/IwcfProveedor/getDocumentoBySolicitudModuloTipoDocRe" +
            "sponse")]
        System.Threading.Tasks.Task<string> getDocumentoBySolicitudModuloTipoDocAsync(string idSolicitud, long tipoDocumento, string modulo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getDocumentoByID", ReplyAction="http://tempuri.org/IwcfProveedor/getDocumentoByIDResponse")]
        string getDocumentoByID(int idDocumento, bool obtenerData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getDocumentoByID", ReplyAction="http://tempuri.org/IwcfProveedor/getDocumentoByIDResponse")]
        System.Threading.Tasks.Task<string> getDocumentoByIDAsync(int idDocumento, bool obtenerData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/gevta_DocumentosPorVencerByProveedor", ReplyAction="http://tempuri.org/IwcfProveedor/gevta_DocumentosPorVencerByProveedorR" +
            "esponse")]
        string gevta_DocumentosPorVencerByProveedor(string idProveedor, bool porVencer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/gevta_DocumentosPorVencerByProveedor", ReplyAction="http://tempuri.org/IwcfProveedor/gevta_DocumentosPorVencerByProveedorR" +
            "esponse")]
        System.Threading.Tasks.Task<string> gevta_DocumentosPorVencerByProveedorAsync(string idProveedor, bool porVencer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/GetVta_CreacionProductos", ReplyAction="http://tempuri.org/IwcfProveedor/GetVta_CreacionProductosRespo" +
            "nse")]
        string GetVta_CreacionProductos(bool cargainicial);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/GetVta_CreacionProductos", ReplyAction="http://tempuri.org/IwcfProveedor/GetVta_CreacionProductosRespo" +
            "nse")]
        System.Threading.Tasks.Task<string> GetVta_CreacionProductosAsync(bool cargainicial);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/GetI_Via_Administraciones", ReplyAction="http://tempuri.org/IwcfProveedor/GetI_Via_AdministracionesRespo" +
            "nse")]
        string GetI_Via_Administraciones();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/GetI_Via_Administraciones", ReplyAction="http://tempuri.org/IwcfProveedor/GetI_Via_AdministracionesRespo" +
            "nse")]
        System.Threading.Tasks.Task<string> GetI_Via_AdministracionesAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/GetTbl_Articulo_Consumidores", ReplyAction="http://tempuri.org/IwcfProveedor/GetTbl_Articulo_ConsumidoresResp" +
            "onse")]
        string GetTbl_Articulo_Consumidores();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/GetTbl_Articulo_Consumidores", ReplyAction="http://tempuri.org/IwcfProveedor/GetTbl_Articulo_ConsumidoresResp" +
            "onse")]
        System.Threading.Tasks.Task<string> GetTbl_Articulo_ConsumidoresAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/GetTbl_Tipo_Articulos", ReplyAction="http://tempuri.org/IwcfProveedor/GetTbl_Tipo_ArticulosResponse" +
            "")]
        string GetTbl_Tipo_Articulos();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/GetTbl_Tipo_Articulos", ReplyAction="http://tempuri.org/IwcfProveedor/GetTbl_Tipo_ArticulosResponse" +
            "")]
        System.Threading.Tasks.Task<string> GetTbl_Tipo_ArticulosAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/GetTbl_Familias", ReplyAction="http://tempuri.org/IwcfProveedor/GetTbl_FamiliasResponse")]
        string GetTbl_Familias();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/GetTbl_Familias", ReplyAction="http://tempuri.org/IwcfProveedor/GetTbl_FamiliasResponse")]
        System.Threading.Tasks.Task<string> GetTbl_FamiliasAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getAI_CategoriaNivel2Articulo", ReplyAction="http://tempuri.org/IwcfProveedor/getAI_CategoriaNivel2ArticuloRe" +
            "sponse")]
        string getAI_CategoriaNivel2Articulo();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getAI_CategoriaNivel2Articulo", ReplyAction="http://tempuri.org/IwcfProveedor/getAI_CategoriaNivel2ArticuloRe" +
            "sponse")]
        System.Threading.Tasks.Task<string> getAI_CategoriaNivel2ArticuloAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getDocumentoBySolicitudTipoProdAndModulo", ReplyAction="http://tempuri.org/IwcfProveedor/getDocumentoBySolicitudTipoProdAndModu" +
            "loResponse")]
        string getDocumentoBySolicitudTipoProdAndModulo(string idSolicitud, string tipoProd, string tipoDoc, bool obtenerData, string modulo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getDocumentoBySolicitudTipoProdAndModulo", ReplyAction="http://tempuri.org/IwcfProveedor/getDocumentoBySolicitudTipoProdAndModu" +
            "loResponse")]
        System.Threading.Tasks.Task<string> getDocumentoBySolicitudTipoProdAndModuloAsync(string idSolicitud, string tipoProd, string tipoDoc, bool obtenerData, string modulo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/GetSI_Responsable_Articulo", ReplyAction="http://tempuri.org/IwcfProveedor/GetSI_Responsable_ArticuloResp" +
            "onse")]
        string GetSI_Responsable_Articulo();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/GetSI_Responsable_Articulo", ReplyAction="http://tempuri.org/IwcfProveedor/GetSI_Responsable_ArticuloResp" +
            "onse")]
        System.Threading.Tasks.Task<string> GetSI_Responsable_ArticuloAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getDocumentoBySolicitudAndModulo", ReplyAction="http://tempuri.org/IwcfProveedor/getDocumentoBySolicitudAndModuloResp" +
            "onse")]
        string getDocumentoBySolicitudAndModulo(string idSolicitud, string modulo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getDocumentoBySolicitudAndModulo", ReplyAction="http://tempuri.org/IwcfProveedor/getDocumentoBySolicitudAndModuloResp" +
            "onse")]
        System.Threading.Tasks.Task<string> getDocumentoBySolicitudAndModuloAsync(string idSolicitud, string modulo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getVSucursalBySolicitud", ReplyAction="http://tempuri.org/IwcfProveedor/getVSucursalBySolicitudResponse" +
            "")]
        string getVSucursalBySolicitud(string idSolicitud);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getVSucursalBySolicitud", ReplyAction="http://tempuri.org/IwcfProveedor/getVSucursalBySolicitudResponse" +
            "")]
        System.Threading.Tasks.Task<string> getVSucursalBySolicitudAsync(string idSolicitud);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/UpdateDocumentosSolicitudArticulos", ReplyAction="http://tempuri.org/IwcfProveedor/UpdateDocumentosSolicitudArticulosRespons" +
            "e")]
        void UpdateDocumentosSolicitudArticulos(Entidades.tbl_DocumentosSolicitudArticulos documento);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/UpdateDocumentosSolicitudArticulos", ReplyAction="http://tempuri.org/IwcfProveedor/UpdateDocumentosSolicitudArticulosRespons" +
            "e")]
        System.Threading.Tasks.Task UpdateDocumentosSolicitudArticulosAsync(Entidades.tbl_DocumentosSolicitudArticulos documento);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getDocumentosSolicitudesByCompradorAndModulo", ReplyAction="http://tempuri.org/IwcfProveedor/getDocumentosSolicitudesByComprad" +
            "orAndModuloResponse")]
        string getDocumentosSolicitudesByCompradorAndModulo(string idComprador, string modulo, string solicitudes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getDocumentosSolicitudesByCompradorAndModulo", ReplyAction="http://tempuri.org/IwcfProveedor/getDocumentosSolicitudesByComprad" +
            "orAndModuloResponse")]
        System.Threading.Tasks.Task<string> getDocumentosSolicitudesByCompradorAndModuloAsync(string idComprador, string modulo, string solicitudes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/limpiarRestriccionesBySolicitud", ReplyAction="http://tempuri.org/IwcfProveedor/limpiarRestriccionesBySolicitudRes" +
            "ponse")]
        void limpiarRestriccionesBySolicitud(string idSolicitud);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/limpiarRestriccionesBySolicitud", ReplyAction="http://tempuri.org/IwcfProveedor/limpiarRestriccionesBySolicitudRes" +
            "ponse")]
        System.Threading.Tasks.Task limpiarRestriccionesBySolicitudAsync(string idSolicitud);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/Get_SolicitudRestriccionesBySolicitud", ReplyAction="http://tempuri.org/IwcfProveedor/Get_SolicitudRestriccionesBySolicitudResp" +
            "onse")]
        string Get_SolicitudRestriccionesBySolicitud(string idSolicitud);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/Get_SolicitudRestriccionesBySolicitud", ReplyAction="http://tempuri.org/IwcfProveedor/Get_SolicitudRestriccionesBySolicitudResp" +
            "onse")]
        System.Threading.Tasks.Task<string> Get_SolicitudRestriccionesBySolicitudAsync(string idSolicitud);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/GetVta_CreacionProductosByIdSolicitud", ReplyAction="http://tempuri.org/IwcfProveedor/GetVta_CreacionProductosByIdSolicitudRe" +
            "sponse")]
        string GetVta_CreacionProductosByIdSolicitud(string idSolicitud);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/GetVta_CreacionProductosByIdSolicitud", ReplyAction="http://tempuri.org/IwcfProveedor/GetVta_CreacionProductosByIdSolicitudRe" +
            "sponse")]
        System.Threading.Tasks.Task<string> GetVta_CreacionProductosByIdSolicitudAsync(string idSolicitud);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/guardarRestricciones", ReplyAction="http://tempuri.org/IwcfProveedor/guardarRestriccionesResponse")]
        void guardarRestricciones(Entidades.tbl_SolicitudArticulosRestricciones sar);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/guardarRestricciones", ReplyAction="http://tempuri.org/IwcfProveedor/guardarRestriccionesResponse")]
        System.Threading.Tasks.Task guardarRestriccionesAsync(Entidades.tbl_SolicitudArticulosRestricciones sar);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/gettbl_lineasByClase", ReplyAction="http://tempuri.org/IwcfProveedor/gettbl_lineasByClaseResponse")]
        string gettbl_lineasByClase(string clase);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/gettbl_lineasByClase", ReplyAction="http://tempuri.org/IwcfProveedor/gettbl_lineasByClaseResponse")]
        System.Threading.Tasks.Task<string> gettbl_lineasByClaseAsync(string clase);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getVSucursal", ReplyAction="http://tempuri.org/IwcfProveedor/getVSucursalResponse")]
        string getVSucursal();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/getVSucursal", ReplyAction="http://tempuri.org/IwcfProveedor/getVSucursalResponse")]
        System.Threading.Tasks.Task<string> getVSucursalAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/GetVta_CreacionProductosByCompradorAndEstado", ReplyAction="http://tempuri.org/IwcfProveedor/GetVta_CreacionProductosByCompr" +
            "adorAndEstadoResponse")]
        string GetVta_CreacionProductosByCompradorAndEstado(string numero_idcomprador, string estado, bool reporte, string id_solicitud, string nombre_razon);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/GetVta_CreacionProductosByCompradorAndEstado", ReplyAction="http://tempuri.org/IwcfProveedor/GetVta_CreacionProductosByCompr" +
            "adorAndEstadoResponse")]
        System.Threading.Tasks.Task<string> GetVta_CreacionProductosByCompradorAndEstadoAsync(string numero_idcomprador, string estado, bool reporte, string id_solicitud, string nombre_razon);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/GetVta_CreacionProductosByCompradorAndEstado2", ReplyAction="http://tempuri.org/IwcfProveedor/GetVta_CreacionProductosByCompr" +
            "adorAndEstado2Response")]
        string GetVta_CreacionProductosByCompradorAndEstado2(string numero_idcomprador, string estado1, string estado2, bool reporte, string id_solicitud, string nombre_razon);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/GetVta_CreacionProductosByCompradorAndEstado2", ReplyAction="http://tempuri.org/IwcfProveedor/GetVta_CreacionProductosByCompr" +
            "adorAndEstado2Response")]
        System.Threading.Tasks.Task<string> GetVta_CreacionProductosByCompradorAndEstado2Async(string numero_idcomprador, string estado1, string estado2, bool reporte, string id_solicitud, string nombre_razon);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/GetAtribuciones", ReplyAction="http://tempuri.org/IwcfProveedor/GetAtribucionesResponse")]
        string GetAtribuciones(string nombreCorto, string perfil, string aplicacion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwcfProveedor/GetAtribuciones", ReplyAction="http://tempuri.org/IwcfProveedor/GetAtribucionesResponse")]
        System.Threading.Tasks.Task<string> GetAtribucionesAsync(string nombreCorto, string perfil, string aplicacion);
    }
}
#pragma warning restore 1591
