/*
 * Carries report query parameters: company and department codes, a name and code, a date range and
 * owner id held as strings, a status, and a property list that the constructor creates empty.
 */
using System.Collections.Generic;

namespace Entidades.Digitalizar
{
    public class D_582_Reporte
    {
        public D_582_Reporte()
        {
            propiedades = new List<Propiedades>();
        }

        public int empresaCodigo { get; set; }
        public int departamentoCodigo { get; set; }
        public string nombre { get; set; }
        public int codigo { get; set; }
        public string fechaInicio { get; set; }
        public string fechaFinal { get; set; }
        public object centroCosto { get; set; }
        public string ciPropietario { get; set; }
        public string estado { get; set; }
        public List<Propiedades> propiedades { get; set; }
    }
}
