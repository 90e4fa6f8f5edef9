/*
 * Builds the product's display name on the product form and applies the per-product-type settings
 * that decide which tabs, modal fields and documents apply. Four change handlers share one rebuild
 * routine. Each reads brand, pharmaceutical form, stored concentrations, model, presentation and
 * family, then writes the same text to txtNombre and lblarticulo. aplicarParametrizadoPantallas
 * enables TabPanel2 only when an active document is described as "MEDICINA", and that flag decides
 * whether the handlers add form and concentrations. The modal methods switch section visibility
 * and open or close the dialog through a startup script, and validarGuardarEnviar checks the
 * required uploads for the request number in lblNrosolicitud.
 */
using Entidades;
using Entidades.BaseProveedores;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SitioPortalProveedoresAdmin.wcfProveedor;
namespace SitioPortalProveedoresAdmin
{
    public partial class FormularioProducto : System.Web.UI.Page
    {
        // Metodo de controles Select
        protected void ddlFFarmaceutica_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The query-string id is only compared with "-1". With "-1" the concentration lookup
            // is skipped, and while TabPanel2 is enabled txtNombre keeps its current text.
            var idSolicitud = Request.QueryString["id"];
            // The free-text box is shown by the option value "-2", but the name below tests the
            // option's text "--Otros--". Typed text only appears in the name when the selected
            // entry has that text.
            if (ddlFFarmaceutica.SelectedValue.Equals("-2"))
            {
                txtOtraFormaFarmaceutica.Visible = true;

            }
            else
            {
                txtOtraFormaFarmaceutica.Visible = false;
            }
            // Cambiar el nombre, cuando se seleccione otros o no
            string otraFormaFarmaceutica;
            // Chooses the form wording for the name: the typed text when "--Otros--" is selected,
            // otherwise the selected option's own text, e.g. "Tableta".
            string ddlSeleccionaFormFarm = ddlFFarmaceutica.SelectedItem.ToString();
            if (ddlSeleccionaFormFarm.Equals("--Otros--"))
            {
                otraFormaFarmaceutica = txtOtraFormaFarmaceutica.Text;
            }
            else
            {
                otraFormaFarmaceutica = ddlFFarmaceutica.SelectedItem.ToString();
            }
            // tipoMedicina holds the selected value of lbTipoMedicina. In the concentration branch
            // only the value "8" allows the family to be put in front.
            string tipoMedicina = lbTipoMedicina.SelectedValue.ToString();
            // aplicarParametrizadoPantallas enables TabPanel2 when an active document is described
            // as "MEDICINA". Only then do form and concentrations go into the name.
            if (TabPanel2.Enabled.Equals(true))
            {
                // When the id is "-1" nothing is loaded and the name is not rebuilt in this
                // branch.
                if (idSolicitud != "-1")
                {
                    // Concentrations are looked up by the request number in lblNrosolicitud, not
                    // by the query-string id, and the lookup runs again each time this handler
                    // reaches this point.
                    List<tbl_OtraConcentracion> lstConcentracion = cl.loadOtraConcentracion(lblNrosolicitud.Text).ToList();
                    int concentracionLista = lstConcentracion.Count();
                    // An empty list leaves txtNombre and lblarticulo unchanged. It also keeps
                    // First() from throwing on an empty sequence.
                    if (concentracionLista != 0)
                    {
                        // With a single entry, First and Last return the same item, so the two
                        // strings compare equal and the name carries that one value.
                        tbl_OtraConcentracion concetracionPrimera = lstConcentracion.First();
                        tbl_OtraConcentracion concetracionSegunda = lstConcentracion.Last();
                        string stringConcentraciones;
                        string primeraConcentracion = concetracionPrimera.sa_concentracion;
                        string segundaConcentracion = concetracionSegunda.sa_concentracion;
                        int listLength = lstConcentracion.Count();

                        // Three or more concentrations are left out of the name entirely. The
                        // empty string still keeps the spaces around it, e.g. "Marca Tableta
                        // Modelo Caja" with two spaces.
                        if (listLength >= 3)
                        {
                            stringConcentraciones = "";
                        }
                        else
                        {
                            // Two entries with the same text, e.g. "10mg" and "10mg", collapse to
                            // "10mg".
                            if (primeraConcentracion.Equals(segundaConcentracion))
                            {
                                stringConcentraciones = primeraConcentracion;
                            }
                            else
                            {

                                // Two different entries are joined with a slash, e.g. "500mg" and
                                // "5ml" give "500mg/5ml".
                                stringConcentraciones = primeraConcentracion + "/" + segundaConcentracion;
                            }
                        }

                        // Validar si es MEDICINA para armar nombre solo con el texto
                        if (!tipoMedicina.Equals("8"))
                        {
                            // The order is brand, form, concentrations, model, presentation, each
                            // separated by one space even when a part is empty. lblarticulo always
                            // mirrors the result.
                            txtNombre.Text = txtMarca.Text + " " + otraFormaFarmaceutica + " " + stringConcentraciones + " " + txtModelo.Text + " " + txtPresentacion.Text;
                            lblarticulo.Text = txtNombre.Text;
                        }
                        else
                        {
                            // Validar si no es MEDICINA va incluir en el nombre la familia
                            if (ddlFamilia.SelectedItem.ToString().Equals("--Seleccione--"))
                            {
                                txtNombre.Text = txtMarca.Text + " " + otraFormaFarmaceutica + " " + stringConcentraciones + " " + txtModelo.Text + " " + txtPresentacion.Text;
                                lblarticulo.Text = txtNombre.Text;
                            }
                            else
                            {
                                // Here the family text comes first, ahead of the brand, e.g.
                                // "Analgésico Marca Tableta 500mg Modelo Caja".
                                txtNombre.Text = ddlFamilia.SelectedItem.ToString() + " " + txtMarca.Text + " " + otraFormaFarmaceutica + " " + stringConcentraciones + " " + txtModelo.Text + " " + txtPresentacion.Text;
                                lblarticulo.Text = txtNombre.Text;
                            }

                        }
                    }
                }
            }
            else
            {
                // Without TabPanel2, form and concentrations are left out. A family other than
                // "--Seleccione--" goes after the brand, not before it as in the branch above.
                if (ddlFamilia.SelectedItem.ToString().Equals("--Seleccione--"))
                {
                    txtNombre.Text = txtMarca.Text + " " + txtModelo.Text + " " + txtPresentacion.Text;
                    lblarticulo.Text = txtNombre.Text;
                }
                else
                {
                    // Validar si no es MEDICINA va incluir en el nombre la familia

                    txtNombre.Text = txtMarca.Text + " " + ddlFamilia.SelectedItem.ToString() + " " + txtModelo.Text + " " + txtPresentacion.Text;
                    lblarticulo.Text = txtNombre.Text;
                }
            }

        }
        /// <summary>
        /// Rebuilds the name exactly as the form handler does. The concentration text in the name
        /// comes from the stored list loaded below, not from the option picked in ddlConcentracion.
        /// </summary>
        protected void ddlConcentracion_SelectedIndexChanged(object sender, EventArgs e)
        {
            var idSolicitud = Request.QueryString["id"];
            // Option value "-2" shows txtOtraConcentracion for typed input, and any other choice
            // hides it.
            if (ddlConcentracion.SelectedValue.Equals("-2"))
            {
                txtOtraConcentracion.Visible = true;
            }
            else
            {
                txtOtraConcentracion.Visible = false;
            }
            string tipoMedicina = lbTipoMedicina.SelectedValue.ToString();
            string otraFormaFarmaceutica;
            string ddlSeleccionaFormFarm = ddlFFarmaceutica.SelectedItem.ToString();
            if (ddlSeleccionaFormFarm.Equals("--Otros--"))
            {
                otraFormaFarmaceutica = txtOtraFormaFarmaceutica.Text;
            }
            else
            {
                otraFormaFarmaceutica = ddlFFarmaceutica.SelectedItem.ToString();
            }
            // The gate and string assembly below match ddlFFarmaceutica_SelectedIndexChanged. A
            // change to the name format has to be repeated in all four handlers to keep them
            // producing the same text.
            if (TabPanel2.Enabled.Equals(true))
            {
                if (idSolicitud != "-1")
                {
                    List<tbl_OtraConcentracion> lstConcentracion = cl.loadOtraConcentracion(lblNrosolicitud.Text).ToList();
                    int concentracionLista = lstConcentracion.Count();
                    if (concentracionLista != 0)
                    {
                        tbl_OtraConcentracion concetracionPrimera = lstConcentracion.First();
                        tbl_OtraConcentracion concetracionSegunda = lstConcentracion.Last();
                        string stringConcentraciones;
                        string primeraConcentracion = concetracionPrimera.sa_concentracion;
                        string segundaConcentracion = concetracionSegunda.sa_concentracion;
                        int listLength = lstConcentracion.Count();

                        // As in the form handler, three or more stored entries produce no
                        // concentration text.
                        if (listLength >= 3)
                        {
                            stringConcentraciones = "";
                        }
                        else
                        {
                            if (primeraConcentracion.Equals(segundaConcentracion))
                            {
                                stringConcentraciones = primeraConcentracion;
                            }
                            else
                            {

                                stringConcentraciones = primeraConcentracion + "/" + segundaConcentracion;
                            }
                        }

                        // Validar si es MEDICINA para armar nombre solo con el texto
                        if (!tipoMedicina.Equals("8"))
                        {
                            txtNombre.Text = txtMarca.Text + " " + otraFormaFarmaceutica + " " + stringConcentraciones + " " + txtModelo.Text + " " + txtPresentacion.Text;
                            lblarticulo.Text = txtNombre.Text;
                        }
                        else
                        {
                            // Validar si no es MEDICINA va incluir en el nombre la familia
                            if (ddlFamilia.SelectedItem.ToString().Equals("--Seleccione--"))
                            {
                                txtNombre.Text = txtMarca.Text + " " + otraFormaFarmaceutica + " " + stringConcentraciones + " " + txtModelo.Text + " " + txtPresentacion.Text;
                                lblarticulo.Text = txtNombre.Text;
                            }
                            else
                            {
                                txtNombre.Text = ddlFamilia.SelectedItem.ToString() + " " + txtMarca.Text + " " + otraFormaFarmaceutica + " " + stringConcentraciones + " " + txtModelo.Text + " " + txtPresentacion.Text;
                                lblarticulo.Text = txtNombre.Text;
                            }

                        }
                    }
                }
            }
            else
            {
                if (ddlFamilia.SelectedItem.ToString().Equals("--Seleccione--"))
                {
                    txtNombre.Text = txtMarca.Text + " " + txtModelo.Text + " " + txtPresentacion.Text;
                    lblarticulo.Text = txtNombre.Text;
                }
                else
                {
                    // Validar si no es MEDICINA va incluir en el nombre la familia
                    txtNombre.Text = txtMarca.Text + " " + ddlFamilia.SelectedItem.ToString() + " " + txtModelo.Text + " " + txtPresentacion.Text;
                    lblarticulo.Text = txtNombre.Text;
                }
            }

        }
        // Metodo de controles TextChanged
        protected void txtPresentacion_TextChanged(object sender, EventArgs e)
        {
            // Runs on presentation edits. txtPresentacion.Text is the last part in every variant
            // of the name, so it always ends txtNombre.
            var idSolicitud = Request.QueryString["id"];
            if (ddlFFarmaceutica.SelectedValue.Equals("-2"))
            {
                txtOtraFormaFarmaceutica.Visible = true;

            }
            else
            {
                txtOtraFormaFarmaceutica.Visible = false;
            }
            // Cambiar el nombre, cuando se seleccione otros o no
            string otraFormaFarmaceutica;
            string ddlSeleccionaFormFarm = ddlFFarmaceutica.SelectedItem.ToString();
            if (ddlSeleccionaFormFarm.Equals("--Otros--"))
            {
                otraFormaFarmaceutica = txtOtraFormaFarmaceutica.Text;
            }
            else
            {
                otraFormaFarmaceutica = ddlFFarmaceutica.SelectedItem.ToString();
            }
            string tipoMedicina = lbTipoMedicina.SelectedValue.ToString();
            // The gate is the same as in the other handlers: TabPanel2 enabled, id not "-1" and at
            // least one stored concentration.
            if (TabPanel2.Enabled.Equals(true))
            {
                if (idSolicitud != "-1")
                {
                    List<tbl_OtraConcentracion> lstConcentracion = cl.loadOtraConcentracion(lblNrosolicitud.Text).ToList();
                    int concentracionLista = lstConcentracion.Count();
                    if (concentracionLista != 0)
                    {
                        tbl_OtraConcentracion concetracionPrimera = lstConcentracion.First();
                        tbl_OtraConcentracion concetracionSegunda = lstConcentracion.Last();
                        string stringConcentraciones;
                        string primeraConcentracion = concetracionPrimera.sa_concentracion;
                        string segundaConcentracion = concetracionSegunda.sa_concentracion;
                        int listLength = lstConcentracion.Count();

                        if (listLength >= 3)
                        {
                            stringConcentraciones = "";
                        }
                        else
                        {
                            if (primeraConcentracion.Equals(segundaConcentracion))
                            {
                                stringConcentraciones = primeraConcentracion;
                            }
                            else
                            {

                                stringConcentraciones = primeraConcentracion + "/" + segundaConcentracion;
                            }
                        }

                        // Validar si es MEDICINA para armar nombre solo con el texto
                        if (!tipoMedicina.Equals("8"))
                        {
                            txtNombre.Text = txtMarca.Text + " " + otraFormaFarmaceutica + " " + stringConcentraciones + " " + txtModelo.Text + " " + txtPresentacion.Text;
                            lblarticulo.Text = txtNombre.Text;
                        }
                        else
                        {
                            // Validar si no es MEDICINA va incluir en el nombre la familia
                            if (ddlFamilia.SelectedItem.ToString().Equals("--Seleccione--"))
                            {
                                txtNombre.Text = txtMarca.Text + " " + otraFormaFarmaceutica + " " + stringConcentraciones + " " + txtModelo.Text + " " + txtPresentacion.Text;
                                lblarticulo.Text = txtNombre.Text;
                            }
                            else
                            {
                                txtNombre.Text = ddlFamilia.SelectedItem.ToString() + " " + txtMarca.Text + " " + otraFormaFarmaceutica + " " + stringConcentraciones + " " + txtModelo.Text + " " + txtPresentacion.Text;
                                lblarticulo.Text = txtNombre.Text;
                            }

                        }
                    }
                }
            }
            else
            {
                if (ddlFamilia.SelectedItem.ToString().Equals("--Seleccione--"))
                {
                    txtNombre.Text = txtMarca.Text + " " + txtModelo.Text + " " + txtPresentacion.Text;
                    lblarticulo.Text = txtNombre.Text;
                }
                else
                {
                    // Validar si no es MEDICINA va incluir en el nombre la familia
                    txtNombre.Text = txtMarca.Text + " " + ddlFamilia.SelectedItem.ToString() + " " + txtModelo.Text + " " + txtPresentacion.Text;
                    lblarticulo.Text = txtNombre.Text;
                }
            }

        }
        /// <summary>
        /// Although the name says TextChanged, it reads ddlFamilia.SelectedItem. "--Seleccione--"
        /// removes the family from the name, and any other item inserts its text.
        /// </summary>
        protected void ddlfamilia_TextChanged(object sender, EventArgs e)
        {

            var idSolicitud = Request.QueryString["id"];
            if (ddlFFarmaceutica.SelectedValue.Equals("-2"))
            {
                txtOtraFormaFarmaceutica.Visible = true;

            }
            else
            {
                txtOtraFormaFarmaceutica.Visible = false;
            }
            // Cambiar el nombre, cuando se seleccione otros o no
            string otraFormaFarmaceutica;
            string ddlSeleccionaFormFarm = ddlFFarmaceutica.SelectedItem.ToString();
            if (ddlSeleccionaFormFarm.Equals("--Otros--"))
            {
                otraFormaFarmaceutica = txtOtraFormaFarmaceutica.Text;
            }
            else
            {
                otraFormaFarmaceutica = ddlFFarmaceutica.SelectedItem.ToString();
            }
            string tipoMedicina = lbTipoMedicina.SelectedValue.ToString();
            // Inside this branch the family only counts when tipoMedicina is "8". For other types
            // a chosen family is ignored.
            if (TabPanel2.Enabled.Equals(true))
            {
                if (idSolicitud != "-1")
                {
                    List<tbl_OtraConcentracion> lstConcentracion = cl.loadOtraConcentracion(lblNrosolicitud.Text).ToList();
                    int concentracionLista = lstConcentracion.Count();
                    if (concentracionLista != 0)
                    {
                        tbl_OtraConcentracion concetracionPrimera = lstConcentracion.First();
                        tbl_OtraConcentracion concetracionSegunda = lstConcentracion.Last();
                        string stringConcentraciones;
                        string primeraConcentracion = concetracionPrimera.sa_concentracion;
                        string segundaConcentracion = concetracionSegunda.sa_concentracion;
                        int listLength = lstConcentracion.Count();

                        if (listLength >= 3)
                        {
                            stringConcentraciones = "";
                        }
                        else
                        {
                            if (primeraConcentracion.Equals(segundaConcentracion))
                            {
                                stringConcentraciones = primeraConcentracion;
                            }
                            else
                            {

                                stringConcentraciones = primeraConcentracion + "/" + segundaConcentracion;
                            }
                        }

                        // Validar si es MEDICINA para armar nombre solo con el texto
                        if (!tipoMedicina.Equals("8"))
                        {
                            txtNombre.Text = txtMarca.Text + " " + otraFormaFarmaceutica + " " + stringConcentraciones + " " + txtModelo.Text + " " + txtPresentacion.Text;
                            lblarticulo.Text = txtNombre.Text;
                        }
                        else
                        {
                            // Validar si no es MEDICINA va incluir en el nombre la familia
                            if (ddlFamilia.SelectedItem.ToString().Equals("--Seleccione--"))
                            {
                                txtNombre.Text = txtMarca.Text + " " + otraFormaFarmaceutica + " " + stringConcentraciones + " " + txtModelo.Text + " " + txtPresentacion.Text;
                                lblarticulo.Text = txtNombre.Text;
                            }
                            else
                            {
                                txtNombre.Text = ddlFamilia.SelectedItem.ToString() + " " + txtMarca.Text + " " + otraFormaFarmaceutica + " " + stringConcentraciones + " " + txtModelo.Text + " " + txtPresentacion.Text;
                                lblarticulo.Text = txtNombre.Text;
                            }

                        }
                    }
                }
            }
            else
            {
                // Outside the TabPanel2 branch the family is used whatever tipoMedicina holds.
                if (ddlFamilia.SelectedItem.ToString().Equals("--Seleccione--"))
                {
                    txtNombre.Text = txtMarca.Text + " " + txtModelo.Text + " " + txtPresentacion.Text;
                    lblarticulo.Text = txtNombre.Text;
                }
                else
                {
                    // Validar si no es MEDICINA va incluir en el nombre la familia

                    txtNombre.Text = txtMarca.Text + " " + ddlFamilia.SelectedItem.ToString() + " " + txtModelo.Text + " " + txtPresentacion.Text;
                    lblarticulo.Text = txtNombre.Text;
                }
            }

        }
        /// <summary>
        /// Función que busca según el tipo de documento parametrizado
        /// </summary>
        /// <param name="idTipoProducto">Id tipo producto</param>
        /// <param name="tipoParametrizado">tipo P o R para buscar activos o requeridos</param>
        /// <returns></returns>
        public System.Collections.Generic.List<tbl_TipoDocumento> buscarParametrizado(int idTipoProducto, string tipoParametrizado)
        {
            //con un foreach se cargan los documentos activos y se listan.
            List<tbl_ParametrizadoTipoProducto> lstParametrizados = new List<tbl_ParametrizadoTipoProducto>();
            // The rows are fetched as a JSON string for the product currently selected in
            // ddlProducto.
            string l = cl.getParametrizado(Convert.ToInt32(ddlProducto.SelectedValue));
            lstParametrizados = JsonConvert.DeserializeObject<List<tbl_ParametrizadoTipoProducto>>(l);
            // Rows with ptp_estado false are dropped before any document-type lookups are made.
            lstParametrizados = lstParametrizados.FindAll(x => x.ptp_estado == true);
            List<tbl_TipoDocumento> lstRequeridos = new List<tbl_TipoDocumento>();


            // One lookup is made per active row. The result keeps the rows' order and holds a
            // document type twice if two rows point to it.
            foreach (tbl_ParametrizadoTipoProducto item in lstParametrizados)
            {

                var tipoDoc = cl.BuscarDocumentos((item.ptp_id_documento).ToString(), false);
                // Only the first document type returned for the id is compared.
                var tbl_tipoDocumento = JsonConvert.DeserializeObject<List<tbl_TipoDocumento>>(tipoDoc).FirstOrDefault();
                // The match against tipoParametrizado is exact and case-sensitive, so "p" would
                // not match "P".
                if (tbl_tipoDocumento.td_tipo.Equals(tipoParametrizado))
                    lstRequeridos.Add(tbl_tipoDocumento);
            }
            // An empty list comes back when no active row has a matching type.
            return lstRequeridos;
        }
        /// <summary>
        /// Método que deshabilita todas las pantallas
        /// </summary>
        public void desactivarTodasPantallas()
        {
            // All five tab panels are switched off here. Calling this before re-enabling means a
            // tab stays off unless the current list turns it on again.
            TabPanel1.Enabled = false;
            TabPanel2.Enabled = false;
            TabPanel3.Enabled = false;
            TabPanel4.Enabled = false;
            TabPanel5.Enabled = false;
        }
        /// <summary>
        /// Método que activa o no las pantallas
        /// </summary>
        /// <param name="idTipoProducto"></param>
        public void aplicarParametrizadoPantallas(int idTipoProducto)
        {
            //Se busca activo con el metodo dada una pantalla
            var activos = buscarParametrizado(idTipoProducto, "P");
            //Se deshabilitan todas las pantallas antes de mirar q activar
            desactivarTodasPantallas();
            // Each active document enables the tab whose description it matches exactly, accents
            // and case included. A description that matches none enables nothing, and repeats are
            // harmless.
            foreach (tbl_TipoDocumento item in activos)
            {
                if (item.td_descripcion.Equals("DESCRIPCIÓN ARTÍCULO"))
                    TabPanel1.Enabled = true;
                // Enabling TabPanel2 here is what makes the name handlers include form and
                // concentrations.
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

        /// <summary>
        /// Prepares and opens the document modal for one document type. It shows sections 1–4 and 6
        /// and hides sections 5 and 7, which the image dialog uses instead.
        /// </summary>
        public void btnAbrir_Dialogo(int idTipoDocumento)
        {
            //BEGIN Limpieza de datos
            limpiarMensajesErrorModal();
            // Sections 2 and 3 are made visible first, so a previous opening that hid the dates
            // does not carry over to this document type.
            limpiarCamposModal();
            seccion1.Visible = true;
            seccion2.Visible = true;
            seccion3.Visible = true;
            seccion4.Visible = true;
            seccion5.Visible = false;
            seccion6.Visible = true;
            seccion7.Visible = false;
            //END Limpieza de datos
            ddltipoDocumento.SelectedValue = idTipoDocumento.ToString();

            //Validar parametrizado
            wcfProveedor.IwcfProveedorClient wcfProvAdm = new wcfProveedor.IwcfProveedorClient();
            tbl_ParametrizadoTipoProducto lstDoc = new tbl_ParametrizadoTipoProducto();
            // Reads the settings for this product and document type through a service client
            // created new on each call.
            string parametrizado = wcfProvAdm.getParametrizadoById(Convert.ToInt32(ddlProducto.SelectedValue), idTipoDocumento);
            lstDoc = JsonConvert.DeserializeObject<tbl_ParametrizadoTipoProducto>(parametrizado);
            //Fin de Validar parametrizado
            if (!lstDoc.ptp_codigo_documento)
            {
                // When the settings row has no document code, both the code field and its title
                // are hidden.
                this.codigoDocumento.Visible = false;
                this.titleCodigoDoc.Visible = false;

            }
            if (!lstDoc.ptp_fechas_documento)
            {
                // When the settings row has no dates for this document, sections 2 and 3 are
                // hidden.
                this.seccion2.Visible = false;
                this.seccion3.Visible = false;

            }
            // This lookup depends on ddltipoDocumento having been set to idTipoDocumento just
            // above, and on lblNrosolicitud and ddlProducto for the request and product.
            var stgDoc = wcfProvAdm.getDocumentoBySolicitudTipoProdAndModulo(lblNrosolicitud.Text, ddlProducto.SelectedValue, ddltipoDocumento.SelectedValue, false, "");
            tbl_DocumentosSolicitudArticulos doc = JsonConvert.DeserializeObject<tbl_DocumentosSolicitudArticulos>(stgDoc);
            tbl_DocumentosSolicitudArticulos resp = doc;

            // When no document is stored, the fields keep what limpiarCamposModal left. Otherwise
            // they are filled from the saved row.
            if (resp != null)
            {//si no es nulo se pone la informacion en los controles
                codigoDocumento.Text = resp.dsa_codigodocumento;

                var fechaInicio = resp.dsa_fechainicio.ToShortDateString();//2021-11-01
                // Dates are written as year-month-day, e.g. 2021-11-01.
                txtFechaInicio.Text = resp.dsa_fechainicio.ToString("yyyy-MM-dd");
                txtFechaFin.Text = resp.dsa_fechafin.ToString("yyyy-MM-dd");
                txtFechaExtension.Text = resp.dsa_fechaextension.ToString("yyyy-MM-dd");
                lblDocumentoNombre.Text = resp.dsa_nombrearchivo;
                // The label ends up as the "Archivo Cargado: " prefix followed by the stored file
                // name.
                lblDocumentoNombre.Text = "Archivo Cargado: " + resp.dsa_nombrearchivo;
            }
            // Modal.open() is queued as a startup script, so the dialog opens in the browser after
            // this response renders, with the visibility set above.
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
        }

        /// <summary>
        /// Opens the same modal in image mode, with only sections 5 and 7 visible. Unlike
        /// btnAbrir_Dialogo, it does not call limpiarCamposModal.
        /// </summary>
        public void btnAbrir_DialogoImagen()
        {
            //BEGIN Limpieza de datos
            limpiarMensajesErrorModal();
            seccion1.Visible = false;
            seccion2.Visible = false;
            seccion3.Visible = false;
            seccion4.Visible = false;
            seccion5.Visible = true;
            seccion6.Visible = false;
            seccion7.Visible = true;
            //END Limpieza de datos
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.open();", true);
        }

        /// <summary>
        /// Clears error messages and makes all seven sections visible again, so the next opening
        /// starts from the full layout. It then closes the dialog in the browser.
        /// </summary>
        public void btnCerrar_Dialogo(object sender, EventArgs e)
        {
            limpiarMensajesErrorModal();
            seccion1.Visible = true;
            seccion2.Visible = true;
            seccion3.Visible = true;
            seccion4.Visible = true;
            seccion5.Visible = true;
            seccion6.Visible = true;
            seccion7.Visible = true;
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.close();", true);

        }

        /// <summary>
        /// Does the same as btnCerrar_Dialogo: every section is restored before Modal.close() runs.
        /// </summary>
        public void btnCerrar_DialogoImagen(object sender, EventArgs e)
        {
            limpiarMensajesErrorModal();
            seccion1.Visible = true;
            seccion2.Visible = true;
            seccion3.Visible = true;
            seccion4.Visible = true;
            seccion5.Visible = true;
            seccion6.Visible = true;
            seccion7.Visible = true;
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", " Modal.close();", true);
        }
        /// <summary>
        /// Returns "ok" when every required row in gvDocumentos has an upload for this request, and
        /// "error" at the first one missing. An empty grid, or one with no required rows, yields
        /// "ok".
        /// </summary>
        public string validarGuardarEnviar()
        {
            //Consultar documentos por solicitud (pdf)
            var response = cl.getDocumentosSolicitudes(lblNrosolicitud.Text, ".pdf",  "CREACION");
            // Both lists are fetched once for the request number and then searched in memory for
            // each grid row.
            List<tbl_DocumentosSolicitudArticulos> listPdf = JsonConvert.DeserializeObject<List<tbl_DocumentosSolicitudArticulos>>(response);
            //Consultar documentos por solicitud (png)
            var responseImage = cl.getDocumentosSolicitudes(lblNrosolicitud.Text, ".png",  "CREACION");
            // The PNG list is never filtered by document type, so any image uploaded for the
            // request satisfies every required image row.
            List<tbl_DocumentosSolicitudArticulos> listPng = JsonConvert.DeserializeObject<List<tbl_DocumentosSolicitudArticulos>>(responseImage);
            //Obtener valor de respuesta en caso de no cumplir
            string respuesta = "ok";
            //Recorrer todos los documentos de la GridView
            foreach (GridViewRow item in gvDocumentos.Rows)
            {
                //Buscar por cada tipo de documento (pdf)
                var documentoPdf = listPdf.FindLast(x => x.dsa_idtipodocumento == Convert.ToInt32(item.Cells[0].Text));
                //Consultar documento parametrizado (obligatoriedad)
                var doc = cl.getParametrizadoById(Convert.ToInt32(ddlProducto.SelectedValue), Convert.ToInt32(item.Cells[0].Text));
                // Each row makes one more service call. Cell 0 must hold a numeric document type
                // id or Convert.ToInt32 throws. Cell 1 is HTML-decoded and lowercased, so a name
                // ending in "Imágenes" still matches.
                tbl_ParametrizadoTipoProducto lstDoc = JsonConvert.DeserializeObject<tbl_ParametrizadoTipoProducto>(doc);
                //Si es obligatorio el documento        
                if (lstDoc.ptp_obligatoriedad)
                {
                    //Decode texto de HTML
                    var nombreDocumento = HttpUtility.HtmlDecode(item.Cells[1].Text).ToLower();

                    //Verificar que documento sea de tipo imagenes
                    if (nombreDocumento.EndsWith("imagenes", StringComparison.Ordinal) || nombreDocumento.EndsWith("imágenes", StringComparison.Ordinal))
                    {
                        //Si es imagenes no tiene que ser nulo
                        if (listPng.Count == 0)
                        {
                            // The break stops at the first gap, so later rows go unchecked and the
                            // caller only learns that something is missing.
                            respuesta = "error";
                            break;
                        }

                    }
                    else
                    {
                        //Si no son imagenes no tiene que ser nulo
                        if (documentoPdf == null)
                        {
                            // A required non-image row fails when no PDF with its type id exists.
                            // FindLast picks the latest match, but any match passes.
                            respuesta = "error";
                            break;
                        }
                        else
                        {
                            respuesta = "ok";
                        }

                    }
                }
            }
            // Rows that are not required never change respuesta.
            return respuesta;
        }
    }
}
