namespace SitioPortalProveedoresAdmin.WS_MesaCompras {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="WS_MesaCompras.WSDatosSoap")]
    public interface WSDatosSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getConvenioArticulosMiniMarket", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        Entidades.Articulos[] getConvenioArticulosMiniMarket(string id_convenio);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getConvenioArticulosMiniMarket", ReplyAction="*")]
        System.Threading.Tasks.Task<Entidades.Articulos[]> getConvenioArticulosMiniMarketAsync(string id_convenio);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GuardarOrdenCompraMiniMarket", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        string GuardarOrdenCompraMiniMarket(Entidades.CabeceraOC[] cabecera, SitioPortalProveedoresAdmin.WS_MesaCompras.DetalleOC[] detalles);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GuardarOrdenCompraMiniMarket", ReplyAction="*")]
        System.Threading.Tasks.Task<string> GuardarOrdenCompraMiniMarketAsync(Entidades.CabeceraOC[] cabecera, SitioPortalProveedoresAdmin.WS_MesaCompras.DetalleOC[] detalles);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getConveniosProveedor", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        Entidades.Convenios[] getConveniosProveedor(string ruc);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getConveniosProveedor", ReplyAction="*")]
        System.Threading.Tasks.Task<Entidades.Convenios[]> getConveniosProveedorAsync(string ruc);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getSubProveedoresConvenio", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        Entidades.Proveedor[] getSubProveedoresConvenio(int convenio);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getSubProveedoresConvenio", ReplyAction="*")]
        System.Threading.Tasks.Task<Entidades.Proveedor[]> getSubProveedoresConvenioAsync(int convenio);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getProveedorComprador", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        Entidades.Proveedor[] getProveedorComprador(string cadena, int opcion, string compania, string comprador);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getProveedorComprador", ReplyAction="*")]
        System.Threading.Tasks.Task<Entidades.Proveedor[]> getProveedorCompradorAsync(string cadena, int opcion, string compania, string comprador);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SacaArticulosMinimarket", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        Entidades.Articulos[] SacaArticulosMinimarket(string id_convenio, string codigo_articulo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SacaArticulosMinimarket", ReplyAction="*")]
        System.Threading.Tasks.Task<Entidades.Articulos[]> SacaArticulosMinimarketAsync(string id_convenio, string codigo_articulo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getArticulosProveedorLaboratorio", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        System.Data.DataTable getArticulosProveedorLaboratorio(string id_proveedor, string clase);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getArticulosProveedorLaboratorio", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataTable> getArticulosProveedorLaboratorioAsync(string id_proveedor, string clase);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/setCargaMasivaGrupoArticulo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        string setCargaMasivaGrupoArticulo(string json, string tipo_idproveedor, string numero_idproveedor);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/setCargaMasivaGrupoArticulo", ReplyAction="*")]
        System.Threading.Tasks.Task<string> setCargaMasivaGrupoArticuloAsync(string json, string tipo_idproveedor, string numero_idproveedor);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getCompraAutomaticaCabecera", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        SitioPortalProveedoresAdmin.WS_MesaCompras.CompraAutomaticaCab[] getCompraAutomaticaCabecera(string numero_orden_compra);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getCompraAutomaticaCabecera", ReplyAction="*")]
        System.Threading.Tasks.Task<SitioPortalProveedoresAdmin.WS_MesaCompras.CompraAutomaticaCab[]> getCompraAutomaticaCabeceraAsync(string numero_orden_compra);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getCompraAutomaticaDetalle", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        SitioPortalProveedoresAdmin.WS_MesaCompras.ProveedorFactorSugerido[] getCompraAutomaticaDetalle(string numero_orden_compra);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getCompraAutomaticaDetalle", ReplyAction="*")]
        System.Threading.Tasks.Task<SitioPortalProveedoresAdmin.WS_MesaCompras.ProveedorFactorSugerido[]> getCompraAutomaticaDetalleAsync(string numero_orden_compra);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerdatosComprador", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        Entidades.tbl_compradores[] ObtenerdatosComprador(string idComprador);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerdatosComprador", ReplyAction="*")]
        System.Threading.Tasks.Task<Entidades.tbl_compradores[]> ObtenerdatosCompradorAsync(string idComprador);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getRespaldoOrdenCompraExcel", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        SitioPortalProveedoresAdmin.WS_MesaCompras.getRespaldoOrdenCompraExcelResponse getRespaldoOrdenCompraExcel(SitioPortalProveedoresAdmin.WS_MesaCompras.getRespaldoOrdenCompraExcelRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getRespaldoOrdenCompraExcel", ReplyAction="*")]
        System.Threading.Tasks.Task<SitioPortalProveedoresAdmin.WS_MesaCompras.getRespaldoOrdenCompraExcelResponse> getRespaldoOrdenCompraExcelAsync(SitioPortalProveedoresAdmin.WS_MesaCompras.getRespaldoOrdenCompraExcelRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/enviarCorreoBonificacionesEntradasClasificadas", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        SitioPortalProveedoresAdmin.WS_MesaCompras.enviarCorreoBonificacionesEntradasClasificadasResponse enviarCorreoBonificacionesEntradasClasificadas(SitioPortalProveedoresAdmin.WS_MesaCompras.enviarCorreoBonificacionesEntradasClasificadasRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/enviarCorreoBonificacionesEntradasClasificadas", ReplyAction="*")]
        System.Threading.Tasks.Task<SitioPortalProveedoresAdmin.WS_MesaCompras.enviarCorreoBonificacionesEntradasClasificadasResponse> enviarCorreoBonificacionesEntradasClasificadasAsync(SitioPortalProveedoresAdmin.WS_MesaCompras.enviarCorreoBonificacionesEntradasClasificadasRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getCorreoDiferenciaBonificacion", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        SitioPortalProveedoresAdmin.WS_MesaCompras.getCorreoDiferenciaBonificacionResponse getCorreoDiferenciaBonificacion(SitioPortalProveedoresAdmin.WS_MesaCompras.getCorreoDiferenciaBonificacionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getCorreoDiferenciaBonificacion", ReplyAction="*")]
        System.Threading.Tasks.Task<SitioPortalProveedoresAdmin.WS_MesaCompras.getCorreoDiferenciaBonificacionResponse> getCorreoDiferenciaBonificacionAsync(SitioPortalProveedoresAdmin.WS_MesaCompras.getCorreoDiferenciaBonificacionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getTipoNotaCredito", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        SitioPortalProveedoresAdmin.WS_MesaCompras.tbl_TipoNotaCredito[] getTipoNotaCredito();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getTipoNotaCredito", ReplyAction="*")]
        System.Threading.Tasks.Task<SitioPortalProveedoresAdmin.WS_MesaCompras.tbl_TipoNotaCredito[]> getTipoNotaCreditoAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getConfiguracionEmailCuentaEnvio", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        SitioPortalProveedoresAdmin.WS_MesaCompras.tbl_MesaComprasConfiguracionEnvioCorreo getConfiguracionEmailCuentaEnvio();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getConfiguracionEmailCuentaEnvio", ReplyAction="*")]
        System.Threading.Tasks.Task<SitioPortalProveedoresAdmin.WS_MesaCompras.tbl_MesaComprasConfiguracionEnvioCorreo> getConfiguracionEmailCuentaEnvioAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/updateColaCorreoyEnviar", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        string updateColaCorreoyEnviar(long id, string estado);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/updateColaCorreoyEnviar", ReplyAction="*")]
        System.Threading.Tasks.Task<string> updateColaCorreoyEnviarAsync(long id, string estado);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/updateEstadoCorreoBonificacionesEntradasNoClasificadas", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        string updateEstadoCorreoBonificacionesEntradasNoClasificadas(string numeroOrdenCompra, string estado);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/updateEstadoCorreoBonificacionesEntradasNoClasificadas", ReplyAction="*")]
        System.Threading.Tasks.Task<string> updateEstadoCorreoBonificacionesEntradasNoClasificadasAsync(string numeroOrdenCompra, string estado);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getColaCorreo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        SitioPortalProveedoresAdmin.WS_MesaCompras.tbl_MesaComprasColaCorreos[] getColaCorreo();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getColaCorreo", ReplyAction="*")]
        System.Threading.Tasks.Task<SitioPortalProveedoresAdmin.WS_MesaCompras.tbl_MesaComprasColaCorreos[]> getColaCorreoAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getMotivoMesaCompras", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        SitioPortalProveedoresAdmin.WS_MesaCompras.vta_MotivoMesaCompra[] getMotivoMesaCompras();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getMotivoMesaCompras", ReplyAction="*")]
        System.Threading.Tasks.Task<SitioPortalProveedoresAdmin.WS_MesaCompras.vta_MotivoMesaCompra[]> getMotivoMesaComprasAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getCalcularDeudas", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        string getCalcularDeudas(SitioPortalProveedoresAdmin.WS_MesaCompras.tbl_PosibleDeuda_det[] deudas, int id_convenio, bool incluyeBonificaciones, bool incluyeDescuento, bool esDescuentoCascada, decimal valorDescuento);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getCalcularDeudas", ReplyAction="*")]
        System.Threading.Tasks.Task<string> getCalcularDeudasAsync(SitioPortalProveedoresAdmin.WS_MesaCompras.tbl_PosibleDeuda_det[] deudas, int id_convenio, bool incluyeBonificaciones, bool incluyeDescuento, bool esDescuentoCascada, decimal valorDescuento);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getArticulosConvenio", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        SitioPortalProveedoresAdmin.WS_MesaCompras.tbl_convenios_articulos[] getArticulosConvenio(int id_convenio, string[] codigo_articulos);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getArticulosConvenio", ReplyAction="*")]
        System.Threading.Tasks.Task<SitioPortalProveedoresAdmin.WS_MesaCompras.tbl_convenios_articulos[]> getArticulosConvenioAsync(int id_convenio, string[] codigo_articulos);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getNumeroOrdenCompra", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        long getNumeroOrdenCompra(string tipo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getNumeroOrdenCompra", ReplyAction="*")]
        System.Threading.Tasks.Task<long> getNumeroOrdenCompraAsync(string tipo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Saca_Articulos_Linea", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        SitioPortalProveedoresAdmin.WS_MesaCompras.Convenio_Articulo[] Saca_Articulos_Linea(string numero_idproveedor, string linea, string clase, string nombre_producto, string codigo, string convenio, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Saca_Articulos_Linea", ReplyAction="*")]
        System.Threading.Tasks.Task<SitioPortalProveedoresAdmin.WS_MesaCompras.Convenio_Articulo[]> Saca_Articulos_LineaAsync(string numero_idproveedor, string linea, string clase, string nombre_producto, string codigo, string convenio, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ConsultarArticulosDuplicar", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        SitioPortalProveedoresAdmin.WS_MesaCompras.Convenio_Articulo[] ConsultarArticulosDuplicar(string numero_idproveedor, string linea, string clase, string[] codigos, string convenio, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ConsultarArticulosDuplicar", ReplyAction="*")]
        System.Threading.Tasks.Task<SitioPortalProveedoresAdmin.WS_MesaCompras.Convenio_Articulo[]> ConsultarArticulosDuplicarAsync(string numero_idproveedor, string linea, string clase, string[] codigos, string convenio, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GrabarConvenioArticulos", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        string GrabarConvenioArticulos(Entidades.Convenios dtConvenio, Entidades.ProntoPago[] dtProntoPago, Entidades.Presupuesto[] dtPresupuesto, SitioPortalProveedoresAdmin.WS_MesaCompras.Convenio_Articulo[] dtArticulos, bool es_nuevo, string origen, Entidades.tbl_ConvenioDevolucion[] convenio_devolucion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GrabarConvenioArticulos", ReplyAction="*")]
        System.Threading.Tasks.Task<string> GrabarConvenioArticulosAsync(Entidades.Convenios dtConvenio, Entidades.ProntoPago[] dtProntoPago, Entidades.Presupuesto[] dtPresupuesto, SitioPortalProveedoresAdmin.WS_MesaCompras.Convenio_Articulo[] dtArticulos, bool es_nuevo, string origen, Entidades.tbl_ConvenioDevolucion[] convenio_devolucion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CalcularConvenioArticulos", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        string CalcularConvenioArticulos(Entidades.Articulos[] dtArticulos, SitioPortalProveedoresAdmin.WS_MesaCompras.ProveedorFactorSugerido[] factor, decimal total_meta, string tipo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CalcularConvenioArticulos", ReplyAction="*")]
        System.Threading.Tasks.Task<string> CalcularConvenioArticulosAsync(Entidades.Articulos[] dtArticulos, SitioPortalProveedoresAdmin.WS_MesaCompras.ProveedorFactorSugerido[] factor, decimal total_meta, string tipo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SacaNumeroConvenio", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        int SacaNumeroConvenio(string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SacaNumeroConvenio", ReplyAction="*")]
        System.Threading.Tasks.Task<int> SacaNumeroConvenioAsync(string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SacaLineaProveedor", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        Entidades.LineasProveedor[] SacaLineaProveedor(string numero_idproveedor, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SacaLineaProveedor", ReplyAction="*")]
        System.Threading.Tasks.Task<Entidades.LineasProveedor[]> SacaLineaProveedorAsync(string numero_idproveedor, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerComprasVentas", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        Entidades.EstadisticaCompraVta[] ObtenerComprasVentas(string meses_evaluar_inicio, string meses_evaluar_fin, int anio_evaluar_inicio, int anio_evaluar_fin, string fecha_inicio, string fecha_fin, string codigoProducto, string fecha_procesamiento_estadisticas, string tipo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerComprasVentas", ReplyAction="*")]
        System.Threading.Tasks.Task<Entidades.EstadisticaCompraVta[]> ObtenerComprasVentasAsync(string meses_evaluar_inicio, string meses_evaluar_fin, int anio_evaluar_inicio, int anio_evaluar_fin, string fecha_inicio, string fecha_fin, string codigoProducto, string fecha_procesamiento_estadisticas, string tipo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SacaArticulos", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        Entidades.Articulos[] SacaArticulos(string codigo_articulo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SacaArticulos", ReplyAction="*")]
        System.Threading.Tasks.Task<Entidades.Articulos[]> SacaArticulosAsync(string codigo_articulo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerIDContactos", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        string ObtenerIDContactos(string numero_idproveedor, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerIDContactos", ReplyAction="*")]
        System.Threading.Tasks.Task<string> ObtenerIDContactosAsync(string numero_idproveedor, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SacaArticuloBonificacion", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        Entidades.ArticuloBonificacion[] SacaArticuloBonificacion(string codigo_articulo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SacaArticuloBonificacion", ReplyAction="*")]
        System.Threading.Tasks.Task<Entidades.ArticuloBonificacion[]> SacaArticuloBonificacionAsync(string codigo_articulo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerUltimasOC", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        Entidades.EstadisticaOC[] ObtenerUltimasOC(int cantidad_oc, string codigoProducto, string numOC, string tipo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerUltimasOC", ReplyAction="*")]
        System.Threading.Tasks.Task<Entidades.EstadisticaOC[]> ObtenerUltimasOCAsync(int cantidad_oc, string codigoProducto, string numOC, string tipo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Sacar_Clases", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        Entidades.Clases[] Sacar_Clases(string compania, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Sacar_Clases", ReplyAction="*")]
        System.Threading.Tasks.Task<Entidades.Clases[]> Sacar_ClasesAsync(string compania, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Sacar_lineas", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        Entidades.Linea[] Sacar_lineas(string compania, string clase, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Sacar_lineas", ReplyAction="*")]
        System.Threading.Tasks.Task<Entidades.Linea[]> Sacar_lineasAsync(string compania, string clase, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Sacar_ArticulosSinEstado", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        Entidades.ArticulosPrincipal[] Sacar_ArticulosSinEstado(string compania, string clase, string linea, string descripcion, string codigo, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Sacar_ArticulosSinEstado", ReplyAction="*")]
        System.Threading.Tasks.Task<Entidades.ArticulosPrincipal[]> Sacar_ArticulosSinEstadoAsync(string compania, string clase, string linea, string descripcion, string codigo, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Sacar_Articulos", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        Entidades.ArticulosPrincipal[] Sacar_Articulos(string compania, string clase, string linea, string descripcion, string codigo, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Sacar_Articulos", ReplyAction="*")]
        System.Threading.Tasks.Task<Entidades.ArticulosPrincipal[]> Sacar_ArticulosAsync(string compania, string clase, string linea, string descripcion, string codigo, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SacaVariosConveniosArticulo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        Entidades.Convenios[] SacaVariosConveniosArticulo(string codigo, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SacaVariosConveniosArticulo", ReplyAction="*")]
        System.Threading.Tasks.Task<Entidades.Convenios[]> SacaVariosConveniosArticuloAsync(string codigo, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SacaArticulosProveedores", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        Entidades.ArticulosPrincipal[] SacaArticulosProveedores(string codigo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SacaArticulosProveedores", ReplyAction="*")]
        System.Threading.Tasks.Task<Entidades.ArticulosPrincipal[]> SacaArticulosProveedoresAsync(string codigo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Graba_Articulos_Proveedores", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        bool Graba_Articulos_Proveedores(Entidades.ArticulosPrincipal[] listArtProveedores, bool esagregar, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Graba_Articulos_Proveedores", ReplyAction="*")]
        System.Threading.Tasks.Task<bool> Graba_Articulos_ProveedoresAsync(Entidades.ArticulosPrincipal[] listArtProveedores, bool esagregar, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Bonificaciones", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        Entidades.Bonificaciones[] Bonificaciones(string codigo, string compania, string nivel);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Bonificaciones", ReplyAction="*")]
        System.Threading.Tasks.Task<Entidades.Bonificaciones[]> BonificacionesAsync(string codigo, string compania, string nivel);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Graba_Bonificaciones", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        bool Graba_Bonificaciones(Entidades.Bonificaciones[] listArtBonificaciones);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Graba_Bonificaciones", ReplyAction="*")]
        System.Threading.Tasks.Task<bool> Graba_BonificacionesAsync(Entidades.Bonificaciones[] listArtBonificaciones);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Graba_Contactos", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        string Graba_Contactos(Entidades.Contactos contactos, string ruc_proveedor, bool es_nuevo, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Graba_Contactos", ReplyAction="*")]
        System.Threading.Tasks.Task<string> Graba_ContactosAsync(Entidades.Contactos contactos, string ruc_proveedor, bool es_nuevo, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExportarBonificaciones", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        string ExportarBonificaciones(string clase, string linea);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExportarBonificaciones", ReplyAction="*")]
        System.Threading.Tasks.Task<string> ExportarBonificacionesAsync(string clase, string linea);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExportarRegistroSanitario", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        string ExportarRegistroSanitario(string idConvenio);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExportarRegistroSanitario", ReplyAction="*")]
        System.Threading.Tasks.Task<string> ExportarRegistroSanitarioAsync(string idConvenio);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Guarda_Bonificaciones", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        SitioPortalProveedoresAdmin.WS_MesaCompras.Guarda_BonificacionesResponse Guarda_Bonificaciones(SitioPortalProveedoresAdmin.WS_MesaCompras.Guarda_BonificacionesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Guarda_Bonificaciones", ReplyAction="*")]
        System.Threading.Tasks.Task<SitioPortalProveedoresAdmin.WS_MesaCompras.Guarda_BonificacionesResponse> Guarda_BonificacionesAsync(SitioPortalProveedoresAdmin.WS_MesaCompras.Guarda_BonificacionesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Sacar_Articulos_Proveedores", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        Entidades.ArticulosPrincipal[] Sacar_Articulos_Proveedores(string compania, string tipo_idproveedor, string numero_idproveedor, string clase, string linea, string descripcion, string codigo, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Sacar_Articulos_Proveedores", ReplyAction="*")]
        System.Threading.Tasks.Task<Entidades.ArticulosPrincipal[]> Sacar_Articulos_ProveedoresAsync(string compania, string tipo_idproveedor, string numero_idproveedor, string clase, string linea, string descripcion, string codigo, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/BuscarArticulosReporteStocks", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        SitioPortalProveedoresAdmin.WS_MesaCompras.BuscarArticulosReporteStocksResponse BuscarArticulosReporteStocks(SitioPortalProveedoresAdmin.WS_MesaCompras.BuscarArticulosReporteStocksRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/BuscarArticulosReporteStocks", ReplyAction="*")]
        System.Threading.Tasks.Task<SitioPortalProveedoresAdmin.WS_MesaCompras.BuscarArticulosReporteStocksResponse> BuscarArticulosReporteStocksAsync(SitioPortalProveedoresAdmin.WS_MesaCompras.BuscarArticulosReporteStocksRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerFactoresProveedor", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        Entidades.Factor[] ObtenerFactoresProveedor();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerFactoresProveedor", ReplyAction="*")]
        System.Threading.Tasks.Task<Entidades.Factor[]> ObtenerFactoresProveedorAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GrabarNuevoProvedorFactor", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        string GrabarNuevoProvedorFactor(Entidades.Factor nuevo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GrabarNuevoProvedorFactor", ReplyAction="*")]
        System.Threading.Tasks.Task<string> GrabarNuevoProvedorFactorAsync(Entidades.Factor nuevo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GrabarModificacionesProvedorFactor", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        string GrabarModificacionesProvedorFactor(Entidades.Factor mod, string usuario_modificacion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GrabarModificacionesProvedorFactor", ReplyAction="*")]
        System.Threading.Tasks.Task<string> GrabarModificacionesProvedorFactorAsync(Entidades.Factor mod, string usuario_modificacion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExportarComprasVentasStock", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        string ExportarComprasVentasStock(string anio, string mes, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExportarComprasVentasStock", ReplyAction="*")]
        System.Threading.Tasks.Task<string> ExportarComprasVentasStockAsync(string anio, string mes, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Sacar_ProveedoresConvenio", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        Entidades.Proveedor[] Sacar_ProveedoresConvenio(string compania, string tipo_comprador);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Sacar_ProveedoresConvenio", ReplyAction="*")]
        System.Threading.Tasks.Task<Entidades.Proveedor[]> Sacar_ProveedoresConvenioAsync(string compania, string tipo_comprador);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExportarCompradoRecibido", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        string ExportarCompradoRecibido(string clase, string numero_idproveedor, string fecha_fin, string fecha_inicio, string numero_orden_compra, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExportarCompradoRecibido", ReplyAction="*")]
        System.Threading.Tasks.Task<string> ExportarCompradoRecibidoAsync(string clase, string numero_idproveedor, string fecha_fin, string fecha_inicio, string numero_orden_compra, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Sacar_Nivel", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        Entidades.Nivel[] Sacar_Nivel();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Sacar_Nivel", ReplyAction="*")]
        System.Threading.Tasks.Task<Entidades.Nivel[]> Sacar_NivelAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Sacar_Oficinas", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        Entidades.Oficinas[] Sacar_Oficinas(string sucursal, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Sacar_Oficinas", ReplyAction="*")]
        System.Threading.Tasks.Task<Entidades.Oficinas[]> Sacar_OficinasAsync(string sucursal, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SacarBodegas", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        Entidades.Bodega[] SacarBodegas(string oficina, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SacarBodegas", ReplyAction="*")]
        System.Threading.Tasks.Task<Entidades.Bodega[]> SacarBodegasAsync(string oficina, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetAtribuciones", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        Entidades.Atribuciones[] GetAtribuciones(string aplicacion, string nombreUsuario, string perfil);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetAtribuciones", ReplyAction="*")]
        System.Threading.Tasks.Task<Entidades.Atribuciones[]> GetAtribucionesAsync(string aplicacion, string nombreUsuario, string perfil);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SacarMedicacionFrecuente", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        Entidades.MedicacionFrecuente[] SacarMedicacionFrecuente(string codigo, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SacarMedicacionFrecuente", ReplyAction="*")]
        System.Threading.Tasks.Task<Entidades.MedicacionFrecuente[]> SacarMedicacionFrecuenteAsync(string codigo, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/MedicacionFrecuenteConvenio", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        Entidades.MedicacionFrecuente[] MedicacionFrecuenteConvenio(string codigo, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/MedicacionFrecuenteConvenio", ReplyAction="*")]
        System.Threading.Tasks.Task<Entidades.MedicacionFrecuente[]> MedicacionFrecuenteConvenioAsync(string codigo, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerFarmaciasMF", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        Entidades.FarmaciasMF[] ObtenerFarmaciasMF(string codigo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerFarmaciasMF", ReplyAction="*")]
        System.Threading.Tasks.Task<Entidades.FarmaciasMF[]> ObtenerFarmaciasMFAsync(string codigo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetObtenerComprasVentas", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        Entidades.PA_ObtenerComprasVentasEst_Result[] GetObtenerComprasVentas(string fecha_inicio, string codigoProducto, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetObtenerComprasVentas", ReplyAction="*")]
        System.Threading.Tasks.Task<Entidades.PA_ObtenerComprasVentasEst_Result[]> GetObtenerComprasVentasAsync(string fecha_inicio, string codigoProducto, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetObtenerUltimasOC", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        Entidades.PA_ObtenerUltimasOC_Result[] GetObtenerUltimasOC(string top, string numeroordencompra, string codigos_articulos, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetObtenerUltimasOC", ReplyAction="*")]
        System.Threading.Tasks.Task<Entidades.PA_ObtenerUltimasOC_Result[]> GetObtenerUltimasOCAsync(string top, string numeroordencompra, string codigos_articulos, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerKardexDocumentoInterno", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        SitioPortalProveedoresAdmin.WS_MesaCompras.PA_CDP_ConsultarKardexDI_Result[] ObtenerKardexDocumentoInterno(string numero_idproveedor, string numero_deuda, string num_docinterno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerKardexDocumentoInterno", ReplyAction="*")]
        System.Threading.Tasks.Task<SitioPortalProveedoresAdmin.WS_MesaCompras.PA_CDP_ConsultarKardexDI_Result[]> ObtenerKardexDocumentoInternoAsync(string numero_idproveedor, string numero_deuda, string num_docinterno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerDocumentoInterno", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        SitioPortalProveedoresAdmin.WS_MesaCompras.PA_CDP_ConsultarDeudasProveedor_Result[] ObtenerDocumentoInterno(string numero_idproveedor, System.DateTime fechaini, System.DateTime fechafin, string estado, string comprador);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerDocumentoInterno", ReplyAction="*")]
        System.Threading.Tasks.Task<SitioPortalProveedoresAdmin.WS_MesaCompras.PA_CDP_ConsultarDeudasProveedor_Result[]> ObtenerDocumentoInternoAsync(string numero_idproveedor, System.DateTime fechaini, System.DateTime fechafin, string estado, string comprador);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CambiarEstadoDC", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        string CambiarEstadoDC(string doci_codigo, string estado, string comprador);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CambiarEstadoDC", ReplyAction="*")]
        System.Threading.Tasks.Task<string> CambiarEstadoDCAsync(string doci_codigo, string estado, string comprador);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/BorraArticulosProveedor", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        bool BorraArticulosProveedor(string tipo_proveedor, string numero_idproveedor, string codigoseliminar, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/BorraArticulosProveedor", ReplyAction="*")]
        System.Threading.Tasks.Task<bool> BorraArticulosProveedorAsync(string tipo_proveedor, string numero_idproveedor, string codigoseliminar, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/caducarConvenio", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        void caducarConvenio();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/caducarConvenio", ReplyAction="*")]
        System.Threading.Tasks.Task caducarConvenioAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerOrdenesLeadTime", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        Entidades.CabeceraOC[] ObtenerOrdenesLeadTime(string numero_idcomprador);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerOrdenesLeadTime", ReplyAction="*")]
        System.Threading.Tasks.Task<Entidades.CabeceraOC[]> ObtenerOrdenesLeadTimeAsync(string numero_idcomprador);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerDatosNotificacion", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        Entidades.Notificacion ObtenerDatosNotificacion(string codigoarticulo, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerDatosNotificacion", ReplyAction="*")]
        System.Threading.Tasks.Task<Entidades.Notificacion> ObtenerDatosNotificacionAsync(string codigoarticulo, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetVentasSemanalesArticulo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        SitioPortalProveedoresAdmin.WS_MesaCompras.MC_VentasSemanalesArticulo[] GetVentasSemanalesArticulo(string codigoarticulo, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetVentasSemanalesArticulo", ReplyAction="*")]
        System.Threading.Tasks.Task<SitioPortalProveedoresAdmin.WS_MesaCompras.MC_VentasSemanalesArticulo[]> GetVentasSemanalesArticuloAsync(string codigoarticulo, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetVta_VentasSemanalesArticulo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        SitioPortalProveedoresAdmin.WS_MesaCompras.vta_VentasSemanalesArticulo[] GetVta_VentasSemanalesArticulo(string codigoarticulo, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetVta_VentasSemanalesArticulo", ReplyAction="*")]
        System.Threading.Tasks.Task<SitioPortalProveedoresAdmin.WS_MesaCompras.vta_VentasSemanalesArticulo[]> GetVta_VentasSemanalesArticuloAsync(string codigoarticulo, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetVentasSuavizadasSemanales", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        SitioPortalProveedoresAdmin.WS_MesaCompras.MC_VentasSuavizadasSemanales[] GetVentasSuavizadasSemanales(string codigoarticulo, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetVentasSuavizadasSemanales", ReplyAction="*")]
        System.Threading.Tasks.Task<SitioPortalProveedoresAdmin.WS_MesaCompras.MC_VentasSuavizadasSemanales[]> GetVentasSuavizadasSemanalesAsync(string codigoarticulo, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetPronosticoDistribucionArticulo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        SitioPortalProveedoresAdmin.WS_MesaCompras.MC_PronosticoDistribucionArticulo GetPronosticoDistribucionArticulo(string codigoarticulo, System.DateTime fecha_inicio, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetPronosticoDistribucionArticulo", ReplyAction="*")]
        System.Threading.Tasks.Task<SitioPortalProveedoresAdmin.WS_MesaCompras.MC_PronosticoDistribucionArticulo> GetPronosticoDistribucionArticuloAsync(string codigoarticulo, System.DateTime fecha_inicio, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/setCambioEstadoOrdenesCompra", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        string setCambioEstadoOrdenesCompra(string[] num_orden_compra);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/setCambioEstadoOrdenesCompra", ReplyAction="*")]
        System.Threading.Tasks.Task<string> setCambioEstadoOrdenesCompraAsync(string[] num_orden_compra);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExportarLeadTime", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        string ExportarLeadTime(string numerocomprador, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExportarLeadTime", ReplyAction="*")]
        System.Threading.Tasks.Task<string> ExportarLeadTimeAsync(string numerocomprador, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SacaCompradoresProveedores", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        Entidades.Compradores[] SacaCompradoresProveedores(string numero_idproveedor);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SacaCompradoresProveedores", ReplyAction="*")]
        System.Threading.Tasks.Task<Entidades.Compradores[]> SacaCompradoresProveedoresAsync(string numero_idproveedor);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getCantidadSolcitadaCabecera", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        Entidades.CantidadSolicitadaCab[] getCantidadSolcitadaCabecera(string num_orden_compra);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getCantidadSolcitadaCabecera", ReplyAction="*")]
        System.Threading.Tasks.Task<Entidades.CantidadSolicitadaCab[]> getCantidadSolcitadaCabeceraAsync(string num_orden_compra);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GrabarUsuarioProveedor", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        string GrabarUsuarioProveedor(Entidades.UsuarioProveedor usuario, string usuariosistema, string correousuariosistema);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GrabarUsuarioProveedor", ReplyAction="*")]
        System.Threading.Tasks.Task<string> GrabarUsuarioProveedorAsync(Entidades.UsuarioProveedor usuario, string usuariosistema, string correousuariosistema);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/existeUsuarioProveedor", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        bool existeUsuarioProveedor(string numero_orden_compra);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/existeUsuarioProveedor", ReplyAction="*")]
        System.Threading.Tasks.Task<bool> existeUsuarioProveedorAsync(string numero_orden_compra);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/obtenerLaboratorioPorOrdenCompra", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        string obtenerLaboratorioPorOrdenCompra(string numero_orden_compra);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/obtenerLaboratorioPorOrdenCompra", ReplyAction="*")]
        System.Threading.Tasks.Task<string> obtenerLaboratorioPorOrdenCompraAsync(string numero_orden_compra);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/setResolucionAutorizacionOC", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        string setResolucionAutorizacionOC(string numero_orden_compra, string usuario_autorizador, string estado, string comentario);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/setResolucionAutorizacionOC", ReplyAction="*")]
        System.Threading.Tasks.Task<string> setResolucionAutorizacionOCAsync(string numero_orden_compra, string usuario_autorizador, string estado, string comentario);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/BuscarUsuarioProveedor", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        Entidades.UsuarioProveedor BuscarUsuarioProveedor(string ruc, string clase);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/BuscarUsuarioProveedor", ReplyAction="*")]
        System.Threading.Tasks.Task<Entidades.UsuarioProveedor> BuscarUsuarioProveedorAsync(string ruc, string clase);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getOrdenCompraExcel", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        SitioPortalProveedoresAdmin.WS_MesaCompras.getOrdenCompraExcelResponse getOrdenCompraExcel(SitioPortalProveedoresAdmin.WS_MesaCompras.getOrdenCompraExcelRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getOrdenCompraExcel", ReplyAction="*")]
        System.Threading.Tasks.Task<SitioPortalProveedoresAdmin.WS_MesaCompras.getOrdenCompraExcelResponse> getOrdenCompraExcelAsync(SitioPortalProveedoresAdmin.WS_MesaCompras.getOrdenCompraExcelRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getCantidadSolicitadaMotivo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        Entidades.CantidadSolicitadaMotivo[] getCantidadSolicitadaMotivo(string requiere_detalle);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getCantidadSolicitadaMotivo", ReplyAction="*")]
        System.Threading.Tasks.Task<Entidades.CantidadSolicitadaMotivo[]> getCantidadSolicitadaMotivoAsync(string requiere_detalle);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getCantidadSolicitadaMotivoDet", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        Entidades.CantidadSolicitadaMotivoDet[] getCantidadSolicitadaMotivoDet(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getCantidadSolicitadaMotivoDet", ReplyAction="*")]
        System.Threading.Tasks.Task<Entidades.CantidadSolicitadaMotivoDet[]> getCantidadSolicitadaMotivoDetAsync(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/setCantidadSolicitadaMotivo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        string setCantidadSolicitadaMotivo(int id, string descripcion, string requiere_detalle, string[] motivo_detalle);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/setCantidadSolicitadaMotivo", ReplyAction="*")]
        System.Threading.Tasks.Task<string> setCantidadSolicitadaMotivoAsync(int id, string descripcion, string requiere_detalle, string[] motivo_detalle);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/guardarMacAdress", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        string guardarMacAdress(string usuario, string macAdress);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/guardarMacAdress", ReplyAction="*")]
        System.Threading.Tasks.Task<string> guardarMacAdressAsync(string usuario, string macAdress);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/deleteCantidadSolicitadaMotivo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        string deleteCantidadSolicitadaMotivo(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/deleteCantidadSolicitadaMotivo", ReplyAction="*")]
        System.Threading.Tasks.Task<string> deleteCantidadSolicitadaMotivoAsync(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DetalleOrdenesCompra", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        Entidades.DetalleOCP[] DetalleOrdenesCompra(string ordenes_compra);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DetalleOrdenesCompra", ReplyAction="*")]
        System.Threading.Tasks.Task<Entidades.DetalleOCP[]> DetalleOrdenesCompraAsync(string ordenes_compra);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/OrdenesCompraPendientesFactura", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        SitioPortalProveedoresAdmin.WS_MesaCompras.CabeceraOCPortal[] OrdenesCompraPendientesFactura(string numero_idproveedor);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/OrdenesCompraPendientesFactura", ReplyAction="*")]
        System.Threading.Tasks.Task<SitioPortalProveedoresAdmin.WS_MesaCompras.CabeceraOCPortal[]> OrdenesCompraPendientesFacturaAsync(string numero_idproveedor);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/RevisarEstadoOrdenCompra", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        string RevisarEstadoOrdenCompra(string numeroOrdenesCompra, string ruc);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/RevisarEstadoOrdenCompra", ReplyAction="*")]
        System.Threading.Tasks.Task<string> RevisarEstadoOrdenCompraAsync(string numeroOrdenesCompra, string ruc);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CambiarEstadoOMinimarket", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        void CambiarEstadoOMinimarket(string numeroOrdenesCompra);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CambiarEstadoOMinimarket", ReplyAction="*")]
        System.Threading.Tasks.Task CambiarEstadoOMinimarketAsync(string numeroOrdenesCompra);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getOrdenesCompraPortal", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        SitioPortalProveedoresAdmin.WS_MesaCompras.CabeceraOrdenCompraPortal[] getOrdenesCompraPortal(System.DateTime desde, System.DateTime hasta, string estado, string num_orden_compra, string numero_idproveedor, string[] clase);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getOrdenesCompraPortal", ReplyAction="*")]
        System.Threading.Tasks.Task<SitioPortalProveedoresAdmin.WS_MesaCompras.CabeceraOrdenCompraPortal[]> getOrdenesCompraPortalAsync(System.DateTime desde, System.DateTime hasta, string estado, string num_orden_compra, string numero_idproveedor, string[] clase);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getProveedorLaboratorio", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        SitioPortalProveedoresAdmin.WS_MesaCompras.LaboratorioProveedorComprador[] getProveedorLaboratorio(string numero_idproveedor, string clase);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getProveedorLaboratorio", ReplyAction="*")]
        System.Threading.Tasks.Task<SitioPortalProveedoresAdmin.WS_MesaCompras.LaboratorioProveedorComprador[]> getProveedorLaboratorioAsync(string numero_idproveedor, string clase);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getLaboratoriosPorProveedor", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        Entidades.Combo[] getLaboratoriosPorProveedor(string numero_idproveedor);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getLaboratoriosPorProveedor", ReplyAction="*")]
        System.Threading.Tasks.Task<Entidades.Combo[]> getLaboratoriosPorProveedorAsync(string numero_idproveedor);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ModificarUsuarioProveedor", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        string ModificarUsuarioProveedor(string numero_idproveedor, string clase, string id_contactos, string usuario_proveeedor, string clave_proveedor, string estado_usuario, string email_contacto, string email_comprador, string usuario_sistema);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ModificarUsuarioProveedor", ReplyAction="*")]
        System.Threading.Tasks.Task<string> ModificarUsuarioProveedorAsync(string numero_idproveedor, string clase, string id_contactos, string usuario_proveeedor, string clave_proveedor, string estado_usuario, string email_contacto, string email_comprador, string usuario_sistema);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ModificarClaveUsuarioProveedor", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        bool ModificarClaveUsuarioProveedor(string numero_idproveedor, string clase, string email_contacto, string usuario_proveeedor, string clave_proveedor);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ModificarClaveUsuarioProveedor", ReplyAction="*")]
        System.Threading.Tasks.Task<bool> ModificarClaveUsuarioProveedorAsync(string numero_idproveedor, string clase, string email_contacto, string usuario_proveeedor, string clave_proveedor);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/setCargaMasivaLotes", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        string setCargaMasivaLotes(string json, string ruc_proveedor, string usuario_proveedor);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/setCargaMasivaLotes", ReplyAction="*")]
        System.Threading.Tasks.Task<string> setCargaMasivaLotesAsync(string json, string ruc_proveedor, string usuario_proveedor);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/obtenerArticuloUnidadProveedor", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        Entidades.ArticuloUnidadProveedor[] obtenerArticuloUnidadProveedor(string tipo, string ruc, string clase, string codigo_barra, string descripcion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/obtenerArticuloUnidadProveedor", ReplyAction="*")]
        System.Threading.Tasks.Task<Entidades.ArticuloUnidadProveedor[]> obtenerArticuloUnidadProveedorAsync(string tipo, string ruc, string clase, string codigo_barra, string descripcion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ingresarArtUnidadProveedor", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        string ingresarArtUnidadProveedor(string tipo, string ruc, string codigo, string agrupa, int cantidad);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ingresarArtUnidadProveedor", ReplyAction="*")]
        System.Threading.Tasks.Task<string> ingresarArtUnidadProveedorAsync(string tipo, string ruc, string codigo, string agrupa, int cantidad);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SacaConvenioArticulos", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        SitioPortalProveedoresAdmin.WS_MesaCompras.Convenio_Articulo[] SacaConvenioArticulos(string id_convenio);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SacaConvenioArticulos", ReplyAction="*")]
        System.Threading.Tasks.Task<SitioPortalProveedoresAdmin.WS_MesaCompras.Convenio_Articulo[]> SacaConvenioArticulosAsync(string id_convenio);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getMesaCabeceraBonificacion", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        Entidades.MesaCabeceraBonificacion[] getMesaCabeceraBonificacion(string numeroOrdenCompra);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getMesaCabeceraBonificacion", ReplyAction="*")]
        System.Threading.Tasks.Task<Entidades.MesaCabeceraBonificacion[]> getMesaCabeceraBonificacionAsync(string numeroOrdenCompra);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getMesaDetalleBonificacion", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        SitioPortalProveedoresAdmin.WS_MesaCompras.MesaDetalleBonificacion[] getMesaDetalleBonificacion(string numeroOrdenCompra);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getMesaDetalleBonificacion", ReplyAction="*")]
        System.Threading.Tasks.Task<SitioPortalProveedoresAdmin.WS_MesaCompras.MesaDetalleBonificacion[]> getMesaDetalleBonificacionAsync(string numeroOrdenCompra);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/VerificaSiExisteConvenio", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        int[] VerificaSiExisteConvenio(string tipo_idproveedor, string numero_idproveedor, string id_linea, string clase);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/VerificaSiExisteConvenio", ReplyAction="*")]
        System.Threading.Tasks.Task<int[]> VerificaSiExisteConvenioAsync(string tipo_idproveedor, string numero_idproveedor, string id_linea, string clase);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getConveniosDevolucion", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        Entidades.tbl_ConvenioDevolucion[] getConveniosDevolucion(string id_convenio);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getConveniosDevolucion", ReplyAction="*")]
        System.Threading.Tasks.Task<Entidades.tbl_ConvenioDevolucion[]> getConveniosDevolucionAsync(string id_convenio);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getPorcentajes", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        decimal[] getPorcentajes();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getPorcentajes", ReplyAction="*")]
        System.Threading.Tasks.Task<decimal[]> getPorcentajesAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getMostrarNotificaciones", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        string getMostrarNotificaciones(string nombreVariable);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getMostrarNotificaciones", ReplyAction="*")]
        System.Threading.Tasks.Task<string> getMostrarNotificacionesAsync(string nombreVariable);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getTbl_DestinatariosEnviosOC", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        Entidades.tbl_DestinatariosEnviosOC[] getTbl_DestinatariosEnviosOC(string numero_orden);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getTbl_DestinatariosEnviosOC", ReplyAction="*")]
        System.Threading.Tasks.Task<Entidades.tbl_DestinatariosEnviosOC[]> getTbl_DestinatariosEnviosOCAsync(string numero_orden);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/createTbl_DestinatariosEnviosOC", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        string createTbl_DestinatariosEnviosOC(string orden_compra, string correo_asistente, string copias, string usuario, string nombre_contacto, string mail_contacto, string comprador);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/createTbl_DestinatariosEnviosOC", ReplyAction="*")]
        System.Threading.Tasks.Task<string> createTbl_DestinatariosEnviosOCAsync(string orden_compra, string correo_asistente, string copias, string usuario, string nombre_contacto, string mail_contacto, string comprador);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DeletePosibleDeudaProveedor", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        string DeletePosibleDeudaProveedor(int idOC);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DeletePosibleDeudaProveedor", ReplyAction="*")]
        System.Threading.Tasks.Task<string> DeletePosibleDeudaProveedorAsync(int idOC);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getDivisores", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        decimal[] getDivisores();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getDivisores", ReplyAction="*")]
        System.Threading.Tasks.Task<decimal[]> getDivisoresAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/HelloWorld", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        string HelloWorld();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/HelloWorld", ReplyAction="*")]
        System.Threading.Tasks.Task<string> HelloWorldAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getTopVentas", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        Entidades.TopVentas[] getTopVentas(string[] articulos, string periodo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getTopVentas", ReplyAction="*")]
        System.Threading.Tasks.Task<Entidades.TopVentas[]> getTopVentasAsync(string[] articulos, string periodo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerCodOrdenCompra", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        string ObtenerCodOrdenCompra(string tipo, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerCodOrdenCompra", ReplyAction="*")]
        System.Threading.Tasks.Task<string> ObtenerCodOrdenCompraAsync(string tipo, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getCategoriaConvenio", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        SitioPortalProveedoresAdmin.WS_MesaCompras.ProveedorFactorSugerido[] getCategoriaConvenio(long convenio);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getCategoriaConvenio", ReplyAction="*")]
        System.Threading.Tasks.Task<SitioPortalProveedoresAdmin.WS_MesaCompras.ProveedorFactorSugerido[]> getCategoriaConvenioAsync(long convenio);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/BuscarProveedorComprador", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        Entidades.Proveedor[] BuscarProveedorComprador(string cadena, int opcion, string compania, string comprador, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/BuscarProveedorComprador", ReplyAction="*")]
        System.Threading.Tasks.Task<Entidades.Proveedor[]> BuscarProveedorCompradorAsync(string cadena, int opcion, string compania, string comprador, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/BuscarProveedor", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        Entidades.Proveedor[] BuscarProveedor(string cadena, int opcion, string compania, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/BuscarProveedor", ReplyAction="*")]
        System.Threading.Tasks.Task<Entidades.Proveedor[]> BuscarProveedorAsync(string cadena, int opcion, string compania, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SacarPeriodicidad", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        Entidades.Peridocidad[] SacarPeriodicidad();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SacarPeriodicidad", ReplyAction="*")]
        System.Threading.Tasks.Task<Entidades.Peridocidad[]> SacarPeriodicidadAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SacarMoneda", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        Entidades.Monedas[] SacarMoneda();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SacarMoneda", ReplyAction="*")]
        System.Threading.Tasks.Task<Entidades.Monedas[]> SacarMonedaAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/BuscarCompanias", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        Entidades.Companias[] BuscarCompanias(string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/BuscarCompanias", ReplyAction="*")]
        System.Threading.Tasks.Task<Entidades.Companias[]> BuscarCompaniasAsync(string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CargarEmpresas", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        Entidades.Empresas[] CargarEmpresas();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CargarEmpresas", ReplyAction="*")]
        System.Threading.Tasks.Task<Entidades.Empresas[]> CargarEmpresasAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/InformacionUsuario", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        Entidades.Usuario[] InformacionUsuario(string usuario);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/InformacionUsuario", ReplyAction="*")]
        System.Threading.Tasks.Task<Entidades.Usuario[]> InformacionUsuarioAsync(string usuario);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Bodegas", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        Entidades.Bodega[] Bodegas(string codigo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Bodegas", ReplyAction="*")]
        System.Threading.Tasks.Task<Entidades.Bodega[]> BodegasAsync(string codigo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UsuariosBodegas", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        Entidades.UsuarioBodega[] UsuariosBodegas(string usuario, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UsuariosBodegas", ReplyAction="*")]
        System.Threading.Tasks.Task<Entidades.UsuarioBodega[]> UsuariosBodegasAsync(string usuario, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Sucursales", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        Entidades.Sucursales[] Sucursales(string codigo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Sucursales", ReplyAction="*")]
        System.Threading.Tasks.Task<Entidades.Sucursales[]> SucursalesAsync(string codigo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerBodegasUsuarios", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        Entidades.Bodega[] ObtenerBodegasUsuarios(string usuario, string idSucursal, string compania, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerBodegasUsuarios", ReplyAction="*")]
        System.Threading.Tasks.Task<Entidades.Bodega[]> ObtenerBodegasUsuariosAsync(string usuario, string idSucursal, string compania, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerSede", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        Entidades.Sucursales[] ObtenerSede(string usuario, string compania, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerSede", ReplyAction="*")]
        System.Threading.Tasks.Task<Entidades.Sucursales[]> ObtenerSedeAsync(string usuario, string compania, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerDireccionProveedor", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        Entidades.Proveedor[] ObtenerDireccionProveedor(string tipo, string numero, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerDireccionProveedor", ReplyAction="*")]
        System.Threading.Tasks.Task<Entidades.Proveedor[]> ObtenerDireccionProveedorAsync(string tipo, string numero, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerConveniosProveedor", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        Entidades.Convenios[] ObtenerConveniosProveedor(string ruc, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerConveniosProveedor", ReplyAction="*")]
        System.Threading.Tasks.Task<Entidades.Convenios[]> ObtenerConveniosProveedorAsync(string ruc, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerConveniosProveedorPrincipal", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        Entidades.Convenios[] ObtenerConveniosProveedorPrincipal(string ruc, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerConveniosProveedorPrincipal", ReplyAction="*")]
        System.Threading.Tasks.Task<Entidades.Convenios[]> ObtenerConveniosProveedorPrincipalAsync(string ruc, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerArticulosConvenioTodos", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        Entidades.Articulos[] ObtenerArticulosConvenioTodos(string id_convenio, string bodega, string origen, string usuario);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerArticulosConvenioTodos", ReplyAction="*")]
        System.Threading.Tasks.Task<Entidades.Articulos[]> ObtenerArticulosConvenioTodosAsync(string id_convenio, string bodega, string origen, string usuario);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerArticulosProveedor", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        SitioPortalProveedoresAdmin.WS_MesaCompras.ObtenerArticulosProveedorResponse ObtenerArticulosProveedor(SitioPortalProveedoresAdmin.WS_MesaCompras.ObtenerArticulosProveedorRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerArticulosProveedor", ReplyAction="*")]
        System.Threading.Tasks.Task<SitioPortalProveedoresAdmin.WS_MesaCompras.ObtenerArticulosProveedorResponse> ObtenerArticulosProveedorAsync(SitioPortalProveedoresAdmin.WS_MesaCompras.ObtenerArticulosProveedorRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerArticulosProveedorDistribucion", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        SitioPortalProveedoresAdmin.WS_MesaCompras.ObtenerArticulosProveedorDistribucionResponse ObtenerArticulosProveedorDistribucion(SitioPortalProveedoresAdmin.WS_MesaCompras.ObtenerArticulosProveedorDistribucionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerArticulosProveedorDistribucion", ReplyAction="*")]
        System.Threading.Tasks.Task<SitioPortalProveedoresAdmin.WS_MesaCompras.ObtenerArticulosProveedorDistribucionResponse> ObtenerArticulosProveedorDistribucionAsync(SitioPortalProveedoresAdmin.WS_MesaCompras.ObtenerArticulosProveedorDistribucionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerArticulosProveedorRegistroSanitario", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        Entidades.RegistroSanitario[] ObtenerArticulosProveedorRegistroSanitario(string id_convenio, string bodega, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerArticulosProveedorRegistroSanitario", ReplyAction="*")]
        System.Threading.Tasks.Task<Entidades.RegistroSanitario[]> ObtenerArticulosProveedorRegistroSanitarioAsync(string id_convenio, string bodega, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/BuscarArticulosProv", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        SitioPortalProveedoresAdmin.WS_MesaCompras.BuscarArticulosProvResponse BuscarArticulosProv(SitioPortalProveedoresAdmin.WS_MesaCompras.BuscarArticulosProvRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/BuscarArticulosProv", ReplyAction="*")]
        System.Threading.Tasks.Task<SitioPortalProveedoresAdmin.WS_MesaCompras.BuscarArticulosProvResponse> BuscarArticulosProvAsync(SitioPortalProveedoresAdmin.WS_MesaCompras.BuscarArticulosProvRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerArticulosKardex", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        Entidades.Articulos[] ObtenerArticulosKardex(string codigo_articulo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerArticulosKardex", ReplyAction="*")]
        System.Threading.Tasks.Task<Entidades.Articulos[]> ObtenerArticulosKardexAsync(string codigo_articulo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SacarMovimentoKardex", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        Entidades.Kardex[] SacarMovimentoKardex(string compania, string sucursal, string oficina, string id_bodega, string movimiento, string fechaini, string fechafin, string codigo_articulo, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SacarMovimentoKardex", ReplyAction="*")]
        System.Threading.Tasks.Task<Entidades.Kardex[]> SacarMovimentoKardexAsync(string compania, string sucursal, string oficina, string id_bodega, string movimiento, string fechaini, string fechafin, string codigo_articulo, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Saca_ArticulosConvenioOC", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        SitioPortalProveedoresAdmin.WS_MesaCompras.Convenio_Articulo[] Saca_ArticulosConvenioOC(string codigo_articulo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Saca_ArticulosConvenioOC", ReplyAction="*")]
        System.Threading.Tasks.Task<SitioPortalProveedoresAdmin.WS_MesaCompras.Convenio_Articulo[]> Saca_ArticulosConvenioOCAsync(string codigo_articulo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerVendidoProveedor", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        SitioPortalProveedoresAdmin.WS_MesaCompras.Estadisticas[] ObtenerVendidoProveedor(string meses_evaluar_inicio, string meses_evaluar_fin, int anio_evaluar_inicio, int anio_evaluar_fin, string codigoProducto, string numero_idproveedor, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerVendidoProveedor", ReplyAction="*")]
        System.Threading.Tasks.Task<SitioPortalProveedoresAdmin.WS_MesaCompras.Estadisticas[]> ObtenerVendidoProveedorAsync(string meses_evaluar_inicio, string meses_evaluar_fin, int anio_evaluar_inicio, int anio_evaluar_fin, string codigoProducto, string numero_idproveedor, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerCompradoProveedor", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        SitioPortalProveedoresAdmin.WS_MesaCompras.Estadisticas[] ObtenerCompradoProveedor(string meses_evaluar_inicio, string meses_evaluar_fin, int anio_evaluar_inicio, int anio_evaluar_fin, string fecha_inicio, string fecha_fin, string codigoProducto, string numero_idproveedor, string tipo, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerCompradoProveedor", ReplyAction="*")]
        System.Threading.Tasks.Task<SitioPortalProveedoresAdmin.WS_MesaCompras.Estadisticas[]> ObtenerCompradoProveedorAsync(string meses_evaluar_inicio, string meses_evaluar_fin, int anio_evaluar_inicio, int anio_evaluar_fin, string fecha_inicio, string fecha_fin, string codigoProducto, string numero_idproveedor, string tipo, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerVendidoProveedorOC", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        SitioPortalProveedoresAdmin.WS_MesaCompras.Estadisticas[] ObtenerVendidoProveedorOC(string meses_evaluar_inicio, string meses_evaluar_fin, int anio_evaluar_inicio, int anio_evaluar_fin, string codigoProducto, string numero_idproveedor, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerVendidoProveedorOC", ReplyAction="*")]
        System.Threading.Tasks.Task<SitioPortalProveedoresAdmin.WS_MesaCompras.Estadisticas[]> ObtenerVendidoProveedorOCAsync(string meses_evaluar_inicio, string meses_evaluar_fin, int anio_evaluar_inicio, int anio_evaluar_fin, string codigoProducto, string numero_idproveedor, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerFechaEstadisticas", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        string ObtenerFechaEstadisticas(string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerFechaEstadisticas", ReplyAction="*")]
        System.Threading.Tasks.Task<string> ObtenerFechaEstadisticasAsync(string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerStockProveedor", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        SitioPortalProveedoresAdmin.WS_MesaCompras.Stock[] ObtenerStockProveedor(string codigoProducto, string numero_idproveedor, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerStockProveedor", ReplyAction="*")]
        System.Threading.Tasks.Task<SitioPortalProveedoresAdmin.WS_MesaCompras.Stock[]> ObtenerStockProveedorAsync(string codigoProducto, string numero_idproveedor, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SacaLineasConvenio", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        Entidades.Linea[] SacaLineasConvenio(string id_convenio, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SacaLineasConvenio", ReplyAction="*")]
        System.Threading.Tasks.Task<Entidades.Linea[]> SacaLineasConvenioAsync(string id_convenio, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SacaPresupuestoConvenio", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        SitioPortalProveedoresAdmin.WS_MesaCompras.Estadisticas[] SacaPresupuestoConvenio(SitioPortalProveedoresAdmin.WS_MesaCompras.Estadisticas[] comprado, string idconvenio);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SacaPresupuestoConvenio", ReplyAction="*")]
        System.Threading.Tasks.Task<SitioPortalProveedoresAdmin.WS_MesaCompras.Estadisticas[]> SacaPresupuestoConvenioAsync(SitioPortalProveedoresAdmin.WS_MesaCompras.Estadisticas[] comprado, string idconvenio);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SacaPresupuestoConvenioAnteriorAnio", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        SitioPortalProveedoresAdmin.WS_MesaCompras.Estadisticas[] SacaPresupuestoConvenioAnteriorAnio(SitioPortalProveedoresAdmin.WS_MesaCompras.Estadisticas[] comprado, string idconvenio);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SacaPresupuestoConvenioAnteriorAnio", ReplyAction="*")]
        System.Threading.Tasks.Task<SitioPortalProveedoresAdmin.WS_MesaCompras.Estadisticas[]> SacaPresupuestoConvenioAnteriorAnioAsync(SitioPortalProveedoresAdmin.WS_MesaCompras.Estadisticas[] comprado, string idconvenio);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerCabeceraOC", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        Entidades.CabeceraOC[] ObtenerCabeceraOC(string numeroOrdenCompra, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerCabeceraOC", ReplyAction="*")]
        System.Threading.Tasks.Task<Entidades.CabeceraOC[]> ObtenerCabeceraOCAsync(string numeroOrdenCompra, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerDetallesOC", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        SitioPortalProveedoresAdmin.WS_MesaCompras.DetalleOC[] ObtenerDetallesOC(string numeroOrdenCompra);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerDetallesOC", ReplyAction="*")]
        System.Threading.Tasks.Task<SitioPortalProveedoresAdmin.WS_MesaCompras.DetalleOC[]> ObtenerDetallesOCAsync(string numeroOrdenCompra);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Obtenerprontopago", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        Entidades.ProntoPago[] Obtenerprontopago(string id_convenio, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Obtenerprontopago", ReplyAction="*")]
        System.Threading.Tasks.Task<Entidades.ProntoPago[]> ObtenerprontopagoAsync(string id_convenio, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerEstados", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        Entidades.Convenios[] ObtenerEstados(string usuario_comprador);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerEstados", ReplyAction="*")]
        System.Threading.Tasks.Task<Entidades.Convenios[]> ObtenerEstadosAsync(string usuario_comprador);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/BuscarOrdenesCompra", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        Entidades.OrdenCompra[] BuscarOrdenesCompra(string numOrdenCompra, string usuario, string cedula, string compania, string Columna, string fechaInic, string fechaFin, string estado, string tipo, string seleccion, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/BuscarOrdenesCompra", ReplyAction="*")]
        System.Threading.Tasks.Task<Entidades.OrdenCompra[]> BuscarOrdenesCompraAsync(string numOrdenCompra, string usuario, string cedula, string compania, string Columna, string fechaInic, string fechaFin, string estado, string tipo, string seleccion, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerGridOC", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        Entidades.Articulos[] ObtenerGridOC(string numero_orden_compra, string origen, string usuario);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerGridOC", ReplyAction="*")]
        System.Threading.Tasks.Task<Entidades.Articulos[]> ObtenerGridOCAsync(string numero_orden_compra, string origen, string usuario);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerGridBackorder", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        Entidades.Articulos[] ObtenerGridBackorder(string numero_orden_compra, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerGridBackorder", ReplyAction="*")]
        System.Threading.Tasks.Task<Entidades.Articulos[]> ObtenerGridBackorderAsync(string numero_orden_compra, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GuardarOrdenCompra", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        string GuardarOrdenCompra(Entidades.CabeceraOC[] cabecera, SitioPortalProveedoresAdmin.WS_MesaCompras.DetalleOC[] detalles, bool es_modificacion, bool duplicar, string origen, Entidades.CantidadSolicitadaCab[] cantidadSolicitadaCab, SitioPortalProveedoresAdmin.WS_MesaCompras.CantidadSolicitadaDet[] cantidadSolicitadaDet, SitioPortalProveedoresAdmin.WS_MesaCompras.CompraAutomaticaCab[] compraAutomaticaCab, SitioPortalProveedoresAdmin.WS_MesaCompras.CompraAutomaticaDet[] compraAutomaticaDet, Entidades.MC_PosiblesDeudasProveedor[] posiblesDeudasProveedor, Entidades.MesaCabeceraBonificacion mesaCabeceraBonificacion, SitioPortalProveedoresAdmin.WS_MesaCompras.MesaDetalleBonificacion[] mesaDetalleBonificacion, SitioPortalProveedoresAdmin.WS_MesaCompras.tbl_PosibleDeuda_cab posibleDeudaCab, SitioPortalProveedoresAdmin.WS_MesaCompras.tbl_PosibleDeuda_det[] posibleDeudaDet);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GuardarOrdenCompra", ReplyAction="*")]
        System.Threading.Tasks.Task<string> GuardarOrdenCompraAsync(Entidades.CabeceraOC[] cabecera, SitioPortalProveedoresAdmin.WS_MesaCompras.DetalleOC[] detalles, bool es_modificacion, bool duplicar, string origen, Entidades.CantidadSolicitadaCab[] cantidadSolicitadaCab, SitioPortalProveedoresAdmin.WS_MesaCompras.CantidadSolicitadaDet[] cantidadSolicitadaDet, SitioPortalProveedoresAdmin.WS_MesaCompras.CompraAutomaticaCab[] compraAutomaticaCab, SitioPortalProveedoresAdmin.WS_MesaCompras.CompraAutomaticaDet[] compraAutomaticaDet, Entidades.MC_PosiblesDeudasProveedor[] posiblesDeudasProveedor, Entidades.MesaCabeceraBonificacion mesaCabeceraBonificacion, SitioPortalProveedoresAdmin.WS_MesaCompras.MesaDetalleBonificacion[] mesaDetalleBonificacion, SitioPortalProveedoresAdmin.WS_MesaCompras.tbl_PosibleDeuda_cab posibleDeudaCab, SitioPortalProveedoresAdmin.WS_MesaCompras.tbl_PosibleDeuda_det[] posibleDeudaDet);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerLineaConvenio", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        Entidades.Linea[] ObtenerLineaConvenio(string idConvenio);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerLineaConvenio", ReplyAction="*")]
        System.Threading.Tasks.Task<Entidades.Linea[]> ObtenerLineaConvenioAsync(string idConvenio);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Anula_OrdenesCompra", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        string Anula_OrdenesCompra(Entidades.CabeceraOC[] dtCabeceraOC, string tipo, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Anula_OrdenesCompra", ReplyAction="*")]
        System.Threading.Tasks.Task<string> Anula_OrdenesCompraAsync(Entidades.CabeceraOC[] dtCabeceraOC, string tipo, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerContactos", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        Entidades.Contactos[] ObtenerContactos(string numIdProveedor, string cedulaContacto, string nombre_contacto, string id_contacto, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerContactos", ReplyAction="*")]
        System.Threading.Tasks.Task<Entidades.Contactos[]> ObtenerContactosAsync(string numIdProveedor, string cedulaContacto, string nombre_contacto, string id_contacto, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SacaFacturasCompradas", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        SitioPortalProveedoresAdmin.WS_MesaCompras.Facturas[] SacaFacturasCompradas(string tipoProveedor, string numeroProveedor, int mes, int anio);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SacaFacturasCompradas", ReplyAction="*")]
        System.Threading.Tasks.Task<SitioPortalProveedoresAdmin.WS_MesaCompras.Facturas[]> SacaFacturasCompradasAsync(string tipoProveedor, string numeroProveedor, int mes, int anio);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CorreoAsistente", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        Entidades.Contactos[] CorreoAsistente(string numComprador);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CorreoAsistente", ReplyAction="*")]
        System.Threading.Tasks.Task<Entidades.Contactos[]> CorreoAsistenteAsync(string numComprador);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetRevisionOC", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        SitioPortalProveedoresAdmin.WS_MesaCompras.tbl_PendienteOrdenCompraAprobacion[] GetRevisionOC(string numOrdenCompra);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetRevisionOC", ReplyAction="*")]
        System.Threading.Tasks.Task<SitioPortalProveedoresAdmin.WS_MesaCompras.tbl_PendienteOrdenCompraAprobacion[]> GetRevisionOCAsync(string numOrdenCompra);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/EnviarCorreos", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        string EnviarCorreos(string correoDE, string correoPARA, string CC, string Saludo, string Mensaje, string ruta_archivo, string ruta_archivoTXT, string CorreosOcultos);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/EnviarCorreos", ReplyAction="*")]
        System.Threading.Tasks.Task<string> EnviarCorreosAsync(string correoDE, string correoPARA, string CC, string Saludo, string Mensaje, string ruta_archivo, string ruta_archivoTXT, string CorreosOcultos);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerConexion", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        string ObtenerConexion();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ObtenerConexion", ReplyAction="*")]
        System.Threading.Tasks.Task<string> ObtenerConexionAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/EnviarOC", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        string EnviarOC(string numero_orden_compra, bool proveedor, string correoPara, string copias, string usuario, string nombre_contacto, string mail_contacto, string mailCOMPRADOR, string origen, Entidades.RegistroSanitario[] registro_sanitario);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/EnviarOC", ReplyAction="*")]
        System.Threading.Tasks.Task<string> EnviarOCAsync(string numero_orden_compra, bool proveedor, string correoPara, string copias, string usuario, string nombre_contacto, string mail_contacto, string mailCOMPRADOR, string origen, Entidades.RegistroSanitario[] registro_sanitario);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/EnviarOCMinimarket", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        string EnviarOCMinimarket(string numero_orden_compra, bool proveedor, string correoPara, string copias, string usuario, string nombre_contacto, string mail_contacto, string mailCOMPRADOR, string origen, string tipo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/EnviarOCMinimarket", ReplyAction="*")]
        System.Threading.Tasks.Task<string> EnviarOCMinimarketAsync(string numero_orden_compra, bool proveedor, string correoPara, string copias, string usuario, string nombre_contacto, string mail_contacto, string mailCOMPRADOR, string origen, string tipo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GenerarPDF", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        string GenerarPDF(bool proveedor, string numero_orden_compra, string usuario, string origen, string numero_idproveedor, string tipo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GenerarPDF", ReplyAction="*")]
        System.Threading.Tasks.Task<string> GenerarPDFAsync(bool proveedor, string numero_orden_compra, string usuario, string origen, string numero_idproveedor, string tipo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getOrdenCompraXLSX", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        SitioPortalProveedoresAdmin.WS_MesaCompras.getOrdenCompraXLSXResponse getOrdenCompraXLSX(SitioPortalProveedoresAdmin.WS_MesaCompras.getOrdenCompraXLSXRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getOrdenCompraXLSX", ReplyAction="*")]
        System.Threading.Tasks.Task<SitioPortalProveedoresAdmin.WS_MesaCompras.getOrdenCompraXLSXResponse> getOrdenCompraXLSXAsync(SitioPortalProveedoresAdmin.WS_MesaCompras.getOrdenCompraXLSXRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getOrdenCompraPDF", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        SitioPortalProveedoresAdmin.WS_MesaCompras.getOrdenCompraPDFResponse getOrdenCompraPDF(SitioPortalProveedoresAdmin.WS_MesaCompras.getOrdenCompraPDFRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getOrdenCompraPDF", ReplyAction="*")]
        System.Threading.Tasks.Task<SitioPortalProveedoresAdmin.WS_MesaCompras.getOrdenCompraPDFResponse> getOrdenCompraPDFAsync(SitioPortalProveedoresAdmin.WS_MesaCompras.getOrdenCompraPDFRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getOrdenCompraTXT", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        SitioPortalProveedoresAdmin.WS_MesaCompras.getOrdenCompraTXTResponse getOrdenCompraTXT(SitioPortalProveedoresAdmin.WS_MesaCompras.getOrdenCompraTXTRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getOrdenCompraTXT", ReplyAction="*")]
        System.Threading.Tasks.Task<SitioPortalProveedoresAdmin.WS_MesaCompras.getOrdenCompraTXTResponse> getOrdenCompraTXTAsync(SitioPortalProveedoresAdmin.WS_MesaCompras.getOrdenCompraTXTRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getPaqueteOrdenCompra", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        SitioPortalProveedoresAdmin.WS_MesaCompras.getPaqueteOrdenCompraResponse getPaqueteOrdenCompra(SitioPortalProveedoresAdmin.WS_MesaCompras.getPaqueteOrdenCompraRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getPaqueteOrdenCompra", ReplyAction="*")]
        System.Threading.Tasks.Task<SitioPortalProveedoresAdmin.WS_MesaCompras.getPaqueteOrdenCompraResponse> getPaqueteOrdenCompraAsync(SitioPortalProveedoresAdmin.WS_MesaCompras.getPaqueteOrdenCompraRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Sacar_Convenio", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        Entidades.Convenios[] Sacar_Convenio(string id_convenio, string nombre_corto, string estado_convenio, string f_inicio_convenio, string f_fin_convenio, string tipo_idproveedor, string numero_idproveedor, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Sacar_Convenio", ReplyAction="*")]
        System.Threading.Tasks.Task<Entidades.Convenios[]> Sacar_ConvenioAsync(string id_convenio, string nombre_corto, string estado_convenio, string f_inicio_convenio, string f_fin_convenio, string tipo_idproveedor, string numero_idproveedor, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SacaPresupuestoIdConvenio", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        Entidades.Presupuesto[] SacaPresupuestoIdConvenio(string idconvenio, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SacaPresupuestoIdConvenio", ReplyAction="*")]
        System.Threading.Tasks.Task<Entidades.Presupuesto[]> SacaPresupuestoIdConvenioAsync(string idconvenio, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Saco_ConvenioArticulos_Convenio", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.Objects.DataClasses.StructuralObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Data.Entity.Core.EntityKeyMember[]))]
        SitioPortalProveedoresAdmin.WS_MesaCompras.Convenio_Articulo[] Saco_ConvenioArticulos_Convenio(string id_convenio, string origen);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Saco_ConvenioArticulos_Convenio", ReplyAction="*")]
        System.Threading.Tasks.Task<SitioPortalProveedoresAdmin.WS_MesaCompras.Convenio_Articulo[]> Saco_ConvenioArticulos_ConvenioAsync(string id_convenio, string origen);
    }
}
