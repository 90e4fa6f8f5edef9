/*
 * Runs the server side of a page for reviewing an article request. It checks barcodes against the
 * article and request tables, fills dependent dropdowns for manufacturer country and ATC levels
 * 2–5, and shows upload and download controls and tabs according to the product type's
 * configuration, which it reads as JSON strings returned through cl. activarSegunModulo reads
 * Session["modulo"] and calls the deshabilitar* helpers to lock fields, validators and buttons for
 * each workflow stage. activarDocumentosPorParametrizado binds gvDocumentos from
 * buscarParametrizado and then calls cargarBotonesImagenes to place one icon button per row. State
 * is shared through cl, the session keys "modulo" and "Solicitud", and control values such as
 * lblNrosolicitud, lblTipoProductoSeleccionado and ddlProducto.
 */
using AccesoZALNETRA_API;
using Entidades;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace SitioPortalProveedoresAdmin
{
    public partial class IngresoInformacionSolicitud : System.Web.UI.Page
    {
        /// <summary>
        /// Switches the EAN-13 controls on the value chosen in ltsCodigoEan13. "manual" shows the
        /// text box and the add button. "0" hides both buttons and leaves txtCB13 as it was. Any
        /// other value hides the text box and add button and shows the delete button.
        /// </summary>
        protected void ddlOptions_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ltsCodigoEan13.SelectedValue == "manual")
            {
                txtCB13.Visible = true;
                btnAgregarCodigoEan13.Visible = true;
                btnEliminarCodigoEan13.Visible = false;
            }
            else
            {
                if (ltsCodigoEan13.SelectedValue == "0")
                {
                    btnAgregarCodigoEan13.Visible = false;
                    btnEliminarCodigoEan13.Visible = false;
                }
                else
                {
                    txtCB13.Visible = false;
                    btnAgregarCodigoEan13.Visible = false;
                    btnEliminarCodigoEan13.Visible = true;
                }

            }
        }

        protected bool VerificarExistenciaCodigoBarra(string codigo_barra)
        {
            string CS = System.Configuration.ConfigurationManager.ConnectionStrings["EasyGestionEmpresarial"].ConnectionString;
            // TOP (1) is enough because only the presence of a row matters. The barcode goes in as
            // the @codigo_barra parameter rather than being joined into the text.
            string query = "SELECT TOP (1) * FROM [EasygestionEmpresarial].[dbo].[tbl_articulos] art WITH(NOLOCK) INNER JOIN [EasygestionEmpresarial].dbo.tbl_articulos_codigosbarra cod WITH(NOLOCK) ON art.codigo=cod.codigo WHERE art.status IN ('G','V','D','I','R') AND cod.codigo_barra=@codigo_barra";
            bool existe = false;
            using (SqlConnection conexion = new SqlConnection(CS))
            {
                SqlCommand sqlCmd = new SqlCommand(query, conexion);
                sqlCmd.Parameters.AddWithValue("@codigo_barra", codigo_barra);
                try
                {
                    conexion.Open();
                    SqlDataReader reader = sqlCmd.ExecuteReader();
                    // HasRows is true as soon as the join yields one row, so the rows themselves
                    // are never read.
                    existe = reader.HasRows;
                    reader.Close();
                }
                catch (Exception)
                {

                }
            }
            return existe;
        }

        /// <summary>
        /// Returns true when a request in ppr.tbl_SolicitudArticulos with state RECHAZADO or CREADO
        /// already uses this barcode. Requests in any other state are not counted. Like
        /// VerificarExistenciaCodigoBarra, it returns false when the query throws.
        /// </summary>
        protected bool VerificarSolicitudCodigoBarra(string codigo_barra)
        {
            string CS = System.Configuration.ConfigurationManager.ConnectionStrings["EasyGestionEmpresarial"].ConnectionString;
            string query = "SELECT TOP(1) sa_codigoBarra FROM[EasygestionEmpresarial].[ppr].[tbl_SolicitudArticulos] WITH(NOLOCK) WHERE sa_estado IN ('RECHAZADO','CREADO') AND sa_codigoBarra = @codigo_barra";
            bool existe = false;
            using (SqlConnection conexion = new SqlConnection(CS))
            {
                SqlCommand sqlCmd = new SqlCommand(query, conexion);
                sqlCmd.Parameters.AddWithValue("@codigo_barra", codigo_barra);
                try
                {
                    conexion.Open();
                    SqlDataReader reader = sqlCmd.ExecuteReader();
                    existe = reader.HasRows;
                    reader.Close();
                }
                catch (Exception)
                {

                }
            }
            return existe;
        }

        /// <summary>
        /// Shows the upload buttons and download links for each document module, using the product
        /// type's configuration. It first turns the type label into a numeric id, then repeats the
        /// same block for modules 1, 2, 3, 5, 6, 7, 15, 18 and 19. Each block sets the button from
        /// ptp_estado, and sets the link the same way only when a document is stored for the fixed
        /// request value "000000" and that module.
        /// </summary>
        public void cargaDocumentos2()
        {
            // Valida clasificacion por tipo de producto
            string tipoProducto = lblTipoProductoSeleccionado.Text;
            int parametrizado = 0;
            // The label text must match a case exactly, accents and capitals included. For
            // example, "COSMÉTICOS" gives 2 and "ALIMENTOS MASCOTAS" gives 11. Any other text
            // leaves 0, and 0 is still sent to getParametrizadoById.
            switch (tipoProducto)
            {
                case "MEDICAMENTOS":
                    parametrizado = 1;
                    break;
                case "COSMÉTICOS":
                    parametrizado = 2;
                    break;
                case "ALIMENTOS":
                    parametrizado = 3;
                    break;
                case "DISPOSITIVOS MÉDICOS-REACTIVOS":
                    parametrizado = 4;
                    break;
                case "MEDICAMENTOS NATURALES":
                    parametrizado = 5;
                    break;
                case "MEDICAMENTOS HOMEOPÁTICOS":
                    parametrizado = 6;
                    break;
                case "BAZAR":
                    parametrizado = 7;
                    break;
                case "HIGIENE DOMÉSTICA":
                    parametrizado = 8;
                    break;
                case "ABSORBENTES DE HIGIENE PERSONAL":
                    parametrizado = 9;
                    break;
                case "MEDICAMENTOS CONTROLADOS":
                    parametrizado = 10;
                    break;
                case "ALIMENTOS MASCOTAS":
                    parametrizado = 11;
                    break;
            }

            #region certificado de registro sanitario
            tbl_ParametrizadoTipoProducto parametrizadoTP = new tbl_ParametrizadoTipoProducto();
            string getParametrizado = cl.getParametrizadoById(parametrizado, 1);
            // This compares with the four-character text "null", which is what comes back when no
            // configuration exists. In that case both the button and the link keep whatever
            // visibility they already had.
            if (getParametrizado != "null")
            {
                parametrizadoTP = JsonConvert.DeserializeObject<tbl_ParametrizadoTipoProducto>(getParametrizado);
                btnCargaRegistroSanitario.Visible = parametrizadoTP.ptp_estado;

                // The link reuses the ptp_estado just read. So it is shown only when a stored
                // document exists and the module is active. When no document exists, the link is
                // left as it was, not hidden.
                string getDocumentos = cl.getDocumentoBySolicitudAndModulo("000000", "1");
                if (getDocumentos != "null")
                {
                    lbDescargarRegistroSanitario.Visible = parametrizadoTP.ptp_estado;
                }
            }
            #endregion
            #region Notificacion sanitaria complementaria
            // parametrizadoTP is reused and overwritten by each block, so every block depends only
            // on its own lookup.
            getParametrizado = cl.getParametrizadoById(parametrizado, 2);
            if (getParametrizado != "null")
            {
                parametrizadoTP = JsonConvert.DeserializeObject<tbl_ParametrizadoTipoProducto>(getParametrizado);
                btnCargarNotificacionSB.Visible = parametrizadoTP.ptp_estado;
                string getDocumentos = cl.getDocumentoBySolicitudAndModulo("000000", "2");
                if (getDocumentos != "null")
                {
                    lbDescargarNotificacionSanitaria.Visible = parametrizadoTP.ptp_estado;
                }
            }


            #endregion
            #region Notificacion sanitaria obligatoria
            getParametrizado = cl.getParametrizadoById(parametrizado, 3);
            if (getParametrizado != "null")
            {
                parametrizadoTP = JsonConvert.DeserializeObject<tbl_ParametrizadoTipoProducto>(getParametrizado);
                btnCargarNotificacionSO.Visible = parametrizadoTP.ptp_estado;
                string getDocumentos = cl.getDocumentoBySolicitudAndModulo("000000", "3");
                if (getDocumentos != "null")
                {
                    lbDescargarNotSanitariaObl.Visible = parametrizadoTP.ptp_estado;
                }
            }
            #endregion

            #region Ficha de seguridad
            // Module 4 is not queried; the sequence goes straight from 3 to 5.
            getParametrizado = cl.getParametrizadoById(parametrizado, 5);
            if (getParametrizado != "null")
            {
                parametrizadoTP = JsonConvert.DeserializeObject<tbl_ParametrizadoTipoProducto>(getParametrizado);

                btnCargarHojaSeguridad.Visible = parametrizadoTP.ptp_estado;

                string getDocumentos = cl.getDocumentoBySolicitudAndModulo("000000", "5");
                if (getDocumentos != "null")
                {
                    lbDescargarHojaSeguridad.Visible = parametrizadoTP.ptp_estado;
                }
            }
            #endregion

            #region Notificar precios
            getParametrizado = cl.getParametrizadoById(parametrizado, 6);
            if (getParametrizado != "null")
            {
                parametrizadoTP = JsonConvert.DeserializeObject<tbl_ParametrizadoTipoProducto>(getParametrizado);
                btnCargarNotificacionPrecios.Visible = parametrizadoTP.ptp_estado;
                string getDocumentos = cl.getDocumentoBySolicitudAndModulo("000000", "6");
                if (getDocumentos != "null")
                {
                    lbDescargarNotificacionPrecios.Visible = parametrizadoTP.ptp_estado;
                }
            }
            #endregion
            #region Cargar licencia
            getParametrizado = cl.getParametrizadoById(parametrizado, 7);
            if (getParametrizado != "null")
            {
                parametrizadoTP = JsonConvert.DeserializeObject<tbl_ParametrizadoTipoProducto>(getParametrizado);
                btnCargarLicencia.Visible = parametrizadoTP.ptp_estado;
                string getDocumentos = cl.getDocumentoBySolicitudAndModulo("000000", "7");
                if (getDocumentos != "null")
                {
                    lbDescargarCargarLicencia.Visible = parametrizadoTP.ptp_estado;
                }
            }

            #endregion
            #region Carga de imagenes
            // Module 15 drives the image-upload button and its download link.
            getParametrizado = cl.getParametrizadoById(parametrizado, 15);
            if (getParametrizado != "null")
            {
                parametrizadoTP = JsonConvert.DeserializeObject<tbl_ParametrizadoTipoProducto>(getParametrizado);
                btnCargarImagenes.Visible = parametrizadoTP.ptp_estado;
                string getDocumentos = cl.getDocumentoBySolicitudAndModulo("000000", "15");
                if (getDocumentos != "null")
                {
                    lbDescargarCargaImagenes.Visible = parametrizadoTP.ptp_estado;
                }
            }
            #endregion
            #region Carga de controlados
            // Module 18 controls btnCargarProyeccion, not a button named after controlled
            // products.
            getParametrizado = cl.getParametrizadoById(parametrizado, 18);
            if (getParametrizado != "null")
            {
                parametrizadoTP = JsonConvert.DeserializeObject<tbl_ParametrizadoTipoProducto>(getParametrizado);
                btnCargarProyeccion.Visible = parametrizadoTP.ptp_estado;
                string getDocumentos = cl.getDocumentoBySolicitudAndModulo("000000", "18");
                if (getDocumentos != "null")
                {
                    lbDescargarCargaControlados.Visible = parametrizadoTP.ptp_estado;
                }
            }
            #endregion
            #region Carga de posibles controlados
            // Module 19 drives btnCargarCliControlados and lbDescargarPosiblesControlados.
            getParametrizado = cl.getParametrizadoById(parametrizado, 19);
            if (getParametrizado != "null")
            {
                parametrizadoTP = JsonConvert.DeserializeObject<tbl_ParametrizadoTipoProducto>(getParametrizado);
                btnCargarCliControlados.Visible = parametrizadoTP.ptp_estado;
                string getDocumentos = cl.getDocumentoBySolicitudAndModulo("000000", "19");
                if (getDocumentos != "null")
                {
                    lbDescargarPosiblesControlados.Visible = parametrizadoTP.ptp_estado;
                }
            }
            #endregion
        }

        /// <summary>
        /// Runs strSQL exactly as given, with no parameters, and returns a DataSet that holds one
        /// table per result set. Every caller in this page passes a fixed literal.
        /// </summary>
        public DataSet Consultar(String strSQL)
        {
            string connectionString = System.Configuration.ConfigurationManager.ConnectionStrings["EasyGestionEmpresarial"].ConnectionString;
            SqlConnection conn = new SqlConnection(connectionString);
            conn.Open();
            SqlCommand cmd = new SqlCommand(strSQL, conn);
            SqlDataAdapter da = new SqlDataAdapter(cmd);
            DataSet ds = new DataSet();
            da.Fill(ds);
            conn.Close();
            return ds;
        }


        /// <summary>
        /// Fills ddlPaisFabricante with up to 50 countries whose id_origen equals the selected
        /// origin. Only the values "2" to "7" rebind the list. For example, "4" runs the query with
        /// id_origen='4'. Any other value, such as "1" or a placeholder, leaves the earlier list
        /// and selection in place.
        /// </summary>
        protected void ddlPLFabricante_TextChanged(object sender, EventArgs e)
        {
            if (ddlPLFabricante.SelectedValue.Equals("2"))
            {
                ddlPaisFabricante.DataSource = Consultar("SELECT TOP (50) * FROM [EasygestionEmpresarial].[ppr].[tbl_pais_articulo] WITH (NOLOCK) WHERE id_origen='2';");
                // Each item's value is id_pais and its text is pais, so later code reading
                // SelectedValue gets the country id.
                ddlPaisFabricante.DataValueField = "id_pais";
                ddlPaisFabricante.DataTextField = "pais";
                ddlPaisFabricante.DataBind();
            }
            else
            {
                if (ddlPLFabricante.SelectedValue.Equals("3"))
                {
                    ddlPaisFabricante.DataSource = Consultar("SELECT TOP (50) * FROM [EasygestionEmpresarial].[ppr].[tbl_pais_articulo] WITH (NOLOCK) WHERE id_origen='3';");
                    ddlPaisFabricante.DataValueField = "id_pais";
                    ddlPaisFabricante.DataTextField = "pais";
                    ddlPaisFabricante.DataBind();
                }
                else
                {
                    if (ddlPLFabricante.SelectedValue.Equals("4"))
                    {
                        ddlPaisFabricante.DataSource = Consultar("SELECT TOP (50) * FROM [EasygestionEmpresarial].[ppr].[tbl_pais_articulo] WITH (NOLOCK) WHERE id_origen='4';");
                        ddlPaisFabricante.DataValueField = "id_pais";
                        ddlPaisFabricante.DataTextField = "pais";
                        ddlPaisFabricante.DataBind();
                    }
                    else
                    {
                        if (ddlPLFabricante.SelectedValue.Equals("5"))
                        {
                            ddlPaisFabricante.DataSource = Consultar("SELECT TOP (50) * FROM [EasygestionEmpresarial].[ppr].[tbl_pais_articulo] WITH (NOLOCK) WHERE id_origen='5';");
                            ddlPaisFabricante.DataValueField = "id_pais";
                            ddlPaisFabricante.DataTextField = "pais";
                            ddlPaisFabricante.DataBind();
                        }
                        else
                        {
                            if (ddlPLFabricante.SelectedValue.Equals("6"))
                            {
                                ddlPaisFabricante.DataSource = Consultar("SELECT TOP (50) * FROM [EasygestionEmpresarial].[ppr].[tbl_pais_articulo] WITH (NOLOCK) WHERE id_origen='6';");
                                ddlPaisFabricante.DataValueField = "id_pais";
                                ddlPaisFabricante.DataTextField = "pais";
                                ddlPaisFabricante.DataBind();
                            }
                            else
                            {
                                if (ddlPLFabricante.SelectedValue.Equals("7"))
                                {
                                    ddlPaisFabricante.DataSource = Consultar("SELECT TOP (50) * FROM [EasygestionEmpresarial].[ppr].[tbl_pais_articulo] WITH (NOLOCK) WHERE id_origen='7';");
                                    ddlPaisFabricante.DataValueField = "id_pais";
                                    ddlPaisFabricante.DataTextField = "pais";
                                    ddlPaisFabricante.DataBind();
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets up the page for the workflow stage named in Session["modulo"], which must be set
        /// before this is called. Each branch sets the breadcrumb link and label, decides which
        /// validators and inputs are disabled, and shows only the buttons that stage uses. A value
        /// matching no branch leaves the page as the markup built it.
        /// </summary>
        public void activarSegunModulo()
        {
            string valorM = Session["modulo"].ToString();

            // Inventory is read-only. Every validator helper and deshabilitarControles run, every
            // approval and save button is hidden, and the return link points back to the inventory
            // list.
            if (Session["modulo"].Equals("INVENTARIO"))
            {
                lkmodulo.HRef = "InventarioProductosPendientes.aspx";
                lblmodulo.Text = "INVENTARIO";
                TabPanel8.Visible = false;
                deshabilitarValidacionesCodificacion();
                deshabilitarValidacionesDescripcion();
                deshabilitarValidaciones();
                deshabilitarControles();
                btnAprobar.Visible = false;
                btnRechazar.Visible = false;
                btnDevolver.Visible = false;
                btnGuardar.Visible = false;
                btnGuardarCodificacionAprobar.Visible = false;
                btnAprobarCodificacion.Visible = false;
                btnDevolverCodificacion.Visible = false;
                btnCancelarReporte.Visible = false;
                btnCancelarReporte.Enabled = false;
                btnRegresar.Attributes.Add("href", "InventarioProductosPendientes.aspx");
            }
            else
            {
                // The committee stage turns off validators but leaves the data fields editable,
                // because deshabilitarControles is not called. btnGuardar is not hidden, while
                // btnVolver and the approve, reject and return buttons are.
                if (Session["modulo"].Equals("COMITE"))
                {
                    lkmodulo.HRef = "ComiteProductosPendientes.aspx";
                    lblmodulo.Text = "COMITÉ";
                    TabPanel8.Visible = false;
                    deshabilitarValidacionesCodificacion();
                    deshabilitarValidaciones();
                    btnAprobar.Visible = false;
                    btnRechazar.Visible = false;
                    btnDevolver.Visible = false;
                    btnVolver.Visible = false;
                    btnAprobarCodificacion.Visible = false;
                    btnDevolverCodificacion.Visible = false;
                    btnGuardarCodificacionAprobar.Visible = false;
                    btnCancelarReporte.Visible = false;
                    btnCancelarReporte.Enabled = false;
                    btnRegresar.Attributes.Add("href", "ComiteProductosPendientes.aspx");
                }
                else
                {
                    // The acquisition stage keeps btnAprobar, btnRechazar and btnDevolver visible.
                    // It hides save, back and the codification buttons.
                    if (Session["modulo"].Equals("ADQUISICION"))
                    {
                        lkmodulo.HRef = "AdquisicionesProductosPendientes.aspx";
                        lblmodulo.Text = "ADQUISICIÓN";
                        TabPanel8.Visible = false;
                        deshabilitarValidacionesCodificacion();
                        deshabilitarValidaciones();
                        btnVolver.Visible = false;
                        btnGuardar.Visible = false;
                        btnAprobarCodificacion.Visible = false;
                        btnDevolverCodificacion.Visible = false;
                        btnGuardarCodificacionAprobar.Visible = false;
                        btnCancelarReporte.Visible = false;
                        btnCancelarReporte.Enabled = false;
                        btnRegresar.Attributes.Add("href", "AdquisicionesProductosPendientes.aspx");
                    }
                    else
                    {
                        // This session value is shown as "CODIFICACIÓN". It loads the codification
                        // data, opens tab index 8 and shows btnGuardarCodificacionAprobar. Unlike
                        // the three branches above, it does not hide TabPanel8 and does not call
                        // deshabilitarValidacionesCodificacion, so the codification validators
                        // stay active.
                        if (Session["modulo"].Equals("DESCRIPCIÓN ARTÍCULO"))
                        {
                            lkmodulo.HRef = "CodificacionProductosPendientes.aspx";
                            lblmodulo.Text = "CODIFICACIÓN";
                            cargarDatosCodificacion();
                            TabContainer1.ActiveTabIndex = 8;
                            deshabilitarValidaciones();
                            btnAprobar.Visible = false;
                            btnRechazar.Visible = false;
                            btnDevolver.Visible = false;
                            btnVolver.Visible = false;
                            btnGuardar.Visible = false;
                            btnGuardarCodificacionAprobar.Visible = true;
                            btnCancelarReporte.Visible = false;
                            btnCancelarReporte.Enabled = false;
                            btnRegresar.Attributes.Add("href", "CodificacionProductosPendientes.aspx");
                        }
                        else
                        {
                            // The report view disables both the codification and the general
                            // inputs and shows only btnCancelarReporte. btnRegresar is hidden but
                            // still gets its href, and btnVolver is also pointed at Reportes.aspx.
                            if (Session["modulo"].Equals("REPORTE"))
                            {
                                lkmodulo.HRef = "Reportes.aspx";
                                lblmodulo.Text = "REPORTE";
                                TabContainer1.ActiveTabIndex = 1;
                                deshabilitarValidacionesCodificacion();
                                deshabilitarControlesCodificacion();
                                deshabilitarValidacionesDescripcion();
                                deshabilitarValidaciones();
                                deshabilitarControles();
                                btnAprobar.Visible = false;
                                btnGuardarEnviarClick.Visible = false;
                                btnRechazar.Visible = false;
                                btnRegresar.Visible = false;
                                btnDevolver.Visible = false;
                                btnGuardar.Visible = false;
                                btnAprobarCodificacion.Visible = false;
                                btnDevolverCodificacion.Visible = false;
                                btnGuardarCodificacionAprobar.Visible = false;
                                btnCancelarReporte.Visible = true;
                                btnRegresar.Attributes.Add("href", "Reportes.aspx");
                                btnVolver.Attributes.Add("href", "Reportes.aspx");

                                // Session["Solicitud"] must hold a tbl_SolicitudArticulos. The
                                // article-code labels are shown only once the request has a
                                // non-empty sa_codigoCodificacion.
                                tbl_SolicitudArticulos Solicitud = (tbl_SolicitudArticulos)Session["Solicitud"];
                                if (!String.IsNullOrEmpty(Solicitud.sa_codigoCodificacion))
                                {
                                    lblArticuloCodigoL.Visible = true;
                                    lblArticuloCodigo.Visible = true;
                                }

                            }
                            else
                            {
                                // Unlike the other branches, this one sets no breadcrumb link and
                                // no btnRegresar href. It loads the codification data and exposes
                                // btnGuardarEnviarClick.
                                if (Session["modulo"].Equals("CODIFICACION_GUARDAR"))
                                {
                                    lblmodulo.Text = "CODIFICACION_GUARDAR";
                                    cargarDatosCodificacion();


                                    btnAprobar.Visible = false;
                                    btnRechazar.Visible = false;
                                    btnDevolver.Visible = false;
                                    btnVolver.Visible = false;
                                    btnGuardar.Visible = false;
                                    btnCancelarReporte.Visible = false;
                                    btnCancelarReporte.Enabled = false;
                                    btnGuardarEnviarClick.Visible = true;


                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Disables the rf* controls paired with the codification inputs, for example family,
        /// packaging, quantity and distribution factor. Those paired with vía de administración,
        /// descripción MSP and CumRS are handled only in deshabilitarControlesCodificacion.
        /// </summary>
        public void deshabilitarValidacionesCodificacion()
        {
            
            rfddlFamilia.Enabled = false;
            rfddlEmpaque.Enabled = false;
            rftxtCantidad.Enabled = false;
            rfddlTipo.Enabled = false;
            rfddlConsumidor.Enabled = false;
            rfddlDeducible.Enabled = false;
            rfrbVadecum.Enabled = false;
            rfrbVirtual.Enabled = false;
            rfrbServicio.Enabled = false;
            rfddlVentaPos.Enabled = false;
            rfddlfactorDistribucion.Enabled = false;
            rftxtcantidadVentaPos.Enabled = false;
            rftxtcantidadFactorDistribucion.Enabled = false;
        }

        /// <summary>
        /// Touches only rfddlFamilia; the other codification counterparts keep their state.
        /// </summary>
        public void deshabilitarValidacionesMedicinas()
        {
            rfddlFamilia.Enabled = false;
        }
        /// <summary>
        /// Locks every codification input and hides btnAsignar. It also disables three rf* controls
        /// that deshabilitarValidacionesCodificacion leaves alone. Only the REPORTE branch of
        /// activarSegunModulo calls it.
        /// </summary>
        public void deshabilitarControlesCodificacion()
        {
            ddlFamilia.Enabled = false;
            txtModelo.Enabled = false;
            ddlEmpaque.Enabled = false;
            txtCantidad.Enabled = false;
            ddlTipo.Enabled = false;
            ddlConsumidor.Enabled = false;
            ddlDeducible.Enabled = false;
            ddlviaAdministracion.Enabled = false;
            txtCodigoATC.Enabled = false;
            txtdescripcionMSP.Enabled = false;
            txtCumRS.Enabled = false;
            txtAutorizacion.Enabled = false;
            txtFechaDistribucion.Enabled = false;
            rbVadecum.Enabled = false;
            rbVirtual.Enabled = false;
            rbServicio.Enabled = false;
            ddlVentaPos.Enabled = false;
            ddlfactorDistribucion.Enabled = false;
            txtcantidadVentaPos.Enabled = false;
            txtcantidadFactorDistribucion.Enabled = false;
            rfddlviaAdministracion.Enabled = false;
            rftxtdescripcionMSP.Enabled = false;
            rftxtCumRS.Enabled = false;
            btnAsignar.Visible = false;
        }
        public void deshabilitarValidacionesDescripcion()
        {
        }
        public void deshabilitarValidaciones()
        {
        }
        /// <summary>
        /// Makes the request's data tabs read-only. It disables their inputs, hides the per-row
        /// delete buttons and the upload controls, and hides approve, return and reject.
        /// </summary>
        public void deshabilitarControles()
        {
            ddlProducto.Enabled = false;

            ddlComprador.Enabled = false;

            rbCargaIndividualOMasiva.Enabled = false;

            ddlLFabricante.Enabled = false;

            ddlPLFabricante.Enabled = false;

            txtNombre.Enabled = false;

            txtPresentacion.Enabled = false;

            ddlCondiciones.Enabled = false;

            txtMarca.Enabled = false;

            txtCB13.Enabled = false;

            ddlMasterP.Enabled = false;

            txtMasterP.Enabled = false;

            txtCB14.Enabled = false;

            lbTipoMedicina.Enabled = false;

            ddlRegimenPrecio.Enabled = false;

            rbCadenaFrio.Enabled = false;

            rbTemperaturaA.Enabled = false;

            ddlCTipoMedicina.Enabled = false;

            ddlCat1.Enabled = false;

            txtmin.Enabled = false;

            txtmax.Enabled = false;

            txtPrincipio.Enabled = false;

            ddlCat2.Enabled = false;

            ddlFFarmaceutica.Enabled = false;

            ddlCat3.Enabled = false;

            ddlConcentracion.Enabled = false;

            ddlCat4.Enabled = false;

            ddlCat5.Enabled = false;

            txtIndicaciones.Enabled = false;

            txtPosologia.Enabled = false;

            txtContraInd.Enabled = false;

            txtrecomenda.Enabled = false;

            txtProdSimilar.Enabled = false;

            txtpeso.Enabled = false;

            txtTiempoVida.Enabled = false;

            txtAlto.Enabled = false;

            txtAncho.Enabled = false;

            txtProfundidad.Enabled = false;

            rbIva.Enabled = false;

            rbIce.Enabled = false;

            rbVerde.Enabled = false;

            rbDescuento.Enabled = false;

            txtDescuentoProdNuevo.Enabled = false;

            txtDescuentoCompra.Enabled = false;

            txtBonificacionCompra.Enabled = false;

            txtBDCantidad.Enabled = false;

            txtBDBonificacion.Enabled = false;

            txtcosto.Enabled = false;

            txtdevCad.Enabled = false;

            txtpvf.Enabled = false;

            txtpvp.Enabled = false;

            // Only rows that already exist are changed, so gvDocumentosSolicitud must be bound
            // before this runs. Every row's template is expected to contain a control with ID
            // btnEliminar.
            foreach (GridViewRow row in gvDocumentosSolicitud.Rows)
            {
                ImageButton btnEliminar = (ImageButton)row.FindControl("btnEliminar");
                btnEliminar.Visible = false;
            }
            btUpload.Visible = false;

            btnGuardarImagen.Visible = false;

            rbNuevo.Enabled = false;

            rbReactivacion.Enabled = false;

            txtCodigo.Enabled = false;

            ddlDivision.Enabled = false;

            ddlAdquisicion.Enabled = false;

            rbVenta.Enabled = false;

            // lbRestricciones is disabled through the HTML disabled attribute rather than through
            // Enabled.
            lbRestricciones.Attributes.Add("disabled", "");

            btnAprobar.Visible = false;
            btnDevolver.Visible = false;
            btnRechazar.Visible = false;

            rbReemplazoHerencia.Enabled = false;
            txtCodigoReemplazo.Enabled = false;
        }


        /// <summary>
        /// Refreshes the icons of the buttons that cargarBotonesImagenes placed in each row's
        /// PlaceHolder1, finding them by the type id in cell 0. A row gets the attached-PDF icon
        /// when a .pdf document of stage CREACION exists for that type. A row whose description
        /// ends in "imagenes" or "imágenes" then gets the image icon. Rows with no document are not
        /// set back to pdf.png.
        /// </summary>
        public void actualizarIconosBotonesImagenes()
        {

            foreach (GridViewRow row in gvDocumentos.Rows)
            {
                ImageButton btn = new ImageButton();
                btn = row.FindControl("PlaceHolder1").FindControl(row.Cells[0].Text) as ImageButton;

                //buscar imagenes
                string resultado = cl.getDocumentosSolicitudes(lblNrosolicitud.Text, ".pdf", "CREACION");
                List<tbl_DocumentosSolicitudArticulos> documentos = JsonConvert.DeserializeObject<List<tbl_DocumentosSolicitudArticulos>>(resultado);
                // FindLast takes the most recent matching upload when a type has several. Cell 0
                // must hold an integer type id for Convert.ToInt32.
                tbl_DocumentosSolicitudArticulos imagenPDF = documentos.FindLast(x => x.dsa_idtipodocumento == Convert.ToInt32(row.Cells[0].Text));

                if (imagenPDF != null)
                    btn.ImageUrl = "images/pdfadjunto.png";


                // Grid cell text can carry HTML entities, so it is decoded before comparing. For
                // example, "5. Carga de Im&#225;genes" becomes "5. carga de imágenes", whose last
                // 8 characters are "imágenes". The decoded text must be at least 8 characters long
                // for Substring.
                string ext = HttpUtility.HtmlDecode(row.Cells[1].Text).ToLower();
                if (ext.Substring(ext.Length - 8, 8).Equals("imagenes") || ext.ToLower().Substring(ext.Length - 8, 8).Equals("imágenes"))
                {

                    ImageButton btn2 = gvDocumentos.Rows[row.RowIndex].FindControl(row.Cells[0].Text) as ImageButton;
                    btn2.ImageUrl = "images/image.png";
                }
            }
        }

        /// <summary>
        /// Adds one ImageButton to each row's PlaceHolder1. The button's ID and CommandName are the
        /// type id from cell 0, and its CommandArgument is the description from cell 1. Because the
        /// buttons are created in code, they exist only in the requests where this method runs.
        /// </summary>
        public void cargarBotonesImagenes()
        {
            foreach (GridViewRow row in gvDocumentos.Rows)
            {
                ImageButton btn = new ImageButton();
                btn.ImageUrl = "images/pdf.png";
                btn.Width = Unit.Pixel(30);
                btn.Height = Unit.Pixel(30);
                btn.OnClientClick = "activarLoader()";
                btn.CommandName = row.Cells[0].Text;
                btn.CommandArgument = row.Cells[1].Text.ToString();
                btn.ID = row.Cells[0].Text;
                btn.Visible = true;
                btn.OnClientClick = "activarLoader()";
                // Each row template must contain a PlaceHolder with ID PlaceHolder1, or the
                // Controls.Add call has nothing to add to.
                PlaceHolder ph = row.FindControl("PlaceHolder1") as PlaceHolder;
                ph.Controls.Add(btn);


                //buscar imagenes
                string resultado = cl.getDocumentosSolicitudes(lblNrosolicitud.Text, ".pdf", "CREACION");
                List<tbl_DocumentosSolicitudArticulos> documentos = JsonConvert.DeserializeObject<List<tbl_DocumentosSolicitudArticulos>>(resultado);
                tbl_DocumentosSolicitudArticulos imagenPDF = documentos.FindLast(x => x.dsa_idtipodocumento == Convert.ToInt32(row.Cells[0].Text));
                // The icon is chosen per row: pdfadjunto.png when a CREACION .pdf of this type
                // exists, otherwise pdf.png.
                if (imagenPDF != null)
                    btn.ImageUrl = "images/pdfadjunto.png";
                else
                    btn.ImageUrl = "images/pdf.png";

                string ext = HttpUtility.HtmlDecode(row.Cells[1].Text).ToLower();
                // This check runs after the PDF check, so for image-type rows the image icon wins
                // even when a PDF is attached.
                if (ext.Substring(ext.Length - 8, 8).Equals("imagenes") || ext.Substring(ext.Length - 8, 8).Equals("imágenes"))
                {


                    // The ID lookup returns the button just added to this row, so btn2 is the same
                    // control as btn.
                    ImageButton btn2 = gvDocumentos.Rows[row.RowIndex].FindControl(row.Cells[0].Text) as ImageButton;
                    btn2.ImageUrl = "images/image.png";
                }
            }

        }

        /// <summary>
        /// Rebinds ATC levels 2 to 5 one after another. Each level's lookup key is the first
        /// space-separated word of its parent's current selection followed by "%". For example, a
        /// level-1 item "A TRACTO ALIMENTARIO" queries level 2 with "A%". Each level then reads its
        /// parent's selection as it stands after the previous step.
        /// </summary>
        public void cargarClasificaiones()
        {
            string resultado = cl.getClasificacionAtcByTipoYAbreviatura("2", ddlCat1.SelectedItem.Text.Split(' ')[0] + "%");
            List<tbl_ClasificacionAtc> clasificacionAtc = JsonConvert.DeserializeObject<List<tbl_ClasificacionAtc>>(resultado);
            ddlCat2.DataSource = clasificacionAtc;
            tbl_ClasificacionAtc itemNuevo = new tbl_ClasificacionAtc();
            itemNuevo.ca_descripcion = "--Seleccione--";
            itemNuevo.ca_id = -1;
            // The placeholder with id -1 is added after DataSource is assigned but before
            // DataBind, so it still appears, as the last item.
            clasificacionAtc.Add(itemNuevo);
            ddlCat2.DataValueField = "ca_id";
            ddlCat2.DataTextField = "ca_descripcion";
            ddlCat2.DataBind();
            // Selects the last entry, which is the -1 placeholder. The next level reads this
            // selection.
            ddlCat2.SelectedValue = clasificacionAtc[clasificacionAtc.Count - 1].ca_id.ToString();
            ddlCat2.Enabled = true;


            resultado = cl.getClasificacionAtcByTipoYAbreviatura("3", ddlCat2.SelectedItem.Text.Split(' ')[0] + "%");
            clasificacionAtc = JsonConvert.DeserializeObject<List<tbl_ClasificacionAtc>>(resultado);
            ddlCat3.DataSource = clasificacionAtc;
            itemNuevo = new tbl_ClasificacionAtc();
            itemNuevo.ca_descripcion = "--Seleccione--";
            itemNuevo.ca_id = -1;
            clasificacionAtc.Add(itemNuevo);
            ddlCat3.DataValueField = "ca_id";
            ddlCat3.DataTextField = "ca_descripcion";
            ddlCat3.DataBind();
            ddlCat3.SelectedValue = clasificacionAtc[clasificacionAtc.Count - 1].ca_id.ToString();
            ddlCat3.Enabled = true;

            resultado = cl.getClasificacionAtcByTipoYAbreviatura("4", ddlCat3.SelectedItem.Text.Split(' ')[0] + "%");
            clasificacionAtc = JsonConvert.DeserializeObject<List<tbl_ClasificacionAtc>>(resultado);
            ddlCat4.DataSource = clasificacionAtc;
            itemNuevo = new tbl_ClasificacionAtc();
            itemNuevo.ca_descripcion = "--Seleccione--";
            itemNuevo.ca_id = -1;
            clasificacionAtc.Add(itemNuevo);
            ddlCat4.DataValueField = "ca_id";
            ddlCat4.DataTextField = "ca_descripcion";
            ddlCat4.DataBind();
            ddlCat4.SelectedValue = clasificacionAtc[clasificacionAtc.Count - 1].ca_id.ToString();
            ddlCat4.Enabled = true;

            resultado = cl.getClasificacionAtcByTipoYAbreviatura("5", ddlCat4.SelectedItem.Text.Split(' ')[0] + "%");
            clasificacionAtc = JsonConvert.DeserializeObject<List<tbl_ClasificacionAtc>>(resultado);
            ddlCat5.DataSource = clasificacionAtc;
            itemNuevo = new tbl_ClasificacionAtc();
            itemNuevo.ca_descripcion = "--Seleccione--";
            itemNuevo.ca_id = -1;
            clasificacionAtc.Add(itemNuevo);
            ddlCat5.DataValueField = "ca_id";
            ddlCat5.DataTextField = "ca_descripcion";
            ddlCat5.DataBind();
            ddlCat5.SelectedValue = clasificacionAtc[clasificacionAtc.Count - 1].ca_id.ToString();
            ddlCat5.Enabled = true;

        }


        /// <summary>
        /// Binds gvDocumentos to the documents ("D") set up for the selected product type, builds
        /// their upload buttons and numbers the rows, as FormularioProducto does.
        /// </summary>
        public void activarDocumentosPorParametrizado()
        {
            gvDocumentos.DataSource = buscarParametrizado(Convert.ToInt32(ddlProducto.SelectedValue), "D");
            gvDocumentos.DataBind();
            cargarBotonesImagenes();
            // Numbering runs after cargarBotonesImagenes, so each button's CommandArgument keeps
            // the unnumbered description. For example, "Registro sanitario" is displayed as "1.
            // Registro sanitario".
            int numero = 1;
            foreach (GridViewRow row in gvDocumentos.Rows)
                row.Cells[1].Text = numero++ + ". " + row.Cells[1].Text;
        }

        /// <summary>
        /// Active document types set up for the product type whose td_tipo is tipoParametrizado
        /// ("P" screens, "D" documents).
        /// </summary>
        public List<tbl_TipoDocumento> buscarParametrizado(int idTipoProducto, string tipoParametrizado)
        {
            // Makes one BuscarDocumentos call for each active configuration entry. Inactive
            // entries are dropped before the loop. Results follow the order of the configuration
            // list.
            List<tbl_ParametrizadoTipoProducto> parametrizados = JsonConvert.DeserializeObject<List<tbl_ParametrizadoTipoProducto>>(cl.getParametrizado(idTipoProducto));
            List<tbl_TipoDocumento> documentos = new List<tbl_TipoDocumento>();
            foreach (tbl_ParametrizadoTipoProducto item in parametrizados.FindAll(x => x.ptp_estado))
            {
                List<tbl_TipoDocumento> tipoDoc = JsonConvert.DeserializeObject<List<tbl_TipoDocumento>>(cl.BuscarDocumentos(item.ptp_id_documento.ToString(), false));
                // Only the first returned type is checked. Entries with no type, or with a td_tipo
                // other than the requested one, are skipped, so "P" screens never reach the
                // document grid.
                if (tipoDoc != null && tipoDoc.Count > 0 && tipoDoc[0].td_tipo.Equals(tipoParametrizado))
                    documentos.Add(tipoDoc[0]);
            }
            return documentos;
        }

        /// <summary>
        /// Disables the data tabs; aplicarParametrizadoPantallas enables those set up.
        /// </summary>
        public void desactivarTodasPantallas()
        {
            TabPanel1.Enabled = false;
            TabPanel2.Enabled = false;
            TabPanel3.Enabled = false;
            TabPanel4.Enabled = false;
            TabPanel5.Enabled = false;
        }

        /// <summary>
        /// Enables the tabs whose screen ("P") is set up for the product type, by description.
        /// </summary>
        public void aplicarParametrizadoPantallas(int idTipoProducto)
        {
            // The disabling must run before the loop. Calling desactivarTodasPantallas afterwards
            // would undo every tab just enabled.
            List<tbl_TipoDocumento> activos = buscarParametrizado(idTipoProducto, "P");
            desactivarTodasPantallas();
            foreach (tbl_TipoDocumento item in activos)
            {
                // Descriptions must match exactly, accents included. A tab with no matching screen
                // entry stays disabled, and a description that matches no tab is ignored.
                if (item.td_descripcion.Equals("DESCRIPCIÓN ARTÍCULO"))
                    TabPanel1.Enabled = true;
                if (item.td_descripcion.Equals("MEDICINA"))
                    TabPanel2.Enabled = true;
                if (item.td_descripcion.Equals("OTROS"))
                    TabPanel3.Enabled = true;
                if (item.td_descripcion.Equals("DESCRIPCIONES COMERCIALES"))
                    TabPanel4.Enabled = true;
                if (item.td_descripcion.Equals("CARGA ARCHIVOS"))
                    TabPanel5.Enabled = true;
            }
        }
    }
}
