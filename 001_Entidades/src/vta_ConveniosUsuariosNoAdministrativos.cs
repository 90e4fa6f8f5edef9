namespace Entidades
{
    /// <summary>
    /// Agreement (class and laboratory name) a non-administrative portal user works with.
    /// </summary>
    public partial class vta_ConveniosUsuariosNoAdministrativos
    {
        public string clase { get; set; }
        public string nombre_corto { get; set; }
    }
}
