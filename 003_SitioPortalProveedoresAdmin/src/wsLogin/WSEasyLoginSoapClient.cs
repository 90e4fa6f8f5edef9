namespace SitioPortalProveedoresAdmin.wsLogin {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class WSEasyLoginSoapClient : System.ServiceModel.ClientBase<WSEasyLoginSoap>, WSEasyLoginSoap {
        
        public WSEasyLoginSoapClient() {
        }
        
        public WSEasyLoginSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public WSEasyLoginSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public WSEasyLoginSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public WSEasyLoginSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public string GetParametroAccessPoint(string aplicacion, string entrada) {
            return base.Channel.GetParametroAccessPoint(aplicacion, entrada);
        }
        
        public System.Threading.Tasks.Task<string> GetParametroAccessPointAsync(string aplicacion, string entrada) {
            return base.Channel.GetParametroAccessPointAsync(aplicacion, entrada);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCredentialsFromIniResponse WSEasyLoginSoap.GetCredentialsFromIni(GetCredentialsFromIniRequest request) {
            return base.Channel.GetCredentialsFromIni(request);
        }
        
        public void GetCredentialsFromIni(ref string user, ref string password, ref string path) {
            GetCredentialsFromIniRequest inValue = new GetCredentialsFromIniRequest();
            inValue.user = user;
            inValue.password = password;
            inValue.path = path;
            GetCredentialsFromIniResponse retVal = ((WSEasyLoginSoap)(this)).GetCredentialsFromIni(inValue);
            user = retVal.user;
            password = retVal.password;
            path = retVal.path;
        }
        
        public System.Threading.Tasks.Task<GetCredentialsFromIniResponse> GetCredentialsFromIniAsync(GetCredentialsFromIniRequest request) {
            return base.Channel.GetCredentialsFromIniAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AuthenticateResponse WSEasyLoginSoap.Authenticate(AuthenticateRequest request) {
            return base.Channel.Authenticate(request);
        }
        
        public bool Authenticate(string userName, string password, ref string mensaje, string _ADPath, string _ADUser, string _ADPassword) {
            AuthenticateRequest inValue = new AuthenticateRequest();
            inValue.userName = userName;
            inValue.password = password;
            inValue.mensaje = mensaje;
            inValue._ADPath = _ADPath;
            inValue._ADUser = _ADUser;
            inValue._ADPassword = _ADPassword;
            AuthenticateResponse retVal = ((WSEasyLoginSoap)(this)).Authenticate(inValue);
            mensaje = retVal.mensaje;
            return retVal.AuthenticateResult;
        }
        
        public System.Threading.Tasks.Task<AuthenticateResponse> AuthenticateAsync(AuthenticateRequest request) {
            return base.Channel.AuthenticateAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ADSIAuthenticateResponse WSEasyLoginSoap.ADSIAuthenticate(ADSIAuthenticateRequest request) {
            return base.Channel.ADSIAuthenticate(request);
        }
        
        public bool ADSIAuthenticate(string _UserName, string _Password, ref string strMessage) {
            ADSIAuthenticateRequest inValue = new ADSIAuthenticateRequest();
            inValue._UserName = _UserName;
            inValue._Password = _Password;
            inValue.strMessage = strMessage;
            ADSIAuthenticateResponse retVal = ((WSEasyLoginSoap)(this)).ADSIAuthenticate(inValue);
            strMessage = retVal.strMessage;
            return retVal.ADSIAuthenticateResult;
        }
        
        public System.Threading.Tasks.Task<ADSIAuthenticateResponse> ADSIAuthenticateAsync(ADSIAuthenticateRequest request) {
            return base.Channel.ADSIAuthenticateAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ADSIChangePasswordResponse WSEasyLoginSoap.ADSIChangePassword(ADSIChangePasswordRequest request) {
            return base.Channel.ADSIChangePassword(request);
        }
        
        public bool ADSIChangePassword(string _UserName, string _Password, string _NewPassword, ref string strMessage) {
            ADSIChangePasswordRequest inValue = new ADSIChangePasswordRequest();
            inValue._UserName = _UserName;
            inValue._Password = _Password;
            inValue._NewPassword = _NewPassword;
            inValue.strMessage = strMessage;
            ADSIChangePasswordResponse retVal = ((WSEasyLoginSoap)(this)).ADSIChangePassword(inValue);
            strMessage = retVal.strMessage;
            return retVal.ADSIChangePasswordResult;
        }
        
        public System.Threading.Tasks.Task<ADSIChangePasswordResponse> ADSIChangePasswordAsync(ADSIChangePasswordRequest request) {
            return base.Channel.ADSIChangePasswordAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ADSIDeleteUserResponse WSEasyLoginSoap.ADSIDeleteUser(ADSIDeleteUserRequest request) {
            return base.Channel.ADSIDeleteUser(request);
        }
        
        public bool ADSIDeleteUser(string _UserName, ref string strMessage) {
            ADSIDeleteUserRequest inValue = new ADSIDeleteUserRequest();
            inValue._UserName = _UserName;
            inValue.strMessage = strMessage;
            ADSIDeleteUserResponse retVal = ((WSEasyLoginSoap)(this)).ADSIDeleteUser(inValue);
            strMessage = retVal.strMessage;
            return retVal.ADSIDeleteUserResult;
        }
        
        public System.Threading.Tasks.Task<ADSIDeleteUserResponse> ADSIDeleteUserAsync(ADSIDeleteUserRequest request) {
            return base.Channel.ADSIDeleteUserAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AuthenticateByAliasResponse WSEasyLoginSoap.AuthenticateByAlias(AuthenticateByAliasRequest request) {
            return base.Channel.AuthenticateByAlias(request);
        }
        
        public bool AuthenticateByAlias(string Alias, string password, ref string mensaje, ref DSLogin dsLogin) {
            AuthenticateByAliasRequest inValue = new AuthenticateByAliasRequest();
            inValue.Alias = Alias;
            inValue.password = password;
            inValue.mensaje = mensaje;
            inValue.dsLogin = dsLogin;
            AuthenticateByAliasResponse retVal = ((WSEasyLoginSoap)(this)).AuthenticateByAlias(inValue);
            mensaje = retVal.mensaje;
            dsLogin = retVal.dsLogin;
            return retVal.AuthenticateByAliasResult;
        }
        
        public System.Threading.Tasks.Task<AuthenticateByAliasResponse> AuthenticateByAliasAsync(AuthenticateByAliasRequest request) {
            return base.Channel.AuthenticateByAliasAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ChangePasswordExpiredResponse WSEasyLoginSoap.ChangePasswordExpired(ChangePasswordExpiredRequest request) {
            return base.Channel.ChangePasswordExpired(request);
        }
        
        public bool ChangePasswordExpired(string _ADPath, string UserName, string PasswordAnterior, string NuevoPassword, ref string mensaje, string _ADUser, string _ADPassword) {
            ChangePasswordExpiredRequest inValue = new ChangePasswordExpiredRequest();
            inValue._ADPath = _ADPath;
            inValue.UserName = UserName;
            inValue.PasswordAnterior = PasswordAnterior;
            inValue.NuevoPassword = NuevoPassword;
            inValue.mensaje = mensaje;
            inValue._ADUser = _ADUser;
            inValue._ADPassword = _ADPassword;
            ChangePasswordExpiredResponse retVal = ((WSEasyLoginSoap)(this)).ChangePasswordExpired(inValue);
            mensaje = retVal.mensaje;
            return retVal.ChangePasswordExpiredResult;
        }
        
        public System.Threading.Tasks.Task<ChangePasswordExpiredResponse> ChangePasswordExpiredAsync(ChangePasswordExpiredRequest request) {
            return base.Channel.ChangePasswordExpiredAsync(request);
        }
        
        public bool ChangeUserPassword(string strServidor, string UserName, string Password, string _ADPath, string _ADUser, string _ADPassword, string _prefijo, string _orgunit, string _cashGroup) {
            return base.Channel.ChangeUserPassword(strServidor, UserName, Password, _ADPath, _ADUser, _ADPassword, _prefijo, _orgunit, _cashGroup);
        }
        
        public System.Threading.Tasks.Task<bool> ChangeUserPasswordAsync(string strServidor, string UserName, string Password, string _ADPath, string _ADUser, string _ADPassword, string _prefijo, string _orgunit, string _cashGroup) {
            return base.Channel.ChangeUserPasswordAsync(strServidor, UserName, Password, _ADPath, _ADUser, _ADPassword, _prefijo, _orgunit, _cashGroup);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ChangePasswordUpdateUserDataResponse WSEasyLoginSoap.ChangePasswordUpdateUserData(ChangePasswordUpdateUserDataRequest request) {
            return base.Channel.ChangePasswordUpdateUserData(request);
        }
        
        public bool ChangePasswordUpdateUserData(ref DSLogin dsLogin, string Password, string NewPassword, ref string result, string IP) {
            ChangePasswordUpdateUserDataRequest inValue = new ChangePasswordUpdateUserDataRequest();
            inValue.dsLogin = dsLogin;
            inValue.Password = Password;
            inValue.NewPassword = NewPassword;
            inValue.result = result;
            inValue.IP = IP;
            ChangePasswordUpdateUserDataResponse retVal = ((WSEasyLoginSoap)(this)).ChangePasswordUpdateUserData(inValue);
            dsLogin = retVal.dsLogin;
            result = retVal.result;
            return retVal.ChangePasswordUpdateUserDataResult;
        }
        
        public System.Threading.Tasks.Task<ChangePasswordUpdateUserDataResponse> ChangePasswordUpdateUserDataAsync(ChangePasswordUpdateUserDataRequest request) {
            return base.Channel.ChangePasswordUpdateUserDataAsync(request);
        }
        
        public bool TieneCambioClave(string nombrecorto) {
            return base.Channel.TieneCambioClave(nombrecorto);
        }
        
        public System.Threading.Tasks.Task<bool> TieneCambioClaveAsync(string nombrecorto) {
            return base.Channel.TieneCambioClaveAsync(nombrecorto);
        }
        
        public void SetCambioClave(string nombrecorto) {
            base.Channel.SetCambioClave(nombrecorto);
        }
        
        public System.Threading.Tasks.Task SetCambioClaveAsync(string nombrecorto) {
            return base.Channel.SetCambioClaveAsync(nombrecorto);
        }
        
        public string GeneraToken(string Aplicacion, string UserName, string IP) {
            return base.Channel.GeneraToken(Aplicacion, UserName, IP);
        }
        
        public System.Threading.Tasks.Task<string> GeneraTokenAsync(string Aplicacion, string UserName, string IP) {
            return base.Channel.GeneraTokenAsync(Aplicacion, UserName, IP);
        }
        
        public string VerificaToken(string tokenencriptado, string Aplicacion, string IP) {
            return base.Channel.VerificaToken(tokenencriptado, Aplicacion, IP);
        }
        
        public System.Threading.Tasks.Task<string> VerificaTokenAsync(string tokenencriptado, string Aplicacion, string IP) {
            return base.Channel.VerificaTokenAsync(tokenencriptado, Aplicacion, IP);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getUserByNombreCortoResponse WSEasyLoginSoap.getUserByNombreCorto(getUserByNombreCortoRequest request) {
            return base.Channel.getUserByNombreCorto(request);
        }
        
        public void getUserByNombreCorto(string NombreCorto, ref DSLogin dsLogin) {
            getUserByNombreCortoRequest inValue = new getUserByNombreCortoRequest();
            inValue.NombreCorto = NombreCorto;
            inValue.dsLogin = dsLogin;
            getUserByNombreCortoResponse retVal = ((WSEasyLoginSoap)(this)).getUserByNombreCorto(inValue);
            dsLogin = retVal.dsLogin;
        }
        
        public System.Threading.Tasks.Task<getUserByNombreCortoResponse> getUserByNombreCortoAsync(getUserByNombreCortoRequest request) {
            return base.Channel.getUserByNombreCortoAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getUserByAliasResponse WSEasyLoginSoap.getUserByAlias(getUserByAliasRequest request) {
            return base.Channel.getUserByAlias(request);
        }
        
        public void getUserByAlias(string Alias, ref DSLogin dsLogin) {
            getUserByAliasRequest inValue = new getUserByAliasRequest();
            inValue.Alias = Alias;
            inValue.dsLogin = dsLogin;
            getUserByAliasResponse retVal = ((WSEasyLoginSoap)(this)).getUserByAlias(inValue);
            dsLogin = retVal.dsLogin;
        }
        
        public System.Threading.Tasks.Task<getUserByAliasResponse> getUserByAliasAsync(getUserByAliasRequest request) {
            return base.Channel.getUserByAliasAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getPreguntasResponse WSEasyLoginSoap.getPreguntas(getPreguntasRequest request) {
            return base.Channel.getPreguntas(request);
        }
        
        public void getPreguntas(string NombreCorto, ref DSLogin dsLogin) {
            getPreguntasRequest inValue = new getPreguntasRequest();
            inValue.NombreCorto = NombreCorto;
            inValue.dsLogin = dsLogin;
            getPreguntasResponse retVal = ((WSEasyLoginSoap)(this)).getPreguntas(inValue);
            dsLogin = retVal.dsLogin;
        }
        
        public System.Threading.Tasks.Task<getPreguntasResponse> getPreguntasAsync(getPreguntasRequest request) {
            return base.Channel.getPreguntasAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getPreguntasToUnlockResponse WSEasyLoginSoap.getPreguntasToUnlock(getPreguntasToUnlockRequest request) {
            return base.Channel.getPreguntasToUnlock(request);
        }
        
        public void getPreguntasToUnlock(ref string mensaje, ref DSLogin dsLogin) {
            getPreguntasToUnlockRequest inValue = new getPreguntasToUnlockRequest();
            inValue.mensaje = mensaje;
            inValue.dsLogin = dsLogin;
            getPreguntasToUnlockResponse retVal = ((WSEasyLoginSoap)(this)).getPreguntasToUnlock(inValue);
            mensaje = retVal.mensaje;
            dsLogin = retVal.dsLogin;
        }
        
        public System.Threading.Tasks.Task<getPreguntasToUnlockResponse> getPreguntasToUnlockAsync(getPreguntasToUnlockRequest request) {
            return base.Channel.getPreguntasToUnlockAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getPreguntasByMissingPasswordResponse WSEasyLoginSoap.getPreguntasByMissingPassword(getPreguntasByMissingPasswordRequest request) {
            return base.Channel.getPreguntasByMissingPassword(request);
        }
        
        public void getPreguntasByMissingPassword(string Alias, ref string mensaje, ref DSLogin dsLogin) {
            getPreguntasByMissingPasswordRequest inValue = new getPreguntasByMissingPasswordRequest();
            inValue.Alias = Alias;
            inValue.mensaje = mensaje;
            inValue.dsLogin = dsLogin;
            getPreguntasByMissingPasswordResponse retVal = ((WSEasyLoginSoap)(this)).getPreguntasByMissingPassword(inValue);
            mensaje = retVal.mensaje;
            dsLogin = retVal.dsLogin;
        }
        
        public System.Threading.Tasks.Task<getPreguntasByMissingPasswordResponse> getPreguntasByMissingPasswordAsync(getPreguntasByMissingPasswordRequest request) {
            return base.Channel.getPreguntasByMissingPasswordAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GrabarPreguntasUsuarioResponse WSEasyLoginSoap.GrabarPreguntasUsuario(GrabarPreguntasUsuarioRequest request) {
            return base.Channel.GrabarPreguntasUsuario(request);
        }
        
        public bool GrabarPreguntasUsuario(ref DSLogin dsLogin, string IP) {
            GrabarPreguntasUsuarioRequest inValue = new GrabarPreguntasUsuarioRequest();
            inValue.dsLogin = dsLogin;
            inValue.IP = IP;
            GrabarPreguntasUsuarioResponse retVal = ((WSEasyLoginSoap)(this)).GrabarPreguntasUsuario(inValue);
            dsLogin = retVal.dsLogin;
            return retVal.GrabarPreguntasUsuarioResult;
        }
        
        public System.Threading.Tasks.Task<GrabarPreguntasUsuarioResponse> GrabarPreguntasUsuarioAsync(GrabarPreguntasUsuarioRequest request) {
            return base.Channel.GrabarPreguntasUsuarioAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateUserData_SaveQuestionsResponse WSEasyLoginSoap.UpdateUserData_SaveQuestions(UpdateUserData_SaveQuestionsRequest request) {
            return base.Channel.UpdateUserData_SaveQuestions(request);
        }
        
        public string UpdateUserData_SaveQuestions(ref DSLogin dsLogin, string IP) {
            UpdateUserData_SaveQuestionsRequest inValue = new UpdateUserData_SaveQuestionsRequest();
            inValue.dsLogin = dsLogin;
            inValue.IP = IP;
            UpdateUserData_SaveQuestionsResponse retVal = ((WSEasyLoginSoap)(this)).UpdateUserData_SaveQuestions(inValue);
            dsLogin = retVal.dsLogin;
            return retVal.UpdateUserData_SaveQuestionsResult;
        }
        
        public System.Threading.Tasks.Task<UpdateUserData_SaveQuestionsResponse> UpdateUserData_SaveQuestionsAsync(UpdateUserData_SaveQuestionsRequest request) {
            return base.Channel.UpdateUserData_SaveQuestionsAsync(request);
        }
        
        public string VerificarRespuestasUsuario(string NombreCorto, DSLogin dsLogin) {
            return base.Channel.VerificarRespuestasUsuario(NombreCorto, dsLogin);
        }
        
        public System.Threading.Tasks.Task<string> VerificarRespuestasUsuarioAsync(string NombreCorto, DSLogin dsLogin) {
            return base.Channel.VerificarRespuestasUsuarioAsync(NombreCorto, dsLogin);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SolicitarNuevaClaveResponse WSEasyLoginSoap.SolicitarNuevaClave(SolicitarNuevaClaveRequest request) {
            return base.Channel.SolicitarNuevaClave(request);
        }
        
        public string SolicitarNuevaClave(string NombreCorto, ref DSLogin dsLogin, string IP) {
            SolicitarNuevaClaveRequest inValue = new SolicitarNuevaClaveRequest();
            inValue.NombreCorto = NombreCorto;
            inValue.dsLogin = dsLogin;
            inValue.IP = IP;
            SolicitarNuevaClaveResponse retVal = ((WSEasyLoginSoap)(this)).SolicitarNuevaClave(inValue);
            dsLogin = retVal.dsLogin;
            return retVal.SolicitarNuevaClaveResult;
        }
        
        public System.Threading.Tasks.Task<SolicitarNuevaClaveResponse> SolicitarNuevaClaveAsync(SolicitarNuevaClaveRequest request) {
            return base.Channel.SolicitarNuevaClaveAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DesbloquearUsuarioResponse WSEasyLoginSoap.DesbloquearUsuario(DesbloquearUsuarioRequest request) {
            return base.Channel.DesbloquearUsuario(request);
        }
        
        public string DesbloquearUsuario(string NombreCorto, ref DSLogin dsLogin, string IP) {
            DesbloquearUsuarioRequest inValue = new DesbloquearUsuarioRequest();
            inValue.NombreCorto = NombreCorto;
            inValue.dsLogin = dsLogin;
            inValue.IP = IP;
            DesbloquearUsuarioResponse retVal = ((WSEasyLoginSoap)(this)).DesbloquearUsuario(inValue);
            dsLogin = retVal.dsLogin;
            return retVal.DesbloquearUsuarioResult;
        }
        
        public System.Threading.Tasks.Task<DesbloquearUsuarioResponse> DesbloquearUsuarioAsync(DesbloquearUsuarioRequest request) {
            return base.Channel.DesbloquearUsuarioAsync(request);
        }
        
        public bool Unlock(string NombreCorto, string _ADPath, string _ADUser, string _ADPassword) {
            return base.Channel.Unlock(NombreCorto, _ADPath, _ADUser, _ADPassword);
        }
        
        public System.Threading.Tasks.Task<bool> UnlockAsync(string NombreCorto, string _ADPath, string _ADUser, string _ADPassword) {
            return base.Channel.UnlockAsync(NombreCorto, _ADPath, _ADUser, _ADPassword);
        }
        
        public string UpdateUserData(string NombreCorto, string Alias, string Email, string Celular) {
            return base.Channel.UpdateUserData(NombreCorto, Alias, Email, Celular);
        }
        
        public System.Threading.Tasks.Task<string> UpdateUserDataAsync(string NombreCorto, string Alias, string Email, string Celular) {
            return base.Channel.UpdateUserDataAsync(NombreCorto, Alias, Email, Celular);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ControlAccesoMultipleResponse WSEasyLoginSoap.ControlAccesoMultiple(ControlAccesoMultipleRequest request) {
            return base.Channel.ControlAccesoMultiple(request);
        }
        
        public bool ControlAccesoMultiple(string nombreAplicacion, string nombreCorto, string direccionIP, bool existeInstanciaPrevia, ref string mensaje) {
            ControlAccesoMultipleRequest inValue = new ControlAccesoMultipleRequest();
            inValue.nombreAplicacion = nombreAplicacion;
            inValue.nombreCorto = nombreCorto;
            inValue.direccionIP = direccionIP;
            inValue.existeInstanciaPrevia = existeInstanciaPrevia;
            inValue.mensaje = mensaje;
            ControlAccesoMultipleResponse retVal = ((WSEasyLoginSoap)(this)).ControlAccesoMultiple(inValue);
            mensaje = retVal.mensaje;
            return retVal.ControlAccesoMultipleResult;
        }
        
        public System.Threading.Tasks.Task<ControlAccesoMultipleResponse> ControlAccesoMultipleAsync(ControlAccesoMultipleRequest request) {
            return base.Channel.ControlAccesoMultipleAsync(request);
        }
        
        public void RegistrarLogoff(string nombreAplicacion, string nombreCorto, string direccionIP) {
            base.Channel.RegistrarLogoff(nombreAplicacion, nombreCorto, direccionIP);
        }
        
        public System.Threading.Tasks.Task RegistrarLogoffAsync(string nombreAplicacion, string nombreCorto, string direccionIP) {
            return base.Channel.RegistrarLogoffAsync(nombreAplicacion, nombreCorto, direccionIP);
        }
    }
}
