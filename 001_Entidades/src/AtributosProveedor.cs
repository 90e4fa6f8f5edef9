/*
 * Carries tipo_idproveedor, numero_idproveedor, two text fields and five nullable flags whose
 * names and types match those on Proveedor, so the flags copy across without conversion.
 */
namespace Entidades
{
    public partial class AtributosProveedor
    {
        public string tipo_idproveedor { get; set; }
        public string numero_idproveedor { get; set; }
        public string nombre_razon { get; set; }
        public string contribuyente_especial { get; set; }
        /// <summary>
        /// Null means no value was set, which stays distinct from false.
        /// </summary>
        public bool? prov_pago_tarjeta { get; set; }
        public bool? prov_exportador_habitual { get; set; }
        public bool? prov_sin_fines_lucro { get; set; }
        public bool? prov_rimpe_emprendedores { get; set; }
        public bool? prov_rimpe_negocios_populares { get; set; }
    }
}
