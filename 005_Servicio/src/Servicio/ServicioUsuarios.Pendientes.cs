using Entidades;
using System.Collections.Generic;
using System;

namespace Servicio
{
    // Methods of IServicioUsuarios not written yet: each moves to ServicioUsuarios.cs when it is written, and this file goes.
    public partial class ServicioUsuarios
    {
        public List<Atribuciones> GetAtribuciones(string nombreCorto, string perfil, string aplicacion)
        {
            throw new NotImplementedException();
        }

        public Usuario getDatosEmpleado(string usuario)
        {
            throw new NotImplementedException();
        }

        public Usuario getDatosEmpleadoPorCedula(string idcomprador)
        {
            throw new NotImplementedException();
        }

        public string getCorreoAsistente(string numero_idcomprador)
        {
            throw new NotImplementedException();
        }

        public Proveedor LoguinProveedor(string usuario_ingreso, string pasword)
        {
            throw new NotImplementedException();
        }

        public string CambioContrasenia(string usuario, string rucproveedor, string clase, string contrasenia, string confirmacion)
        {
            throw new NotImplementedException();
        }

        public string CambioPassword(tbl_UsuarioProveedorComprador upc)
        {
            throw new NotImplementedException();
        }

        public bool reestablecerContrasena(tbl_UsuarioProveedorComprador upc)
        {
            throw new NotImplementedException();
        }

        public bool validarEmail(string email)
        {
            throw new NotImplementedException();
        }

        public string IngresarUsuarioProveedorComprador(tbl_UsuarioProveedorComprador usu)
        {
            throw new NotImplementedException();
        }

        public string updateUsuarioProveedorComprador(tbl_UsuarioProveedorComprador upc)
        {
            throw new NotImplementedException();
        }

        public List<tbl_UsuarioProveedorComprador> getUsuariosProveedorComprador(string id_comprador)
        {
            throw new NotImplementedException();
        }

        public List<tbl_UsuarioProveedorComprador> getUsuariosProveedorCompradorPorRucUsuario(string ruc, string usuario)
        {
            throw new NotImplementedException();
        }

        public List<tbl_UsuarioProveedorComprador> getUsuariosProveedorCompradorPorUsuario(string usuario)
        {
            throw new NotImplementedException();
        }

        public List<tbl_UsuarioProveedorComprador> getUsuariosProveedorCompradorPorIdProveedor(string idProveedor)
        {
            throw new NotImplementedException();
        }

        public string EnviarCorreoProveedor(string nombre_prov, string usuario, string laboratorio, string pass, string correoComprador, string correoUsuario, string correoOculto)
        {
            throw new NotImplementedException();
        }

        public List<vta_UsuariosPortalProveedoresNoAdministrativo> getUsuariosPortalProveedoresNoAdministrativoPorIdProvClase(string idProveedor, string clase)
        {
            throw new NotImplementedException();
        }

        public vta_UsuariosPortalProveedoresNoAdministrativo getUsuariosPortalProveedoresNoAdministrativoPorId(int usrpc_id)
        {
            throw new NotImplementedException();
        }

        public List<tbl_PortalProveedoresAccesos> getPortalProveedoresAccesos()
        {
            throw new NotImplementedException();
        }

        public string guardarAsignacionAccesosPortalProveedores(string usuario, string[] accesos)
        {
            throw new NotImplementedException();
        }

        public string updateAsignacionAccesosPortalProveedores(string usuario, string[] codigo_accesos)
        {
            throw new NotImplementedException();
        }

        public List<tbl_AsignacionAccesosPortalProveedores> getAsignacionAccesosPorUsuario(string usuario)
        {
            throw new NotImplementedException();
        }

        public List<vta_ConveniosUsuariosNoAdministrativos> getConvenioUsuarioNoAdministrativoPorIdProvClase(string id_proveedor, int clase)
        {
            throw new NotImplementedException();
        }

        public List<Proveedor> BuscarProveedorComprador(string cadena, int opcion, string id_comprador)
        {
            throw new NotImplementedException();
        }

        public List<Proveedor> BuscarProveedor(string cadena, int opcion)
        {
            throw new NotImplementedException();
        }

        public List<Convenios> ObtenerConveniosProveedor(string ruc)
        {
            throw new NotImplementedException();
        }

        public List<Convenios> ObtenerConveniosProveedorPrincipal(string ruc)
        {
            throw new NotImplementedException();
        }

        public tbl_PortalProveedoresLogo buscarLogoProveedorPorIdProv(string id_proveedor)
        {
            throw new NotImplementedException();
        }

        public string guardarLogoProveedor(tbl_PortalProveedoresLogo ppl)
        {
            throw new NotImplementedException();
        }

        public string eliminarLogoProveedor(tbl_PortalProveedoresLogo ppl)
        {
            throw new NotImplementedException();
        }
    }
}
