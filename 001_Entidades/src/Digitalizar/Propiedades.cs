/*
 * Defines two property item shapes: Propiedades, filled through prd_nombre and datos, and
 * Propiedades_Consulta, filled through propiedadNombre and documentoDatos. Unset int members stay
 * 0 and unset strings stay null.
 */
namespace Entidades.Digitalizar
{
    public class Propiedades
    {

        public int cat_codigo { get; set; }
        public string datos { get; set; }
        public int prd_codigo { get; set; }
        public string prd_nombre { get; set; }
        public int prd_propiedad_raiz { get; set; }
        public string tpd_descripcion { get; set; }
        public string tpd_nombre { get; set; }
        public int tpd_tipo_dato { get; set; }
    }


    public class Propiedades_Consulta
    {
        public int pro_codigo { get; set; }
        public string documentoDatos { get; set; }
        public int tpd_codigo { get; set; }
        public string propiedadNombre { get; set; }
        public string tpd_descripcion { get; set; }
    }
}
