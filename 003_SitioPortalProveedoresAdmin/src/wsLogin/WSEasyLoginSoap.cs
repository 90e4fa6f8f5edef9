namespace SitioPortalProveedoresAdmin.wsLogin {
    
    /// <summary>
    /// Contract of the sign-in service (WSEasyLogin) with the operations WSEasyLoginSoapClient calls.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="wsLogin.WSEasyLoginSoap")]
    public interface WSEasyLoginSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetParametroAccessPoint", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetParametroAccessPoint(string aplicacion, string entrada);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetParametroAccessPoint", ReplyAction="*")]
        System.Threading.Tasks.Task<string> GetParametroAccessPointAsync(string aplicacion, string entrada);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetCredentialsFromIni", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetCredentialsFromIniResponse GetCredentialsFromIni(GetCredentialsFromIniRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetCredentialsFromIni", ReplyAction="*")]
        System.Threading.Tasks.Task<GetCredentialsFromIniResponse> GetCredentialsFromIniAsync(GetCredentialsFromIniRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Authenticate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AuthenticateResponse Authenticate(AuthenticateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Authenticate", ReplyAction="*")]
        System.Threading.Tasks.Task<AuthenticateResponse> AuthenticateAsync(AuthenticateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ADSIAuthenticate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ADSIAuthenticateResponse ADSIAuthenticate(ADSIAuthenticateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ADSIAuthenticate", ReplyAction="*")]
        System.Threading.Tasks.Task<ADSIAuthenticateResponse> ADSIAuthenticateAsync(ADSIAuthenticateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ADSIChangePassword", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ADSIChangePasswordResponse ADSIChangePassword(ADSIChangePasswordRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ADSIChangePassword", ReplyAction="*")]
        System.Threading.Tasks.Task<ADSIChangePasswordResponse> ADSIChangePasswordAsync(ADSIChangePasswordRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ADSIDeleteUser", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ADSIDeleteUserResponse ADSIDeleteUser(ADSIDeleteUserRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ADSIDeleteUser", ReplyAction="*")]
        System.Threading.Tasks.Task<ADSIDeleteUserResponse> ADSIDeleteUserAsync(ADSIDeleteUserRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AuthenticateByAlias", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        AuthenticateByAliasResponse AuthenticateByAlias(AuthenticateByAliasRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AuthenticateByAlias", ReplyAction="*")]
        System.Threading.Tasks.Task<AuthenticateByAliasResponse> AuthenticateByAliasAsync(AuthenticateByAliasRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ChangePasswordExpired", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ChangePasswordExpiredResponse ChangePasswordExpired(ChangePasswordExpiredRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ChangePasswordExpired", ReplyAction="*")]
        System.Threading.Tasks.Task<ChangePasswordExpiredResponse> ChangePasswordExpiredAsync(ChangePasswordExpiredRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ChangeUserPassword", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool ChangeUserPassword(string strServidor, string UserName, string Password, string _ADPath, string _ADUser, string _ADPassword, string _prefijo, string _orgunit, string _cashGroup);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ChangeUserPassword", ReplyAction="*")]
        System.Threading.Tasks.Task<bool> ChangeUserPasswordAsync(string strServidor, string UserName, string Password, string _ADPath, string _ADUser, string _ADPassword, string _prefijo, string _orgunit, string _cashGroup);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ChangePasswordUpdateUserData", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ChangePasswordUpdateUserDataResponse ChangePasswordUpdateUserData(ChangePasswordUpdateUserDataRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ChangePasswordUpdateUserData", ReplyAction="*")]
        System.Threading.Tasks.Task<ChangePasswordUpdateUserDataResponse> ChangePasswordUpdateUserDataAsync(ChangePasswordUpdateUserDataRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/TieneCambioClave", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool TieneCambioClave(string nombrecorto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/TieneCambioClave", ReplyAction="*")]
        System.Threading.Tasks.Task<bool> TieneCambioClaveAsync(string nombrecorto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SetCambioClave", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void SetCambioClave(string nombrecorto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SetCambioClave", ReplyAction="*")]
        System.Threading.Tasks.Task SetCambioClaveAsync(string nombrecorto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GeneraToken", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GeneraToken(string Aplicacion, string UserName, string IP);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GeneraToken", ReplyAction="*")]
        System.Threading.Tasks.Task<string> GeneraTokenAsync(string Aplicacion, string UserName, string IP);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/VerificaToken", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string VerificaToken(string tokenencriptado, string Aplicacion, string IP);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/VerificaToken", ReplyAction="*")]
        System.Threading.Tasks.Task<string> VerificaTokenAsync(string tokenencriptado, string Aplicacion, string IP);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getUserByNombreCorto", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getUserByNombreCortoResponse getUserByNombreCorto(getUserByNombreCortoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getUserByNombreCorto", ReplyAction="*")]
        System.Threading.Tasks.Task<getUserByNombreCortoResponse> getUserByNombreCortoAsync(getUserByNombreCortoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getUserByAlias", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getUserByAliasResponse getUserByAlias(getUserByAliasRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getUserByAlias", ReplyAction="*")]
        System.Threading.Tasks.Task<getUserByAliasResponse> getUserByAliasAsync(getUserByAliasRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getPreguntas", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getPreguntasResponse getPreguntas(getPreguntasRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getPreguntas", ReplyAction="*")]
        System.Threading.Tasks.Task<getPreguntasResponse> getPreguntasAsync(getPreguntasRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getPreguntasToUnlock", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getPreguntasToUnlockResponse getPreguntasToUnlock(getPreguntasToUnlockRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getPreguntasToUnlock", ReplyAction="*")]
        System.Threading.Tasks.Task<getPreguntasToUnlockResponse> getPreguntasToUnlockAsync(getPreguntasToUnlockRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getPreguntasByMissingPassword", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getPreguntasByMissingPasswordResponse getPreguntasByMissingPassword(getPreguntasByMissingPasswordRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getPreguntasByMissingPassword", ReplyAction="*")]
        System.Threading.Tasks.Task<getPreguntasByMissingPasswordResponse> getPreguntasByMissingPasswordAsync(getPreguntasByMissingPasswordRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GrabarPreguntasUsuario", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GrabarPreguntasUsuarioResponse GrabarPreguntasUsuario(GrabarPreguntasUsuarioRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GrabarPreguntasUsuario", ReplyAction="*")]
        System.Threading.Tasks.Task<GrabarPreguntasUsuarioResponse> GrabarPreguntasUsuarioAsync(GrabarPreguntasUsuarioRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpdateUserData_SaveQuestions", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        UpdateUserData_SaveQuestionsResponse UpdateUserData_SaveQuestions(UpdateUserData_SaveQuestionsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpdateUserData_SaveQuestions", ReplyAction="*")]
        System.Threading.Tasks.Task<UpdateUserData_SaveQuestionsResponse> UpdateUserData_SaveQuestionsAsync(UpdateUserData_SaveQuestionsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/VerificarRespuestasUsuario", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string VerificarRespuestasUsuario(string NombreCorto, DSLogin dsLogin);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/VerificarRespuestasUsuario", ReplyAction="*")]
        System.Threading.Tasks.Task<string> VerificarRespuestasUsuarioAsync(string NombreCorto, DSLogin dsLogin);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SolicitarNuevaClave", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SolicitarNuevaClaveResponse SolicitarNuevaClave(SolicitarNuevaClaveRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SolicitarNuevaClave", ReplyAction="*")]
        System.Threading.Tasks.Task<SolicitarNuevaClaveResponse> SolicitarNuevaClaveAsync(SolicitarNuevaClaveRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DesbloquearUsuario", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DesbloquearUsuarioResponse DesbloquearUsuario(DesbloquearUsuarioRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DesbloquearUsuario", ReplyAction="*")]
        System.Threading.Tasks.Task<DesbloquearUsuarioResponse> DesbloquearUsuarioAsync(DesbloquearUsuarioRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Unlock", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool Unlock(string NombreCorto, string _ADPath, string _ADUser, string _ADPassword);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Unlock", ReplyAction="*")]
        System.Threading.Tasks.Task<bool> UnlockAsync(string NombreCorto, string _ADPath, string _ADUser, string _ADPassword);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpdateUserData", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string UpdateUserData(string NombreCorto, string Alias, string Email, string Celular);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpdateUserData", ReplyAction="*")]
        System.Threading.Tasks.Task<string> UpdateUserDataAsync(string NombreCorto, string Alias, string Email, string Celular);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ControlAccesoMultiple", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ControlAccesoMultipleResponse ControlAccesoMultiple(ControlAccesoMultipleRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ControlAccesoMultiple", ReplyAction="*")]
        System.Threading.Tasks.Task<ControlAccesoMultipleResponse> ControlAccesoMultipleAsync(ControlAccesoMultipleRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/RegistrarLogoff", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void RegistrarLogoff(string nombreAplicacion, string nombreCorto, string direccionIP);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/RegistrarLogoff", ReplyAction="*")]
        System.Threading.Tasks.Task RegistrarLogoffAsync(string nombreAplicacion, string nombreCorto, string direccionIP);
    }
}
