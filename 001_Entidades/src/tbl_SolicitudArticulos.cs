/*
 * Maps one product creation request to one row of ppr.tbl_SolicitudArticulos, keyed by the string
 * sa_idsolicitud. The row holds the supplier and buyer, the product's description and
 * classification, packaging counts, storage limits, tax flags, prices and discounts, and the
 * request's state on the supplier's and the administrator's side. Value properties that are not
 * Nullable always hold a value, which is 0 or false when nothing sets them. Only the Nullable ones
 * can be empty, and the two NotMapped names never reach the table.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Entidades
{
    /// <summary>
    /// Product creation request of a supplier, one row per request (sa_idsolicitud).
    /// </summary>
    [Table("ppr.tbl_SolicitudArticulos")]
    public partial class tbl_SolicitudArticulos
    {
        /// <summary>
        /// Other request rows refer to a request by this value: sar_idsolicitud in the branch
        /// restrictions and esa_idsolicitud in the state log.
        /// </summary>
        [Key]
        public string sa_idsolicitud { get; set; }
        public string sa_numero_idproveedor { get; set; }
        /// <summary>
        /// This is a long, while tbl_TipoProducto.tp_id and ptp_id_tipo_producto are int; an int id
        /// widens to it without loss.
        /// </summary>
        public long sa_tipoProducto { get; set; }
        public string sa_numero_idcomprador { get; set; }
        public string sa_laboratorio { get; set; }
        public int sa_origen { get; set; }
        public string sa_descripcion { get; set; }
        public string sa_presentacion { get; set; }
        public string sa_codigoBarraCaja { get; set; }
        /// <summary>
        /// This is an int, the type of tbl_marca.idmarca. The brand's text is held apart, in
        /// sa_otraMarcaDescripcion and sa_marca_descripcion.
        /// </summary>
        public int sa_marca { get; set; }
        public string sa_codigoBarra { get; set; }
        public int sa_masterPack { get; set; }
        public int sa_cantidadMasterPack { get; set; }
        public int sa_condicionAlmacenamiento { get; set; }
        public string sa_tipoMedicamento { get; set; }
        public string sa_clasificacionMedicamento { get; set; }
        public string sa_principioActivo { get; set; }
        public int sa_formaFarmaceutica { get; set; }
        /// <summary>
        /// This is an int, while sa_forma_farmaceutica_otra and sa_concentracion_otra further down
        /// are free text.
        /// </summary>
        public int sa_concentracion { get; set; }
        public string sa_indicaciones { get; set; }
        public string sa_posologia { get; set; }
        public string sa_contraindicaciones { get; set; }
        public string sa_regimenPrecios { get; set; }
        public string sa_clasificacion1 { get; set; }
        public string sa_clasificacion2 { get; set; }
        public string sa_clasificacion3 { get; set; }
        public string sa_clasificacion4 { get; set; }
        public string sa_clasificacion5 { get; set; }
        /// <summary>
        /// The cold chain limits below are non-nullable ints, so they read 0, not empty, when no
        /// value is given.
        /// </summary>
        public bool sa_cadenaFrio { get; set; }
        public int sa_minCadenaFrio { get; set; }
        public int sa_maxCadenaFrio { get; set; }
        public string sa_recomendaciones { get; set; }
        public string sa_ProductoSimilar { get; set; }
        /// <summary>
        /// Size and weight use decimal, but the prices below use double, where sums can round in
        /// binary: 0.1 + 0.2 gives 0.30000000000000004.
        /// </summary>
        public decimal sa_peso { get; set; }
        public decimal sa_alto { get; set; }
        public decimal sa_ancho { get; set; }
        public decimal sa_profundidad { get; set; }
        public int sa_tiempoVidaUtil { get; set; }
        public bool sa_grabaIva { get; set; }
        public bool sa_grabaIce { get; set; }
        public bool sa_impuestoVerde { get; set; }
        public bool sa_restringidoDescuento { get; set; }
        public double sa_costo { get; set; }
        public double sa_pvf { get; set; }
        public double sa_pvp { get; set; }
        public int sa_politicaDevolucion { get; set; }
        public string sa_usuario_solicitud { get; set; }
        /// <summary>
        /// Required, unlike sa_fecha_modificacion, which stays null until a change sets it; if
        /// unset this holds DateTime.MinValue.
        /// </summary>
        public DateTime sa_fecha_solicitud { get; set; }
        public string sa_usuario_modificacion { get; set; }
        public Nullable<DateTime> sa_fecha_modificacion { get; set; }
        /// <summary>
        /// The supplier side state; sa_estado_administrador holds the administrator side, and
        /// tbl_log_Estado_SolicitudArticulo records both with each change.
        /// </summary>
        public string sa_estado { get; set; }
        public string sa_otraMarcaDescripcion { get; set; }
        /// <summary>
        /// These Nullable&lt;bool&gt; flags have three values: true, false, or null when never set.
        /// </summary>
        public Nullable<bool> sa_producto_nuevo { get; set; }
        public Nullable<bool> sa_reactivacion_producto { get; set; }
        public string sa_codigo { get; set; }
        public string sa_division { get; set; }
        public string sa_adquisicion { get; set; }
        public Nullable<bool> sa_venta_fraccion { get; set; }
        public string sa_mensajeDevuelto { get; set; }
        public string sa_mensajeRechazado { get; set; }
        /// <summary>
        /// These are the same three parts as tbl_lineas (Compania, linea, clase), whose list key
        /// the site builds as "Compania-linea-clase".
        /// </summary>
        public string li_compania { get; set; }
        public string li_linea { get; set; }
        public string li_clase { get; set; }
        public string sa_estado_administrador { get; set; }
        public int sa_id_familia { get; set; }
        public string sa_modelo { get; set; }
        public int sa_empaque { get; set; }
        public int sa_cantidad_empaque { get; set; }
        public int sa_id_tipo { get; set; }
        public int sa_id_consumidor { get; set; }
        public string sa_deducible { get; set; }
        public int sa_id_via_administracion { get; set; }
        public string sa_codigo_msp { get; set; }
        public string sa_descripcion_cum_msp { get; set; }
        public string sa_cum_rs { get; set; }
        public string sa_autorizacion_distribucion { get; set; }
        public Nullable<DateTime> sa_caducidad_distribucion { get; set; }
        public Nullable<bool> sa_vadecum { get; set; }
        public int sa_id_nivel { get; set; }
        public Nullable<bool> sa_es_virtual { get; set; }
        public Nullable<bool> sa_es_servicio { get; set; }
        /// <summary>
        /// Each factor comes with a count in the property after it; both are non-nullable ints.
        /// </summary>
        public int sa_fac_venta_pos { get; set; }
        public int sa_cantidad_fac_venta_pos { get; set; }
        public int sa_fac_distribucion { get; set; }
        public int sa_cantidad_fac_distribucion { get; set; }
        public string sa_forma_farmaceutica_otra { get; set; }
        public string sa_concentracion_otra { get; set; }
        public string sa_marca_descripcion { get; set; }
        public int sa_responsable_linea { get; set; }
        public string sa_codigoCodificacion { get; set; }
        /// <summary>
        /// Discounts and bonuses are doubles. sa_bd_cantidad and sa_bd_bonificacion have "b" and
        /// "c" pairs further down, in sa_bd_cantidadb through sa_bd_bonificacionc.
        /// </summary>
        public double sa_descuento_producto_nuevo { get; set; }
        public double sa_descuento_compra { get; set; }
        public double sa_bonificacion_compra { get; set; }
        public double sa_bd_cantidad { get; set; }
        public double sa_bd_bonificacion { get; set; }
        public string sa_nombre_laboratorio_fabricante { get; set; }
        public bool sa_fotosensible { get; set; }
        public bool sa_inflamable { get; set; }
        public string sa_efectos_secundarios { get; set; }
        /// <summary>
        /// These are ints, the key type of tbl_TipoUnidadMedida, tbl_TipoEmbalajePrimario and
        /// tbl_TipoEmbalajeSecundario.
        /// </summary>
        public int sa_id_tipo_unidad_medida { get; set; }
        public int sa_id_tipo_embalaje_primario { get; set; }
        public int sa_id_tipo_embalaje_secundario { get; set; }
        public int sa_cant_embalaje_primario { get; set; }
        public int sa_cant_embalaje_secundario { get; set; }
        public string sa_sabor { get; set; }
        public string sa_aroma { get; set; }
        public string sa_talla { get; set; }
        public string sa_modo_empleo { get; set; }
        public bool sa_reemplazo_herencia { get; set; }
        public string sa_codigo_reemplazo { get; set; }
        public int sa_maxTemperatura { get; set; }
        public int id_pais { get; set; }
        public bool sa_certificado { get; set; }
        public int sa_itemSftp { get; set; }
        public string sa_formaAgrupada { get; set; }
        public double sa_precioTechoStfp { get; set; }
        public double sa_precioPresentacion { get; set; }
        /// <summary>
        /// Nullable, unlike the request date, so a request may have no fixing date.
        /// </summary>
        public Nullable<DateTime> sa_fechaFijacion { get; set; }
        public bool sa_envio_muestra { get; set; }
        public double sa_bd_cantidadb { get; set; }
        public double sa_bd_bonificacionb { get; set; }
        public double sa_bd_cantidadc { get; set; }
        public double sa_bd_bonificacionc { get; set; }
        /// <summary>
        /// NotMapped: EF neither reads nor writes this, so it stays null on a loaded row until code
        /// sets it.
        /// </summary>
        [NotMapped]
        public string sa_nombre_laboratorio { get; set; }
        /// <summary>
        /// Also NotMapped, and null after a load for the same reason.
        /// </summary>
        [NotMapped]
        public string sa_nombre_tipo_producto { get; set; }
    }
}
