/*
 * Groups a document with its owner, its property list and its images for registration, along with
 * the registering user and address. The constructor creates the owner and both lists, so they
 * start empty rather than null.
 */
using System.Collections.Generic;

namespace Entidades.Digitalizar
{
   public class D_591
    {

        public D_591() {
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
