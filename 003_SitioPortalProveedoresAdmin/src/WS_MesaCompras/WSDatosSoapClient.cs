namespace SitioPortalProveedoresAdmin.WS_MesaCompras {
    
    
    /// <summary>
    /// Client of the purchase desk service (WSDatos). It carries the operation the site calls; the
    /// endpoint comes from the "WSDatosSoap" client endpoint in Web.config.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class WSDatosSoapClient : System.ServiceModel.ClientBase<WSDatosSoap> {
        
        public WSDatosSoapClient() {
        }
        
        public WSDatosSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public WSDatosSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public WSDatosSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public WSDatosSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public Entidades.Convenios[] getConveniosProveedor(string ruc) {
            return base.Channel.getConveniosProveedor(ruc);
        }
    }
}
