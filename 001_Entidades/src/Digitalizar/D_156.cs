/*
 * Holds one document record: company and department codes, owner, registering user and IP,
 * property entries and images.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Entidades.Digitalizar
{
    public class D_156
    {
        /// <summary>
        /// Creates the owner and both lists up front, so callers can add entries at once without
        /// checking for null.
        /// </summary>
        public D_156()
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
        public string usuarioRegistra { get; set; }
        public string ipRegistra { get; set; }
        public Propietario propietario { get; set; }
        public List<Propiedades> propiedades { get; set; }
        public List<Imagen> imagenes { get; set; }
    }
}
