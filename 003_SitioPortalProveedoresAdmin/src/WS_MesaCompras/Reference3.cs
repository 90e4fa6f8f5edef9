namespace SitioPortalProveedoresAdmin.WS_MesaCompras {
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.SerializableAttribute()]
    public partial class tbl_MesaComprasConfiguracionEnvioCorreo : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string mc_cuenta_emailField;
        
        private string mc_passwordField;
        
        private string mc_smtpField;
        
        private int mc_puertoField;
        
        private bool mc_sslField;
        
        private bool mc_activoField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string mc_cuenta_email {
            get {
                return this.mc_cuenta_emailField;
            }
            set {
                this.mc_cuenta_emailField = value;
                this.RaisePropertyChanged("mc_cuenta_email");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string mc_password {
            get {
                return this.mc_passwordField;
            }
            set {
                this.mc_passwordField = value;
                this.RaisePropertyChanged("mc_password");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string mc_smtp {
            get {
                return this.mc_smtpField;
            }
            set {
                this.mc_smtpField = value;
                this.RaisePropertyChanged("mc_smtp");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int mc_puerto {
            get {
                return this.mc_puertoField;
            }
            set {
                this.mc_puertoField = value;
                this.RaisePropertyChanged("mc_puerto");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool mc_ssl {
            get {
                return this.mc_sslField;
            }
            set {
                this.mc_sslField = value;
                this.RaisePropertyChanged("mc_ssl");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool mc_activo {
            get {
                return this.mc_activoField;
            }
            set {
                this.mc_activoField = value;
                this.RaisePropertyChanged("mc_activo");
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.SerializableAttribute()]
    public partial class tbl_TipoNotaCredito : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int tnc_tipo_codigoField;
        
        private string tnc_tipo_devolucionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int tnc_tipo_codigo {
            get {
                return this.tnc_tipo_codigoField;
            }
            set {
                this.tnc_tipo_codigoField = value;
                this.RaisePropertyChanged("tnc_tipo_codigo");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string tnc_tipo_devolucion {
            get {
                return this.tnc_tipo_devolucionField;
            }
            set {
                this.tnc_tipo_devolucionField = value;
                this.RaisePropertyChanged("tnc_tipo_devolucion");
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.SerializableAttribute()]
    public partial class MC_PosiblesDeudasProveedor : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int pdp_idField;
        
        private string pdp_orden_compraField;
        
        private System.Nullable<int> pdp_convenioField;
        
        private string pdp_cod_articuloField;
        
        private string pdp_nombre_articuloField;
        
        private System.Nullable<double> pdp_conv_precio_compraField;
        
        private System.Nullable<double> pdp_conv_costoField;
        
        private System.Nullable<double> pdp_descuento1Field;
        
        private System.Nullable<double> pdp_descuento2Field;
        
        private System.Nullable<double> pdp_descuento3Field;
        
        private System.Nullable<double> pdp_porcentaje_bonificacionField;
        
        private System.Nullable<double> pdp_oc_descuento1Field;
        
        private System.Nullable<double> pdp_oc_descuento2Field;
        
        private System.Nullable<double> pdp_oc_descuento3Field;
        
        private System.Nullable<double> pdp_oc_cantidad_bonificacionField;
        
        private System.Nullable<double> pdp_oc_cantidad_solicitadaField;
        
        private System.Nullable<double> pdp_oc_precio_compraField;
        
        private System.Nullable<double> pdp_oc_costoField;
        
        private System.Nullable<double> pdp_oc_total_lineaField;
        
        private System.Nullable<double> pdp_diferencia_conv_ocField;
        
        private string pdp_enviadoField;
        
        private System.Nullable<double> pdp_cantidad_bonificacionField;
        
        private System.Nullable<double> pdp_oc_porcentaje_bonificacionField;
        
        private System.Nullable<double> pdp_deuda_estimadaField;
        
        private string pdp_id_motivoField;
        
        private string pdp_correo_enviadoField;
        
        private string tipo_localField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int pdp_id {
            get {
                return this.pdp_idField;
            }
            set {
                this.pdp_idField = value;
                this.RaisePropertyChanged("pdp_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string pdp_orden_compra {
            get {
                return this.pdp_orden_compraField;
            }
            set {
                this.pdp_orden_compraField = value;
                this.RaisePropertyChanged("pdp_orden_compra");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public System.Nullable<int> pdp_convenio {
            get {
                return this.pdp_convenioField;
            }
            set {
                this.pdp_convenioField = value;
                this.RaisePropertyChanged("pdp_convenio");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string pdp_cod_articulo {
            get {
                return this.pdp_cod_articuloField;
            }
            set {
                this.pdp_cod_articuloField = value;
                this.RaisePropertyChanged("pdp_cod_articulo");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string pdp_nombre_articulo {
            get {
                return this.pdp_nombre_articuloField;
            }
            set {
                this.pdp_nombre_articuloField = value;
                this.RaisePropertyChanged("pdp_nombre_articulo");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public System.Nullable<double> pdp_conv_precio_compra {
            get {
                return this.pdp_conv_precio_compraField;
            }
            set {
                this.pdp_conv_precio_compraField = value;
                this.RaisePropertyChanged("pdp_conv_precio_compra");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public System.Nullable<double> pdp_conv_costo {
            get {
                return this.pdp_conv_costoField;
            }
            set {
                this.pdp_conv_costoField = value;
                this.RaisePropertyChanged("pdp_conv_costo");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public System.Nullable<double> pdp_descuento1 {
            get {
                return this.pdp_descuento1Field;
            }
            set {
                this.pdp_descuento1Field = value;
                this.RaisePropertyChanged("pdp_descuento1");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public System.Nullable<double> pdp_descuento2 {
            get {
                return this.pdp_descuento2Field;
            }
            set {
                this.pdp_descuento2Field = value;
                this.RaisePropertyChanged("pdp_descuento2");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public System.Nullable<double> pdp_descuento3 {
            get {
                return this.pdp_descuento3Field;
            }
            set {
                this.pdp_descuento3Field = value;
                this.RaisePropertyChanged("pdp_descuento3");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public System.Nullable<double> pdp_porcentaje_bonificacion {
            get {
                return this.pdp_porcentaje_bonificacionField;
            }
            set {
                this.pdp_porcentaje_bonificacionField = value;
                this.RaisePropertyChanged("pdp_porcentaje_bonificacion");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public System.Nullable<double> pdp_oc_descuento1 {
            get {
                return this.pdp_oc_descuento1Field;
            }
            set {
                this.pdp_oc_descuento1Field = value;
                this.RaisePropertyChanged("pdp_oc_descuento1");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public System.Nullable<double> pdp_oc_descuento2 {
            get {
                return this.pdp_oc_descuento2Field;
            }
            set {
                this.pdp_oc_descuento2Field = value;
                this.RaisePropertyChanged("pdp_oc_descuento2");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public System.Nullable<double> pdp_oc_descuento3 {
            get {
                return this.pdp_oc_descuento3Field;
            }
            set {
                this.pdp_oc_descuento3Field = value;
                this.RaisePropertyChanged("pdp_oc_descuento3");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public System.Nullable<double> pdp_oc_cantidad_bonificacion {
            get {
                return this.pdp_oc_cantidad_bonificacionField;
            }
            set {
                this.pdp_oc_cantidad_bonificacionField = value;
                this.RaisePropertyChanged("pdp_oc_cantidad_bonificacion");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public System.Nullable<double> pdp_oc_cantidad_solicitada {
            get {
                return this.pdp_oc_cantidad_solicitadaField;
            }
            set {
                this.pdp_oc_cantidad_solicitadaField = value;
                this.RaisePropertyChanged("pdp_oc_cantidad_solicitada");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public System.Nullable<double> pdp_oc_precio_compra {
            get {
                return this.pdp_oc_precio_compraField;
            }
            set {
                this.pdp_oc_precio_compraField = value;
                this.RaisePropertyChanged("pdp_oc_precio_compra");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        public System.Nullable<double> pdp_oc_costo {
            get {
                return this.pdp_oc_costoField;
            }
            set {
                this.pdp_oc_costoField = value;
                this.RaisePropertyChanged("pdp_oc_costo");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        public System.Nullable<double> pdp_oc_total_linea {
            get {
                return this.pdp_oc_total_lineaField;
            }
            set {
                this.pdp_oc_total_lineaField = value;
                this.RaisePropertyChanged("pdp_oc_total_linea");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        public System.Nullable<double> pdp_diferencia_conv_oc {
            get {
                return this.pdp_diferencia_conv_ocField;
            }
            set {
                this.pdp_diferencia_conv_ocField = value;
                this.RaisePropertyChanged("pdp_diferencia_conv_oc");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string pdp_enviado {
            get {
                return this.pdp_enviadoField;
            }
            set {
                this.pdp_enviadoField = value;
                this.RaisePropertyChanged("pdp_enviado");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
        public System.Nullable<double> pdp_cantidad_bonificacion {
            get {
                return this.pdp_cantidad_bonificacionField;
            }
            set {
                this.pdp_cantidad_bonificacionField = value;
                this.RaisePropertyChanged("pdp_cantidad_bonificacion");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
        public System.Nullable<double> pdp_oc_porcentaje_bonificacion {
            get {
                return this.pdp_oc_porcentaje_bonificacionField;
            }
            set {
                this.pdp_oc_porcentaje_bonificacionField = value;
                this.RaisePropertyChanged("pdp_oc_porcentaje_bonificacion");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
        public System.Nullable<double> pdp_deuda_estimada {
            get {
                return this.pdp_deuda_estimadaField;
            }
            set {
                this.pdp_deuda_estimadaField = value;
                this.RaisePropertyChanged("pdp_deuda_estimada");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public string pdp_id_motivo {
            get {
                return this.pdp_id_motivoField;
            }
            set {
                this.pdp_id_motivoField = value;
                this.RaisePropertyChanged("pdp_id_motivo");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public string pdp_correo_enviado {
            get {
                return this.pdp_correo_enviadoField;
            }
            set {
                this.pdp_correo_enviadoField = value;
                this.RaisePropertyChanged("pdp_correo_enviado");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public string tipo_local {
            get {
                return this.tipo_localField;
            }
            set {
                this.tipo_localField = value;
                this.RaisePropertyChanged("tipo_local");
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.SerializableAttribute()]
    public partial class MesaDetalleBonificacion : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string bon_numero_orden_compraField;
        
        private string bon_codigo_productoField;
        
        private int bon_cantidad_bonificado_ocField;
        
        private decimal bon_costoField;
        
        private decimal bon_valor_estimadoField;
        
        private string bon_descripcion_productoField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string bon_numero_orden_compra {
            get {
                return this.bon_numero_orden_compraField;
            }
            set {
                this.bon_numero_orden_compraField = value;
                this.RaisePropertyChanged("bon_numero_orden_compra");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string bon_codigo_producto {
            get {
                return this.bon_codigo_productoField;
            }
            set {
                this.bon_codigo_productoField = value;
                this.RaisePropertyChanged("bon_codigo_producto");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int bon_cantidad_bonificado_oc {
            get {
                return this.bon_cantidad_bonificado_ocField;
            }
            set {
                this.bon_cantidad_bonificado_ocField = value;
                this.RaisePropertyChanged("bon_cantidad_bonificado_oc");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public decimal bon_costo {
            get {
                return this.bon_costoField;
            }
            set {
                this.bon_costoField = value;
                this.RaisePropertyChanged("bon_costo");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public decimal bon_valor_estimado {
            get {
                return this.bon_valor_estimadoField;
            }
            set {
                this.bon_valor_estimadoField = value;
                this.RaisePropertyChanged("bon_valor_estimado");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string bon_descripcion_producto {
            get {
                return this.bon_descripcion_productoField;
            }
            set {
                this.bon_descripcion_productoField = value;
                this.RaisePropertyChanged("bon_descripcion_producto");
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.SerializableAttribute()]
    public partial class tbl_compradores : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string companiaField;
        
        private string tipo_idcompradorField;
        
        private string numero_idcompradorField;
        
        private string rolField;
        
        private string comprador_asignadoField;
        
        private string estadoField;
        
        private string tipoField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string compania {
            get {
                return this.companiaField;
            }
            set {
                this.companiaField = value;
                this.RaisePropertyChanged("compania");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string tipo_idcomprador {
            get {
                return this.tipo_idcompradorField;
            }
            set {
                this.tipo_idcompradorField = value;
                this.RaisePropertyChanged("tipo_idcomprador");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string numero_idcomprador {
            get {
                return this.numero_idcompradorField;
            }
            set {
                this.numero_idcompradorField = value;
                this.RaisePropertyChanged("numero_idcomprador");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string rol {
            get {
                return this.rolField;
            }
            set {
                this.rolField = value;
                this.RaisePropertyChanged("rol");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string comprador_asignado {
            get {
                return this.comprador_asignadoField;
            }
            set {
                this.comprador_asignadoField = value;
                this.RaisePropertyChanged("comprador_asignado");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string estado {
            get {
                return this.estadoField;
            }
            set {
                this.estadoField = value;
                this.RaisePropertyChanged("estado");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string tipo {
            get {
                return this.tipoField;
            }
            set {
                this.tipoField = value;
                this.RaisePropertyChanged("tipo");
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.SerializableAttribute()]
    public partial class ProveedorFactorSugerido : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string pfc_claseField;
        
        private string pfc_laboratorioField;
        
        private decimal pfc_factor_multiplicacionField;
        
        private string pfc_categoriaField;
        
        private string pfc_factor_multiplicacion_maxField;
        
        private int pfc_incrementar_diaField;
        
        private int pfc_decrementar_diaField;
        
        private int restultado_diasField;
        
        private int orden_categoriaField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string pfc_clase {
            get {
                return this.pfc_claseField;
            }
            set {
                this.pfc_claseField = value;
                this.RaisePropertyChanged("pfc_clase");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string pfc_laboratorio {
            get {
                return this.pfc_laboratorioField;
            }
            set {
                this.pfc_laboratorioField = value;
                this.RaisePropertyChanged("pfc_laboratorio");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public decimal pfc_factor_multiplicacion {
            get {
                return this.pfc_factor_multiplicacionField;
            }
            set {
                this.pfc_factor_multiplicacionField = value;
                this.RaisePropertyChanged("pfc_factor_multiplicacion");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string pfc_categoria {
            get {
                return this.pfc_categoriaField;
            }
            set {
                this.pfc_categoriaField = value;
                this.RaisePropertyChanged("pfc_categoria");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string pfc_factor_multiplicacion_max {
            get {
                return this.pfc_factor_multiplicacion_maxField;
            }
            set {
                this.pfc_factor_multiplicacion_maxField = value;
                this.RaisePropertyChanged("pfc_factor_multiplicacion_max");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public int pfc_incrementar_dia {
            get {
                return this.pfc_incrementar_diaField;
            }
            set {
                this.pfc_incrementar_diaField = value;
                this.RaisePropertyChanged("pfc_incrementar_dia");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public int pfc_decrementar_dia {
            get {
                return this.pfc_decrementar_diaField;
            }
            set {
                this.pfc_decrementar_diaField = value;
                this.RaisePropertyChanged("pfc_decrementar_dia");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public int restultado_dias {
            get {
                return this.restultado_diasField;
            }
            set {
                this.restultado_diasField = value;
                this.RaisePropertyChanged("restultado_dias");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public int orden_categoria {
            get {
                return this.orden_categoriaField;
            }
            set {
                this.orden_categoriaField = value;
                this.RaisePropertyChanged("orden_categoria");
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.SerializableAttribute()]
    public partial class CompraAutomaticaCab : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string numero_orden_compraField;
        
        private decimal coa_total_metaField;
        
        private decimal coa_total_referenciaField;
        
        private decimal coa_totalField;
        
        private string coa_operacionField;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public decimal coa_total_meta {
            get {
                return this.coa_total_metaField;
            }
            set {
                this.coa_total_metaField = value;
                this.RaisePropertyChanged("coa_total_meta");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public decimal coa_total_referencia {
            get {
                return this.coa_total_referenciaField;
            }
            set {
                this.coa_total_referenciaField = value;
                this.RaisePropertyChanged("coa_total_referencia");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public decimal coa_total {
            get {
                return this.coa_totalField;
            }
            set {
                this.coa_totalField = value;
                this.RaisePropertyChanged("coa_total");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string coa_operacion {
            get {
                return this.coa_operacionField;
            }
            set {
                this.coa_operacionField = value;
                this.RaisePropertyChanged("coa_operacion");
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.SerializableAttribute()]
    public partial class Proveedor : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string nombre_razonField;
        
        private string tipo_idproveedorField;
        
        private string numero_idproveedorField;
        
        private string alterkeyField;
        
        private string direccionField;
        
        private string companiaField;
        
        private string nombre_comercialField;
        
        private string descripcionField;
        
        private string num_fono1Field;
        
        private string e_mailField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string nombre_razon {
            get {
                return this.nombre_razonField;
            }
            set {
                this.nombre_razonField = value;
                this.RaisePropertyChanged("nombre_razon");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string tipo_idproveedor {
            get {
                return this.tipo_idproveedorField;
            }
            set {
                this.tipo_idproveedorField = value;
                this.RaisePropertyChanged("tipo_idproveedor");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string numero_idproveedor {
            get {
                return this.numero_idproveedorField;
            }
            set {
                this.numero_idproveedorField = value;
                this.RaisePropertyChanged("numero_idproveedor");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string alterkey {
            get {
                return this.alterkeyField;
            }
            set {
                this.alterkeyField = value;
                this.RaisePropertyChanged("alterkey");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string direccion {
            get {
                return this.direccionField;
            }
            set {
                this.direccionField = value;
                this.RaisePropertyChanged("direccion");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string compania {
            get {
                return this.companiaField;
            }
            set {
                this.companiaField = value;
                this.RaisePropertyChanged("compania");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string nombre_comercial {
            get {
                return this.nombre_comercialField;
            }
            set {
                this.nombre_comercialField = value;
                this.RaisePropertyChanged("nombre_comercial");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string descripcion {
            get {
                return this.descripcionField;
            }
            set {
                this.descripcionField = value;
                this.RaisePropertyChanged("descripcion");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string num_fono1 {
            get {
                return this.num_fono1Field;
            }
            set {
                this.num_fono1Field = value;
                this.RaisePropertyChanged("num_fono1");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string e_mail {
            get {
                return this.e_mailField;
            }
            set {
                this.e_mailField = value;
                this.RaisePropertyChanged("e_mail");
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
