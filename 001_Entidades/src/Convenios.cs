/*
 * Holds one record entirely as text, including fecha_inicio_convenio and fecha_fin_convenio, so
 * those dates are neither parsed nor checked here.
 */
namespace Entidades
{
    public partial class Convenios
    {
        public string id_convenio { get; set; }
        public string nombre_corto { get; set; }
        public string descripcion { get; set; }
        public string estado { get; set; }
        public string compania { get; set; }
        public string tipo_idproveedor { get; set; }
        public string numero_idproveedor { get; set; }
        public string fecha_inicio_convenio { get; set; }
        public string fecha_fin_convenio { get; set; }
        /// <summary>
        /// This is text as well, and the type enforces no set of allowed values for it.
        /// </summary>
        public string periocidad_convenio { get; set; }
        public string id_linea { get; set; }
        public string clase { get; set; }
        public string laboratorio { get; set; }
    }
}
