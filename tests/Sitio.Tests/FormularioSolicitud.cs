using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using Dapper;
using Npgsql;
using Xunit;

namespace Sitio.Tests
{
    /// <summary>
    /// The supplier's request form (IngresoInformacionSolicitud and its copy frmCreacionSolicitudNueva) driven over HTTP:
    /// a new ALIMENTOS request of alfa.lab for the buyer Carla Compras with every tab filled, its barcode, the registration
    /// document and an image; a request opened by a reviewer from a queue; and the reservations a new form makes.
    /// </summary>
    public static class FormularioSolicitud
    {
        public const string Pdf = "%PDF-1.4\n%%EOF\n";
        public const string Png = "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNk+M9QDwADhgGAWjR9awAAAABJRU5ErkJggg==";

        /// <summary>A new request of alfa.lab: the page (?user=&id=-1), the type (ALIMENTOS unless named) and its buyer chosen; returns its number.</summary>
        public static string Nueva(Navegador navegador, string pagina, string tipo = "3")
        {
            navegador.Abrir(pagina + ".aspx?user=alfa.lab&id=-1");
            navegador.Enviar("ddlProducto", new Dictionary<string, string> { { "ddlProducto", tipo }, { "ddlComprador", "0910000003" } }, evento: true);
            return Numero(navegador);
        }

        public static string Numero(Navegador navegador)
        {
            return Regex.Match(navegador.Html, "lblNrosolicitud\">(\\d+)<").Groups[1].Value;
        }

        /// <summary>Every tab's fields for an ALIMENTOS request named after its number, with a new barcode added.</summary>
        public static void Llenar(Navegador navegador, string id)
        {
            string ean = "786" + DateTime.Now.ToString("MMddHHmmssf");
            navegador.Enviar("ltsCodigoEan13", new Dictionary<string, string> { { "ltsCodigoEan13", "manual" } }, evento: true);
            navegador.Enviar("btnAgregarCodigoEan13", new Dictionary<string, string>
            {
                { "txtCB13", ean }, { "txtMarca", "PRUEBA" }, { "ddlFamilia", Opcion(navegador.Html, "ddlFamilia") }, { "txtModelo", "M" + id },
                { "txtPresentacion", "CAJA X 12" }, { "ddlEmpaque", Opcion(navegador.Html, "ddlEmpaque") }, { "txtCantidad", "12" }, { "txtCB14", "1" + ean },
                { "ddlPLFabricante", "1" }, { "ddlPaisFabricante", "1" }, { "txtTiempoVida", "12" }, { "rbFotosensible", "0" }, { "rbInflamable", "0" },
                { "ddlCondiciones", Opcion(navegador.Html, "ddlCondiciones") }, { "rbTemperaturaA", "1" }, { "txtmaxT", "30" }, { "rbCertificado", "1" },
                { "txtProdSimilar", "NINGUNO" }, { "txtpeso", "0,2" }, { "lbRestricciones", Opcion(navegador.Html, "lbRestricciones") }, { "rbVenta", "0" },
                { "txtAlto", "10" }, { "ddlEmbalajePrimario", "2" }, { "txtCantidadEmbalajePrimario", "12" },
                { "txtAncho", "5" }, { "ddlEmbalajeSecundario", Opcion(navegador.Html, "ddlEmbalajeSecundario") }, { "txtCantEmbalajeSecundario", "6" },
                { "txtProfundidad", "3" }, { "dllUnidadMedida", Opcion(navegador.Html, "dllUnidadMedida") }, { "txtSabor", "VAINILLA" }, { "txtAroma", "NINGUNO" },
                { "txtTalla", "UNICA" }, { "txtModoEmpleo", "Listo para consumir" }, { "ddlMasterP", Opcion(navegador.Html, "ddlMasterP") }, { "txtMasterP", "24" },
                { "txtBDCantidad", "12" }, { "txtBDBonificacion", "1" }, { "txtcosto", "1.10" }, { "txtDescuentoProdNuevo", "0" }, { "txtpvf", "1.40" },
                { "txtDescuentoCompra", "0" }, { "txtpvp", "1.75" }, { "txtBonificacionCompra", "0" }, { "txtdevCad", "90" }, { "rbEnvioMuestra", "0" }
            }, evento: true);
            Assert.Matches("<option selected=\"selected\" value=\"" + ean + "\">", navegador.Html);
        }

        /// <summary>The registration document (type 1) and an image, each through its button of the documents grid and the dialog.</summary>
        public static void Documentos(Navegador navegador, string id)
        {
            navegador.Enviar(BotonDocumento(navegador, 1));
            Assert.Contains("Modal.open()", navegador.Html);
            navegador.Enviar("btUpload", new Dictionary<string, string> { { "codigoDocumento", "RS-" + id }, { "txtFechaInicio", "2024-01-01" },
                { "txtFechaFin", "2029-12-31" }, { "txtFechaExtension", "2029-12-31" } }, archivo: Tuple.Create("archivoUpload", "registro.pdf", Encoding.ASCII.GetBytes(Pdf)));
            Assert.Contains("Archivo guardado", navegador.Html);
            navegador.Enviar(BotonDocumento(navegador, 15));
            navegador.Enviar("btnGuardarImagen", archivo: Tuple.Create("archivoUploadImage", "foto.png", Convert.FromBase64String(Png)));
            Assert.Contains("foto.png", navegador.Html);
        }

        /// <summary>A send before the required documents are there is refused (with a sample, so no image is asked first).</summary>
        public static void EnviarSinDocumentos(Navegador navegador)
        {
            navegador.Enviar("btnGuardarEnviarClick", new Dictionary<string, string> { { "rbEnvioMuestra", "1" } }, evento: true);
            navegador.Enviar("btnConfirmarEnvio");
            Assert.Contains("error1('Para realizar el envío, necesita cargar todos los documentos solicitados.')", navegador.Html);
        }

        /// <summary>"Guardar y enviar" and the dialog's confirmation.</summary>
        public static void Enviar(Navegador navegador)
        {
            navegador.Enviar("btnGuardarEnviarClick", evento: true);
            Assert.Contains("$('#guardarEnviar').modal('show')", navegador.Html);
            navegador.Enviar("btnConfirmarEnvio");
        }

        /// <summary>The sent request opens again in the form with its fields filled.</summary>
        public static void Reabrir(Navegador navegador, string pagina, string id)
        {
            navegador.Abrir(pagina + ".aspx?user=alfa.lab&id=" + id);
            Assert.DoesNotContain("Ha ocurrido un error", navegador.Html);
            Assert.Contains("value=\"PRUEBA\"", Regex.Match(navegador.Html, "<input[^>]*\\$txtMarca\"[^>]*>").Value);
            Assert.Contains("value=\"VAINILLA\"", Regex.Match(navegador.Html, "<input[^>]*\\$txtSabor\"[^>]*>").Value);
        }

        /// <summary>A reviewer's session on a request: usuario.demo views it in a queue, which keeps it in the session, and opens the form.</summary>
        public static Navegador Revisor(string cola, string id, string pagina)
        {
            Navegador navegador = Navegador.ConSesion();
            navegador.Abrir(cola);
            navegador.Enviar(Grilla.Campo(Grilla.Fila(navegador.Html, id), "$btnVisualizar"));
            navegador.Abrir(pagina + ".aspx");
            Assert.Equal(id, Numero(navegador));
            return navegador;
        }

        // The button the form builds for a document type in the grid of the "Carga de archivos" tab.
        public static string BotonDocumento(Navegador navegador, int tipoDocumento)
        {
            return Regex.Match(navegador.Html, "name=\"([^\"]*gvDocumentos\\$ctl\\d+\\$" + tipoDocumento + ")\"").Groups[1].Value;
        }

        /// <summary>The first value a list offers (its "--Seleccione--" comes last).</summary>
        public static string Opcion(string html, string lista)
        {
            return HttpUtility.HtmlDecode(Regex.Match(html, "<select[^>]*id=\"[^\"]*_" + lista + "\"[^>]*>\\s*<option[^>]*value=\"([^\"]*)\"").Groups[1].Value);
        }

        /// <summary>Removes a request the form created and the number it reserved.</summary>
        public static void Borrar(string id)
        {
            SolicitudPrueba.Borrar(id);
            using (NpgsqlConnection conexion = Navegador.Conexion())
                conexion.Execute("DELETE FROM ppr.tbl_IdSolicitudes WHERE sa_idsolicitud = @id", new { id });
        }
    }
}
