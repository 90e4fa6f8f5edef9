/*
 * Has the same shape as D_591, except that its property list holds Propiedades_Consulta items.
 * Those items carry label and value in propiedadNombre and documentoDatos instead of prd_nombre
 * and datos. The constructor makes the owner and both lists non-null.
 */
using System.Collections.Generic;

namespace Entidades.Digitalizar
{
    public class D_591_ConsultarDigitalizado
    {
        public D_591_ConsultarDigitalizado()
        {
            propietario = new Propietario();
            propiedades = new List<Propiedades_Consulta>();
          
            imagenes = new List<Imagen>();
        }
        public int empresaCodigo { get; set; }
        public int departamentoCodigo { get; set; }
        public string nombre { get; set; }
        public int codigo { get; set; }
        public object centroCosto { get; set; }
        public string devolverPropietario { get; set; }
        public string origen { get; set; }
        public string usuarioRegistra { get; set; }
        public string ipRegistra { get; set; }
        public Propietario propietario { get; set; }
        public List<Propiedades_Consulta> propiedades { get; set; }
        public List<Imagen> imagenes { get; set; }
    }
}
