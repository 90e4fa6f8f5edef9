namespace SitioPortalProveedoresAdmin.wsLogin {
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AuthenticateByAlias", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class AuthenticateByAliasRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string Alias;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string password;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string mensaje;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public SitioPortalProveedoresAdmin.wsLogin.DSLogin dsLogin;
        
        public AuthenticateByAliasRequest() {
        }
        
        public AuthenticateByAliasRequest(string Alias, string password, string mensaje, SitioPortalProveedoresAdmin.wsLogin.DSLogin dsLogin) {
            this.Alias = Alias;
            this.password = password;
            this.mensaje = mensaje;
            this.dsLogin = dsLogin;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AuthenticateByAliasResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class AuthenticateByAliasResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public bool AuthenticateByAliasResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string mensaje;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public SitioPortalProveedoresAdmin.wsLogin.DSLogin dsLogin;
        
        public AuthenticateByAliasResponse() {
        }
        
        public AuthenticateByAliasResponse(bool AuthenticateByAliasResult, string mensaje, SitioPortalProveedoresAdmin.wsLogin.DSLogin dsLogin) {
            this.AuthenticateByAliasResult = AuthenticateByAliasResult;
            this.mensaje = mensaje;
            this.dsLogin = dsLogin;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ChangePasswordExpired", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class ChangePasswordExpiredRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string _ADPath;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string UserName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string PasswordAnterior;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string NuevoPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public string mensaje;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public string _ADUser;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public string _ADPassword;
        
        public ChangePasswordExpiredRequest() {
        }
        
        public ChangePasswordExpiredRequest(string _ADPath, string UserName, string PasswordAnterior, string NuevoPassword, string mensaje, string _ADUser, string _ADPassword) {
            this._ADPath = _ADPath;
            this.UserName = UserName;
            this.PasswordAnterior = PasswordAnterior;
            this.NuevoPassword = NuevoPassword;
            this.mensaje = mensaje;
            this._ADUser = _ADUser;
            this._ADPassword = _ADPassword;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ChangePasswordExpiredResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class ChangePasswordExpiredResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public bool ChangePasswordExpiredResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string mensaje;
        
        public ChangePasswordExpiredResponse() {
        }
        
        public ChangePasswordExpiredResponse(bool ChangePasswordExpiredResult, string mensaje) {
            this.ChangePasswordExpiredResult = ChangePasswordExpiredResult;
            this.mensaje = mensaje;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ChangePasswordUpdateUserData", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class ChangePasswordUpdateUserDataRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public SitioPortalProveedoresAdmin.wsLogin.DSLogin dsLogin;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string Password;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string NewPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string result;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public string IP;
        
        public ChangePasswordUpdateUserDataRequest() {
        }
        
        public ChangePasswordUpdateUserDataRequest(SitioPortalProveedoresAdmin.wsLogin.DSLogin dsLogin, string Password, string NewPassword, string result, string IP) {
            this.dsLogin = dsLogin;
            this.Password = Password;
            this.NewPassword = NewPassword;
            this.result = result;
            this.IP = IP;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ChangePasswordUpdateUserDataResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class ChangePasswordUpdateUserDataResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public bool ChangePasswordUpdateUserDataResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public SitioPortalProveedoresAdmin.wsLogin.DSLogin dsLogin;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string result;
        
        public ChangePasswordUpdateUserDataResponse() {
        }
        
        public ChangePasswordUpdateUserDataResponse(bool ChangePasswordUpdateUserDataResult, SitioPortalProveedoresAdmin.wsLogin.DSLogin dsLogin, string result) {
            this.ChangePasswordUpdateUserDataResult = ChangePasswordUpdateUserDataResult;
            this.dsLogin = dsLogin;
            this.result = result;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getUserByNombreCorto", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class getUserByNombreCortoRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string NombreCorto;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public SitioPortalProveedoresAdmin.wsLogin.DSLogin dsLogin;
        
        public getUserByNombreCortoRequest() {
        }
        
        public getUserByNombreCortoRequest(string NombreCorto, SitioPortalProveedoresAdmin.wsLogin.DSLogin dsLogin) {
            this.NombreCorto = NombreCorto;
            this.dsLogin = dsLogin;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getUserByNombreCortoResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class getUserByNombreCortoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public SitioPortalProveedoresAdmin.wsLogin.DSLogin dsLogin;
        
        public getUserByNombreCortoResponse() {
        }
        
        public getUserByNombreCortoResponse(SitioPortalProveedoresAdmin.wsLogin.DSLogin dsLogin) {
            this.dsLogin = dsLogin;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getUserByAlias", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class getUserByAliasRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string Alias;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public SitioPortalProveedoresAdmin.wsLogin.DSLogin dsLogin;
        
        public getUserByAliasRequest() {
        }
        
        public getUserByAliasRequest(string Alias, SitioPortalProveedoresAdmin.wsLogin.DSLogin dsLogin) {
            this.Alias = Alias;
            this.dsLogin = dsLogin;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getUserByAliasResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class getUserByAliasResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public SitioPortalProveedoresAdmin.wsLogin.DSLogin dsLogin;
        
        public getUserByAliasResponse() {
        }
        
        public getUserByAliasResponse(SitioPortalProveedoresAdmin.wsLogin.DSLogin dsLogin) {
            this.dsLogin = dsLogin;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getPreguntas", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class getPreguntasRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string NombreCorto;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public SitioPortalProveedoresAdmin.wsLogin.DSLogin dsLogin;
        
        public getPreguntasRequest() {
        }
        
        public getPreguntasRequest(string NombreCorto, SitioPortalProveedoresAdmin.wsLogin.DSLogin dsLogin) {
            this.NombreCorto = NombreCorto;
            this.dsLogin = dsLogin;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getPreguntasResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class getPreguntasResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public SitioPortalProveedoresAdmin.wsLogin.DSLogin dsLogin;
        
        public getPreguntasResponse() {
        }
        
        public getPreguntasResponse(SitioPortalProveedoresAdmin.wsLogin.DSLogin dsLogin) {
            this.dsLogin = dsLogin;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getPreguntasToUnlock", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class getPreguntasToUnlockRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string mensaje;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public SitioPortalProveedoresAdmin.wsLogin.DSLogin dsLogin;
        
        public getPreguntasToUnlockRequest() {
        }
        
        public getPreguntasToUnlockRequest(string mensaje, SitioPortalProveedoresAdmin.wsLogin.DSLogin dsLogin) {
            this.mensaje = mensaje;
            this.dsLogin = dsLogin;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getPreguntasToUnlockResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class getPreguntasToUnlockResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string mensaje;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public SitioPortalProveedoresAdmin.wsLogin.DSLogin dsLogin;
        
        public getPreguntasToUnlockResponse() {
        }
        
        public getPreguntasToUnlockResponse(string mensaje, SitioPortalProveedoresAdmin.wsLogin.DSLogin dsLogin) {
            this.mensaje = mensaje;
            this.dsLogin = dsLogin;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getPreguntasByMissingPassword", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class getPreguntasByMissingPasswordRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string Alias;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string mensaje;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public SitioPortalProveedoresAdmin.wsLogin.DSLogin dsLogin;
        
        public getPreguntasByMissingPasswordRequest() {
        }
        
        public getPreguntasByMissingPasswordRequest(string Alias, string mensaje, SitioPortalProveedoresAdmin.wsLogin.DSLogin dsLogin) {
            this.Alias = Alias;
            this.mensaje = mensaje;
            this.dsLogin = dsLogin;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getPreguntasByMissingPasswordResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class getPreguntasByMissingPasswordResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string mensaje;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public SitioPortalProveedoresAdmin.wsLogin.DSLogin dsLogin;
        
        public getPreguntasByMissingPasswordResponse() {
        }
        
        public getPreguntasByMissingPasswordResponse(string mensaje, SitioPortalProveedoresAdmin.wsLogin.DSLogin dsLogin) {
            this.mensaje = mensaje;
            this.dsLogin = dsLogin;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GrabarPreguntasUsuario", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GrabarPreguntasUsuarioRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public SitioPortalProveedoresAdmin.wsLogin.DSLogin dsLogin;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string IP;
        
        public GrabarPreguntasUsuarioRequest() {
        }
        
        public GrabarPreguntasUsuarioRequest(SitioPortalProveedoresAdmin.wsLogin.DSLogin dsLogin, string IP) {
            this.dsLogin = dsLogin;
            this.IP = IP;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GrabarPreguntasUsuarioResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GrabarPreguntasUsuarioResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public bool GrabarPreguntasUsuarioResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public SitioPortalProveedoresAdmin.wsLogin.DSLogin dsLogin;
        
        public GrabarPreguntasUsuarioResponse() {
        }
        
        public GrabarPreguntasUsuarioResponse(bool GrabarPreguntasUsuarioResult, SitioPortalProveedoresAdmin.wsLogin.DSLogin dsLogin) {
            this.GrabarPreguntasUsuarioResult = GrabarPreguntasUsuarioResult;
            this.dsLogin = dsLogin;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateUserData_SaveQuestions", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class UpdateUserData_SaveQuestionsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public SitioPortalProveedoresAdmin.wsLogin.DSLogin dsLogin;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string IP;
        
        public UpdateUserData_SaveQuestionsRequest() {
        }
        
        public UpdateUserData_SaveQuestionsRequest(SitioPortalProveedoresAdmin.wsLogin.DSLogin dsLogin, string IP) {
            this.dsLogin = dsLogin;
            this.IP = IP;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateUserData_SaveQuestionsResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class UpdateUserData_SaveQuestionsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string UpdateUserData_SaveQuestionsResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public SitioPortalProveedoresAdmin.wsLogin.DSLogin dsLogin;
        
        public UpdateUserData_SaveQuestionsResponse() {
        }
        
        public UpdateUserData_SaveQuestionsResponse(string UpdateUserData_SaveQuestionsResult, SitioPortalProveedoresAdmin.wsLogin.DSLogin dsLogin) {
            this.UpdateUserData_SaveQuestionsResult = UpdateUserData_SaveQuestionsResult;
            this.dsLogin = dsLogin;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SolicitarNuevaClave", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class SolicitarNuevaClaveRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string NombreCorto;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public SitioPortalProveedoresAdmin.wsLogin.DSLogin dsLogin;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string IP;
        
        public SolicitarNuevaClaveRequest() {
        }
        
        public SolicitarNuevaClaveRequest(string NombreCorto, SitioPortalProveedoresAdmin.wsLogin.DSLogin dsLogin, string IP) {
            this.NombreCorto = NombreCorto;
            this.dsLogin = dsLogin;
            this.IP = IP;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SolicitarNuevaClaveResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class SolicitarNuevaClaveResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string SolicitarNuevaClaveResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public SitioPortalProveedoresAdmin.wsLogin.DSLogin dsLogin;
        
        public SolicitarNuevaClaveResponse() {
        }
        
        public SolicitarNuevaClaveResponse(string SolicitarNuevaClaveResult, SitioPortalProveedoresAdmin.wsLogin.DSLogin dsLogin) {
            this.SolicitarNuevaClaveResult = SolicitarNuevaClaveResult;
            this.dsLogin = dsLogin;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DesbloquearUsuario", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class DesbloquearUsuarioRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string NombreCorto;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public SitioPortalProveedoresAdmin.wsLogin.DSLogin dsLogin;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string IP;
        
        public DesbloquearUsuarioRequest() {
        }
        
        public DesbloquearUsuarioRequest(string NombreCorto, SitioPortalProveedoresAdmin.wsLogin.DSLogin dsLogin, string IP) {
            this.NombreCorto = NombreCorto;
            this.dsLogin = dsLogin;
            this.IP = IP;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DesbloquearUsuarioResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class DesbloquearUsuarioResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string DesbloquearUsuarioResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public SitioPortalProveedoresAdmin.wsLogin.DSLogin dsLogin;
        
        public DesbloquearUsuarioResponse() {
        }
        
        public DesbloquearUsuarioResponse(string DesbloquearUsuarioResult, SitioPortalProveedoresAdmin.wsLogin.DSLogin dsLogin) {
            this.DesbloquearUsuarioResult = DesbloquearUsuarioResult;
            this.dsLogin = dsLogin;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ControlAccesoMultiple", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class ControlAccesoMultipleRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string nombreAplicacion;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string nombreCorto;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string direccionIP;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public bool existeInstanciaPrevia;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public string mensaje;
        
        public ControlAccesoMultipleRequest() {
        }
        
        public ControlAccesoMultipleRequest(string nombreAplicacion, string nombreCorto, string direccionIP, bool existeInstanciaPrevia, string mensaje) {
            this.nombreAplicacion = nombreAplicacion;
            this.nombreCorto = nombreCorto;
            this.direccionIP = direccionIP;
            this.existeInstanciaPrevia = existeInstanciaPrevia;
            this.mensaje = mensaje;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ControlAccesoMultipleResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class ControlAccesoMultipleResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public bool ControlAccesoMultipleResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string mensaje;
        
        public ControlAccesoMultipleResponse() {
        }
        
        public ControlAccesoMultipleResponse(bool ControlAccesoMultipleResult, string mensaje) {
            this.ControlAccesoMultipleResult = ControlAccesoMultipleResult;
            this.mensaje = mensaje;
        }
    }
}
