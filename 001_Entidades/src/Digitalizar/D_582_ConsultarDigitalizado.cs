/*
 * Same shape as D_582, except that its property list holds Propiedades_Consulta entries, using
 * propiedadNombre and documentoDatos rather than prd_nombre and datos.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Entidades.Digitalizar
{
    public class D_582_ConsultarDigitalizado
    {
        /// <summary>
        /// Creates the owner and both lists, so an empty instance returns empty collections rather
        /// than null; other members keep their defaults, 0 for the codes.
        /// </summary>
        public D_582_ConsultarDigitalizado()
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
