/*
 * Holds one row of six text fields and an es_comprador flag, which is a non-nullable bool and so
 * reads false when unset.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Entidades
{
    public partial class pa_CompradoresProveedor
    {
        public string numero_idcomprador { get; set; }        
        public string tipo_comprador { get; set; }        
        public bool es_comprador { get; set; }        
        public string comprador_asignado { get; set; }        
        public string nombre_completo { get; set; }        
        /// <summary>
        /// This is separate from nombre_completo, and nothing in this type ties it to
        /// comprador_asignado.
        /// </summary>
        public string nombre_completo_comasignado { get; set; }        
        public string tipo_idcomprador { get; set; }        
    }
}
