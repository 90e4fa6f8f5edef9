/*
 * Implements the IwcfProveedor contract as a thin layer over eight injected service objects. These
 * cover invoices and purchase orders, provider and buyer users, product requests and their
 * documents, lot analysis certificates, parametrized lookup tables and Excel bulk loads. Most
 * members make one call on a service and then either return its string result as it is or pass its
 * object result through JsonConvert.SerializeObject, so a caller must know which kind of string
 * each member yields. A few members return objects, a DataTable or byte arrays without serializing
 * them. The only state is the set of service references fixed by the constructor, and
 * validacionCargaMasivaSolicitud is the one member that first gathers lookup lists through other
 * members of this class before calling a service.
 */
using IServicio;
using Entidades;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Newtonsoft.Json;
using Entidades.BaseProveedores;

namespace WCF_PortalAdmin
{
    /// <summary>
    /// Holds no data of its own besides the service references, so members can be called in any
    /// order and a result depends only on the arguments and on what the services return.
    /// </summary>
    public class wcfProveedor : IwcfProveedor
    {
        /// <summary>
        /// Collaborators set once in the constructor and not reassigned anywhere in this class;
        /// invoice, purchase-order, product-request and catalog calls go mostly through
        /// serviciofacturas, while user, login and access calls go through serviciousuario.
        /// </summary>
        private IServicioFacturas serviciofacturas;
        private IServicioUsuarios serviciousuario;
        /// <summary>
        /// Used for the bulk-load validation, the lot bulk load, the lot file download and ATC
        /// classification creation.
        /// </summary>
        private IServicioExcel servicioexcel;
        private IServicioParametrizado servicioparametrizado;
        private IServicioAdquisiciones servicioadquisiciones;
        private IServicioDigitalizacion serviciodigitalizacion;
        /// <summary>
        /// Certificate work is split between two services: filtered searches, lookups by ruc and
        /// class, by ID and by state, file save and delete and digitalization go to
        /// serviciodigitalizacion, while the lot update, the class and client lookups and the
        /// searches by OC and by articles go here.
        /// </summary>
        private IServicioCertificadosAnalisisLotes serviciocertificadosanalisislotes;
        /// <summary>
        /// Backs the DOCUMENTOS PROVEEDOR region: technical document reports, notification state,
        /// barcode lookups, product lookups and document update records.
        /// </summary>
        private IServicioActualizacionDocumentos serviciodocumentos;
        /// <summary>
        /// Stores the services without checking them; a null argument is kept and only shows up as
        /// a NullReferenceException when a member that uses that service is called.
        /// </summary>
        public wcfProveedor(IServicioFacturas serviciofacturas, IServicioUsuarios serviciousuario,
            IServicioExcel servicioexcel, IServicioParametrizado servicioparametrizado,
            IServicioAdquisiciones servicioadquisiciones, IServicioDigitalizacion serviciodigitalizacion,
            IServicioCertificadosAnalisisLotes serviciocertificadosanalisislotes, IServicioActualizacionDocumentos serviciodocumentos)
        {
            this.serviciofacturas = serviciofacturas;
            this.serviciousuario = serviciousuario;
            this.servicioexcel = servicioexcel;
            this.servicioparametrizado = servicioparametrizado;
            this.servicioadquisiciones = servicioadquisiciones;
            this.serviciodigitalizacion = serviciodigitalizacion;
            this.serviciocertificadosanalisislotes = serviciocertificadosanalisislotes;
            this.serviciodocumentos = serviciodocumentos;
        }


        /// <summary>
        /// Returns the service's string as it is, without JSON encoding, unlike most query members;
        /// the three arguments pass through unchanged.
        /// </summary>
        public string UpdateLoteOFTbl_CertificadoAnalisisLotes(string codigo, string codigo_ean, string lote)
        {
            return serviciocertificadosanalisislotes.UpdateLoteOFTbl_CertificadoAnalisisLotes(codigo, codigo_ean, lote);
        }

        #region DOCUMENTOS PROVEEDOR

        #region REPORTES
        /// <summary>
        /// Serializes whatever the service returns; a null result reaches the caller as the
        /// four-character text null rather than as an empty string, and an empty collection becomes
        /// [].
        /// </summary>
        public string getvta_DocumentosTecnicosPorVencerAll()
        {
            return JsonConvert.SerializeObject(serviciodocumentos.getvta_DocumentosTecnicosPorVencerAll());
        }
        #endregion

        #region ESTADO NOTIFICACION
        /// <summary>
        /// Returns the service's string directly; the entity is forwarded as received, so any
        /// validation of estado happens inside the service and not here.
        /// </summary>
        public string createTbl_EstadoNotificacionDocumento(tbl_EstadoNotificacionDocumento estado)
        {
            return serviciodocumentos.createTbl_EstadoNotificacionDocumento(estado);
        }

        /// <summary>
        /// Same shape as the create member: no JSON encoding of the result and no checks on estado
        /// in this layer.
        /// </summary>
        public string updateTbl_EstadoNotificacionDocumento(tbl_EstadoNotificacionDocumento estado)
        {
            return serviciodocumentos.updateTbl_EstadoNotificacionDocumento(estado);
        }
        #endregion

        #region CORREOS

        /// <summary>
        /// clase is a string here, while getConvenioUsuarioNoAdministrativoPorIdProvClase takes it
        /// as an int; matching is left to the service.
        /// </summary>
        public string getUsuariosProveedorCompradorPorIdProveedorALL(string id_proveedor, string clase)
        {
            return JsonConvert.SerializeObject(serviciodocumentos.getUsuariosProveedorCompradorPorIdProveedorALL(id_proveedor, clase));
        }
      
        #endregion

        #region CODIGOSBARRAS

        /// <summary>
        /// codigos is a single string handed over unchanged; how several codes are separated inside
        /// it is up to the service.
        /// </summary>
        public string getTbl_articulos_codigosbarrasByCodigos(string codigos)
        {
            return JsonConvert.SerializeObject(serviciodocumentos.getTbl_articulos_codigosbarrasByCodigos(codigos));

        }

        public string getTbl_articulos_codigosbarrasByCodigo(string codigo)
        {
            return JsonConvert.SerializeObject(serviciodocumentos.getTbl_articulos_codigosbarrasByCodigo(codigo));

        }

        /// <summary>
        /// The existence check is still JSON-encoded, so whatever the service returns, even a
        /// simple flag, arrives as JSON text and must be deserialized by the caller.
        /// </summary>
        public string getTbl_articulos_codigosbarrasByCodigoExiste(string codigo)
        {
            return JsonConvert.SerializeObject(serviciodocumentos.getTbl_articulos_codigosbarrasByCodigoExiste(codigo));

        }
        #endregion

        #region DOCUMENTOS


        /// <summary>
        /// All six filters are strings passed in the same order to the service; empty or null
        /// filters are not normalized in this layer.
        /// </summary>
        public string getvta_ReporteDocumentosByFiltro(string numero_idproveedor, string codigo_ean, string tipo_doc, string clase, string nombre_prod, string estado_documento)
        {
            return JsonConvert.SerializeObject(serviciodocumentos.getvta_ReporteDocumentosByFiltro(numero_idproveedor, codigo_ean, tipo_doc, clase, nombre_prod, estado_documento));
        }

      

      

        public string getProveedoresModificacionDocumentos()
        {
            return JsonConvert.SerializeObject(serviciodocumentos.getProveedoresModificacionDocumentos());
        }

        /// <summary>
        /// Same filter signature and order as getvta_ReporteDocumentosByFiltro, but calls
        /// GetTbl_ActualizacionDocumentosByFiltro on the same service.
        /// </summary>
        public string GetTbl_ActualizacionDocumentosByFiltro(string numero_idproveedor, string codigo_ean, string tipo_doc, string clase, string nombre_prod, string estado_documento)
        {
            return JsonConvert.SerializeObject(serviciodocumentos.GetTbl_ActualizacionDocumentosByFiltro(numero_idproveedor, codigo_ean, tipo_doc, clase, nombre_prod, estado_documento));
        }

        /// <summary>
        /// Void, so the caller gets no result or count back; any exception thrown by the service
        /// propagates out of this member.
        /// </summary>
        public void CreateTbl_ActualizacionDocumentosList(List<tbl_ActualizacionDocumentos> documentos)
        {
             serviciodocumentos.CreateTbl_ActualizacionDocumentosList(documentos);
        }

        /// <summary>
        /// id is a string here, while other ID lookups in this class take an int; conversion, if
        /// any, is up to the service.
        /// </summary>
        public string GetTbl_ActualizacionDocumentosByID(string id)
        {
            return JsonConvert.SerializeObject(serviciodocumentos.GetTbl_ActualizacionDocumentosByID(id));
        }

        /// <summary>
        /// Unlike the notification-state members, this result is JSON-encoded, so a plain string
        /// result arrives quoted: a service reply of OK reaches the caller as "OK" with the quotes.
        /// </summary>
        public string UpdateTbl_ActualizacionDocumentos(tbl_ActualizacionDocumentos documento)
        {
            return JsonConvert.SerializeObject(serviciodocumentos.UpdateTbl_ActualizacionDocumentos(documento));
        }

        /// <summary>
        /// JSON-encoded like the update member, so a string result arrives wrapped in quotes.
        /// </summary>
        public string CreateTbl_ActualizacionDocumentos(tbl_ActualizacionDocumentos documento)
        {
            return JsonConvert.SerializeObject(serviciodocumentos.CreateTbl_ActualizacionDocumentos(documento));
        }
        #endregion

        #region PRODUCTOS

        /// <summary>
        /// Combines code, name, provider and class filters in one query; all four pass through
        /// unchanged.
        /// </summary>
        public string getvta_DocumentosArticulosCodigoOrNombre(string codigo, string nombre, string id_proveedor, string clase)
        {
            return JsonConvert.SerializeObject(serviciodocumentos.getvta_DocumentosArticulosCodigoOrNombre(codigo, nombre, id_proveedor, clase));
        }

        /// <summary>
        /// Product lookup by code or name on serviciodocumentos, returned as JSON.
        /// </summary>
        public string getTbl_articulosByCodigoOrNombre(string codigo, string nombre)
        {
            return JsonConvert.SerializeObject(serviciodocumentos.getTbl_articulosByCodigoOrNombre(codigo, nombre));

        }

        /// <summary>
        /// Barcode and description lookup by code or name, returned as JSON.
        /// </summary>
        public string GetVta_CodigosBarraDescripcionByCodigoNombre(string codigo, string nombre)
        {
            return JsonConvert.SerializeObject(serviciodocumentos.GetVta_CodigosBarraDescripcionByCodigoNombre(codigo, nombre));

        }
        #endregion

        #endregion

        #region PROVEEDORES-COMPRADORES
        /// <summary>
        /// Lists the providers linked to one buyer as JSON.
        /// </summary>
        public string getProveedoresByComprador(string id_comprador)
        {
            return JsonConvert.SerializeObject(servicioparametrizado.getProveedoresByComprador(id_comprador));
        }

        /// <summary>
        /// copiarProveedores and replicarProveedores take the same source and target buyer IDs and
        /// both return the service's string untouched; what distinguishes copying from replicating
        /// lies in the service.
        /// </summary>
        public string copiarProveedores(string idCompradorDesde, string idCompradorhasta)
        {
            return servicioparametrizado.copiarProveedores(idCompradorDesde, idCompradorhasta);
        }

        /// <summary>
        /// Same arguments and result handling as copiarProveedores.
        /// </summary>
        public string replicarProveedores(string idCompradorDesde, string idCompradorhasta)
        {
            return servicioparametrizado.replicarProveedores(idCompradorDesde, idCompradorhasta);
        }

        /// <summary>
        /// The five key parts are plain strings passed positionally, so swapping the buyer and
        /// provider pairs still compiles and is forwarded as given.
        /// </summary>
        public string deleteProveedores_compradores(string compania, string tipo_idcomprador, string numero_idcomprador, string tipo_idproveedor, string numero_idproveedor)
        {
            return servicioparametrizado.deleteProveedores_compradores(compania, tipo_idcomprador, numero_idcomprador, tipo_idproveedor, numero_idproveedor);
        }

        /// <summary>
        /// create and update take the whole proveedores_compradores entity and return the service's
        /// string without encoding.
        /// </summary>
        public string createProveedores_compradores(proveedores_compradores p)
        {
            return servicioparametrizado.createProveedores_compradores(p);
        }
        public string updateProveedores_compradores(proveedores_compradores p)
        {
            return servicioparametrizado.updateProveedores_compradores(p);
        }
        /// <summary>
        /// Same five key parts as the delete member, but the result is JSON-encoded.
        /// </summary>
        public string getProveedores_compradores(string compania, string tipo_idcomprador, string numero_idcomprador, string tipo_idproveedor,
         string numero_idproveedor)
        {
            return JsonConvert.SerializeObject(servicioparametrizado.getProveedores_compradores(compania, tipo_idcomprador, numero_idcomprador,
             tipo_idproveedor, numero_idproveedor));
        }

        /// <summary>
        /// Lists the buyers linked to one provider as JSON.
        /// </summary>
        public string getpa_CompradoresProveedorAll(string numero_idProveedor)
        {
            return JsonConvert.SerializeObject(servicioparametrizado.getpa_CompradoresProveedorAll(numero_idProveedor));
        }

        /// <summary>
        /// Barcode existence check on servicioparametrizado, returned as JSON even when the answer
        /// is a simple value.
        /// </summary>
        public string getpa_VerificarExistenciaCodigoBarra(string codigoBarra)
        {
            return JsonConvert.SerializeObject(servicioparametrizado.getpa_VerificarExistenciaCodigoBarra(codigoBarra));
        }

        #endregion

        /// <summary>
        /// Buyer list from serviciofacturas, returned as JSON.
        /// </summary>
        public string getTbl_compradores()
        {
            return JsonConvert.SerializeObject(serviciofacturas.getTbl_compradores());
        }



        /// <summary>
        /// Classes for one provider, returned as JSON.
        /// </summary>
        public string getClasesBYProveedor(string proveedor)
        {
            return JsonConvert.SerializeObject(serviciofacturas.getClasesBYProveedor(proveedor));
        }

        /// <summary>
        /// Debt detail for one purchase order, returned as JSON.
        /// </summary>
        public string getvta_DetalleDeudaCDPByOC(string oc)
        {
            return JsonConvert.SerializeObject(serviciofacturas.getvta_DetalleDeudaCDPByOC(oc));
        }
        /// <summary>
        /// Takes one oc and returns the service's raw string, not JSON.
        /// </summary>
        public string updateCorreoEnviadoMC_PosiblesDeudasProveedor(string oc)
        {
            return serviciofacturas.updateCorreoEnviadoMC_PosiblesDeudasProveedor(oc);
        }

        /// <summary>
        /// Pending-debt list for mailing, returned as JSON; pairs with
        /// updateCorreoEnviadoMC_PosiblesDeudasProveedor, which records a sent mail for one oc.
        /// </summary>
        public string getDeudasPendientesCorreo()
        {
            return  JsonConvert.SerializeObject(serviciofacturas.getDeudasPendientesCorreo());
        }

        #region CERTIFICADO DE ANALISIS DE LOTES
        /// <summary>
        /// Distinct laboratory list from the certificate service, returned as JSON.
        /// </summary>
        public string SelectDistinctLaboratorios()
        {
            return JsonConvert.SerializeObject(serviciocertificadosanalisislotes.SelectDistinctLaboratorios());
        }



        /// <summary>
        /// Looks up the class for one purchase order, returned as JSON.
        /// </summary>
        public string getClaseByOC(string oc)
        {
            return JsonConvert.SerializeObject(serviciocertificadosanalisislotes.getClaseByOC(oc));
        }

        /// <summary>
        /// Takes only ruc even though the service method name also mentions a type; the type is
        /// chosen inside the service.
        /// </summary>
        public string getClienteByRucAndTipo(string ruc)
        {
            return JsonConvert.SerializeObject(serviciocertificadosanalisislotes.getClienteByRucAndTipo(ruc));
        }

        /// <summary>
        /// Routed to serviciodigitalizacion, not to serviciocertificadosanalisislotes, despite the
        /// region it sits in.
        /// </summary>
        public string FindCertificadoAnalisisLotesPendientesRechazados(string ruc, string clase)
        {
            return JsonConvert.SerializeObject(serviciodigitalizacion.FindCertificadoAnalisisLotesPendientesRechazados(ruc, clase));
        }



        /// <summary>
        /// Void, so the caller cannot tell from the result whether a file was removed.
        /// </summary>
        public void EliminarArchivoServer(string fileName)
        {
            serviciodigitalizacion.EliminarArchivoServer(fileName);

        }

        /// <summary>
        /// Eight filters, four of them DateTime; DateTime is a value type, so every date filter
        /// carries a value and none can be left null here.
        /// </summary>
        public string FindCertificadoAnalisisLotesByFiltro(string codigoBarras, string lote, DateTime fechaIniCarga, DateTime fechaFinCarga, DateTime fechaIniAprobacion, DateTime fechaFinAprobacion, string ruc, string clase)
        {
            return JsonConvert.SerializeObject(serviciodigitalizacion.FindCertificadoAnalisisLotesByFiltro(codigoBarras,lote,fechaIniCarga,fechaFinCarga,fechaIniAprobacion,fechaFinAprobacion,ruc, clase));
        }

        /// <summary>
        /// Search by purchase order on serviciocertificadosanalisislotes, returned as JSON.
        /// </summary>
        public string FindCertificadoAnalisisLotesByOC(string oc)
        {
            return JsonConvert.SerializeObject(serviciocertificadosanalisislotes.FindCertificadoAnalisisLotesByOC(oc));
        }

        /// <summary>
        /// codigo_articulos is passed as given; an empty or null list is not checked in this layer.
        /// </summary>
        public string FindCertificadoAnalisisLotesByArticulosRuc(List<string> codigo_articulos, string ruc)
        {
            return JsonConvert.SerializeObject(serviciocertificadosanalisislotes.FindCertificadoAnalisisLotesByArticulosRuc(codigo_articulos,ruc));
        }

        /// <summary>
        /// Search by ruc and class on serviciodigitalizacion, returned as JSON.
        /// </summary>
        public string FindCertificadoAnalisisLotesByRucAndClase(string ruc, string clase)
        {
            return JsonConvert.SerializeObject(serviciodigitalizacion.FindCertificadoAnalisisLotesByRucAndClase(ruc, clase));
        }

        /// <summary>
        /// id is a string, forwarded unchanged; a null result reaches the caller as the text null.
        /// </summary>
        public string Findtbl_CertificadoAnalisisLoteByID(string id)
        {
            return JsonConvert.SerializeObject(serviciodigitalizacion.Findtbl_CertificadoAnalisisLoteByID(id));
        }

        /// <summary>
        /// Search by provider and state on serviciodigitalizacion, returned as JSON.
        /// </summary>
        public string FindCALByProveedorAndEstado(string ruc, string estado)
        {
            return JsonConvert.SerializeObject(serviciodigitalizacion.FindCALByProveedorAndEstado(ruc, estado));
        }

        /// <summary>
        /// Receives the whole file as one byte array in a single call and returns the service's
        /// string unchanged.
        /// </summary>
        public string GuardarArchivoServer(string fileName, byte[] arrayBytes)
        {
            return serviciodigitalizacion.GuardarArchivoServer(fileName, arrayBytes);

        }

        /// <summary>
        /// listgenerica is one string handed on as is; its layout is defined by the service, the
        /// same as for DigitalizarDocumento.
        /// </summary>
        public void IniciarDigitalizacionCAL(string listgenerica)
        {
            serviciodigitalizacion.IniciarDigitalizacionCAL(listgenerica);
        }

        /// <summary>
        /// Returns the service's int directly, one of the few members whose result is not a string.
        /// </summary>
        public int FindCALByLoteAndProducto(string ruc, string IDproducto, string IDlote)
        {
            return serviciodigitalizacion.FindCALByLoteAndProducto(ruc, IDproducto, IDlote);
        }

        /// <summary>
        /// Returns the service's string as is.
        /// </summary>
        public string CreateCertificadoAnalisisLote(tbl_CertificadoAnalisisLote cal)
        {
            return serviciodigitalizacion.CreateCertificadoAnalisisLote(cal);
        }
       



        #endregion

        /// <summary>
        /// Provider search by text and an integer opcion, returned as JSON.
        /// </summary>
        public string GetProveedoresByFiltro(string cadena, int opcion)
        {
            return JsonConvert.SerializeObject(servicioparametrizado.GetProveedoresByFiltro(cadena, opcion));
        }

        #region productos
        /// <summary>
        /// Nine filters including the bool administrador; dates arrive as strings, so any parsing
        /// or format check happens in the service.
        /// </summary>
        public string GetVta_CreacionProductosFiltroAdministracion(string idComprador, string estado, bool administrador, string fechaDesde, string fechaHasta, string nombreProd, string tipoProducto, string idProveedor, string num_solicitud)
        {
            return JsonConvert.SerializeObject(serviciofacturas.GetVta_CreacionProductosFiltroAdministracion(idComprador, estado, administrador, fechaDesde, fechaHasta, nombreProd, tipoProducto, idProveedor, num_solicitud));
        }

        /// <summary>
        /// Five string filters, dates included, forwarded in order and returned as JSON.
        /// </summary>
        public string GetVta_CreacionProductosFiltro(string fechaDesde, string fechaHasta, string tipoProducto, string estado, string idProveedor)
        {
            return JsonConvert.SerializeObject(serviciofacturas.GetVta_CreacionProductosFiltro(fechaDesde, fechaHasta, tipoProducto, estado, idProveedor));
        }

        /// <summary>
        /// porVencer is a bool forwarded unchanged alongside five string filters.
        /// </summary>
        public string Getvta_ActualizacionDocumentosFiltro(string codigoEAN, string nombreProducto, string tipoProducto, string idProveedor, string clase, bool porVencer)
        {
            return JsonConvert.SerializeObject(serviciofacturas.Getvta_ActualizacionDocumentosFiltro(codigoEAN, nombreProducto, tipoProducto, idProveedor, clase, porVencer));
        }

        /// <summary>
        /// Returns the service's string without JSON encoding.
        /// </summary>
        public string CreateAI_RegistroSanitarioArticulo(AI_RegistroSanitarioArticulo doc)
        {
            return serviciofacturas.CreateAI_RegistroSanitarioArticulo(doc);
        }

        /// <summary>
        /// Looks up by product code and document code, returned as JSON.
        /// </summary>
        public string GetAI_RegistroSanitarioArticulo(string codigoProducto, string codigoDocumento)
        {
            return JsonConvert.SerializeObject(serviciofacturas.GetAI_RegistroSanitarioArticulo(codigoProducto, codigoDocumento));
        }

        /// <summary>
        /// Filters by class, provider and porVencer, returned as JSON.
        /// </summary>
        public string GetVta_ActualizacionDocumentos(string clase, string idProveedor, bool porVencer)
        {
            return JsonConvert.SerializeObject(serviciofacturas.GetVta_ActualizacionDocumentos(clase, idProveedor, porVencer));
        }

        /// <summary>
        /// fechaVencimiento is a string, so date parsing is left to the service.
        /// </summary>
        public string gevta_DocumentosPorVencerFiltro(string fechaVencimiento, string tipoDocumento, string codigoEAN, string nombreProducto)
        {
            return JsonConvert.SerializeObject(serviciofacturas.gevta_DocumentosPorVencerFiltro(fechaVencimiento, tipoDocumento, codigoEAN, nombreProducto));
        }



        /// <summary>
        /// tipoDocumento is a long here, while document IDs elsewhere in this class are int or
        /// string.
        /// </summary>
        public string getDocumentoBySolicitudModuloTipoDoc(string idSolicitud, long tipoDocumento, string modulo)
        {
            return JsonConvert.SerializeObject(serviciofacturas.getDocumentoBySolicitudModuloTipoDoc(idSolicitud, tipoDocumento, modulo));
        }

        /// <summary>
        /// obtenerData is forwarded as given; Newtonsoft writes any byte array on the returned
        /// entity as a base64 string, so response size grows with file content.
        /// </summary>
        public string getDocumentoByID(int idDocumento, bool obtenerData)
        {
            return JsonConvert.SerializeObject(serviciofacturas.getDocumentoByID(idDocumento, obtenerData));
        }

        /// <summary>
        /// Filters by provider and porVencer, returned as JSON.
        /// </summary>
        public string gevta_DocumentosPorVencerByProveedor(string idProveedor, bool porVencer)
        {
            return JsonConvert.SerializeObject(serviciofacturas.gevta_DocumentosPorVencerByProveedor(idProveedor, porVencer));
        }

        /// <summary>
        /// cargainicial is forwarded unchanged and the result returned as JSON.
        /// </summary>
        public string GetVta_CreacionProductos(bool cargainicial)
        {
            return JsonConvert.SerializeObject(serviciofacturas.GetVta_CreacionProductos(cargainicial));
        }

        #endregion
        #region ADQUISICIONES
        /// <summary>
        /// The ADQUISICIONES lookups below read catalog lists from servicioadquisiciones and return
        /// them as JSON.
        /// </summary>
        public string GetI_Via_Administraciones()
        {
            return JsonConvert.SerializeObject(servicioadquisiciones.GetI_Via_Administraciones());
        }

        /// <summary>
        /// Catalog list from servicioadquisiciones, returned as JSON.
        /// </summary>
        public string GetTbl_Articulo_Consumidores()
        {
            return JsonConvert.SerializeObject(servicioadquisiciones.GetTbl_Articulo_Consumidores());
        }


        /// <summary>
        /// Catalog list from servicioadquisiciones, returned as JSON.
        /// </summary>
        public string GetTbl_Tipo_Articulos()
        {
            return JsonConvert.SerializeObject(servicioadquisiciones.GetTbl_Tipo_Articulos());
        }

        /// <summary>
        /// Catalog list from servicioadquisiciones, returned as JSON.
        /// </summary>
        public string GetTbl_Familias()
        {
            return JsonConvert.SerializeObject(servicioadquisiciones.GetTbl_Familias());
        }

        /// <summary>
        /// Catalog list from servicioadquisiciones, returned as JSON.
        /// </summary>
        public string getAI_CategoriaNivel2Articulo()
        {
            return JsonConvert.SerializeObject(servicioadquisiciones.getAI_CategoriaNivel2Articulo());
        }

       

        /// <summary>
        /// Catalog list from servicioadquisiciones, returned as JSON.
        /// </summary>
        public string GetSI_Responsable_Articulo()
        {
            return JsonConvert.SerializeObject(servicioadquisiciones.GetSI_Responsable_Articulo());
        }

        /// <summary>
        /// modulo defaults to an empty string for C# callers that omit it, so the service receives
        /// an empty string, not null; the typed local exists only to be serialized.
        /// </summary>
        public string getDocumentoBySolicitudTipoProdAndModulo(string idSolicitud, string tipoProd, string tipoDoc, bool obtenerData, string modulo = "")
        {
            tbl_DocumentosSolicitudArticulos d = serviciofacturas.getDocumentoBySolicitudTipoProdAndModulo(idSolicitud, tipoProd, tipoDoc, obtenerData, modulo);
            return JsonConvert.SerializeObject(d);
        }

        /// <summary>
        /// A null document from the service reaches the caller as the text null.
        /// </summary>
        public string getDocumentoBySolicitudAndModulo(string idSolicitud, string modulo)
        {
            tbl_DocumentosSolicitudArticulos d = serviciofacturas.getDocumentoBySolicitudAndModulo(idSolicitud, modulo);
            return JsonConvert.SerializeObject(d);
        }

        /// <summary>
        /// Void, so a caller gets no confirmation that the document changed.
        /// </summary>
        public void UpdateDocumentosSolicitudArticulos(tbl_DocumentosSolicitudArticulos documento)
        {
            serviciofacturas.UpdateDocumentosSolicitudArticulos(documento);


        }

        /// <summary>
        /// solicitudes is one string, not a list; how several requests are written inside it is up
        /// to the service.
        /// </summary>
        public string getDocumentosSolicitudesByCompradorAndModulo(string idComprador, string modulo, string solicitudes)
        {
           List<tbl_DocumentosSolicitudArticulos> d = serviciofacturas.getDocumentosSolicitudesByCompradorAndModulo(idComprador, modulo, solicitudes);
            return JsonConvert.SerializeObject(d);
        }

        /// <summary>
        /// limpiarRestriccionesBySolicitud and guardarRestricciones are both void, so a caller that
        /// clears and then saves restrictions gets no confirmation from either step.
        /// </summary>
        public void limpiarRestriccionesBySolicitud(string idSolicitud)
        {
             servicioadquisiciones.limpiarRestriccionesBySolicitud(idSolicitud);

        }

        /// <summary>
        /// Restrictions for one request, returned as JSON.
        /// </summary>
        public string Get_SolicitudRestriccionesBySolicitud(string idSolicitud)
        {
            return JsonConvert.SerializeObject(servicioadquisiciones.Get_SolicitudRestriccionesBySolicitud(idSolicitud));
        }



     

        /// <summary>
        /// Product-request view for one request ID, returned as JSON.
        /// </summary>
        public string GetVta_CreacionProductosByIdSolicitud(string idSolicitud)
        {
            return JsonConvert.SerializeObject(serviciofacturas.GetVta_CreacionProductosByIdSolicitud(idSolicitud));
        }

        /// <summary>
        /// Saves one restriction entity through servicioadquisiciones; nothing is returned.
        /// </summary>
        public void guardarRestricciones(tbl_SolicitudArticulosRestricciones sar)
        {
            servicioadquisiciones.guardarRestricciones(sar);
            
                       
        }

        /// <summary>
        /// Lines for one class, returned as JSON.
        /// </summary>
        public string gettbl_lineasByClase(string clase)
        {
            return JsonConvert.SerializeObject(servicioadquisiciones.gettbl_lineasByClase(clase));
        }
        #endregion

        /// <summary>
        /// Calls getVsucursalBySolicitud on the service, whose lowercase s differs from this
        /// member's name.
        /// </summary>
        public string getVSucursalBySolicitud(string idSolicitud)
        {
            return JsonConvert.SerializeObject(servicioadquisiciones.getVsucursalBySolicitud(idSolicitud));
        }
        /// <summary>
        /// Indented output only adds whitespace; ReferenceLoopHandling.Ignore matters more, because
        /// with Newtonsoft's default setting an object cycle throws a JsonSerializationException,
        /// while Ignore leaves out the property that would close the loop.
        /// </summary>
        public string getVSucursal()
        {
            return JsonConvert.SerializeObject(servicioadquisiciones.getVSucursal(), new JsonSerializerSettings()
            {
                Formatting = Newtonsoft.Json.Formatting.Indented,
                ReferenceLoopHandling = ReferenceLoopHandling.Ignore
            });
        }

        /// <summary>
        /// Uses the same settings as getVSucursal, so object cycles in the results are dropped
        /// instead of failing the call.
        /// </summary>
        public string GetVta_CreacionProductosByCompradorAndEstado(string numero_idcomprador, string estado, bool reporte, string id_solicitud, string nombre_razon)
        {
            string result = JsonConvert.SerializeObject(serviciofacturas.GetVta_CreacionProductosByCompradorAndEstado(numero_idcomprador, estado, reporte, id_solicitud, nombre_razon), new JsonSerializerSettings()
            {
                Formatting = Newtonsoft.Json.Formatting.Indented,
                ReferenceLoopHandling = ReferenceLoopHandling.Ignore
            });             
            return result;
        }

        /// <summary>
        /// Takes two estado values instead of one; otherwise it matches
        /// GetVta_CreacionProductosByCompradorAndEstado, including the serializer settings.
        /// </summary>
        public string GetVta_CreacionProductosByCompradorAndEstado2(string numero_idcomprador, string estado1, string estado2, bool reporte, string id_solicitud, string nombre_razon)
        {
            string result = JsonConvert.SerializeObject(serviciofacturas.GetVta_CreacionProductosByCompradorAndEstado2(numero_idcomprador, estado1, estado2, reporte, id_solicitud, nombre_razon), new JsonSerializerSettings()
            {
                Formatting = Newtonsoft.Json.Formatting.Indented,
                ReferenceLoopHandling = ReferenceLoopHandling.Ignore
            });
            return result;
        }

        /// <summary>
        /// Access rights for a short name, profile and application, returned as JSON.
        /// </summary>
        public string GetAtribuciones(string nombreCorto, string perfil, string aplicacion)
        {
            return JsonConvert.SerializeObject(serviciousuario.GetAtribuciones(nombreCorto, perfil, aplicacion));
        }

        /// <summary>
        /// Lot details for one invoice of one provider, returned as JSON.
        /// </summary>
        public string GetFacturaDetallesLotes(string ruc, string nroFactura)
        {
            return JsonConvert.SerializeObject(serviciofacturas.GetFacturaDetallesLotes(ruc, nroFactura));
        }

        /// <summary>
        /// Unlike the other getters, a null result becomes an empty string instead of the text
        /// null, so a caller must check for an empty reply before deserializing.
        /// </summary>
        public string GetAtributosProveedor(string ruc)
        {
            AtributosProveedor atributos = servicioparametrizado.GetAtributosProveedor(ruc);
            if (atributos == null)
            {
                return "";
            }
            return JsonConvert.SerializeObject(atributos);
        }

        /// <summary>
        /// Void update of the whole Proveedor entity.
        /// </summary>
        public void actualizarProveedor(Proveedor p)
        {
            servicioparametrizado.actualizarProveedor(p);
        }

        /// <summary>
        /// A null provider reaches the caller as the text null, in contrast with
        /// GetAtributosProveedor.
        /// </summary>
        public string getProveedorById(string numero_idproveedor)
        {
            Proveedor p = servicioparametrizado.getProveedorById(numero_idproveedor);
            string syson = JsonConvert.SerializeObject(p);
            return syson;
        }

        /// <summary>
        /// Retention code list from servicioparametrizado, returned as JSON.
        /// </summary>
        public string getParametrizadoCodRetencion()
        {            
            List<tbl_ParametrizadoCodRetencion> code = servicioparametrizado.getParametrizadoCodRetencion();
            string syson = JsonConvert.SerializeObject(code);
            return syson;
        }

        /// <summary>
        /// codigo is passed separately from the entity p; which one identifies the row is decided
        /// by the service.
        /// </summary>
        public void actualizarParamaetrizacionRetencion(tbl_ParametrizadoCodRetencion p, string codigo)
        {
            servicioparametrizado.actualizarParamaetrizacionRetencion(p, codigo);
        }

        /// <summary>
        /// Single retention code by its code, returned as JSON.
        /// </summary>
        public string getParametrizadoCodRetencionByID(string codigo)
        {           
            return JsonConvert.SerializeObject(servicioparametrizado.getParametrizadoCodRetencionByID(codigo));
        }

        /// <summary>
        /// Void; the log entity is forwarded as received.
        /// </summary>
        public void guardarLogParamaetrizacionRetencion(tbl_log_ParametrizadoCodRetencion p)
        {
             servicioparametrizado.guardarLogParamaetrizacionRetencion(p);
        }

        /// <summary>
        /// Void save of a retention parametrization entity.
        /// </summary>
        public void guardarParamaetrizacionRetencion(tbl_ParametrizadoCodRetencion p)
        {
             servicioparametrizado.guardarParamaetrizacionRetencion(p);
        }

        /// <summary>
        /// Retention reasons of one type, returned as JSON.
        /// </summary>
        public string getMotivosRetencionesByTipo(string tipo)
        {
            List<tbl_motivoretencion> code = servicioparametrizado.getMotivosRetencionesByTipo(tipo);
            string syson = JsonConvert.SerializeObject(code);
            return syson;
        }

        /// <summary>
        /// ATC lookup goes through serviciofacturas, while creating a classification goes through
        /// servicioexcel.
        /// </summary>
        public string getClasificacionAtcByTipoYAbreviatura(string clasificacion, string abreviatura)
        {
            List<tbl_ClasificacionAtc> code = serviciofacturas.getClasificacionAtcByTipoYAbreviatura(clasificacion, abreviatura);
            string syson = JsonConvert.SerializeObject(code);
            return syson;
        }

        /// <summary>
        /// Brands matching a description, returned as JSON.
        /// </summary>
        public string getMarcasByDescripcion(string descripcion)
        {
            List<tbl_marca> code = serviciofacturas.getMarcasByDescripcion(descripcion);
            string syson = JsonConvert.SerializeObject(code);
            return syson;
        }

        /// <summary>
        /// Void create through servicioexcel.
        /// </summary>
        public void crearClasificacion(tbl_ClasificacionAtc cla)
        {
             servicioexcel.crearClasificacion(cla);
        }

        /// <summary>
        /// Country list from serviciofacturas, returned as JSON.
        /// </summary>
        public string getPaises()
        {
           
            return JsonConvert.SerializeObject(serviciofacturas.getPaises());
        }

        /// <summary>
        /// saveParametrizado and updateParametrizado are void and forward the whole entity.
        /// </summary>
        public void saveParametrizado(tbl_ParametrizadoTipoProducto ptp)
        {
             serviciofacturas.saveParametrizado(ptp);
        }

        public void updateParametrizado(tbl_ParametrizadoTipoProducto ptp)
        {
             serviciofacturas.updateParametrizado(ptp);
        }

        /// <summary>
        /// Both keys are ints, passed in the order tipoProducto then idDocumento.
        /// </summary>
        public string getParametrizadoById(int tipoProducto, int idDocumento)
        {
            return JsonConvert.SerializeObject(serviciofacturas.getParametrizadoById(tipoProducto, idDocumento));
        }

        /// <summary>
        /// Parametrization for one product type, returned as JSON.
        /// </summary>
        public string getParametrizado(int tipoProducto)
        {
            return JsonConvert.SerializeObject(serviciofacturas.getParametrizado(tipoProducto));
        }

        /// <summary>
        /// Gathers six lookup lists, passes them with the file path and the highest request ID to
        /// the Excel service and returns its messages as a JSON array. Each list is fetched through
        /// a public member of this class, which serializes it, and is then deserialized straight
        /// back into its typed list, so the data makes one JSON round trip before use.
        /// </summary>
        public string validacionCargaMasivaSolicitud(string path, int maxIdSolicitud, tbl_UsuarioProveedorComprador upc)
        {           
            // upc supplies the provider ID and class; a null upc throws before any service call,
            // and int.Parse throws FormatException for a class such as A1 and
            // ArgumentNullException for null.
            var clases = getConvenioUsuarioNoAdministrativoPorIdProvClase(upc.usrpc_numero_idproveedor, int.Parse(upc.usrpc_clase));
            // A service returning null serializes to the text null, which deserializes back to a
            // null list that is handed on unchanged.
            List<vta_ConveniosUsuariosNoAdministrativos> convenios = JsonConvert.DeserializeObject<List<vta_ConveniosUsuariosNoAdministrativos>>(clases);


            // Countries come through getCargarPaises.
            var paises = getCargarPaises();
            List<tbl_origen_articulo> origen = JsonConvert.DeserializeObject<List<tbl_origen_articulo>>(paises);


            // Passes true as activos to cargarProductos.
            var productos = cargarProductos(true);
            List<tbl_TipoProducto> productosSolicitud = JsonConvert.DeserializeObject<List<tbl_TipoProducto>>(productos);


            // Storage conditions come through getCondicionesAlmacenamiento.
            var condiciones = getCondicionesAlmacenamiento();
            List<SI_Condicion_Almacenamiento> condiciones_almacenamiento = JsonConvert.DeserializeObject<List<SI_Condicion_Almacenamiento>>(condiciones);


            // Brands come through getMarcas.
            var marca = getMarcas();
            List<tbl_marca> marcas = JsonConvert.DeserializeObject<List<tbl_marca>>(marca);

            // Units come through CargarUnidades.
            var unidad = CargarUnidades();
            List<tbl_unidadmedida> unidadesmedida = JsonConvert.DeserializeObject<List<tbl_unidadmedida>>(unidad);

            // Lists go in the order convenios, origen, productosSolicitud,
            // condiciones_almacenamiento, marcas, unidadesmedida after path and maxIdSolicitud;
            // the returned string array becomes a JSON array, and a null array becomes the text
            // null.
            string[] mensajes = servicioexcel.validacionCargaMasivaSolicitud(path, maxIdSolicitud, convenios, origen, productosSolicitud, condiciones_almacenamiento, marcas,unidadesmedida);
            return JsonConvert.SerializeObject(mensajes);


        }

        /// <summary>
        /// numeros_ordencompra is one string whose layout is defined by the service; the processed
        /// Factura is returned as JSON.
        /// </summary>
        public string ProcesarFacturas(string numero_idproveedor, string xmlfactura, string numeros_ordencompra, bool esfacturaxml)
        {
            Factura f = serviciofacturas.ProcesarFacturas(numero_idproveedor, xmlfactura, numeros_ordencompra, esfacturaxml);
            string syson = JsonConvert.SerializeObject(f);
            return syson;
        }

        /// <summary>
        /// Returns the service's string as is for one DetalleCuadre and local code.
        /// </summary>
        public string Retornar_controlR(DetalleCuadre item, string codigo_local)
        {
            return serviciofacturas.Retornar_controlR(item, codigo_local);
        }

        /// <summary>
        /// Serializes with IgnorePropertiesResolver, so any property whose JSON name is exactly
        /// tbl_SolicitudArticulosRestricciones is left out on every object in the graph, keeping
        /// the restriction records out of this response.
        /// </summary>
        public string getVta_CreacionProductosByRucAndClase(string ruc, bool cargaInicial)
        {
            
            List<vta_CreacionProductos> solicitudes = serviciofacturas.getVta_CreacionProductosByRucAndClase(ruc,cargaInicial);
            var result = JsonConvert.SerializeObject(solicitudes, new JsonSerializerSettings
            {
                ContractResolver = new IgnorePropertiesResolver(new[] { "tbl_SolicitudArticulosRestricciones" })
            });
            return result;
        }

        /// <summary>
        /// Returns the List&lt;Combo&gt; itself, without JSON encoding.
        /// </summary>
        public List<Combo> getLaboratorioPorProveedor(string ruc)
        {
            return serviciofacturas.getLaboratorioPorProveedor(ruc);

        }

        /// <summary>
        /// Pending purchase orders for one provider, returned as JSON.
        /// </summary>
        public string BuscarOrdenesCompraPendientes(string numero_idproveedor)
        {
            List<OrdenCompra> ordenesCompra = serviciofacturas.BuscarOrdenesCompraPendientes(numero_idproveedor);
            string syson = JsonConvert.SerializeObject(ordenesCompra);
            return syson;
        }

        /// <summary>
        /// clase is a list of strings here, unlike the single string used by most members.
        /// </summary>
        public string BuscarOrdenesCompra(string fecha_desde, string fecha_hasta, string estado, string numeroorden, string ruc, List<string> clase)
        {
            List<ConsultaOrdenCompra> consultaordenesCompra = serviciofacturas.BuscarOrdenesCompra(fecha_desde, fecha_hasta, estado, numeroorden, ruc,clase);
            string syson = JsonConvert.SerializeObject(consultaordenesCompra);
            return syson;
        }

        /// <summary>
        /// jsonFactura arrives as JSON text and is handed to the service still as text; the
        /// returned Factura is encoded again.
        /// </summary>
        public string ProcesarFacturaManual(string jsonFactura, string numeros_ordencompra)
        {
            Factura f = serviciofacturas.ProcesarFacturaManual(jsonFactura, numeros_ordencompra);
            string syson = JsonConvert.SerializeObject(f);
            return syson;
        }

        /// <summary>
        /// Eight string arguments passed positionally; because all share one type, a swapped pair
        /// still compiles and is forwarded as given.
        /// </summary>
        public string IngresarAutorizacion(string rangoinicial, string rangofinal, string nrofactura, string serie_factura, string fechacaducidad, string nroautorizacion, string tipo_iddocumetno, string rucproveedor)
        {
            return serviciofacturas.IngresarAutorizacion(rangoinicial, rangofinal, nrofactura, serie_factura, fechacaducidad, nroautorizacion, tipo_iddocumetno, rucproveedor);
        }

        /// <summary>
        /// The credentials pass through unchanged and the service result, whatever its shape, is
        /// JSON-encoded.
        /// </summary>
        public string LoguinProveedor(string usuario_ingreso1, string pasword)
        {
            return JsonConvert.SerializeObject(serviciousuario.LoguinProveedor(usuario_ingreso1, pasword));
        }

        /// <summary>
        /// Both arguments are text forwarded as is; the service's string comes back without
        /// encoding.
        /// </summary>
        public string GrabarFactura(string jsonFactura, string listoc)
        {
            return serviciofacturas.GrabarFactura(jsonFactura, listoc);
        }

        /// <summary>
        /// Five string filters, dates included, forwarded in order; the invoice list is returned as
        /// JSON.
        /// </summary>
        public string BuscarFacturas(string numero_idproveedor, string tipo_documento, string fecha_inicio, string fecha_fin, string numerodocumento)
        {
            List<Factura> listafacturas = serviciofacturas.BuscarFacturas(numero_idproveedor, tipo_documento, fecha_inicio, fecha_fin, numerodocumento);
            string syson = JsonConvert.SerializeObject(listafacturas);
            return syson;
        }

        /// <summary>
        /// Returns the service's string as is.
        /// </summary>
        public string CambioContrasenia(string usuario, string rucproveedor, string clase, string contrasenia, string confirmacion)
        {
            return serviciousuario.CambioContrasenia(usuario, rucproveedor, clase ,contrasenia, confirmacion);
        }




        /// <summary>
        /// Named like a query, yet returns the service's string without JSON encoding.
        /// </summary>
        public string FacturasPendientesNotasCredito(string numero_idproveedor)
        {
            return serviciofacturas.FacturasPendientesNotasCredito(numero_idproveedor);
        }

        /// <summary>
        /// Returns the List&lt;DetalleCuadre&gt; itself, not JSON.
        /// </summary>
        public List<DetalleCuadre> ObtenerDetalle(string numero_orden)
        {
            return serviciofacturas.ObtenerDetalle(numero_orden);
        }

        public string setCerrarOrdenCompra(string[] ordenes_compra)
        {
            return "";
        }

        /// <summary>
        /// Lot bulk load goes through servicioexcel and returns its string unchanged.
        /// </summary>
        public string setCargaMasivaLotes(string json, string ruc_proveedor, string usuario_proveedor)
        {
            return servicioexcel.setCargaMasivaLotes(json, ruc_proveedor, usuario_proveedor);
        }

        

        /// <summary>
        /// Takes the order numbers as a string array and returns the service's string as is.
        /// </summary>
        public string setCambioEstadoOrdenesCompra(string[] num_orden_compra)
        {
            return serviciofacturas.setCambioEstadoOrdenesCompra(num_orden_compra);
        }

        /// <summary>
        /// getOrdenCompraXLSX, getOrdenCompraTXT and getOrdenCompraPDF return the file bytes
        /// produced by the service, not JSON.
        /// </summary>
        public byte[] getOrdenCompraXLSX(string numero_orden_compra)
        {
            return serviciofacturas.getOrdenCompraXLSX(numero_orden_compra);
        }

        public byte[] getOrdenCompraTXT(string numero_orden_compra)
        {
            return serviciofacturas.getOrdenCompraTXT(numero_orden_compra);
        }

        public byte[] getOrdenCompraPDF(string numero_orden_compra)
        {
            return serviciofacturas.getOrdenCompraPDF(numero_orden_compra);
        }

        #region ARTICULO UNIDADES PROVEEDOR
        /// <summary>
        /// Five string filters forwarded in order; the article list is returned as JSON.
        /// </summary>
        public string obtenerArticuloUnidadesP(string tipo, string ruc, string clase, string codigo_barra, string descripcion)
        {
             List<ArticuloUnidadProveedor> articulos =  serviciofacturas.obtenerArticuloUnidadesP(tipo, ruc, clase, codigo_barra, descripcion);
             string syson = JsonConvert.SerializeObject(articulos);
             return syson;
        }

        /// <summary>
        /// cantidad is an int forwarded unchanged; the service's string comes back without
        /// encoding.
        /// </summary>
        public string ingresarArtUnidadProveedor(string tipo, string ruc, string codigo, string agrupa, int cantidad)
        {
            return serviciofacturas.ingresarArtUnidadProveedor(tipo, ruc, codigo, agrupa, cantidad);
        }

        /// <summary>
        /// Group bulk load goes through serviciofacturas, unlike the lot bulk load, which goes
        /// through servicioexcel.
        /// </summary>
        public string setCargaMasivaGrupoArticulo(string json, string tipo_idproveedor, string numero_idproveedor)
        {
            return serviciofacturas.setCargaMasivaGrupoArticulo(json, tipo_idproveedor, numero_idproveedor);
        }

        #endregion

        #region ARTICULO PROVEEDOR
        /// <summary>
        /// Returns the DataTable itself, not JSON.
        /// </summary>
        public DataTable getArticulosProveedorLaboratorio(string id_proveedor, string clase)
        {
            return serviciofacturas.getArticulosProveedorLaboratorio(id_proveedor, clase);
        }
        #endregion


        /// <summary>
        /// Employee data by user name, returned as JSON; a null result reaches the caller as the
        /// text null.
        /// </summary>
        public string getDatosEmpleado(string usuario)
        {
            Usuario emp = serviciousuario.getDatosEmpleado(usuario);
            string syson = JsonConvert.SerializeObject(emp);
            return syson;
        }

        /// <summary>
        /// Same result handling as getDatosEmpleado, looked up by ID instead.
        /// </summary>
        public string getDatosEmpleadoPorCedula(string idcomprador)
        {
            Usuario emp = serviciousuario.getDatosEmpleadoPorCedula(idcomprador);
            string syson = JsonConvert.SerializeObject(emp);
            return syson;
        }

        /// <summary>
        /// Same search as BuscarProveedor, narrowed by id_comprador.
        /// </summary>
        public string BuscarProveedorComprador(string cadena, int opcion, string id_comprador)
        {
            List<Proveedor> listasalida = serviciousuario.BuscarProveedorComprador(cadena, opcion, id_comprador);
            string syson = JsonConvert.SerializeObject(listasalida);
            return syson;
        }

        /// <summary>
        /// Provider search by text and an integer opcion on serviciousuario, returned as JSON.
        /// </summary>
        public string BuscarProveedor(string cadena, int opcion)
        {
            List<Proveedor> listasalida = serviciousuario.BuscarProveedor(cadena, opcion);
            string syson = JsonConvert.SerializeObject(listasalida);
            return syson;
        }

        /// <summary>
        /// Agreements for one provider, returned as JSON.
        /// </summary>
        public string ObtenerConveniosProveedor(string ruc)
        {
            List<Convenios> convenios = serviciousuario.ObtenerConveniosProveedor(ruc);
            string syson = JsonConvert.SerializeObject(convenios);
            return syson;
        }

        /// <summary>
        /// Same shape as ObtenerConveniosProveedor, calling the principal variant on the service.
        /// </summary>
        public string ObtenerConveniosProveedorPrincipal(string ruc)
        {
            List<Convenios> convenios = serviciousuario.ObtenerConveniosProveedorPrincipal(ruc);
            string syson = JsonConvert.SerializeObject(convenios);
            return syson;
        }

        /// <summary>
        /// Returns the service's string as is.
        /// </summary>
        public string IngresarUsuarioProveedorComprador(tbl_UsuarioProveedorComprador usu)
        {
            string result = serviciousuario.IngresarUsuarioProveedorComprador(usu);
            return result;
        }

        /// <summary>
        /// Users linked to one buyer, returned as JSON.
        /// </summary>
        public string getUsuariosProveedorComprador(string id_comprador)
        {
            List<tbl_UsuarioProveedorComprador> code = serviciousuario.getUsuariosProveedorComprador(id_comprador);
            string syson = JsonConvert.SerializeObject(code);
            return syson;
        }

        /// <summary>
        /// Seven string arguments passed positionally; because all share one type, a swapped pair
        /// such as correoUsuario and correoOculto still compiles and is forwarded as given.
        /// </summary>
        public string EnviarCorreoProveedor(string nombre_prov, string usuario, string laboratorio, string pass, string correoComprador, string correoUsuario, string correoOculto)
        {
            return serviciousuario.EnviarCorreoProveedor(nombre_prov, usuario, laboratorio, pass, correoComprador, correoUsuario, correoOculto);
        }

        /// <summary>
        /// Users matching both ruc and usuario, returned as JSON.
        /// </summary>
        public string getUsuariosProveedorCompradorPorRucUsuario(string ruc, string usuario)
        {
            List<tbl_UsuarioProveedorComprador> code = serviciousuario.getUsuariosProveedorCompradorPorRucUsuario(ruc, usuario);
            string syson = JsonConvert.SerializeObject(code);
            return syson;
        }


        /// <summary>
        /// Returns the service's bool directly.
        /// </summary>
        public bool reestablecerContrasena(tbl_UsuarioProveedorComprador upc)
        {
            bool result = serviciousuario.reestablecerContrasena(upc);
            return result;
        }

        /// <summary>
        /// Users matching one user name, returned as JSON.
        /// </summary>
        public string getUsuariosProveedorCompradorPorUsuario(string usuario)
        {
            List<tbl_UsuarioProveedorComprador> code = serviciousuario.getUsuariosProveedorCompradorPorUsuario(usuario);
            string syson = JsonConvert.SerializeObject(code);
            return syson;
        }

        /// <summary>
        /// Returns the service's string as is.
        /// </summary>
        public string CambioPassword(tbl_UsuarioProveedorComprador upc)
        {
            string result = serviciousuario.CambioPassword(upc);
            return result;
        }

        /// <summary>
        /// Returns the service's bool directly.
        /// </summary>
        public bool validarEmail(string email)
        {
            bool result = serviciousuario.validarEmail(email);
            return result;
        }


        /// <summary>
        /// Returns the service's string as is.
        /// </summary>
        public string updateUsuarioProveedorComprador(tbl_UsuarioProveedorComprador upc)
        {
            string result = serviciousuario.updateUsuarioProveedorComprador(upc);
            return result;
        }

        /// <summary>
        /// Also used by validacionCargaMasivaSolicitud, so a change to its output changes what that
        /// method deserializes.
        /// </summary>
        public string cargarProductos(bool activos)
        {
            List<tbl_TipoProducto> listafacturas = serviciofacturas.cargarProductos(activos);
            string syson = JsonConvert.SerializeObject(listafacturas);
            return syson;
        }

        /// <summary>
        /// producto and the bool x are forwarded unchanged; the product list is returned as JSON.
        /// </summary>
        public string BuscarProductos(string producto, bool x)
        {

            List<tbl_TipoProducto> listafacturas = serviciofacturas.BuscarProductos(producto, x);
            string syson = JsonConvert.SerializeObject(listafacturas);
            return syson;

        }

        /// <summary>
        /// Forwards to GuardarDocumentosSolicitudArticulos, whose name ends in a plural.
        /// </summary>
        public string GuardarDocumentosSolicitudArticulo(tbl_DocumentosSolicitudArticulos documento)
        {
            return serviciofacturas.GuardarDocumentosSolicitudArticulos(documento);
        }
        /// <summary>
        /// Forwards to EliminarDocumentosSolicitudArticulos and returns its string as is.
        /// </summary>
        public string EliminarDocumentosSolicitudArticulo(string idsolicitud)
        {
            return serviciofacturas.EliminarDocumentosSolicitudArticulos(idsolicitud);
        }

        /// <summary>
        /// GuardarProductos and UpdateProductos return the service's string as is.
        /// </summary>
        public string GuardarProductos(tbl_TipoProducto producto)
        {
            return serviciofacturas.GuardarProductos(producto);
        }

        public string UpdateProductos(tbl_TipoProducto producto)
        {
            return serviciofacturas.UpdateProductos(producto);
        }

        /// <summary>
        /// Users for one provider, returned as JSON.
        /// </summary>
        public string getUsuariosProveedorCompradorPorIdProveedor(string idProveedor)
        {
            List<tbl_UsuarioProveedorComprador> code = serviciousuario.getUsuariosProveedorCompradorPorIdProveedor(idProveedor);
            string syson = JsonConvert.SerializeObject(code);
            return syson;
        }

        /// <summary>
        /// activos is forwarded unchanged; the list is returned as JSON.
        /// </summary>
        public string cargarMedicinas(bool activos)
        {
            List<tbl_TipoMedicina> listaMedicinas = serviciofacturas.cargarMedicinas(activos);
            string syson = JsonConvert.SerializeObject(listaMedicinas);
            return syson;
        }

        /// <summary>
        /// Medicina and the bool x are forwarded unchanged; the list is returned as JSON.
        /// </summary>
        public string BuscarMedicinas(string Medicina, bool x)
        {

            List<tbl_TipoMedicina> listaMedicinas = serviciofacturas.BuscarMedicinas(Medicina, x);
            string syson = JsonConvert.SerializeObject(listaMedicinas);
            return syson;

        }

        /// <summary>
        /// GuardarMedicinas and UpdateMedicinas return the service's string as is.
        /// </summary>
        public string GuardarMedicinas(tbl_TipoMedicina Medicina)
        {
            return serviciofacturas.GuardarMedicinas(Medicina);
        }

        public string UpdateMedicinas(tbl_TipoMedicina Medicina)
        {
            return serviciofacturas.UpdateMedicinas(Medicina);
        }

        /// <summary>
        /// activos and tipo are forwarded unchanged; the document-type list is returned as JSON.
        /// </summary>
        public string cargarDocumentos(bool activos, string tipo)
        {
            List<tbl_TipoDocumento> listaDocumentos = serviciofacturas.cargarDocumentos(activos, tipo);
            string syson = JsonConvert.SerializeObject(listaDocumentos);
            return syson;
        }

        /// <summary>
        /// Documento and the bool x are forwarded unchanged; the list is returned as JSON.
        /// </summary>
        public string BuscarDocumentos(string Documento, bool x)
        {

            List<tbl_TipoDocumento> listaDocumentos = serviciofacturas.BuscarDocumentos(Documento, x);
            string syson = JsonConvert.SerializeObject(listaDocumentos);
            return syson;

        }

        /// <summary>
        /// GuardarDocumentos and UpdateDocumentos return the service's string as is.
        /// </summary>
        public string GuardarDocumentos(tbl_TipoDocumento Documento)
        {
            return serviciofacturas.GuardarDocumentos(Documento);
        }

        public string UpdateDocumentos(tbl_TipoDocumento Documento)
        {
            return serviciofacturas.UpdateDocumentos(Documento);
        }

        /// <summary>
        /// clase is a string here, while the agreement lookup below takes an int.
        /// </summary>
        public string getUsuariosPortalProveedoresNoAdministrativoPorIdProvClase(string idProveedor, string clase)
        {
            List<vta_UsuariosPortalProveedoresNoAdministrativo> list = serviciousuario.getUsuariosPortalProveedoresNoAdministrativoPorIdProvClase(idProveedor, clase);
            string syson = JsonConvert.SerializeObject(list);
            return syson;
        }

        

        /// <summary>
        /// Returns the entity itself, not JSON.
        /// </summary>
        public vta_UsuariosPortalProveedoresNoAdministrativo getUsuariosPortalProveedoresNoAdministrativoPorId(int usrpc_id)
        {
            return serviciousuario.getUsuariosPortalProveedoresNoAdministrativoPorId(usrpc_id);
        }

        /// <summary>
        /// Access catalog from serviciousuario, returned as JSON.
        /// </summary>
        public string getPortalProveedoresAccesos()
        {
            List<tbl_PortalProveedoresAccesos> listaSalida = serviciousuario.getPortalProveedoresAccesos();
            string syson = JsonConvert.SerializeObject(listaSalida);
            return syson;
        }

        /// <summary>
        /// The saving and updating of access assignments both take a string array of codes and
        /// return the service's string.
        /// </summary>
        public string guardarAsignacionAccesosPortalProveedores(string usuario, string[] accesos)
        {
            return serviciousuario.guardarAsignacionAccesosPortalProveedores(usuario, accesos);
        }

        public string updateAsignacionAccesosPortalProveedores(string usuario, string[] codigo_accesos)
        {
            return serviciousuario.updateAsignacionAccesosPortalProveedores(usuario, codigo_accesos);
        }

        /// <summary>
        /// Returns the logo entity itself, not JSON.
        /// </summary>
        public tbl_PortalProveedoresLogo buscarLogoProveedorPorIdProv(string id_proveedor)
        {
            return serviciousuario.buscarLogoProveedorPorIdProv(id_proveedor);
        }

        /// <summary>
        /// Returns the service's string as is.
        /// </summary>
        public string guardarLogoProveedor(tbl_PortalProveedoresLogo ppl)
        {
            return serviciousuario.guardarLogoProveedor(ppl);
        }

        /// <summary>
        /// Returns the service's string as is.
        /// </summary>
        public string eliminarLogoProveedor(tbl_PortalProveedoresLogo ppl)
        {
            return serviciousuario.eliminarLogoProveedor(ppl);
        }

        /// <summary>
        /// Takes the whole document entity and returns the service's string.
        /// </summary>
        public string eliminarDocumentoSolicitud(tbl_DocumentosSolicitudArticulos doc)
        {
            return serviciofacturas.eliminarDocumentoSolicitud(doc);
        }

        /// <summary>
        /// Access assignments for one user, returned as JSON.
        /// </summary>
        public string getAsignacionAccesosPorUsuario(string usuario)
        {
            List<tbl_AsignacionAccesosPortalProveedores> listaSalida = serviciousuario.getAsignacionAccesosPorUsuario(usuario);
            string syson = JsonConvert.SerializeObject(listaSalida);
            return syson;
        }

        /// <summary>
        /// Also used by validacionCargaMasivaSolicitud, which fills clase through int.Parse.
        /// </summary>
        public string getConvenioUsuarioNoAdministrativoPorIdProvClase(string id_proveedor, int clase)
        {
            List<vta_ConveniosUsuariosNoAdministrativos> list = serviciousuario.getConvenioUsuarioNoAdministrativoPorIdProvClase(id_proveedor, clase);
            string syson = JsonConvert.SerializeObject(list);
            return syson;
        }

        /// <summary>
        /// Classifications for one product, returned as JSON.
        /// </summary>
        public string ObtenerClasificacion(string producto)
        {
            List<tbl_ClasificacionAtc> lista = serviciofacturas.ObtenerClasificacion(producto);
            string syson = JsonConvert.SerializeObject(lista);
            return syson;

        }

        /// <summary>
        /// Also used by validacionCargaMasivaSolicitud for the unit list.
        /// </summary>
        public string CargarUnidades()
        {
            List<tbl_unidadmedida> lista = serviciofacturas.CargarUnidades();
            string syson = JsonConvert.SerializeObject(lista);
            return syson;

        }

        /// <summary>
        /// Buyers linked to one provider, read through serviciofacturas and returned as JSON.
        /// </summary>
        public string getCompradoresProveedor(string idproveedor)
        {
            List<tbl_proveedores_compradores> p = serviciofacturas.getCompradoresProveedor(idproveedor);
            string syson = JsonConvert.SerializeObject(p);
            return syson;
        }

        /// <summary>
        /// Also used by validacionCargaMasivaSolicitud for the origin list.
        /// </summary>
        public string getCargarPaises()
        {
            List<tbl_origen_articulo> p = serviciofacturas.getCargarPaises();
            string syson = JsonConvert.SerializeObject(p);
            return syson;
        }

        /// <summary>
        /// Also used by validacionCargaMasivaSolicitud for the brand list.
        /// </summary>
        public string getMarcas()
        {
            List<tbl_marca> p = serviciofacturas.getMarcas();
            string syson = JsonConvert.SerializeObject(p);
            return syson;
        }

        /// <summary>
        /// Also used by validacionCargaMasivaSolicitud for the storage-condition list.
        /// </summary>
        public string getCondicionesAlmacenamiento()
        {
            List<SI_Condicion_Almacenamiento> p = serviciofacturas.getCondicionesAlmacenamiento();
            string syson = JsonConvert.SerializeObject(p);
            return syson;
        }

        /// <summary>
        /// Presentation list from serviciofacturas, returned as JSON.
        /// </summary>
        public string getCargarPresentacion()
        {
            List<tbl_presentacion> p = serviciofacturas.getCargarPresentacion();
            string syson = JsonConvert.SerializeObject(p);
            return syson;
        }

        /// <summary>
        /// Concentration list from serviciofacturas, returned as JSON.
        /// </summary>
        public string getCargarConcentraciones()
        {
            List<tbl_concentracion> p = serviciofacturas.getCargarConcentraciones();
            string syson = JsonConvert.SerializeObject(p);
            return syson;
        }

        /// <summary>
        /// Request rows for one request, returned as JSON.
        /// </summary>
        public string getCargarSolicitud(string solicitud)
        {
            List<tbl_SolicitudArticulos> p = serviciofacturas.getCargarSolicitud(solicitud);
            string syson = JsonConvert.SerializeObject(p);
            return syson;
        }

        /// <summary>
        /// Returns a list, not a single number, encoded as a JSON array.
        /// </summary>
        public string getMaxSolicitud()
        {         
            List<tbl_SolicitudArticulos> p = serviciofacturas.getMaxSolicitud();
            string syson = JsonConvert.SerializeObject(p);
            return syson;

        }

        /// <summary>
        /// producto and the bool x are forwarded unchanged; the list is returned as JSON.
        /// </summary>
        public string getVerificarSolicitud(string producto, bool x)
        {
            List<tbl_SolicitudArticulos> p = serviciofacturas.getVerificarSolicitud(producto, x);
            string syson = JsonConvert.SerializeObject(p);
            return syson;
        }

        /// <summary>
        /// Despite the get prefix, this saves the request and returns the service's string.
        /// </summary>
        public string getGuardarPoducto(tbl_SolicitudArticulos soli)
        {
            return serviciofacturas.getGuardarPoducto(soli);
        }

        /// <summary>
        /// Saves a list of requests in one call and returns the service's string.
        /// </summary>
        public string getGuardarPoductoMasivo(List<tbl_SolicitudArticulos> soli)
        {
            return serviciofacturas.getGuardarPoductoMasivo(soli);
        }

        /// <summary>
        /// getUpdatePoducto2 adds the concentration list to the same request and barcode arguments.
        /// </summary>
        public string getUpdatePoducto(tbl_SolicitudArticulos soli, List<tbl_SolicitudCodigoBarras> barras)
        {
            return serviciofacturas.getUpdatePoducto(soli,barras);
        }

        /// <summary>
        /// Forwards the request, its barcodes and its concentrations in that order and returns the
        /// service's string.
        /// </summary>
        public string getUpdatePoducto2(tbl_SolicitudArticulos soli, List<tbl_SolicitudCodigoBarras> barras, List<tbl_OtraConcentracion> concentracion)
        {
            return serviciofacturas.getUpdatePoducto2(soli, barras,concentracion);
        }

        /// <summary>
        /// Forwards to obtenerDocumentodSolicitudes with the same three arguments.
        /// </summary>
        public string getDocumentosSolicitudes(string idsolicitud, string tipoArchivo, string modulo)
        {
            List<tbl_DocumentosSolicitudArticulos> p = serviciofacturas.obtenerDocumentodSolicitudes(idsolicitud, tipoArchivo, modulo);
            string syson = JsonConvert.SerializeObject(p);
            return syson;
        }

        /// <summary>
        /// Forwards to obtenerDocumentodSolicitudesAndTipo with request and file type.
        /// </summary>
        public string getDocumentosSolicitudesAndTipo(string idsolicitud, string tipoArchivo)
        {
            List<tbl_DocumentosSolicitudArticulos> p = serviciofacturas.obtenerDocumentodSolicitudesAndTipo(idsolicitud, tipoArchivo);
            string syson = JsonConvert.SerializeObject(p);
            return syson;
        }


        /// <summary>
        /// condicion defaults to an empty string for C# callers that omit it.
        /// </summary>
        public string getDocumentosSolicitudByID(string iddocumento,string condicion = "")
        {
            tbl_DocumentosSolicitudArticulos p = serviciofacturas.getDocumentosSolicitudByID(iddocumento, condicion);
            string syson = JsonConvert.SerializeObject(p);
            return syson;
        }

        /// <summary>
        /// Returns the service's string as is.
        /// </summary>
        public string SaveLog_Estado_SolicitudArticulo(tbl_log_Estado_SolicitudArticulo log)
        {
            return serviciofacturas.SaveLog_Estado_SolicitudArticulo(log);
        }

        /// <summary>
        /// listgenerica is one string handed on as is; the result is not JSON-encoded.
        /// </summary>
        public string DigitalizarDocumento(string listgenerica)
        {
            return serviciodigitalizacion.DigitalizarDocumento(listgenerica);
        }
        /// <summary>
        /// Returns the Companias object itself, not JSON.
        /// </summary>
        public Companias getCompania(string codigo_compania)
        {
            return serviciofacturas.getCompania(codigo_compania);
        }

        /// <summary>
        /// Returns the service's string as is.
        /// </summary>
        public string updatetbl_DocumentosSolicitudArticulos(tbl_DocumentosSolicitudArticulos documento)
        {
            return serviciofacturas.updatetbl_DocumentosSolicitudArticulos(documento);
        }

        /// <summary>
        /// Retention percentages from servicioparametrizado, returned as JSON.
        /// </summary>
        public string getParametrizadoCodRetencionPorcentaje()
        {
            return JsonConvert.SerializeObject(servicioparametrizado.getParametrizadoCodRetencionPorcentaje());
        }

        /// <summary>
        /// factura is one string; the service's string comes back as is.
        /// </summary>
        public string ActualizarRetencionFactura(string factura)
        {
            return serviciofacturas.ActualizarRetencionFactura(factura);
        }



        /// <summary>
        /// Certificates not yet digitalized, from serviciocertificadosanalisislotes, returned as
        /// JSON.
        /// </summary>
        public string FindCertificadoAnalisisLotesNODigitalizados()
        {
            return JsonConvert.SerializeObject(serviciocertificadosanalisislotes.FindCertificadoAnalisisLotesNODigitalizados());
        }

        /// <summary>
        /// Assistant mail for one buyer from serviciousuario, returned as JSON.
        /// </summary>
        public string getCorreoAsistente(string numero_idcomprador)
        {
            return JsonConvert.SerializeObject(serviciousuario.getCorreoAsistente(numero_idcomprador));
        }

        /// <summary>
        /// Four string keys forwarded in order; the service's string comes back as is.
        /// </summary>
        public string EliminarFacturaPortal(string numero_orden_compra, string numfactura, string ruc, string tipo)
        {
            return serviciofacturas.EliminarFacturaPortal(numero_orden_compra, numfactura, ruc, tipo);
        }




        #region TABLAS PARAMETRIZADO
        /// <summary>
        /// Each of the three tables has GetAll, Get by id, Update and Create members on
        /// servicioparametrizado; only the getters encode JSON.
        /// </summary>
        public string GetAllTbl_TipoUnidadMedida()
        {
            return JsonConvert.SerializeObject(servicioparametrizado.GetAllTbl_TipoUnidadMedida());
        }
        public string GetAllTbl_TipoEmbalajePrimario()
        {
            return JsonConvert.SerializeObject(servicioparametrizado.GetAllTbl_TipoEmbalajePrimario());
        }
        public string GetAllTbl_TipoEmbalajeSecundario()
        {
            return JsonConvert.SerializeObject(servicioparametrizado.GetAllTbl_TipoEmbalajeSecundario());
        }

        /// <summary>
        /// id is an int, forwarded unchanged.
        /// </summary>
        public string GetTbl_TipoUnidadMedida(int id)
        {
            return JsonConvert.SerializeObject(servicioparametrizado.GetTbl_TipoUnidadMedida(id));
        }
        public string GetTbl_TipoEmbalajePrimario(int id)
        {
            return JsonConvert.SerializeObject(servicioparametrizado.GetTbl_TipoEmbalajePrimario(id));
        }
        public string GetTbl_TipoEmbalajeSecundario(int id)
        {
            return JsonConvert.SerializeObject(servicioparametrizado.GetTbl_TipoEmbalajeSecundario(id));
        }

        /// <summary>
        /// The updates and creates return the service's string as is.
        /// </summary>
        public string UpdateTbl_TipoUnidadMedida(tbl_TipoUnidadMedida obj)
        {
            return servicioparametrizado.UpdateTbl_TipoUnidadMedida(obj);
        }
        public string UpdateTbl_TipoEmbalajePrimario(tbl_TipoEmbalajePrimario obj)
        {
            return servicioparametrizado.UpdateTbl_TipoEmbalajePrimario(obj);
        }
        public string UpdateTbl_TipoEmbalajeSecundario(tbl_TipoEmbalajeSecundario obj)
        {
            return servicioparametrizado.UpdateTbl_TipoEmbalajeSecundario(obj);
        }

        /// <summary>
        /// Create members mirror the update members and also return the service's string as is.
        /// </summary>
        public string CreateTbl_TipoUnidadMedida(tbl_TipoUnidadMedida obj)
        {
            return servicioparametrizado.CreateTbl_TipoUnidadMedida(obj);
        }
        public string CreateTbl_TipoEmbalajePrimario(tbl_TipoEmbalajePrimario obj)
        {
            return servicioparametrizado.CreateTbl_TipoEmbalajePrimario(obj);
        }
        public string CreateTbl_TipoEmbalajeSecundario(tbl_TipoEmbalajeSecundario obj)
        {
            return servicioparametrizado.CreateTbl_TipoEmbalajeSecundario(obj);
        }
        #endregion
        #region NUEVOS SERVICIOS

        /// <summary>
        /// Returns the List&lt;string&gt; itself, not JSON.
        /// </summary>
        public List<string> getArticuloPorCodigo(string codigo)
        {
            return serviciofacturas.getArticuloPorCodigo(codigo);

        }

        /// <summary>
        /// Returns the List&lt;Combo&gt; itself, not JSON.
        /// </summary>
        public List<Combo> getEstadosAdministradorSolicitudArticulo()
        {
            return serviciofacturas.getEstadosAdministradorSolicitudArticulo();
        }

        /// <summary>
        /// Returns the List&lt;Combo&gt; itself, not JSON.
        /// </summary>
        public List<Combo> getNombreCompradorSolicitudArticulo()
        {
            return serviciofacturas.getNombreCompradorSolicitudArticulo();
        }

        /// <summary>
        /// ordenes_compra is one string and the three format flags pass through unchanged; the
        /// bytes come back as produced.
        /// </summary>
        public byte[] getPaqueteOrdenCompra(string ordenes_compra, bool ext_pdf, bool ext_txt, bool ext_excel)
        {
            return serviciofacturas.getPaqueteOrdenCompra(ordenes_compra, ext_pdf, ext_txt, ext_excel);
        }

        /// <summary>
        /// Goes through servicioexcel and returns raw bytes.
        /// </summary>
        public byte[] getArchivoLote(string ruc, string num_orden_compra, string num_factura)
        {
            return servicioexcel.getArchivoLote(ruc, num_orden_compra, num_factura);
        }

        /// <summary>
        /// Forwards to getCodioBarras, whose name differs from this member's.
        /// </summary>
        public List<tbl_SolicitudCodigoBarras> loadCodigoBarra(string id_solicitud)
        {
            return serviciofacturas.getCodioBarras(id_solicitud);
        }
        /// <summary>
        /// Returns the barcode list itself, not JSON.
        /// </summary>
        public List<tbl_SolicitudCodigoBarras> getCodSolBarras(string sca_ean13)
        {
            return serviciofacturas.getCodSolBarras(sca_ean13);
        }

        /// <summary>
        /// Forwards to getOtraConcentracion.
        /// </summary>
        public List<tbl_OtraConcentracion> loadOtraConcentracion(string id_solicitud)
        {
            return serviciofacturas.getOtraConcentracion(id_solicitud);
        }


        #endregion


        /// <summary>
        /// Extends Newtonsoft's DefaultContractResolver so that properties whose names appear in a
        /// given list are not written, whatever type they belong to.
        /// </summary>
        public class IgnorePropertiesResolver : Newtonsoft.Json.Serialization.DefaultContractResolver
        {
            /// <summary>
            /// Kept as the reference passed in and searched at every property check, so a lazily
            /// built sequence would be enumerated again each time.
            /// </summary>
            private IEnumerable<string> _propsToIgnore;

            /// <summary>
            /// A null list is accepted here but makes Contains throw ArgumentNullException at the
            /// first property check.
            /// </summary>
            public IgnorePropertiesResolver(IEnumerable<string> propNamesToIgnore)
            {
                _propsToIgnore = propNamesToIgnore;
            }

            /// <summary>
            /// Builds the normal JsonProperty first, so any rename from attributes is already
            /// applied to PropertyName before the name test.
            /// </summary>
            protected override Newtonsoft.Json.Serialization.JsonProperty CreateProperty(System.Reflection.MemberInfo member, Newtonsoft.Json.MemberSerialization memberSerialization)
            {
                Newtonsoft.Json.Serialization.JsonProperty property = base.CreateProperty(member, memberSerialization);
                // The predicate ignores the object being serialized and tests only the name, with
                // exact case-sensitive matching: tbl_SolicitudArticulosRestricciones is skipped,
                // but tbl_solicitudarticulosrestricciones is still written. It also overwrites any
                // ShouldSerialize predicate the base resolver set.
                property.ShouldSerialize = x => !_propsToIgnore.Contains(property.PropertyName);
                return property;
            }

        }
    }
}
