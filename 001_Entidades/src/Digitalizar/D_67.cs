/*
 * Groups a document with its owner, property list and images, plus the registering user and
 * address; its members match D_591 exactly. The constructor fills the owner and both lists, so
 * properties and images can be added to a new instance without null checks.
 */
using System.Collections.Generic;

namespace Entidades.Digitalizar
{
    public class D_67
    {
        public D_67()
        {
            propietario = new Propietario();
            propiedades = new List<Propiedades>();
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
        public List<Propiedades> propiedades { get; set; }
        public List<Imagen> imagenes { get; set; }
    }

  
}
