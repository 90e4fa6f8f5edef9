namespace SitioPortalProveedoresAdmin.Models.ViewModel
{
    /// <summary>
    /// Buyer's name, read from the getDatosEmpleadoPorCedula JSON (an Entidades.Usuario).
    /// </summary>
    public class CompradorViewModel
    {
        public string Nombre { get; set; }
        public string Apellido { get; set; }
    }
}
