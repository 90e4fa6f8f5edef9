/*
 * Holds one document record with company and department codes, owner, registering user and IP,
 * property entries and an image list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Entidades.Digitalizar
{
    public class D_512
    {
        /// <summary>
        /// Creates the owner and property list; imagenes is not created here, so it stays null
        /// until a caller assigns a list.
        /// </summary>
        public D_512()
        {
            this.propietario = new Propietario();
            this.propiedades = new List<Propiedades>();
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
