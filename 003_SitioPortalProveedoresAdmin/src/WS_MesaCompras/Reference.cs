namespace SitioPortalProveedoresAdmin.WS_MesaCompras {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class tbl_PendienteOrdenCompraAprobacion : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string poc_numero_orden_compraField;
        
        private string poc_proveedorField;
        
        private string poc_correo_paraField;
        
        private string poc_copiasField;
        
        private string poc_usuarioField;
        
        private string poc_nombre_contactoField;
        
        private string poc_mail_contactoField;
        
        private string poc_mail_compradorField;
        
        private string poc_origenField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string poc_numero_orden_compra {
            get {
                return this.poc_numero_orden_compraField;
            }
            set {
                this.poc_numero_orden_compraField = value;
                this.RaisePropertyChanged("poc_numero_orden_compra");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string poc_proveedor {
            get {
                return this.poc_proveedorField;
            }
            set {
                this.poc_proveedorField = value;
                this.RaisePropertyChanged("poc_proveedor");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string poc_correo_para {
            get {
                return this.poc_correo_paraField;
            }
            set {
                this.poc_correo_paraField = value;
                this.RaisePropertyChanged("poc_correo_para");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string poc_copias {
            get {
                return this.poc_copiasField;
            }
            set {
                this.poc_copiasField = value;
                this.RaisePropertyChanged("poc_copias");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string poc_usuario {
            get {
                return this.poc_usuarioField;
            }
            set {
                this.poc_usuarioField = value;
                this.RaisePropertyChanged("poc_usuario");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string poc_nombre_contacto {
            get {
                return this.poc_nombre_contactoField;
            }
            set {
                this.poc_nombre_contactoField = value;
                this.RaisePropertyChanged("poc_nombre_contacto");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string poc_mail_contacto {
            get {
                return this.poc_mail_contactoField;
            }
            set {
                this.poc_mail_contactoField = value;
                this.RaisePropertyChanged("poc_mail_contacto");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string poc_mail_comprador {
            get {
                return this.poc_mail_compradorField;
            }
            set {
                this.poc_mail_compradorField = value;
                this.RaisePropertyChanged("poc_mail_comprador");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string poc_origen {
            get {
                return this.poc_origenField;
            }
            set {
                this.poc_origenField = value;
                this.RaisePropertyChanged("poc_origen");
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
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Facturas : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string fecha_facturaField;
        
        private string nro_facturaField;
        
        private string cdpField;
        
        private string fecha_ingresoField;
        
        private string totalField;
        
        private string usuario_ingresoField;
        
        private string sub_totalField;
        
        private string excentoField;
        
        private string afectoField;
        
        private string ivaField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string fecha_factura {
            get {
                return this.fecha_facturaField;
            }
            set {
                this.fecha_facturaField = value;
                this.RaisePropertyChanged("fecha_factura");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string nro_factura {
            get {
                return this.nro_facturaField;
            }
            set {
                this.nro_facturaField = value;
                this.RaisePropertyChanged("nro_factura");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string cdp {
            get {
                return this.cdpField;
            }
            set {
                this.cdpField = value;
                this.RaisePropertyChanged("cdp");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string total {
            get {
                return this.totalField;
            }
            set {
                this.totalField = value;
                this.RaisePropertyChanged("total");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string sub_total {
            get {
                return this.sub_totalField;
            }
            set {
                this.sub_totalField = value;
                this.RaisePropertyChanged("sub_total");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string Excento {
            get {
                return this.excentoField;
            }
            set {
                this.excentoField = value;
                this.RaisePropertyChanged("Excento");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string afecto {
            get {
                return this.afectoField;
            }
            set {
                this.afectoField = value;
                this.RaisePropertyChanged("afecto");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string iva {
            get {
                return this.ivaField;
            }
            set {
                this.ivaField = value;
                this.RaisePropertyChanged("iva");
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
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class tbl_PosibleDeuda_cab : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string numero_orden_compraField;
        
        private System.Nullable<int> id_convenioField;
        
        private string numero_idproveedorField;
        
        private string tipsub_codigo_tipoField;
        
        private string tipsub_codigo_subtipoField;
        
        private string pdc_motivoField;
        
        private string pdc_estado_correoField;
        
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public System.Nullable<int> id_convenio {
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
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string tipsub_codigo_tipo {
            get {
                return this.tipsub_codigo_tipoField;
            }
            set {
                this.tipsub_codigo_tipoField = value;
                this.RaisePropertyChanged("tipsub_codigo_tipo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string tipsub_codigo_subtipo {
            get {
                return this.tipsub_codigo_subtipoField;
            }
            set {
                this.tipsub_codigo_subtipoField = value;
                this.RaisePropertyChanged("tipsub_codigo_subtipo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string pdc_motivo {
            get {
                return this.pdc_motivoField;
            }
            set {
                this.pdc_motivoField = value;
                this.RaisePropertyChanged("pdc_motivo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string pdc_estado_correo {
            get {
                return this.pdc_estado_correoField;
            }
            set {
                this.pdc_estado_correoField = value;
                this.RaisePropertyChanged("pdc_estado_correo");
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
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class CompraAutomaticaDet : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string numero_orden_compraField;
        
        private string claseField;
        
        private string cad_categoriaField;
        
        private int cad_factorField;
        
        private int cad_decrementoField;
        
        private int cad_incrementoField;
        
        private int cad_resultadoField;
        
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
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string cad_categoria {
            get {
                return this.cad_categoriaField;
            }
            set {
                this.cad_categoriaField = value;
                this.RaisePropertyChanged("cad_categoria");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int cad_factor {
            get {
                return this.cad_factorField;
            }
            set {
                this.cad_factorField = value;
                this.RaisePropertyChanged("cad_factor");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int cad_decremento {
            get {
                return this.cad_decrementoField;
            }
            set {
                this.cad_decrementoField = value;
                this.RaisePropertyChanged("cad_decremento");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public int cad_incremento {
            get {
                return this.cad_incrementoField;
            }
            set {
                this.cad_incrementoField = value;
                this.RaisePropertyChanged("cad_incremento");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public int cad_resultado {
            get {
                return this.cad_resultadoField;
            }
            set {
                this.cad_resultadoField = value;
                this.RaisePropertyChanged("cad_resultado");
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
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class CantidadSolicitadaDet : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string csc_numero_orden_compraField;
        
        private string csd_codigo_articuloField;
        
        private string csd_cantidad_sugeridaField;
        
        private string csd_cantidad_sugerida_maxField;
        
        private string csd_cantidad_solicitadaField;
        
        private string csd_dias_maxField;
        
        private string nombre_articuloField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string csc_numero_orden_compra {
            get {
                return this.csc_numero_orden_compraField;
            }
            set {
                this.csc_numero_orden_compraField = value;
                this.RaisePropertyChanged("csc_numero_orden_compra");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string csd_codigo_articulo {
            get {
                return this.csd_codigo_articuloField;
            }
            set {
                this.csd_codigo_articuloField = value;
                this.RaisePropertyChanged("csd_codigo_articulo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string csd_cantidad_sugerida {
            get {
                return this.csd_cantidad_sugeridaField;
            }
            set {
                this.csd_cantidad_sugeridaField = value;
                this.RaisePropertyChanged("csd_cantidad_sugerida");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string csd_cantidad_sugerida_max {
            get {
                return this.csd_cantidad_sugerida_maxField;
            }
            set {
                this.csd_cantidad_sugerida_maxField = value;
                this.RaisePropertyChanged("csd_cantidad_sugerida_max");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string csd_cantidad_solicitada {
            get {
                return this.csd_cantidad_solicitadaField;
            }
            set {
                this.csd_cantidad_solicitadaField = value;
                this.RaisePropertyChanged("csd_cantidad_solicitada");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string csd_dias_max {
            get {
                return this.csd_dias_maxField;
            }
            set {
                this.csd_dias_maxField = value;
                this.RaisePropertyChanged("csd_dias_max");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string nombre_articulo {
            get {
                return this.nombre_articuloField;
            }
            set {
                this.nombre_articuloField = value;
                this.RaisePropertyChanged("nombre_articulo");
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
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class OrdenCompra : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string numero_orden_compraField;
        
        private string numero_idproveedorField;
        
        private string nombre_razonField;
        
        private string sucursalField;
        
        private string bodegaField;
        
        private string fecha_ingresoField;
        
        private string estadoField;
        
        private string usuario_ingresoField;
        
        private string totalField;
        
        private string nombre_cortoField;
        
        private string alterkeyField;
        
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
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string nombre_razon {
            get {
                return this.nombre_razonField;
            }
            set {
                this.nombre_razonField = value;
                this.RaisePropertyChanged("nombre_razon");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string Sucursal {
            get {
                return this.sucursalField;
            }
            set {
                this.sucursalField = value;
                this.RaisePropertyChanged("Sucursal");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string Bodega {
            get {
                return this.bodegaField;
            }
            set {
                this.bodegaField = value;
                this.RaisePropertyChanged("Bodega");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string total {
            get {
                return this.totalField;
            }
            set {
                this.totalField = value;
                this.RaisePropertyChanged("total");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string alterkey {
            get {
                return this.alterkeyField;
            }
            set {
                this.alterkeyField = value;
                this.RaisePropertyChanged("alterkey");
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
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Stock : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string nombreField;
        
        private string bODEGAField;
        
        private string fARMACIAField;
        
        private string tOTALField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string nombre {
            get {
                return this.nombreField;
            }
            set {
                this.nombreField = value;
                this.RaisePropertyChanged("nombre");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string BODEGA {
            get {
                return this.bODEGAField;
            }
            set {
                this.bODEGAField = value;
                this.RaisePropertyChanged("BODEGA");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string FARMACIA {
            get {
                return this.fARMACIAField;
            }
            set {
                this.fARMACIAField = value;
                this.RaisePropertyChanged("FARMACIA");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string TOTAL {
            get {
                return this.tOTALField;
            }
            set {
                this.tOTALField = value;
                this.RaisePropertyChanged("TOTAL");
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
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Estadisticas : object, System.ComponentModel.INotifyPropertyChanged {
        private string nOMBRE_MesField;

        private int mesField;

        private string anioField;

        private string pPP_BODEGAField;

        private string pVF_BODEGAField;

        private string neto_BODEGAField;

        private string pPP_FARMACIAField;

        private string pVF_FARMACIAField;

        private string neto_FARMACIAField;

        private string pPP_TOTALField;

        private string pVF_TOTALField;

        private string neto_TOTALField;

        private string total_compradoField;

        private string presupuestoField;

        private string diferenciaField;

        private string devolucionField;

        private string cantidad_compradaField;

        private string distribucionField;

        private string farmaciasField;

        private string vendidoField;

        private string presupuesto_outField;

        private string diferencia_outField;

        private string porcentaje_ventFField;

        private string porcentaje_ventMField;
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string NOMBRE_Mes
        {
            get
            {
                return this.nOMBRE_MesField;
            }
            set
            {
                this.nOMBRE_MesField = value;
                this.RaisePropertyChanged("NOMBRE_Mes");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public int mes
        {
            get
            {
                return this.mesField;
            }
            set
            {
                this.mesField = value;
                this.RaisePropertyChanged("mes");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public string anio
        {
            get
            {
                return this.anioField;
            }
            set
            {
                this.anioField = value;
                this.RaisePropertyChanged("anio");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public string PPP_BODEGA
        {
            get
            {
                return this.pPP_BODEGAField;
            }
            set
            {
                this.pPP_BODEGAField = value;
                this.RaisePropertyChanged("PPP_BODEGA");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        public string PVF_BODEGA
        {
            get
            {
                return this.pVF_BODEGAField;
            }
            set
            {
                this.pVF_BODEGAField = value;
                this.RaisePropertyChanged("PVF_BODEGA");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
        public string neto_BODEGA
        {
            get
            {
                return this.neto_BODEGAField;
            }
            set
            {
                this.neto_BODEGAField = value;
                this.RaisePropertyChanged("neto_BODEGA");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 6)]
        public string PPP_FARMACIA
        {
            get
            {
                return this.pPP_FARMACIAField;
            }
            set
            {
                this.pPP_FARMACIAField = value;
                this.RaisePropertyChanged("PPP_FARMACIA");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 7)]
        public string PVF_FARMACIA
        {
            get
            {
                return this.pVF_FARMACIAField;
            }
            set
            {
                this.pVF_FARMACIAField = value;
                this.RaisePropertyChanged("PVF_FARMACIA");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 8)]
        public string neto_FARMACIA
        {
            get
            {
                return this.neto_FARMACIAField;
            }
            set
            {
                this.neto_FARMACIAField = value;
                this.RaisePropertyChanged("neto_FARMACIA");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 9)]
        public string PPP_TOTAL
        {
            get
            {
                return this.pPP_TOTALField;
            }
            set
            {
                this.pPP_TOTALField = value;
                this.RaisePropertyChanged("PPP_TOTAL");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 10)]
        public string PVF_TOTAL
        {
            get
            {
                return this.pVF_TOTALField;
            }
            set
            {
                this.pVF_TOTALField = value;
                this.RaisePropertyChanged("PVF_TOTAL");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 11)]
        public string neto_TOTAL
        {
            get
            {
                return this.neto_TOTALField;
            }
            set
            {
                this.neto_TOTALField = value;
                this.RaisePropertyChanged("neto_TOTAL");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 12)]
        public string total_comprado
        {
            get
            {
                return this.total_compradoField;
            }
            set
            {
                this.total_compradoField = value;
                this.RaisePropertyChanged("total_comprado");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 13)]
        public string presupuesto
        {
            get
            {
                return this.presupuestoField;
            }
            set
            {
                this.presupuestoField = value;
                this.RaisePropertyChanged("presupuesto");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 14)]
        public string diferencia
        {
            get
            {
                return this.diferenciaField;
            }
            set
            {
                this.diferenciaField = value;
                this.RaisePropertyChanged("diferencia");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 15)]
        public string devolucion
        {
            get
            {
                return this.devolucionField;
            }
            set
            {
                this.devolucionField = value;
                this.RaisePropertyChanged("devolucion");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 16)]
        public string cantidad_comprada
        {
            get
            {
                return this.cantidad_compradaField;
            }
            set
            {
                this.cantidad_compradaField = value;
                this.RaisePropertyChanged("cantidad_comprada");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 17)]
        public string distribucion
        {
            get
            {
                return this.distribucionField;
            }
            set
            {
                this.distribucionField = value;
                this.RaisePropertyChanged("distribucion");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 18)]
        public string farmacias
        {
            get
            {
                return this.farmaciasField;
            }
            set
            {
                this.farmaciasField = value;
                this.RaisePropertyChanged("farmacias");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 19)]
        public string vendido
        {
            get
            {
                return this.vendidoField;
            }
            set
            {
                this.vendidoField = value;
                this.RaisePropertyChanged("vendido");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 20)]
        public string presupuesto_out
        {
            get
            {
                return this.presupuesto_outField;
            }
            set
            {
                this.presupuesto_outField = value;
                this.RaisePropertyChanged("presupuesto_out");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 21)]
        public string diferencia_out
        {
            get
            {
                return this.diferencia_outField;
            }
            set
            {
                this.diferencia_outField = value;
                this.RaisePropertyChanged("diferencia_out");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 22)]
        public string porcentaje_ventF
        {
            get
            {
                return this.porcentaje_ventFField;
            }
            set
            {
                this.porcentaje_ventFField = value;
                this.RaisePropertyChanged("porcentaje_ventF");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 23)]
        public string porcentaje_ventM
        {
            get
            {
                return this.porcentaje_ventMField;
            }
            set
            {
                this.porcentaje_ventMField = value;
                this.RaisePropertyChanged("porcentaje_ventM");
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
