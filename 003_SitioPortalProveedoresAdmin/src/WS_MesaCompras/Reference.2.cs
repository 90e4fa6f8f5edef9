namespace SitioPortalProveedoresAdmin.WS_MesaCompras {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class ArticuloUnidadProveedor : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string codigoField;
        
        private string codigo_barraField;
        
        private string descripcionField;
        
        private string estadoField;
        
        private string unidad_ocField;
        
        private string unidad_factField;
        
        private string agrupaField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string codigo {
            get {
                return this.codigoField;
            }
            set {
                this.codigoField = value;
                this.RaisePropertyChanged("codigo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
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
        public string unidad_oc {
            get {
                return this.unidad_ocField;
            }
            set {
                this.unidad_ocField = value;
                this.RaisePropertyChanged("unidad_oc");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string unidad_fact {
            get {
                return this.unidad_factField;
            }
            set {
                this.unidad_factField = value;
                this.RaisePropertyChanged("unidad_fact");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string agrupa {
            get {
                return this.agrupaField;
            }
            set {
                this.agrupaField = value;
                this.RaisePropertyChanged("agrupa");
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
    public partial class Combo : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string idField;
        
        private string nombreField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.RaisePropertyChanged("id");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string nombre {
            get {
                return this.nombreField;
            }
            set {
                this.nombreField = value;
                this.RaisePropertyChanged("nombre");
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
    public partial class LaboratorioProveedorComprador : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string numero_idproveedorField;
        
        private string tipo_idproveedorField;
        
        private string claseField;
        
        private string id_contactosField;
        
        private string lab_comprador_cdpField;
        
        private string lab_usuario_proveeedorField;
        
        private string lab_clave_proveedorField;
        
        private string lab_estado_usuarioField;
        
        private string lab_usuario_ingresoField;
        
        private string lab_usuario_modificacionField;
        
        private string lab_fecha_ingresoField;
        
        private string lab_fecha_modificacionField;
        
        private string cedula_contactoField;
        
        private string descripcionField;
        
        private string nombre_contactoField;
        
        private string nuevoField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string id_contactos {
            get {
                return this.id_contactosField;
            }
            set {
                this.id_contactosField = value;
                this.RaisePropertyChanged("id_contactos");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string lab_comprador_cdp {
            get {
                return this.lab_comprador_cdpField;
            }
            set {
                this.lab_comprador_cdpField = value;
                this.RaisePropertyChanged("lab_comprador_cdp");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string lab_usuario_proveeedor {
            get {
                return this.lab_usuario_proveeedorField;
            }
            set {
                this.lab_usuario_proveeedorField = value;
                this.RaisePropertyChanged("lab_usuario_proveeedor");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string lab_clave_proveedor {
            get {
                return this.lab_clave_proveedorField;
            }
            set {
                this.lab_clave_proveedorField = value;
                this.RaisePropertyChanged("lab_clave_proveedor");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string lab_estado_usuario {
            get {
                return this.lab_estado_usuarioField;
            }
            set {
                this.lab_estado_usuarioField = value;
                this.RaisePropertyChanged("lab_estado_usuario");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string lab_usuario_ingreso {
            get {
                return this.lab_usuario_ingresoField;
            }
            set {
                this.lab_usuario_ingresoField = value;
                this.RaisePropertyChanged("lab_usuario_ingreso");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string lab_usuario_modificacion {
            get {
                return this.lab_usuario_modificacionField;
            }
            set {
                this.lab_usuario_modificacionField = value;
                this.RaisePropertyChanged("lab_usuario_modificacion");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string lab_fecha_ingreso {
            get {
                return this.lab_fecha_ingresoField;
            }
            set {
                this.lab_fecha_ingresoField = value;
                this.RaisePropertyChanged("lab_fecha_ingreso");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string lab_fecha_modificacion {
            get {
                return this.lab_fecha_modificacionField;
            }
            set {
                this.lab_fecha_modificacionField = value;
                this.RaisePropertyChanged("lab_fecha_modificacion");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string cedula_contacto {
            get {
                return this.cedula_contactoField;
            }
            set {
                this.cedula_contactoField = value;
                this.RaisePropertyChanged("cedula_contacto");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string nombre_contacto {
            get {
                return this.nombre_contactoField;
            }
            set {
                this.nombre_contactoField = value;
                this.RaisePropertyChanged("nombre_contacto");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string nuevo {
            get {
                return this.nuevoField;
            }
            set {
                this.nuevoField = value;
                this.RaisePropertyChanged("nuevo");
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
    public partial class CabeceraOrdenCompraPortal : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string numero_orden_compraField;
        
        private string fecha_orden_compraField;
        
        private string fecha_ingreso_mercaderiaField;
        
        private string numero_idproveedorField;
        
        private string usuario_ingreso_ocField;
        
        private string estadoField;
        
        private string total_cantidad_pedidaField;
        
        private string total_cant_bonif_pedidaField;
        
        private string total_pedidoField;
        
        private string cantidad_recibidoField;
        
        private string bonificacion_recibidoField;
        
        private string total_recibidoField;
        
        private string claseField;
        
        private string laboratorioField;
        
        private string nro_facturasField;
        
        private string tipoField;
        
        private string nombre_oficinaField;
        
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
        public string fecha_orden_compra {
            get {
                return this.fecha_orden_compraField;
            }
            set {
                this.fecha_orden_compraField = value;
                this.RaisePropertyChanged("fecha_orden_compra");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string fecha_ingreso_mercaderia {
            get {
                return this.fecha_ingreso_mercaderiaField;
            }
            set {
                this.fecha_ingreso_mercaderiaField = value;
                this.RaisePropertyChanged("fecha_ingreso_mercaderia");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string usuario_ingreso_oc {
            get {
                return this.usuario_ingreso_ocField;
            }
            set {
                this.usuario_ingreso_ocField = value;
                this.RaisePropertyChanged("usuario_ingreso_oc");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string total_cantidad_pedida {
            get {
                return this.total_cantidad_pedidaField;
            }
            set {
                this.total_cantidad_pedidaField = value;
                this.RaisePropertyChanged("total_cantidad_pedida");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string total_cant_bonif_pedida {
            get {
                return this.total_cant_bonif_pedidaField;
            }
            set {
                this.total_cant_bonif_pedidaField = value;
                this.RaisePropertyChanged("total_cant_bonif_pedida");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string total_pedido {
            get {
                return this.total_pedidoField;
            }
            set {
                this.total_pedidoField = value;
                this.RaisePropertyChanged("total_pedido");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string cantidad_recibido {
            get {
                return this.cantidad_recibidoField;
            }
            set {
                this.cantidad_recibidoField = value;
                this.RaisePropertyChanged("cantidad_recibido");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string bonificacion_recibido {
            get {
                return this.bonificacion_recibidoField;
            }
            set {
                this.bonificacion_recibidoField = value;
                this.RaisePropertyChanged("bonificacion_recibido");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string total_recibido {
            get {
                return this.total_recibidoField;
            }
            set {
                this.total_recibidoField = value;
                this.RaisePropertyChanged("total_recibido");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string nro_facturas {
            get {
                return this.nro_facturasField;
            }
            set {
                this.nro_facturasField = value;
                this.RaisePropertyChanged("nro_facturas");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string nombre_oficina {
            get {
                return this.nombre_oficinaField;
            }
            set {
                this.nombre_oficinaField = value;
                this.RaisePropertyChanged("nombre_oficina");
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
    public partial class CabeceraOCPortal : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string numero_orden_compraField;
        
        private string tipo_idproveedorField;
        
        private string numero_idproveedorField;
        
        private string fecha_emisionField;
        
        private string condicion_pagoField;
        
        private string numero_idcompradorField;
        
        private string tipo_idcompradorField;
        
        private string entregadoaField;
        
        private string idbodegaField;
        
        private decimal descuentoField;
        
        private decimal ivaField;
        
        private decimal base_ivaField;
        
        private decimal base_noivaField;
        
        private decimal totalField;
        
        private string observacionesField;
        
        private string estadoField;
        
        private string fecha_creacion_registroField;
        
        private string usuario_aceptacionField;
        
        private string fecha_aceptacionField;
        
        private string fecha_estimadaentregaField;
        
        private string fecha_realentregaField;
        
        private string direccion_proveedorField;
        
        private string ciudad_proveedorField;
        
        private string telefono_proveedorField;
        
        private string nombre_contactoField;
        
        private string telefono_contactoField;
        
        private string fax_contactoField;
        
        private string email_contactoField;
        
        private string companiaField;
        
        private string sucursalField;
        
        private string oficinaField;
        
        private string fecha_ingresoField;
        
        private string usuario_modificacionField;
        
        private string fecha_modificacionField;
        
        private string usuario_ingresoField;
        
        private string id_convenioField;
        
        private string fecha_recepcionField;
        
        private string dias_prontopagoField;
        
        private string porcentaje_prontopagoField;
        
        private string nombre_cortoField;
        
        private string ultima_versionField;
        
        private string tipoField;
        
        private string oficina_orgField;
        
        private string idbodega_orgField;
        
        private string total_imp_verdeField;
        
        private decimal subtotalField;
        
        private string compradorField;
        
        private string proveedorField;
        
        private string claseField;
        
        private string url_pdfField;
        
        private string url_txtField;
        
        private string nro_facturasField;
        
        private string numero_documento_bonificacionField;
        
        private string estado_bonificacionField;
        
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
        public string fecha_emision {
            get {
                return this.fecha_emisionField;
            }
            set {
                this.fecha_emisionField = value;
                this.RaisePropertyChanged("fecha_emision");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string condicion_pago {
            get {
                return this.condicion_pagoField;
            }
            set {
                this.condicion_pagoField = value;
                this.RaisePropertyChanged("condicion_pago");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string tipo_idcomprador {
            get {
                return this.tipo_idcompradorField;
            }
            set {
                this.tipo_idcompradorField = value;
                this.RaisePropertyChanged("tipo_idcomprador");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string entregadoa {
            get {
                return this.entregadoaField;
            }
            set {
                this.entregadoaField = value;
                this.RaisePropertyChanged("entregadoa");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string idbodega {
            get {
                return this.idbodegaField;
            }
            set {
                this.idbodegaField = value;
                this.RaisePropertyChanged("idbodega");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public decimal descuento {
            get {
                return this.descuentoField;
            }
            set {
                this.descuentoField = value;
                this.RaisePropertyChanged("descuento");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public decimal iva {
            get {
                return this.ivaField;
            }
            set {
                this.ivaField = value;
                this.RaisePropertyChanged("iva");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public decimal base_iva {
            get {
                return this.base_ivaField;
            }
            set {
                this.base_ivaField = value;
                this.RaisePropertyChanged("base_iva");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public decimal base_noiva {
            get {
                return this.base_noivaField;
            }
            set {
                this.base_noivaField = value;
                this.RaisePropertyChanged("base_noiva");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public decimal total {
            get {
                return this.totalField;
            }
            set {
                this.totalField = value;
                this.RaisePropertyChanged("total");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string fecha_creacion_registro {
            get {
                return this.fecha_creacion_registroField;
            }
            set {
                this.fecha_creacion_registroField = value;
                this.RaisePropertyChanged("fecha_creacion_registro");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string usuario_aceptacion {
            get {
                return this.usuario_aceptacionField;
            }
            set {
                this.usuario_aceptacionField = value;
                this.RaisePropertyChanged("usuario_aceptacion");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string fecha_aceptacion {
            get {
                return this.fecha_aceptacionField;
            }
            set {
                this.fecha_aceptacionField = value;
                this.RaisePropertyChanged("fecha_aceptacion");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string fecha_estimadaentrega {
            get {
                return this.fecha_estimadaentregaField;
            }
            set {
                this.fecha_estimadaentregaField = value;
                this.RaisePropertyChanged("fecha_estimadaentrega");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string fecha_realentrega {
            get {
                return this.fecha_realentregaField;
            }
            set {
                this.fecha_realentregaField = value;
                this.RaisePropertyChanged("fecha_realentrega");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public string direccion_proveedor {
            get {
                return this.direccion_proveedorField;
            }
            set {
                this.direccion_proveedorField = value;
                this.RaisePropertyChanged("direccion_proveedor");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public string ciudad_proveedor {
            get {
                return this.ciudad_proveedorField;
            }
            set {
                this.ciudad_proveedorField = value;
                this.RaisePropertyChanged("ciudad_proveedor");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public string telefono_proveedor {
            get {
                return this.telefono_proveedorField;
            }
            set {
                this.telefono_proveedorField = value;
                this.RaisePropertyChanged("telefono_proveedor");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public string nombre_contacto {
            get {
                return this.nombre_contactoField;
            }
            set {
                this.nombre_contactoField = value;
                this.RaisePropertyChanged("nombre_contacto");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public string telefono_contacto {
            get {
                return this.telefono_contactoField;
            }
            set {
                this.telefono_contactoField = value;
                this.RaisePropertyChanged("telefono_contacto");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public string fax_contacto {
            get {
                return this.fax_contactoField;
            }
            set {
                this.fax_contactoField = value;
                this.RaisePropertyChanged("fax_contacto");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public string email_contacto {
            get {
                return this.email_contactoField;
            }
            set {
                this.email_contactoField = value;
                this.RaisePropertyChanged("email_contacto");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
        public string sucursal {
            get {
                return this.sucursalField;
            }
            set {
                this.sucursalField = value;
                this.RaisePropertyChanged("sucursal");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=30)]
        public string oficina {
            get {
                return this.oficinaField;
            }
            set {
                this.oficinaField = value;
                this.RaisePropertyChanged("oficina");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=31)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=32)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=33)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=34)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=35)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=36)]
        public string fecha_recepcion {
            get {
                return this.fecha_recepcionField;
            }
            set {
                this.fecha_recepcionField = value;
                this.RaisePropertyChanged("fecha_recepcion");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=37)]
        public string dias_prontopago {
            get {
                return this.dias_prontopagoField;
            }
            set {
                this.dias_prontopagoField = value;
                this.RaisePropertyChanged("dias_prontopago");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=38)]
        public string porcentaje_prontopago {
            get {
                return this.porcentaje_prontopagoField;
            }
            set {
                this.porcentaje_prontopagoField = value;
                this.RaisePropertyChanged("porcentaje_prontopago");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=39)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=40)]
        public string ultima_version {
            get {
                return this.ultima_versionField;
            }
            set {
                this.ultima_versionField = value;
                this.RaisePropertyChanged("ultima_version");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=41)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=42)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=43)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=44)]
        public string total_imp_verde {
            get {
                return this.total_imp_verdeField;
            }
            set {
                this.total_imp_verdeField = value;
                this.RaisePropertyChanged("total_imp_verde");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=45)]
        public decimal subtotal {
            get {
                return this.subtotalField;
            }
            set {
                this.subtotalField = value;
                this.RaisePropertyChanged("subtotal");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=46)]
        public string comprador {
            get {
                return this.compradorField;
            }
            set {
                this.compradorField = value;
                this.RaisePropertyChanged("comprador");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=47)]
        public string proveedor {
            get {
                return this.proveedorField;
            }
            set {
                this.proveedorField = value;
                this.RaisePropertyChanged("proveedor");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=48)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=49)]
        public string url_pdf {
            get {
                return this.url_pdfField;
            }
            set {
                this.url_pdfField = value;
                this.RaisePropertyChanged("url_pdf");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=50)]
        public string url_txt {
            get {
                return this.url_txtField;
            }
            set {
                this.url_txtField = value;
                this.RaisePropertyChanged("url_txt");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=51)]
        public string nro_facturas {
            get {
                return this.nro_facturasField;
            }
            set {
                this.nro_facturasField = value;
                this.RaisePropertyChanged("nro_facturas");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=52)]
        public string numero_documento_bonificacion {
            get {
                return this.numero_documento_bonificacionField;
            }
            set {
                this.numero_documento_bonificacionField = value;
                this.RaisePropertyChanged("numero_documento_bonificacion");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=53)]
        public string estado_bonificacion {
            get {
                return this.estado_bonificacionField;
            }
            set {
                this.estado_bonificacionField = value;
                this.RaisePropertyChanged("estado_bonificacion");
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
