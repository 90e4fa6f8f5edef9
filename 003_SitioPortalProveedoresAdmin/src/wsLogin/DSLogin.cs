namespace SitioPortalProveedoresAdmin.wsLogin {
    
    /// <summary>
    /// Data of the signed-in user as the sign-in service sends and takes it back. No code of the
    /// site reads its tables, so it is a plain DataSet.
    /// </summary>
    [System.Serializable()]
    public partial class DSLogin : System.Data.DataSet {
    }
}
