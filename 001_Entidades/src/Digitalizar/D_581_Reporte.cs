/*
 * Groups company and department codes, a name and code, start and end dates held as strings, a
 * cost center of any type, an owner identifier, a state and property entries.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Entidades.Digitalizar
{
    public class D_581_Reporte
    {
        /// <summary>
        /// Only the property list is created; the date strings stay null until set.
        /// </summary>
        public D_581_Reporte()
        {
            this.propiedades = new List<Propiedades>();
        }

        public int empresaCodigo { get; set; }
        public int departamentoCodigo { get; set; }
        public string nombre { get; set; }
        public int codigo { get; set; }

        public string fechaInicio { get; set; }
        public string fechaFinal { get; set; }

        public Object centroCosto { get; set; }
        public string ciPropietario { get; set; }
        public string estado { get; set; }
        public List<Propiedades> propiedades { get; set; }
    }
}
