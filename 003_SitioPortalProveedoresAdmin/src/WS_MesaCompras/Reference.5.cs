namespace SitioPortalProveedoresAdmin.WS_MesaCompras {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Convenios : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string id_convenioField;
        
        private string nombre_cortoField;
        
        private string descripcionField;
        
        private string estadoField;
        
        private string companiaField;
        
        private string tipo_idproveedorField;
        
        private string numero_idproveedorField;
        
        private string fecha_inicio_convenioField;
        
        private string fecha_fin_convenioField;
        
        private string periodicidad_convenioField;
        
        private string estado_convenioField;
        
        private string fecha_ingresoField;
        
        private string usuario_ingresoField;
        
        private string fecha_modificacionField;
        
        private string usuario_modificacionField;
        
        private string observacionesField;
        
        private string monedaField;
        
        private string id_lineaField;
        
        private string cupo_compra_anualField;
        
        private string tiene_prontopagoField;
        
        private string porcentajeField;
        
        private string claseField;
        
        private string estado_productoField;
        
        private string cvn_leadtimeField;
        
        private string laboratorioField;
        
        private int id_convenio_anteriorField;
        
        private string nombre_corto_anteriorField;
        
        private string cvn_periodicidad_convenio_outField;
        
        private decimal cvn_porcentaje_outField;
        
        private string cvn_cupo_compra_anual_outField;
        
        private bool cvn_aplica_descuento_nota_creditoField;
        
        private int cvn_vigencia_producto_nuevoField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string id_convenio {
            get {
                return this.id_convenioField;
            }
            set {
                this.id_convenioField = value;
                this.RaisePropertyChanged("id_convenio");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string nombre_corto {
            get {
                return this.nombre_cortoField;
            }
            set {
                this.nombre_cortoField = value;
                this.RaisePropertyChanged("nombre_corto");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string descripcion {
            get {
                return this.descripcionField;
            }
            set {
                this.descripcionField = value;
                this.RaisePropertyChanged("descripcion");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string estado {
            get {
                return this.estadoField;
            }
            set {
                this.estadoField = value;
                this.RaisePropertyChanged("estado");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string compania {
            get {
                return this.companiaField;
            }
            set {
                this.companiaField = value;
                this.RaisePropertyChanged("compania");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string tipo_idproveedor {
            get {
                return this.tipo_idproveedorField;
            }
            set {
                this.tipo_idproveedorField = value;
                this.RaisePropertyChanged("tipo_idproveedor");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string numero_idproveedor {
            get {
                return this.numero_idproveedorField;
            }
            set {
                this.numero_idproveedorField = value;
                this.RaisePropertyChanged("numero_idproveedor");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string fecha_inicio_convenio {
            get {
                return this.fecha_inicio_convenioField;
            }
            set {
                this.fecha_inicio_convenioField = value;
                this.RaisePropertyChanged("fecha_inicio_convenio");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string fecha_fin_convenio {
            get {
                return this.fecha_fin_convenioField;
            }
            set {
                this.fecha_fin_convenioField = value;
                this.RaisePropertyChanged("fecha_fin_convenio");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string periodicidad_convenio {
            get {
                return this.periodicidad_convenioField;
            }
            set {
                this.periodicidad_convenioField = value;
                this.RaisePropertyChanged("periodicidad_convenio");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string estado_convenio {
            get {
                return this.estado_convenioField;
            }
            set {
                this.estado_convenioField = value;
                this.RaisePropertyChanged("estado_convenio");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string fecha_ingreso {
            get {
                return this.fecha_ingresoField;
            }
            set {
                this.fecha_ingresoField = value;
                this.RaisePropertyChanged("fecha_ingreso");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string usuario_ingreso {
            get {
                return this.usuario_ingresoField;
            }
            set {
                this.usuario_ingresoField = value;
                this.RaisePropertyChanged("usuario_ingreso");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string fecha_modificacion {
            get {
                return this.fecha_modificacionField;
            }
            set {
                this.fecha_modificacionField = value;
                this.RaisePropertyChanged("fecha_modificacion");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string usuario_modificacion {
            get {
                return this.usuario_modificacionField;
            }
            set {
                this.usuario_modificacionField = value;
                this.RaisePropertyChanged("usuario_modificacion");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string observaciones {
            get {
                return this.observacionesField;
            }
            set {
                this.observacionesField = value;
                this.RaisePropertyChanged("observaciones");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string moneda {
            get {
                return this.monedaField;
            }
            set {
                this.monedaField = value;
                this.RaisePropertyChanged("moneda");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string id_linea {
            get {
                return this.id_lineaField;
            }
            set {
                this.id_lineaField = value;
                this.RaisePropertyChanged("id_linea");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string cupo_compra_anual {
            get {
                return this.cupo_compra_anualField;
            }
            set {
                this.cupo_compra_anualField = value;
                this.RaisePropertyChanged("cupo_compra_anual");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string tiene_prontopago {
            get {
                return this.tiene_prontopagoField;
            }
            set {
                this.tiene_prontopagoField = value;
                this.RaisePropertyChanged("tiene_prontopago");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string porcentaje {
            get {
                return this.porcentajeField;
            }
            set {
                this.porcentajeField = value;
                this.RaisePropertyChanged("porcentaje");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public string clase {
            get {
                return this.claseField;
            }
            set {
                this.claseField = value;
                this.RaisePropertyChanged("clase");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public string estado_producto {
            get {
                return this.estado_productoField;
            }
            set {
                this.estado_productoField = value;
                this.RaisePropertyChanged("estado_producto");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public string cvn_leadtime {
            get {
                return this.cvn_leadtimeField;
            }
            set {
                this.cvn_leadtimeField = value;
                this.RaisePropertyChanged("cvn_leadtime");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public string laboratorio {
            get {
                return this.laboratorioField;
            }
            set {
                this.laboratorioField = value;
                this.RaisePropertyChanged("laboratorio");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public int id_convenio_anterior {
            get {
                return this.id_convenio_anteriorField;
            }
            set {
                this.id_convenio_anteriorField = value;
                this.RaisePropertyChanged("id_convenio_anterior");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public string nombre_corto_anterior {
            get {
                return this.nombre_corto_anteriorField;
            }
            set {
                this.nombre_corto_anteriorField = value;
                this.RaisePropertyChanged("nombre_corto_anterior");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public string cvn_periodicidad_convenio_out {
            get {
                return this.cvn_periodicidad_convenio_outField;
            }
            set {
                this.cvn_periodicidad_convenio_outField = value;
                this.RaisePropertyChanged("cvn_periodicidad_convenio_out");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public decimal cvn_porcentaje_out {
            get {
                return this.cvn_porcentaje_outField;
            }
            set {
                this.cvn_porcentaje_outField = value;
                this.RaisePropertyChanged("cvn_porcentaje_out");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
        public string cvn_cupo_compra_anual_out {
            get {
                return this.cvn_cupo_compra_anual_outField;
            }
            set {
                this.cvn_cupo_compra_anual_outField = value;
                this.RaisePropertyChanged("cvn_cupo_compra_anual_out");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=30)]
        public bool cvn_aplica_descuento_nota_credito {
            get {
                return this.cvn_aplica_descuento_nota_creditoField;
            }
            set {
                this.cvn_aplica_descuento_nota_creditoField = value;
                this.RaisePropertyChanged("cvn_aplica_descuento_nota_credito");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=31)]
        public int cvn_vigencia_producto_nuevo {
            get {
                return this.cvn_vigencia_producto_nuevoField;
            }
            set {
                this.cvn_vigencia_producto_nuevoField = value;
                this.RaisePropertyChanged("cvn_vigencia_producto_nuevo");
            }
        }
        
        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class DetalleOC : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string numero_orden_compraField;
        
        private string companiaField;
        
        private string numero_itemField;
        
        private string codigo_productoField;
        
        private string cantidad_pedidaField;
        
        private decimal precio_totalField;
        
        private string cantidad_actualField;
        
        private string cantidad_sugeridaField;
        
        private decimal porcentaje_descuentoField;
        
        private decimal porcentaje_descuento1Field;
        
        private decimal porcentaje_descuento2Field;
        
        private string porcentaje_bonificacionField;
        
        private decimal precio_compraField;
        
        private string unidad_medida_bodegaField;
        
        private string unidad_medida_empaque_proveedorField;
        
        private decimal cantidad_bonificacionField;
        
        private decimal costo_compraField;
        
        private decimal utilidadField;
        
        private string tipoField;
        
        private string oficina_orgField;
        
        private string idbodega_orgField;
        
        private string cantidad_enviadaField;
        
        private decimal pVPField;
        
        private decimal pVFField;
        
        private string ivaField;
        
        private string stock_matrizField;
        
        private string mcd_vida_utilField;
        
        private string cantidad_sugerida_maxField;
        
        private int mcd_dias_compradosField;
        
        private string mcd_top_ventasField;
        
        private string emergenteField;
        
        private int mcd_cantidad_automaticaField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string numero_orden_compra {
            get {
                return this.numero_orden_compraField;
            }
            set {
                this.numero_orden_compraField = value;
                this.RaisePropertyChanged("numero_orden_compra");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string compania {
            get {
                return this.companiaField;
            }
            set {
                this.companiaField = value;
                this.RaisePropertyChanged("compania");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string numero_item {
            get {
                return this.numero_itemField;
            }
            set {
                this.numero_itemField = value;
                this.RaisePropertyChanged("numero_item");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string codigo_producto {
            get {
                return this.codigo_productoField;
            }
            set {
                this.codigo_productoField = value;
                this.RaisePropertyChanged("codigo_producto");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string cantidad_pedida {
            get {
                return this.cantidad_pedidaField;
            }
            set {
                this.cantidad_pedidaField = value;
                this.RaisePropertyChanged("cantidad_pedida");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public decimal precio_total {
            get {
                return this.precio_totalField;
            }
            set {
                this.precio_totalField = value;
                this.RaisePropertyChanged("precio_total");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string cantidad_actual {
            get {
                return this.cantidad_actualField;
            }
            set {
                this.cantidad_actualField = value;
                this.RaisePropertyChanged("cantidad_actual");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string cantidad_sugerida {
            get {
                return this.cantidad_sugeridaField;
            }
            set {
                this.cantidad_sugeridaField = value;
                this.RaisePropertyChanged("cantidad_sugerida");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public decimal porcentaje_descuento {
            get {
                return this.porcentaje_descuentoField;
            }
            set {
                this.porcentaje_descuentoField = value;
                this.RaisePropertyChanged("porcentaje_descuento");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public decimal porcentaje_descuento1 {
            get {
                return this.porcentaje_descuento1Field;
            }
            set {
                this.porcentaje_descuento1Field = value;
                this.RaisePropertyChanged("porcentaje_descuento1");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public decimal porcentaje_descuento2 {
            get {
                return this.porcentaje_descuento2Field;
            }
            set {
                this.porcentaje_descuento2Field = value;
                this.RaisePropertyChanged("porcentaje_descuento2");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string porcentaje_bonificacion {
            get {
                return this.porcentaje_bonificacionField;
            }
            set {
                this.porcentaje_bonificacionField = value;
                this.RaisePropertyChanged("porcentaje_bonificacion");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public decimal precio_compra {
            get {
                return this.precio_compraField;
            }
            set {
                this.precio_compraField = value;
                this.RaisePropertyChanged("precio_compra");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string unidad_medida_bodega {
            get {
                return this.unidad_medida_bodegaField;
            }
            set {
                this.unidad_medida_bodegaField = value;
                this.RaisePropertyChanged("unidad_medida_bodega");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string unidad_medida_empaque_proveedor {
            get {
                return this.unidad_medida_empaque_proveedorField;
            }
            set {
                this.unidad_medida_empaque_proveedorField = value;
                this.RaisePropertyChanged("unidad_medida_empaque_proveedor");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public decimal cantidad_bonificacion {
            get {
                return this.cantidad_bonificacionField;
            }
            set {
                this.cantidad_bonificacionField = value;
                this.RaisePropertyChanged("cantidad_bonificacion");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public decimal costo_compra {
            get {
                return this.costo_compraField;
            }
            set {
                this.costo_compraField = value;
                this.RaisePropertyChanged("costo_compra");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public decimal utilidad {
            get {
                return this.utilidadField;
            }
            set {
                this.utilidadField = value;
                this.RaisePropertyChanged("utilidad");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string tipo {
            get {
                return this.tipoField;
            }
            set {
                this.tipoField = value;
                this.RaisePropertyChanged("tipo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string oficina_org {
            get {
                return this.oficina_orgField;
            }
            set {
                this.oficina_orgField = value;
                this.RaisePropertyChanged("oficina_org");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string idbodega_org {
            get {
                return this.idbodega_orgField;
            }
            set {
                this.idbodega_orgField = value;
                this.RaisePropertyChanged("idbodega_org");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public string cantidad_enviada {
            get {
                return this.cantidad_enviadaField;
            }
            set {
                this.cantidad_enviadaField = value;
                this.RaisePropertyChanged("cantidad_enviada");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public decimal PVP {
            get {
                return this.pVPField;
            }
            set {
                this.pVPField = value;
                this.RaisePropertyChanged("PVP");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public decimal PVF {
            get {
                return this.pVFField;
            }
            set {
                this.pVFField = value;
                this.RaisePropertyChanged("PVF");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public string iva {
            get {
                return this.ivaField;
            }
            set {
                this.ivaField = value;
                this.RaisePropertyChanged("iva");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public string stock_matriz {
            get {
                return this.stock_matrizField;
            }
            set {
                this.stock_matrizField = value;
                this.RaisePropertyChanged("stock_matriz");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public string mcd_vida_util {
            get {
                return this.mcd_vida_utilField;
            }
            set {
                this.mcd_vida_utilField = value;
                this.RaisePropertyChanged("mcd_vida_util");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public string cantidad_sugerida_max {
            get {
                return this.cantidad_sugerida_maxField;
            }
            set {
                this.cantidad_sugerida_maxField = value;
                this.RaisePropertyChanged("cantidad_sugerida_max");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public int mcd_dias_comprados {
            get {
                return this.mcd_dias_compradosField;
            }
            set {
                this.mcd_dias_compradosField = value;
                this.RaisePropertyChanged("mcd_dias_comprados");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
        public string mcd_top_ventas {
            get {
                return this.mcd_top_ventasField;
            }
            set {
                this.mcd_top_ventasField = value;
                this.RaisePropertyChanged("mcd_top_ventas");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=30)]
        public string emergente {
            get {
                return this.emergenteField;
            }
            set {
                this.emergenteField = value;
                this.RaisePropertyChanged("emergente");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=31)]
        public int mcd_cantidad_automatica {
            get {
                return this.mcd_cantidad_automaticaField;
            }
            set {
                this.mcd_cantidad_automaticaField = value;
                this.RaisePropertyChanged("mcd_cantidad_automatica");
            }
        }
        
        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
