namespace SitioPortalProveedoresAdmin.WS_MesaCompras {
    
    
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.ServiceModel.MessageContractAttribute(WrapperName="getPaqueteOrdenCompra", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
	public class getPaqueteOrdenCompraRequest {
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
		public string ordenes_compra;
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
		public bool ext_pdf;
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
		public bool ext_txt;
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
		public bool ext_excel;

		public getPaqueteOrdenCompraRequest() {
		}
		
		public getPaqueteOrdenCompraRequest(string ordenes_compra, bool ext_pdf, bool ext_txt, bool ext_excel) {
			this.ordenes_compra = ordenes_compra;
			this.ext_pdf = ext_pdf;
			this.ext_txt = ext_txt;
			this.ext_excel = ext_excel;
		}
	}

	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.ServiceModel.MessageContractAttribute(WrapperName="ObtenerArticulosProveedorDistribucion", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
	public class ObtenerArticulosProveedorDistribucionRequest {
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
		public string id_convenio;
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
		public string bodega;
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
		public string origen;
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
		public string usuario;
		
		public ObtenerArticulosProveedorDistribucionRequest() {
		}
		
		public ObtenerArticulosProveedorDistribucionRequest(string id_convenio, string bodega, string origen, string usuario) {
			this.id_convenio = id_convenio;
			this.bodega = bodega;
			this.origen = origen;
			this.usuario = usuario;
		}
	}
	
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.ServiceModel.MessageContractAttribute(WrapperName="ObtenerArticulosProveedorDistribucionResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
	public class ObtenerArticulosProveedorDistribucionResponse {
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
		public Entidades.Articulos[] ObtenerArticulosProveedorDistribucionResult;
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
		public SitioPortalProveedoresAdmin.WS_MesaCompras.RespuestaMC respuesta;
		
		public ObtenerArticulosProveedorDistribucionResponse() {
		}
		
		public ObtenerArticulosProveedorDistribucionResponse(Entidades.Articulos[] ObtenerArticulosProveedorDistribucionResult, SitioPortalProveedoresAdmin.WS_MesaCompras.RespuestaMC respuesta) {
			this.ObtenerArticulosProveedorDistribucionResult = ObtenerArticulosProveedorDistribucionResult;
			this.respuesta = respuesta;
		}
	}
	
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.ServiceModel.MessageContractAttribute(WrapperName="BuscarArticulosProv", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
	public class BuscarArticulosProvRequest {
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
		public string id_convenio;
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
		public string bodega;
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
		public string filtro;
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
		public string usuario;
		
		public BuscarArticulosProvRequest() {
		}
		
		public BuscarArticulosProvRequest(string id_convenio, string bodega, string filtro, string usuario) {
			this.id_convenio = id_convenio;
			this.bodega = bodega;
			this.filtro = filtro;
			this.usuario = usuario;
		}
	}
	
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.ServiceModel.MessageContractAttribute(WrapperName="BuscarArticulosProvResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
	public class BuscarArticulosProvResponse {
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
		public Entidades.Articulos[] BuscarArticulosProvResult;
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
		public SitioPortalProveedoresAdmin.WS_MesaCompras.RespuestaMC respuesta;
		
		public BuscarArticulosProvResponse() {
		}
		
		public BuscarArticulosProvResponse(Entidades.Articulos[] BuscarArticulosProvResult, SitioPortalProveedoresAdmin.WS_MesaCompras.RespuestaMC respuesta) {
			this.BuscarArticulosProvResult = BuscarArticulosProvResult;
			this.respuesta = respuesta;
		}
	}
}
