/*
 * Holds one wide record: identity pairs, short and int codes, double amounts, dates kept as text
 * and a set of nullable flags. Its five prov_ flags from prov_pago_tarjeta to
 * prov_rimpe_negocios_populares share names and types with AtributosProveedor, and it adds
 * prov_gran_contribuyente. No member validates or computes anything.
 */
namespace Entidades
{
    public partial class Proveedor
    {
        public string tipo_idproveedor { get; set; }
        public string numero_idproveedor { get; set; }
        public string nombre_razon { get; set; }
        public string nombre_comercial { get; set; }
        /// <summary>
        /// This is a short, so assigning an int needs an explicit cast, and values outside -32768
        /// to 32767 do not fit.
        /// </summary>
        public short tipo_proveedor { get; set; }
        public short estatus { get; set; }
        public string industria_proveedor { get; set; }
        /// <summary>
        /// These amounts are double rather than decimal, so exact base-ten fractions are not
        /// guaranteed, and mixing them with decimal fields needs a cast.
        /// </summary>
        public double cupo_credito { get; set; }
        public double saldo_actual { get; set; }
        public double valor_ultimopago { get; set; }
        /// <summary>
        /// Dates such as this one, fecha_ultimacompra and fecha_caducidad are text, so no format is
        /// enforced.
        /// </summary>
        public string fecha_ultimopago { get; set; }
        public double valor_ultimacompra { get; set; }
        public string fecha_ultimacompra { get; set; }
        /// <summary>
        /// compras_aacumuladas, compras_macumuladas and compras_acumuladas are three separate
        /// double fields, and nothing here links their values.
        /// </summary>
        public double compras_aacumuladas { get; set; }
        public double compras_macumuladas { get; set; }
        public string comentario { get; set; }
        public string clase_proveedor { get; set; }
        public string cuenta_proveedor { get; set; }
        public string ciudad { get; set; }
        public string contacto { get; set; }
        public string alterkey { get; set; }
        public double compras_acumuladas { get; set; }
        public string pais { get; set; }
        public string zona { get; set; }
        public string maneja_financiacion { get; set; }
        public string maneja_anticipo { get; set; }
        public string crea_cuentacontable { get; set; }
        public string contribuyente_especial { get; set; }
        public string acuerdo_sri { get; set; }
        public string fecha_caducidad { get; set; }
        public string beneficiario_pago { get; set; }
        public int plazo_credito { get; set; }
        public short excento_iva { get; set; }
        public short convertibilidad { get; set; }
        public string ENVIO_POS { get; set; }
        public int grupo_pertenece { get; set; }        
        public string Retiene_fuente { get; set; }
        public string prov_relacionado { get; set; }
        public string prov_forma_pago { get; set; }
        public string prov_origen { get; set; }
        public string prov_origen_pais { get; set; }
        public string prov_doble_tributacion { get; set; }
        public string prov_norma_legal { get; set; }
        public string prov_forma_pago_tesoreria { get; set; }
        public string prov_regimen_fiscal_preferente { get; set; }
        public string pro_estado_cuarentena { get; set; }
        public string prov_bodegaliberacion { get; set; }
        /// <summary>
        /// These flags are nullable, so null stays distinct from false when a flag was never set.
        /// </summary>
        public bool? prov_pago_tarjeta { get; set; }
        public bool? prov_exportador_habitual { get; set; }
        public bool? prov_sin_fines_lucro { get; set; }
        public bool? prov_rimpe_emprendedores { get; set; }
        public bool? prov_rimpe_negocios_populares { get; set; }
        public bool? prov_gran_contribuyente { get; set; }
        public string usuario { get; set; }        
        public string respuesta { get; set; }
        public string clase { get; set; }

    }
}
