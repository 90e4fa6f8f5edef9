/*
 * Holds one document record with company and department codes, owner, origin, registering user and
 * IP, property entries and images; same shape as D_581.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Entidades.Digitalizar
{
    public class D_582
    {
        /// <summary>
        /// Creates the owner and both lists so callers can fill them directly; the strings and
        /// centroCosto remain null.
        /// </summary>
        public D_582()
        {
            this.propietario = new Propietario();
            this.propiedades = new List<Propiedades>();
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
        public List<Propiedades> propiedades { get; set; }
        public List<Imagen> imagenes { get; set; }
    }
}
