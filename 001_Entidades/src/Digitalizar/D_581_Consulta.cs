/*
 * Flat row describing one digitized document: identifiers, owner, cost center, digitization date
 * and user, box, and the product fields also labeled by D_581_Propiedades.
 */
using System.ComponentModel.DataAnnotations;

namespace Entidades.Digitalizar
{
    public class D_581_Consulta
    {
        /// <summary>
        /// JsonIgnore on this and on TIPO_DOCUMENTO keeps both out of Newtonsoft.Json serialization
        /// and deserialization, so they can be filled in code but never reach or come from the
        /// JSON.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string CODIGO_EAN { get; set; }

        [Newtonsoft.Json.JsonIgnore]
        public string TIPO_DOCUMENTO { get; set; }

        public string CODIGO_DOCUMENTAL { get; set; }
        public string PROPIETARIO { get; set; }
        public string NOMBRE_PROPIETARIO { get; set; }
        public string CENTRO_COSTO { get; set; }
        public string FECHA_DIGITALIZACION { get; set; }
        public string USUARIO_DIGITALIZA { get; set; }
        public string CAJA_CODIGO { get; set; }
        public string CAJA_NOMBRE { get; set; }

        public string CODIGO_DEL_PRODUCTO { get; set; }
        public string PROVEEDOR_LINEA { get; set; }
        public string DESCRIPCION_DEL_ARTICULO { get; set; }
        public string MARCA { get; set; }
        public string PROVEEDOR { get; set; }
        public string NIVEL { get; set; }
        public string TIPO_DE_NOTIFICACION { get; set; }
        public string CODIGO_DOCUMENTO { get; set; }
    }
}
