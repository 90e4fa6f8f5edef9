#pragma warning disable 1591

namespace SitioPortalProveedoresAdmin.WS_MesaCompras {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class EntityKey : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string entitySetNameField;
        
        private string entityContainerNameField;
        
        private EntityKeyMember[] entityKeyValuesField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string EntitySetName {
            get {
                return this.entitySetNameField;
            }
            set {
                this.entitySetNameField = value;
                this.RaisePropertyChanged("EntitySetName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string EntityContainerName {
            get {
                return this.entityContainerNameField;
            }
            set {
                this.entityContainerNameField = value;
                this.RaisePropertyChanged("EntityContainerName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        public EntityKeyMember[] EntityKeyValues {
            get {
                return this.entityKeyValuesField;
            }
            set {
                this.entityKeyValuesField = value;
                this.RaisePropertyChanged("EntityKeyValues");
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
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EntityObject))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MC_PronosticoDistribucionArticulo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MC_VentasSuavizadasSemanales))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(vta_VentasSemanalesArticulo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MC_VentasSemanalesArticulo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ComplexObject))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PA_CDP_ConsultarDeudasProveedor_Result))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PA_CDP_ConsultarKardexDI_Result))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Entidades.PA_ObtenerUltimasOC_Result))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public abstract class StructuralObject : object, System.ComponentModel.INotifyPropertyChanged {
        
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
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MC_PronosticoDistribucionArticulo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MC_VentasSuavizadasSemanales))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(vta_VentasSemanalesArticulo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MC_VentasSemanalesArticulo))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public abstract class EntityObject : StructuralObject {
        
        private EntityKey entityKeyField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public EntityKey EntityKey {
            get {
                return this.entityKeyField;
            }
            set {
                this.entityKeyField = value;
                this.RaisePropertyChanged("EntityKey");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class MC_PronosticoDistribucionArticulo : EntityObject {
        
        private string pda_codigoField;
        
        private System.DateTime pda_fecha_inicioField;
        
        private System.DateTime pda_fecha_finField;
        
        private System.Nullable<double> pda_mediaField;
        
        private System.Nullable<double> pda_medianaField;
        
        private System.Nullable<double> pda_desv_estandarField;
        
        private System.Nullable<double> pda_ventas_farmaciaField;
        
        private System.Nullable<double> pda_lminField;
        
        private System.Nullable<double> pda_lmaxField;
        
        private System.Nullable<double> pda_pronostico_inicialField;
        
        private System.Nullable<double> pda_pronostico_distribucionField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string pda_codigo {
            get {
                return this.pda_codigoField;
            }
            set {
                this.pda_codigoField = value;
                this.RaisePropertyChanged("pda_codigo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public System.DateTime pda_fecha_inicio {
            get {
                return this.pda_fecha_inicioField;
            }
            set {
                this.pda_fecha_inicioField = value;
                this.RaisePropertyChanged("pda_fecha_inicio");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public System.DateTime pda_fecha_fin {
            get {
                return this.pda_fecha_finField;
            }
            set {
                this.pda_fecha_finField = value;
                this.RaisePropertyChanged("pda_fecha_fin");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public System.Nullable<double> pda_media {
            get {
                return this.pda_mediaField;
            }
            set {
                this.pda_mediaField = value;
                this.RaisePropertyChanged("pda_media");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public System.Nullable<double> pda_mediana {
            get {
                return this.pda_medianaField;
            }
            set {
                this.pda_medianaField = value;
                this.RaisePropertyChanged("pda_mediana");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public System.Nullable<double> pda_desv_estandar {
            get {
                return this.pda_desv_estandarField;
            }
            set {
                this.pda_desv_estandarField = value;
                this.RaisePropertyChanged("pda_desv_estandar");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public System.Nullable<double> pda_ventas_farmacia {
            get {
                return this.pda_ventas_farmaciaField;
            }
            set {
                this.pda_ventas_farmaciaField = value;
                this.RaisePropertyChanged("pda_ventas_farmacia");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public System.Nullable<double> pda_lmin {
            get {
                return this.pda_lminField;
            }
            set {
                this.pda_lminField = value;
                this.RaisePropertyChanged("pda_lmin");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public System.Nullable<double> pda_lmax {
            get {
                return this.pda_lmaxField;
            }
            set {
                this.pda_lmaxField = value;
                this.RaisePropertyChanged("pda_lmax");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public System.Nullable<double> pda_pronostico_inicial {
            get {
                return this.pda_pronostico_inicialField;
            }
            set {
                this.pda_pronostico_inicialField = value;
                this.RaisePropertyChanged("pda_pronostico_inicial");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public System.Nullable<double> pda_pronostico_distribucion {
            get {
                return this.pda_pronostico_distribucionField;
            }
            set {
                this.pda_pronostico_distribucionField = value;
                this.RaisePropertyChanged("pda_pronostico_distribucion");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class MC_VentasSuavizadasSemanales : EntityObject {
        
        private string vss_codigoField;
        
        private int vss_numero_semanaField;
        
        private System.DateTime vss_fecha_inicioField;
        
        private System.DateTime vss_fecha_finField;
        
        private System.Nullable<int> vss_cantidadField;
        
        private System.Nullable<double> vss_cantidad_suavizadaField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string vss_codigo {
            get {
                return this.vss_codigoField;
            }
            set {
                this.vss_codigoField = value;
                this.RaisePropertyChanged("vss_codigo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int vss_numero_semana {
            get {
                return this.vss_numero_semanaField;
            }
            set {
                this.vss_numero_semanaField = value;
                this.RaisePropertyChanged("vss_numero_semana");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public System.DateTime vss_fecha_inicio {
            get {
                return this.vss_fecha_inicioField;
            }
            set {
                this.vss_fecha_inicioField = value;
                this.RaisePropertyChanged("vss_fecha_inicio");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public System.DateTime vss_fecha_fin {
            get {
                return this.vss_fecha_finField;
            }
            set {
                this.vss_fecha_finField = value;
                this.RaisePropertyChanged("vss_fecha_fin");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public System.Nullable<int> vss_cantidad {
            get {
                return this.vss_cantidadField;
            }
            set {
                this.vss_cantidadField = value;
                this.RaisePropertyChanged("vss_cantidad");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public System.Nullable<double> vss_cantidad_suavizada {
            get {
                return this.vss_cantidad_suavizadaField;
            }
            set {
                this.vss_cantidad_suavizadaField = value;
                this.RaisePropertyChanged("vss_cantidad_suavizada");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class vta_VentasSemanalesArticulo : EntityObject {
        
        private string vas_codigoField;
        
        private int vas_numero_semanaField;
        
        private System.DateTime vas_fecha_inicioField;
        
        private System.DateTime vas_fecha_finField;
        
        private int vas_cantidadField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string vas_codigo {
            get {
                return this.vas_codigoField;
            }
            set {
                this.vas_codigoField = value;
                this.RaisePropertyChanged("vas_codigo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int vas_numero_semana {
            get {
                return this.vas_numero_semanaField;
            }
            set {
                this.vas_numero_semanaField = value;
                this.RaisePropertyChanged("vas_numero_semana");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public System.DateTime vas_fecha_inicio {
            get {
                return this.vas_fecha_inicioField;
            }
            set {
                this.vas_fecha_inicioField = value;
                this.RaisePropertyChanged("vas_fecha_inicio");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public System.DateTime vas_fecha_fin {
            get {
                return this.vas_fecha_finField;
            }
            set {
                this.vas_fecha_finField = value;
                this.RaisePropertyChanged("vas_fecha_fin");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int vas_cantidad {
            get {
                return this.vas_cantidadField;
            }
            set {
                this.vas_cantidadField = value;
                this.RaisePropertyChanged("vas_cantidad");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class MC_VentasSemanalesArticulo : EntityObject {
        
        private string vas_codigoField;
        
        private int vas_numero_semanaField;
        
        private System.DateTime vas_fecha_inicioField;
        
        private System.DateTime vas_fecha_finField;
        
        private int vas_cantidadField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string vas_codigo {
            get {
                return this.vas_codigoField;
            }
            set {
                this.vas_codigoField = value;
                this.RaisePropertyChanged("vas_codigo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int vas_numero_semana {
            get {
                return this.vas_numero_semanaField;
            }
            set {
                this.vas_numero_semanaField = value;
                this.RaisePropertyChanged("vas_numero_semana");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public System.DateTime vas_fecha_inicio {
            get {
                return this.vas_fecha_inicioField;
            }
            set {
                this.vas_fecha_inicioField = value;
                this.RaisePropertyChanged("vas_fecha_inicio");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public System.DateTime vas_fecha_fin {
            get {
                return this.vas_fecha_finField;
            }
            set {
                this.vas_fecha_finField = value;
                this.RaisePropertyChanged("vas_fecha_fin");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int vas_cantidad {
            get {
                return this.vas_cantidadField;
            }
            set {
                this.vas_cantidadField = value;
                this.RaisePropertyChanged("vas_cantidad");
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PA_CDP_ConsultarDeudasProveedor_Result))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PA_CDP_ConsultarKardexDI_Result))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Entidades.PA_ObtenerUltimasOC_Result))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Entidades.PA_ObtenerComprasVentasEst_Result))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public abstract class ComplexObject : StructuralObject {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class PA_CDP_ConsultarDeudasProveedor_Result : ComplexObject {
        
        private string doci_codigoField;
        
        private string dpr_id_proveedorField;
        
        private string nombre_proveedorField;
        
        private string doci_usuarioField;
        
        private string doci_observacionField;
        
        private string doci_estadoField;
        
        private System.DateTime doci_fecha_modificacionField;
        
        private string dpr_codigo_registroField;
        
        private System.DateTime dpr_fecha_deudaField;
        
        private string dpr_nombre_deudaField;
        
        private decimal dpr_total_deudaField;
        
        private decimal doci_valorField;
        
        private decimal dpr_saldoField;
        
        private System.Nullable<decimal> dpr_abonoField;
        
        private string dpr_estado_deudaField;
        
        private string numero_idcompradorField;
        
        private System.Nullable<long> ordenField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string doci_codigo {
            get {
                return this.doci_codigoField;
            }
            set {
                this.doci_codigoField = value;
                this.RaisePropertyChanged("doci_codigo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string dpr_id_proveedor {
            get {
                return this.dpr_id_proveedorField;
            }
            set {
                this.dpr_id_proveedorField = value;
                this.RaisePropertyChanged("dpr_id_proveedor");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string nombre_proveedor {
            get {
                return this.nombre_proveedorField;
            }
            set {
                this.nombre_proveedorField = value;
                this.RaisePropertyChanged("nombre_proveedor");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string doci_usuario {
            get {
                return this.doci_usuarioField;
            }
            set {
                this.doci_usuarioField = value;
                this.RaisePropertyChanged("doci_usuario");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string doci_observacion {
            get {
                return this.doci_observacionField;
            }
            set {
                this.doci_observacionField = value;
                this.RaisePropertyChanged("doci_observacion");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string doci_estado {
            get {
                return this.doci_estadoField;
            }
            set {
                this.doci_estadoField = value;
                this.RaisePropertyChanged("doci_estado");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public System.DateTime doci_fecha_modificacion {
            get {
                return this.doci_fecha_modificacionField;
            }
            set {
                this.doci_fecha_modificacionField = value;
                this.RaisePropertyChanged("doci_fecha_modificacion");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string dpr_codigo_registro {
            get {
                return this.dpr_codigo_registroField;
            }
            set {
                this.dpr_codigo_registroField = value;
                this.RaisePropertyChanged("dpr_codigo_registro");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public System.DateTime dpr_fecha_deuda {
            get {
                return this.dpr_fecha_deudaField;
            }
            set {
                this.dpr_fecha_deudaField = value;
                this.RaisePropertyChanged("dpr_fecha_deuda");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string dpr_nombre_deuda {
            get {
                return this.dpr_nombre_deudaField;
            }
            set {
                this.dpr_nombre_deudaField = value;
                this.RaisePropertyChanged("dpr_nombre_deuda");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public decimal dpr_total_deuda {
            get {
                return this.dpr_total_deudaField;
            }
            set {
                this.dpr_total_deudaField = value;
                this.RaisePropertyChanged("dpr_total_deuda");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public decimal doci_valor {
            get {
                return this.doci_valorField;
            }
            set {
                this.doci_valorField = value;
                this.RaisePropertyChanged("doci_valor");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public decimal dpr_saldo {
            get {
                return this.dpr_saldoField;
            }
            set {
                this.dpr_saldoField = value;
                this.RaisePropertyChanged("dpr_saldo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public System.Nullable<decimal> dpr_abono {
            get {
                return this.dpr_abonoField;
            }
            set {
                this.dpr_abonoField = value;
                this.RaisePropertyChanged("dpr_abono");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string dpr_estado_deuda {
            get {
                return this.dpr_estado_deudaField;
            }
            set {
                this.dpr_estado_deudaField = value;
                this.RaisePropertyChanged("dpr_estado_deuda");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string numero_idcomprador {
            get {
                return this.numero_idcompradorField;
            }
            set {
                this.numero_idcompradorField = value;
                this.RaisePropertyChanged("numero_idcomprador");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public System.Nullable<long> orden {
            get {
                return this.ordenField;
            }
            set {
                this.ordenField = value;
                this.RaisePropertyChanged("orden");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class PA_CDP_ConsultarKardexDI_Result : ComplexObject {
        
        private string dpr_nombre_deudaField;
        
        private decimal dpr_total_deudaField;
        
        private decimal dpr_saldoField;
        
        private string doci_codigoField;
        
        private string doci_observacionField;
        
        private System.Nullable<decimal> doci_valorField;
        
        private string doci_estadoField;
        
        private string doci_usuarioField;
        
        private long kar_codigoField;
        
        private string dpr_codigo_registroField;
        
        private string dpr_id_proveedorField;
        
        private decimal kar_entradaField;
        
        private System.Nullable<decimal> kar_salidaField;
        
        private decimal kar_saldoField;
        
        private string kar_tipoField;
        
        private string kar_descripcionField;
        
        private string kar_tipofpField;
        
        private string kar_num_documentofpField;
        
        private System.Nullable<int> kar_secuencialField;
        
        private string kar_usuarioField;
        
        private string fac_estadoField;
        
        private System.Nullable<System.DateTime> kar_fecha_ingresoField;
        
        private System.Nullable<System.DateTime> kar_fecha_pagoField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string dpr_nombre_deuda {
            get {
                return this.dpr_nombre_deudaField;
            }
            set {
                this.dpr_nombre_deudaField = value;
                this.RaisePropertyChanged("dpr_nombre_deuda");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public decimal dpr_total_deuda {
            get {
                return this.dpr_total_deudaField;
            }
            set {
                this.dpr_total_deudaField = value;
                this.RaisePropertyChanged("dpr_total_deuda");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public decimal dpr_saldo {
            get {
                return this.dpr_saldoField;
            }
            set {
                this.dpr_saldoField = value;
                this.RaisePropertyChanged("dpr_saldo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string doci_codigo {
            get {
                return this.doci_codigoField;
            }
            set {
                this.doci_codigoField = value;
                this.RaisePropertyChanged("doci_codigo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string doci_observacion {
            get {
                return this.doci_observacionField;
            }
            set {
                this.doci_observacionField = value;
                this.RaisePropertyChanged("doci_observacion");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public System.Nullable<decimal> doci_valor {
            get {
                return this.doci_valorField;
            }
            set {
                this.doci_valorField = value;
                this.RaisePropertyChanged("doci_valor");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string doci_estado {
            get {
                return this.doci_estadoField;
            }
            set {
                this.doci_estadoField = value;
                this.RaisePropertyChanged("doci_estado");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string doci_usuario {
            get {
                return this.doci_usuarioField;
            }
            set {
                this.doci_usuarioField = value;
                this.RaisePropertyChanged("doci_usuario");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public long kar_codigo {
            get {
                return this.kar_codigoField;
            }
            set {
                this.kar_codigoField = value;
                this.RaisePropertyChanged("kar_codigo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string dpr_codigo_registro {
            get {
                return this.dpr_codigo_registroField;
            }
            set {
                this.dpr_codigo_registroField = value;
                this.RaisePropertyChanged("dpr_codigo_registro");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string dpr_id_proveedor {
            get {
                return this.dpr_id_proveedorField;
            }
            set {
                this.dpr_id_proveedorField = value;
                this.RaisePropertyChanged("dpr_id_proveedor");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public decimal kar_entrada {
            get {
                return this.kar_entradaField;
            }
            set {
                this.kar_entradaField = value;
                this.RaisePropertyChanged("kar_entrada");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public System.Nullable<decimal> kar_salida {
            get {
                return this.kar_salidaField;
            }
            set {
                this.kar_salidaField = value;
                this.RaisePropertyChanged("kar_salida");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public decimal kar_saldo {
            get {
                return this.kar_saldoField;
            }
            set {
                this.kar_saldoField = value;
                this.RaisePropertyChanged("kar_saldo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string kar_tipo {
            get {
                return this.kar_tipoField;
            }
            set {
                this.kar_tipoField = value;
                this.RaisePropertyChanged("kar_tipo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string kar_descripcion {
            get {
                return this.kar_descripcionField;
            }
            set {
                this.kar_descripcionField = value;
                this.RaisePropertyChanged("kar_descripcion");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string kar_tipofp {
            get {
                return this.kar_tipofpField;
            }
            set {
                this.kar_tipofpField = value;
                this.RaisePropertyChanged("kar_tipofp");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string kar_num_documentofp {
            get {
                return this.kar_num_documentofpField;
            }
            set {
                this.kar_num_documentofpField = value;
                this.RaisePropertyChanged("kar_num_documentofp");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        public System.Nullable<int> kar_secuencial {
            get {
                return this.kar_secuencialField;
            }
            set {
                this.kar_secuencialField = value;
                this.RaisePropertyChanged("kar_secuencial");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string kar_usuario {
            get {
                return this.kar_usuarioField;
            }
            set {
                this.kar_usuarioField = value;
                this.RaisePropertyChanged("kar_usuario");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string fac_estado {
            get {
                return this.fac_estadoField;
            }
            set {
                this.fac_estadoField = value;
                this.RaisePropertyChanged("fac_estado");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
        public System.Nullable<System.DateTime> kar_fecha_ingreso {
            get {
                return this.kar_fecha_ingresoField;
            }
            set {
                this.kar_fecha_ingresoField = value;
                this.RaisePropertyChanged("kar_fecha_ingreso");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
        public System.Nullable<System.DateTime> kar_fecha_pago {
            get {
                return this.kar_fecha_pagoField;
            }
            set {
                this.kar_fecha_pagoField = value;
                this.RaisePropertyChanged("kar_fecha_pago");
            }
        }
    }
}

#pragma warning restore 1591
