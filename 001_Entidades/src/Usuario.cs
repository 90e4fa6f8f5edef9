namespace Entidades
{
    /// <summary>
    /// Employee as the employee service returns it; the site keeps it in the session as JSON.
    /// </summary>
    public partial class Usuario
    {
        public string Nombre { get; set; }
        public string Apellido { get; set; }
        public string Email { get; set; }
        public string NombreCorto { get; set; }
        public string Perfil_Referencia { get; set; }
        public string Cedula { get; set; }
    }
}
