/*
 * Employee lookups take a short name, a user name or a buyer id, and supplier sign-in takes a user
 * and password and returns a Proveedor. Portal users of type tbl_UsuarioProveedorComprador are
 * listed by buyer, by ruc and user, by user alone or by supplier. Password members take either
 * loose strings or that entity. Access rights pass as string arrays keyed by user name, and the
 * logo members work on tbl_PortalProveedoresLogo except the lookup, which takes a supplier id.
 */
using System.Collections.Generic;
using Entidades;

namespace IServicio
{
    /// <summary>
    /// Staff and supplier-portal users, their sign-in, access rights, suppliers, agreements and logos.
    /// </summary>
    public interface IServicioUsuarios
    {
        #region EMPLEADOS
        List<Atribuciones> GetAtribuciones(string nombreCorto, string perfil, string aplicacion);
        Usuario getDatosEmpleado(string usuario);
        Usuario getDatosEmpleadoPorCedula(string idcomprador);
        string getCorreoAsistente(string numero_idcomprador);
        #endregion

        #region INGRESO PROVEEDOR
        /// <summary>
        /// Returns a Proveedor rather than a user entity, so the caller receives supplier data from
        /// sign-in.
        /// </summary>
        Proveedor LoguinProveedor(string usuario_ingreso, string pasword);
        /// <summary>
        /// Takes the new password and its confirmation as separate strings, whereas CambioPassword
        /// takes a tbl_UsuarioProveedorComprador.
        /// </summary>
        string CambioContrasenia(string usuario, string rucproveedor, string clase, string contrasenia, string confirmacion);
        string CambioPassword(tbl_UsuarioProveedorComprador upc);
        /// <summary>
        /// Returns a bool, like validarEmail, while both password change members above return
        /// strings.
        /// </summary>
        bool reestablecerContrasena(tbl_UsuarioProveedorComprador upc);
        bool validarEmail(string email);
        #endregion

        #region USUARIOS PROVEEDOR
        string IngresarUsuarioProveedorComprador(tbl_UsuarioProveedorComprador usu);
        string updateUsuarioProveedorComprador(tbl_UsuarioProveedorComprador upc);
        List<tbl_UsuarioProveedorComprador> getUsuariosProveedorComprador(string id_comprador);
        List<tbl_UsuarioProveedorComprador> getUsuariosProveedorCompradorPorRucUsuario(string ruc, string usuario);
        List<tbl_UsuarioProveedorComprador> getUsuariosProveedorCompradorPorUsuario(string usuario);
        List<tbl_UsuarioProveedorComprador> getUsuariosProveedorCompradorPorIdProveedor(string idProveedor);
        /// <summary>
        /// Every address and the password are passed as separate strings, with correoOculto kept
        /// apart from the buyer and user addresses.
        /// </summary>
        string EnviarCorreoProveedor(string nombre_prov, string usuario, string laboratorio, string pass, string correoComprador, string correoUsuario, string correoOculto);
        #endregion

        #region USUARIOS NO ADMINISTRATIVOS Y ACCESOS
        List<vta_UsuariosPortalProveedoresNoAdministrativo> getUsuariosPortalProveedoresNoAdministrativoPorIdProvClase(string idProveedor, string clase);
        /// <summary>
        /// Keyed by an int usrpc_id, while the list variant above takes the supplier id and clase
        /// as strings.
        /// </summary>
        vta_UsuariosPortalProveedoresNoAdministrativo getUsuariosPortalProveedoresNoAdministrativoPorId(int usrpc_id);
        List<tbl_PortalProveedoresAccesos> getPortalProveedoresAccesos();
        string guardarAsignacionAccesosPortalProveedores(string usuario, string[] accesos);
        /// <summary>
        /// The save takes accesos and the update takes codigo_accesos, both string arrays for one
        /// usuario.
        /// </summary>
        string updateAsignacionAccesosPortalProveedores(string usuario, string[] codigo_accesos);
        List<tbl_AsignacionAccesosPortalProveedores> getAsignacionAccesosPorUsuario(string usuario);
        /// <summary>
        /// Here clase is an int, while getUsuariosPortalProveedoresNoAdministrativoPorIdProvClase
        /// takes it as a string.
        /// </summary>
        List<vta_ConveniosUsuariosNoAdministrativos> getConvenioUsuarioNoAdministrativoPorIdProvClase(string id_proveedor, int clase);
        #endregion

        #region PROVEEDORES Y CONVENIOS
        List<Proveedor> BuscarProveedorComprador(string cadena, int opcion, string id_comprador);
        List<Proveedor> BuscarProveedor(string cadena, int opcion);
        /// <summary>
        /// Both agreement lookups take a ruc and return List&lt;Convenios&gt;, so the signatures
        /// alone do not tell them apart.
        /// </summary>
        List<Convenios> ObtenerConveniosProveedor(string ruc);
        List<Convenios> ObtenerConveniosProveedorPrincipal(string ruc);
        #endregion

        #region LOGO PROVEEDOR
        tbl_PortalProveedoresLogo buscarLogoProveedorPorIdProv(string id_proveedor);
        string guardarLogoProveedor(tbl_PortalProveedoresLogo ppl);
        string eliminarLogoProveedor(tbl_PortalProveedoresLogo ppl);
        #endregion
    }
}
