namespace SitioPortalProveedoresAdmin.WS_MesaCompras {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Convenio_Articulo : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string id_convenioField;
        
        private string descripcionlField;
        
        private string codigo_barraField;
        
        private string porcentaje_bonificacionField;
        
        private string porcentaje_descuentoField;
        
        private string porcentaje_descuento1Field;
        
        private string porcentaje_descuento2Field;
        
        private string unidad_medida_empaque_proveedorField;
        
        private string unidad_medida_bodegaField;
        
        private string estadoField;
        
        private string id_convenios_articulosField;
        
        private string companiaField;
        
        private string codigo_articuloField;
        
        private string descripcionaField;
        
        private string precio_compraField;
        
        private string fecha_ingresoField;
        
        private string usuario_ingresoField;
        
        private string fecha_modificacionField;
        
        private string usuario_modificacionField;
        
        private bool es_grabadoField;
        
        private string puede_activarField;
        
        private bool pUEDE_AGREGARField;
        
        private string lineaField;
        
        private bool existeField;
        
        private string descripcionclField;
        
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
        public string descripcionl {
            get {
                return this.descripcionlField;
            }
            set {
                this.descripcionlField = value;
                this.RaisePropertyChanged("descripcionl");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string codigo_barra {
            get {
                return this.codigo_barraField;
            }
            set {
                this.codigo_barraField = value;
                this.RaisePropertyChanged("codigo_barra");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string porcentaje_descuento {
            get {
                return this.porcentaje_descuentoField;
            }
            set {
                this.porcentaje_descuentoField = value;
                this.RaisePropertyChanged("porcentaje_descuento");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string porcentaje_descuento1 {
            get {
                return this.porcentaje_descuento1Field;
            }
            set {
                this.porcentaje_descuento1Field = value;
                this.RaisePropertyChanged("porcentaje_descuento1");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string porcentaje_descuento2 {
            get {
                return this.porcentaje_descuento2Field;
            }
            set {
                this.porcentaje_descuento2Field = value;
                this.RaisePropertyChanged("porcentaje_descuento2");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string id_convenios_articulos {
            get {
                return this.id_convenios_articulosField;
            }
            set {
                this.id_convenios_articulosField = value;
                this.RaisePropertyChanged("id_convenios_articulos");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string codigo_articulo {
            get {
                return this.codigo_articuloField;
            }
            set {
                this.codigo_articuloField = value;
                this.RaisePropertyChanged("codigo_articulo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string descripciona {
            get {
                return this.descripcionaField;
            }
            set {
                this.descripcionaField = value;
                this.RaisePropertyChanged("descripciona");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string precio_compra {
            get {
                return this.precio_compraField;
            }
            set {
                this.precio_compraField = value;
                this.RaisePropertyChanged("precio_compra");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public bool es_grabado {
            get {
                return this.es_grabadoField;
            }
            set {
                this.es_grabadoField = value;
                this.RaisePropertyChanged("es_grabado");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string puede_activar {
            get {
                return this.puede_activarField;
            }
            set {
                this.puede_activarField = value;
                this.RaisePropertyChanged("puede_activar");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public bool PUEDE_AGREGAR {
            get {
                return this.pUEDE_AGREGARField;
            }
            set {
                this.pUEDE_AGREGARField = value;
                this.RaisePropertyChanged("PUEDE_AGREGAR");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public string linea {
            get {
                return this.lineaField;
            }
            set {
                this.lineaField = value;
                this.RaisePropertyChanged("linea");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public bool existe {
            get {
                return this.existeField;
            }
            set {
                this.existeField = value;
                this.RaisePropertyChanged("existe");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public string descripcioncl {
            get {
                return this.descripcionclField;
            }
            set {
                this.descripcionclField = value;
                this.RaisePropertyChanged("descripcioncl");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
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
    public partial class tbl_convenios_articulos : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int id_convenios_articulosField;
        
        private int id_convenioField;
        
        private string companiaField;
        
        private string codigo_articuloField;
        
        private string unidad_medida_bodegaField;
        
        private double precio_compraField;
        
        private double porcentaje_bonificacionField;
        
        private double porcentaje_descuentoField;
        
        private System.DateTime fecha_ingresoField;
        
        private string usuario_ingresoField;
        
        private System.DateTime fecha_modificacionField;
        
        private string usuario_modificacionField;
        
        private string codigo_barraField;
        
        private double porcentaje_descuento1Field;
        
        private double porcentaje_descuento2Field;
        
        private string unidad_medida_empaque_proveedorField;
        
        private System.Nullable<int> es_grabadoField;

        private System.Nullable<System.DateTime> convar_fecha_inicioField;

        private System.Nullable<System.DateTime> convar_fecha_finField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int id_convenios_articulos {
            get {
                return this.id_convenios_articulosField;
            }
            set {
                this.id_convenios_articulosField = value;
                this.RaisePropertyChanged("id_convenios_articulos");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int id_convenio {
            get {
                return this.id_convenioField;
            }
            set {
                this.id_convenioField = value;
                this.RaisePropertyChanged("id_convenio");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string codigo_articulo {
            get {
                return this.codigo_articuloField;
            }
            set {
                this.codigo_articuloField = value;
                this.RaisePropertyChanged("codigo_articulo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public double precio_compra {
            get {
                return this.precio_compraField;
            }
            set {
                this.precio_compraField = value;
                this.RaisePropertyChanged("precio_compra");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public double porcentaje_bonificacion {
            get {
                return this.porcentaje_bonificacionField;
            }
            set {
                this.porcentaje_bonificacionField = value;
                this.RaisePropertyChanged("porcentaje_bonificacion");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public double porcentaje_descuento {
            get {
                return this.porcentaje_descuentoField;
            }
            set {
                this.porcentaje_descuentoField = value;
                this.RaisePropertyChanged("porcentaje_descuento");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public System.DateTime fecha_ingreso {
            get {
                return this.fecha_ingresoField;
            }
            set {
                this.fecha_ingresoField = value;
                this.RaisePropertyChanged("fecha_ingreso");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public System.DateTime fecha_modificacion {
            get {
                return this.fecha_modificacionField;
            }
            set {
                this.fecha_modificacionField = value;
                this.RaisePropertyChanged("fecha_modificacion");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string codigo_barra {
            get {
                return this.codigo_barraField;
            }
            set {
                this.codigo_barraField = value;
                this.RaisePropertyChanged("codigo_barra");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public double porcentaje_descuento1 {
            get {
                return this.porcentaje_descuento1Field;
            }
            set {
                this.porcentaje_descuento1Field = value;
                this.RaisePropertyChanged("porcentaje_descuento1");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public double porcentaje_descuento2 {
            get {
                return this.porcentaje_descuento2Field;
            }
            set {
                this.porcentaje_descuento2Field = value;
                this.RaisePropertyChanged("porcentaje_descuento2");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public System.Nullable<int> es_grabado {
            get {
                return this.es_grabadoField;
            }
            set {
                this.es_grabadoField = value;
                this.RaisePropertyChanged("es_grabado");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        public System.Nullable<System.DateTime> convar_fecha_inicio {
            get {
                return this.convar_fecha_inicioField;
            }
            set {
                this.convar_fecha_inicioField = value;
                this.RaisePropertyChanged("convar_fecha_inicio");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        public System.Nullable<System.DateTime> convar_fecha_fin {
            get {
                return this.convar_fecha_finField;
            }
            set {
                this.convar_fecha_finField = value;
                this.RaisePropertyChanged("convar_fecha_fin");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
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
    public partial class tbl_PosibleDeuda_det : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string numero_orden_compraField;
        
        private string pdd_codigo_articuloField;
        
        private string pdd_nombre_articuloField;
        
        private System.Nullable<double> pdd_convenio_precio_compraField;
        
        private System.Nullable<double> pdd_convenio_porcentaje_bonificacionField;
        
        private System.Nullable<double> pdd_convenio_cantidad_bonificacionField;
        
        private System.Nullable<double> pdd_convenio_descuento1Field;
        
        private System.Nullable<double> pdd_convenio_descuento2Field;
        
        private System.Nullable<double> pdd_convenio_descuento3Field;
        
        private System.Nullable<double> pdd_convenio_costoField;
        
        private System.Nullable<double> pdd_oc_cantidad_solicitadaField;
        
        private System.Nullable<double> pdd_oc_precio_compraField;
        
        private System.Nullable<double> pdd_oc_cantidad_bonificacionField;
        
        private System.Nullable<double> pdd_oc_descuento1Field;
        
        private System.Nullable<double> pdd_oc_descuento2Field;
        
        private System.Nullable<double> pdd_oc_descuento3Field;
        
        private double pdd_oc_costoField;
        
        private System.Nullable<double> pdd_oc_total_lineaField;
        
        private System.Nullable<double> pdd_oc_porcentaje_bonificacionField;
        
        private System.Nullable<double> pdd_diferencia_convenioField;
        
        private System.Nullable<double> pdd_diferencia_bonificacionField;
        
        private System.Nullable<double> pdd_diferencia_descuentoField;
        
        private System.Nullable<double> pdd_deuda_convenioField;
        
        private System.Nullable<double> pdd_deuda_bonificacionField;
        
        private System.Nullable<double> pdd_deuda_descuentoField;
        
        private System.Nullable<double> pdd_deuda_totalField;
        
        private System.Nullable<bool> pdd_es_deudaField;
        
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
        public string pdd_codigo_articulo {
            get {
                return this.pdd_codigo_articuloField;
            }
            set {
                this.pdd_codigo_articuloField = value;
                this.RaisePropertyChanged("pdd_codigo_articulo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string pdd_nombre_articulo {
            get {
                return this.pdd_nombre_articuloField;
            }
            set {
                this.pdd_nombre_articuloField = value;
                this.RaisePropertyChanged("pdd_nombre_articulo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public System.Nullable<double> pdd_convenio_precio_compra {
            get {
                return this.pdd_convenio_precio_compraField;
            }
            set {
                this.pdd_convenio_precio_compraField = value;
                this.RaisePropertyChanged("pdd_convenio_precio_compra");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public System.Nullable<double> pdd_convenio_porcentaje_bonificacion {
            get {
                return this.pdd_convenio_porcentaje_bonificacionField;
            }
            set {
                this.pdd_convenio_porcentaje_bonificacionField = value;
                this.RaisePropertyChanged("pdd_convenio_porcentaje_bonificacion");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public System.Nullable<double> pdd_convenio_cantidad_bonificacion {
            get {
                return this.pdd_convenio_cantidad_bonificacionField;
            }
            set {
                this.pdd_convenio_cantidad_bonificacionField = value;
                this.RaisePropertyChanged("pdd_convenio_cantidad_bonificacion");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public System.Nullable<double> pdd_convenio_descuento1 {
            get {
                return this.pdd_convenio_descuento1Field;
            }
            set {
                this.pdd_convenio_descuento1Field = value;
                this.RaisePropertyChanged("pdd_convenio_descuento1");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public System.Nullable<double> pdd_convenio_descuento2 {
            get {
                return this.pdd_convenio_descuento2Field;
            }
            set {
                this.pdd_convenio_descuento2Field = value;
                this.RaisePropertyChanged("pdd_convenio_descuento2");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public System.Nullable<double> pdd_convenio_descuento3 {
            get {
                return this.pdd_convenio_descuento3Field;
            }
            set {
                this.pdd_convenio_descuento3Field = value;
                this.RaisePropertyChanged("pdd_convenio_descuento3");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public System.Nullable<double> pdd_convenio_costo {
            get {
                return this.pdd_convenio_costoField;
            }
            set {
                this.pdd_convenio_costoField = value;
                this.RaisePropertyChanged("pdd_convenio_costo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public System.Nullable<double> pdd_oc_cantidad_solicitada {
            get {
                return this.pdd_oc_cantidad_solicitadaField;
            }
            set {
                this.pdd_oc_cantidad_solicitadaField = value;
                this.RaisePropertyChanged("pdd_oc_cantidad_solicitada");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public System.Nullable<double> pdd_oc_precio_compra {
            get {
                return this.pdd_oc_precio_compraField;
            }
            set {
                this.pdd_oc_precio_compraField = value;
                this.RaisePropertyChanged("pdd_oc_precio_compra");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public System.Nullable<double> pdd_oc_cantidad_bonificacion {
            get {
                return this.pdd_oc_cantidad_bonificacionField;
            }
            set {
                this.pdd_oc_cantidad_bonificacionField = value;
                this.RaisePropertyChanged("pdd_oc_cantidad_bonificacion");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public System.Nullable<double> pdd_oc_descuento1 {
            get {
                return this.pdd_oc_descuento1Field;
            }
            set {
                this.pdd_oc_descuento1Field = value;
                this.RaisePropertyChanged("pdd_oc_descuento1");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public System.Nullable<double> pdd_oc_descuento2 {
            get {
                return this.pdd_oc_descuento2Field;
            }
            set {
                this.pdd_oc_descuento2Field = value;
                this.RaisePropertyChanged("pdd_oc_descuento2");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public System.Nullable<double> pdd_oc_descuento3 {
            get {
                return this.pdd_oc_descuento3Field;
            }
            set {
                this.pdd_oc_descuento3Field = value;
                this.RaisePropertyChanged("pdd_oc_descuento3");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public double pdd_oc_costo {
            get {
                return this.pdd_oc_costoField;
            }
            set {
                this.pdd_oc_costoField = value;
                this.RaisePropertyChanged("pdd_oc_costo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        public System.Nullable<double> pdd_oc_total_linea {
            get {
                return this.pdd_oc_total_lineaField;
            }
            set {
                this.pdd_oc_total_lineaField = value;
                this.RaisePropertyChanged("pdd_oc_total_linea");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        public System.Nullable<double> pdd_oc_porcentaje_bonificacion {
            get {
                return this.pdd_oc_porcentaje_bonificacionField;
            }
            set {
                this.pdd_oc_porcentaje_bonificacionField = value;
                this.RaisePropertyChanged("pdd_oc_porcentaje_bonificacion");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        public System.Nullable<double> pdd_diferencia_convenio {
            get {
                return this.pdd_diferencia_convenioField;
            }
            set {
                this.pdd_diferencia_convenioField = value;
                this.RaisePropertyChanged("pdd_diferencia_convenio");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
        public System.Nullable<double> pdd_diferencia_bonificacion {
            get {
                return this.pdd_diferencia_bonificacionField;
            }
            set {
                this.pdd_diferencia_bonificacionField = value;
                this.RaisePropertyChanged("pdd_diferencia_bonificacion");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
        public System.Nullable<double> pdd_diferencia_descuento {
            get {
                return this.pdd_diferencia_descuentoField;
            }
            set {
                this.pdd_diferencia_descuentoField = value;
                this.RaisePropertyChanged("pdd_diferencia_descuento");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
        public System.Nullable<double> pdd_deuda_convenio {
            get {
                return this.pdd_deuda_convenioField;
            }
            set {
                this.pdd_deuda_convenioField = value;
                this.RaisePropertyChanged("pdd_deuda_convenio");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
        public System.Nullable<double> pdd_deuda_bonificacion {
            get {
                return this.pdd_deuda_bonificacionField;
            }
            set {
                this.pdd_deuda_bonificacionField = value;
                this.RaisePropertyChanged("pdd_deuda_bonificacion");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=24)]
        public System.Nullable<double> pdd_deuda_descuento {
            get {
                return this.pdd_deuda_descuentoField;
            }
            set {
                this.pdd_deuda_descuentoField = value;
                this.RaisePropertyChanged("pdd_deuda_descuento");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=25)]
        public System.Nullable<double> pdd_deuda_total {
            get {
                return this.pdd_deuda_totalField;
            }
            set {
                this.pdd_deuda_totalField = value;
                this.RaisePropertyChanged("pdd_deuda_total");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
        public System.Nullable<bool> pdd_es_deuda {
            get {
                return this.pdd_es_deudaField;
            }
            set {
                this.pdd_es_deudaField = value;
                this.RaisePropertyChanged("pdd_es_deuda");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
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
    public partial class vta_MotivoMesaCompra : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string codigo_tipoField;
        
        private string codigo_subtipoField;
        
        private string nombre_subtipoField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string codigo_tipo {
            get {
                return this.codigo_tipoField;
            }
            set {
                this.codigo_tipoField = value;
                this.RaisePropertyChanged("codigo_tipo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string codigo_subtipo {
            get {
                return this.codigo_subtipoField;
            }
            set {
                this.codigo_subtipoField = value;
                this.RaisePropertyChanged("codigo_subtipo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string nombre_subtipo {
            get {
                return this.nombre_subtipoField;
            }
            set {
                this.nombre_subtipoField = value;
                this.RaisePropertyChanged("nombre_subtipo");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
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
    public partial class tbl_MesaComprasColaCorreos : object, System.ComponentModel.INotifyPropertyChanged {
        
        private long mail_idField;
        
        private string mail_paraField;
        
        private string mail_ccField;
        
        private string mail_ccoField;
        
        private string mail_asuntoField;
        
        private string mail_mensajeField;
        
        private string mail_adjunto_pdfField;
        
        private string mail_adjunto_txtField;

        private string mail_adjunto_xlsField;

        private string mail_estadoField;

        private System.DateTime mail_fechaField;

        private string mail_usuarioField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public long mail_id {
            get {
                return this.mail_idField;
            }
            set {
                this.mail_idField = value;
                this.RaisePropertyChanged("mail_id");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string mail_para {
            get {
                return this.mail_paraField;
            }
            set {
                this.mail_paraField = value;
                this.RaisePropertyChanged("mail_para");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string mail_cc {
            get {
                return this.mail_ccField;
            }
            set {
                this.mail_ccField = value;
                this.RaisePropertyChanged("mail_cc");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string mail_cco {
            get {
                return this.mail_ccoField;
            }
            set {
                this.mail_ccoField = value;
                this.RaisePropertyChanged("mail_cco");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string mail_asunto {
            get {
                return this.mail_asuntoField;
            }
            set {
                this.mail_asuntoField = value;
                this.RaisePropertyChanged("mail_asunto");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string mail_mensaje {
            get {
                return this.mail_mensajeField;
            }
            set {
                this.mail_mensajeField = value;
                this.RaisePropertyChanged("mail_mensaje");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string mail_adjunto_pdf {
            get {
                return this.mail_adjunto_pdfField;
            }
            set {
                this.mail_adjunto_pdfField = value;
                this.RaisePropertyChanged("mail_adjunto_pdf");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string mail_adjunto_txt {
            get {
                return this.mail_adjunto_txtField;
            }
            set {
                this.mail_adjunto_txtField = value;
                this.RaisePropertyChanged("mail_adjunto_txt");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string mail_adjunto_xls {
            get {
                return this.mail_adjunto_xlsField;
            }
            set {
                this.mail_adjunto_xlsField = value;
                this.RaisePropertyChanged("mail_adjunto_xls");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string mail_estado {
            get {
                return this.mail_estadoField;
            }
            set {
                this.mail_estadoField = value;
                this.RaisePropertyChanged("mail_estado");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public System.DateTime mail_fecha {
            get {
                return this.mail_fechaField;
            }
            set {
                this.mail_fechaField = value;
                this.RaisePropertyChanged("mail_fecha");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string mail_usuario {
            get {
                return this.mail_usuarioField;
            }
            set {
                this.mail_usuarioField = value;
                this.RaisePropertyChanged("mail_usuario");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
