// Message contracts and data classes that the WSDatosSoap contract and the Reference pieces name.
// No code of the site reads their members, so they carry none.
namespace SitioPortalProveedoresAdmin.WS_MesaCompras {
    
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.ServiceModel.MessageContractAttribute(WrapperName="getRespaldoOrdenCompraExcel", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
	public class getRespaldoOrdenCompraExcelRequest {
	}
    
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.ServiceModel.MessageContractAttribute(WrapperName="getRespaldoOrdenCompraExcelResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
	public class getRespaldoOrdenCompraExcelResponse {
	}
    
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.ServiceModel.MessageContractAttribute(WrapperName="enviarCorreoBonificacionesEntradasClasificadas", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
	public class enviarCorreoBonificacionesEntradasClasificadasRequest {
	}
    
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.ServiceModel.MessageContractAttribute(WrapperName="enviarCorreoBonificacionesEntradasClasificadasResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
	public class enviarCorreoBonificacionesEntradasClasificadasResponse {
	}
    
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.ServiceModel.MessageContractAttribute(WrapperName="getCorreoDiferenciaBonificacion", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
	public class getCorreoDiferenciaBonificacionRequest {
	}
    
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.ServiceModel.MessageContractAttribute(WrapperName="getCorreoDiferenciaBonificacionResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
	public class getCorreoDiferenciaBonificacionResponse {
	}
    
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.ServiceModel.MessageContractAttribute(WrapperName="Guarda_Bonificaciones", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
	public class Guarda_BonificacionesRequest {
	}
    
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.ServiceModel.MessageContractAttribute(WrapperName="Guarda_BonificacionesResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
	public class Guarda_BonificacionesResponse {
	}
    
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.ServiceModel.MessageContractAttribute(WrapperName="BuscarArticulosReporteStocks", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
	public class BuscarArticulosReporteStocksRequest {
	}
    
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.ServiceModel.MessageContractAttribute(WrapperName="BuscarArticulosReporteStocksResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
	public class BuscarArticulosReporteStocksResponse {
	}
    
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.ServiceModel.MessageContractAttribute(WrapperName="getOrdenCompraExcel", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
	public class getOrdenCompraExcelRequest {
	}
    
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.ServiceModel.MessageContractAttribute(WrapperName="getOrdenCompraExcelResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
	public class getOrdenCompraExcelResponse {
	}
    
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.ServiceModel.MessageContractAttribute(WrapperName="ObtenerArticulosProveedor", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
	public class ObtenerArticulosProveedorRequest {
	}
    
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.ServiceModel.MessageContractAttribute(WrapperName="ObtenerArticulosProveedorResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
	public class ObtenerArticulosProveedorResponse {
	}
    
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.ServiceModel.MessageContractAttribute(WrapperName="getOrdenCompraXLSX", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
	public class getOrdenCompraXLSXRequest {
	}
    
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.ServiceModel.MessageContractAttribute(WrapperName="getOrdenCompraXLSXResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
	public class getOrdenCompraXLSXResponse {
	}
    
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.ServiceModel.MessageContractAttribute(WrapperName="getOrdenCompraPDF", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
	public class getOrdenCompraPDFRequest {
	}
    
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.ServiceModel.MessageContractAttribute(WrapperName="getOrdenCompraPDFResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
	public class getOrdenCompraPDFResponse {
	}
    
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.ServiceModel.MessageContractAttribute(WrapperName="getOrdenCompraTXT", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
	public class getOrdenCompraTXTRequest {
	}
    
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.ServiceModel.MessageContractAttribute(WrapperName="getOrdenCompraTXTResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
	public class getOrdenCompraTXTResponse {
	}
    
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.ServiceModel.MessageContractAttribute(WrapperName="getPaqueteOrdenCompraResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
	public class getPaqueteOrdenCompraResponse {
	}
    
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
	public class RespuestaMC {
	}
    
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
	public class EntityKeyMember {
	}
}
