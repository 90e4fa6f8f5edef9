/*
 * Same record shape as D_581, but its property list holds Propiedades_Consulta entries, which
 * D_581_Propiedades_Consulta produces with propiedadNombre and documentoDatos instead of
 * prd_nombre and datos.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Entidades.Digitalizar
{
    public class D_581_ConsultarDigitalizado
    {
        /// <summary>
        /// Creates the owner and both lists so an instance is usable at once; nothing else is set,
        /// so the strings and centroCosto stay null.
        /// </summary>
        public D_581_ConsultarDigitalizado()
        {
            this.propietario = new Propietario();
            this.propiedades = new List<Propiedades_Consulta>();
            this.imagenes = new List<Imagen>();
        }

        public int empresaCodigo { get; set; }
        public int departamentoCodigo { get; set; }
        public string nombre { get; set; }
        public int codigo { get; set; }

        public Object centroCosto { get; set; }
        public string devolverPropietario { get; set; }
        public string origen { get; set; }
        public string usuarioRegistra { get; set; }
        public string ipRegistra { get; set; }
        public Propietario propietario { get; set; }
        public List<Propiedades_Consulta> propiedades { get; set; }
        public List<Imagen> imagenes { get; set; }
    }
}
