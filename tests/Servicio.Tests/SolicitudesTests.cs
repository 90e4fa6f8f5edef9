/*
 * Exercises product requests and their documents through the service class against the live
 * database. Nueva picks new request ids above the current maximum and records each id in creadas.
 * Dispose deletes every row tied to those ids, from seven tables. Guardada saves a request built
 * by Nueva, and Documento stores a small file for a request and lists it back. Several checks rely
 * on buyers, laboratories, articles and branches that the database already holds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Entidades;
using Entidades.BaseProveedores;
using WCF_PortalAdmin;
using Xunit;

using static Servicio.Tests.BaseDatos;

namespace Servicio.Tests
{
    /// <summary>
    /// Product requests and their documents through wcfProveedor, against the database. Each test makes
    /// its own requests (ids after the highest) and removes them, with their rows, when it ends.
    /// </summary>
    public class SolicitudesTests : IDisposable
    {
        /// <summary>
        /// Direct method calls on the service class built by Fabrica.Crear, one instance per test
        /// object.
        /// </summary>
        private readonly wcfProveedor servicio = Fabrica.Crear();
        /// <summary>
        /// Every id handed out by Nueva, whether or not it was saved, so that Dispose and the next
        /// id depend on it.
        /// </summary>
        private readonly List<string> creadas = new List<string>();
        private const string Alfa = "1790000001001";

        public void Dispose()
        {
            // Each entry is "table.prefix_"; replacing "." with " WHERE " and appending
            // idsolicitud builds, for example, "DELETE FROM ppr.tbl_SolicitudArticulos WHERE
            // sa_idsolicitud = ANY(@ids)". With no ids the array is empty and nothing matches.
            foreach (string tablaYColumna in new[] { "tbl_SolicitudArticulos.sa_", "tbl_SolicitudCodigoBarras.sa_", "tbl_OtraConcentracion.sa_", "tbl_log_Estado_SolicitudArticulo.esa_",
                                                      "tbl_SolicitudArticulosRestricciones.sar_", "tbl_DocumentosSolicitudArticulos.dsa_", "tbl_IdSolicitudes.sa_" })
                Sql("DELETE FROM ppr." + tablaYColumna.Replace(".", " WHERE ") + "idsolicitud = ANY(@ids)", new { ids = creadas.ToArray() });
        }

        /// <summary>
        /// The id is the highest stored id plus 1 plus the ids already handed out; with a maximum
        /// of 5000, an unsaved first Nueva gets 5001 and a second gets 5002, and after saving 5001
        /// the next is 5001+1+1 = 5003. The Guid in the description makes name searches unique.
        /// </summary>
        private tbl_SolicitudArticulos Nueva(string estado = "CREADO", string estadoAdministrador = "CREADO", long tipo = 1)
        {
            string maximo = Json<List<tbl_SolicitudArticulos>>(servicio.getMaxSolicitud()).Single().sa_idsolicitud;
            string id = (long.Parse(maximo) + 1 + creadas.Count).ToString();
            creadas.Add(id);
            return new tbl_SolicitudArticulos
            {
                sa_idsolicitud = id, sa_numero_idproveedor = Alfa, sa_tipoProducto = tipo, sa_numero_idcomprador = "0910000001", sa_laboratorio = "101",
                sa_descripcion = "PRUEBA " + Guid.NewGuid().ToString("N"), sa_estado = estado, sa_estado_administrador = estadoAdministrador, sa_peso = 0.25m, sa_pvp = 3.6
            };
        }

        private tbl_SolicitudArticulos Guardada(string estado = "CREADO", string estadoAdministrador = "CREADO", long tipo = 1)
        {
            tbl_SolicitudArticulos solicitud = Nueva(estado, estadoAdministrador, tipo);
            // Fails the test right away if saving does not answer "OK", so later steps always work
            // on a stored request.
            Assert.Equal("OK", servicio.getGuardarPoducto(solicitud));
            return solicitud;
        }

        [Fact]
        public void UnaSolicitudGuardadaEsLaMayorYSeEncuentraPorIdYPorNombreDeProducto()
        {
            tbl_SolicitudArticulos solicitud = Guardada();

            // The saved request must now be the highest id that getMaxSolicitud reports.
            Assert.Equal(solicitud.sa_idsolicitud, Json<List<tbl_SolicitudArticulos>>(servicio.getMaxSolicitud()).Single().sa_idsolicitud);
            tbl_SolicitudArticulos leida = Json<List<tbl_SolicitudArticulos>>(servicio.getCargarSolicitud(solicitud.sa_idsolicitud)).Single();
            Assert.Equal(solicitud.sa_descripcion, leida.sa_descripcion);
            Assert.Equal(0.25m, leida.sa_peso);
            // The request was sent without a date, yet it reads back with today's date.
            Assert.Equal(DateTime.Today, leida.sa_fecha_solicitud.Date);
            Assert.Single(Json<List<tbl_SolicitudArticulos>>(servicio.getVerificarSolicitud(solicitud.sa_idsolicitud, false)));
            // A lower-cased full description still matches with the flag false, so that search
            // ignores case.
            Assert.Single(Json<List<tbl_SolicitudArticulos>>(servicio.getVerificarSolicitud(solicitud.sa_descripcion.ToLower(), false)));
            string parte = solicitud.sa_descripcion.Substring(10, 12);
            // Characters 10 to 21 lie inside the Guid part of the description; with the flag true
            // a piece of it matches, and with false it matches nothing.
            Assert.Single(Json<List<tbl_SolicitudArticulos>>(servicio.getVerificarSolicitud(parte, true)));
            Assert.Empty(Json<List<tbl_SolicitudArticulos>>(servicio.getVerificarSolicitud(parte, false)));
        }

        [Fact]
        public void UnaSolicitudNuevaQuedaReservadaUnaSolaVez()
        {
            tbl_SolicitudArticulos solicitud = Guardada(), reservada = Nueva();
            // Saving a request also records its id as the newest row of tbl_IdSolicitudes.
            Assert.Equal(solicitud.sa_idsolicitud, Sql<string>("SELECT sa_idsolicitud FROM ppr.tbl_IdSolicitudes ORDER BY id_soli DESC LIMIT 1"));

            // Reserves the id by hand before saving, as if it had already been taken.
            Sql("INSERT INTO ppr.tbl_IdSolicitudes (sa_idsolicitud, estado) VALUES (@sa_idsolicitud, 'A')", reservada);
            Assert.Equal("OK", servicio.getGuardarPoducto(reservada));
            // Saving a request whose id is already reserved still answers "OK" and does not add a
            // second reservation row.
            Assert.Equal(1, Sql("SELECT count(*) FROM ppr.tbl_IdSolicitudes WHERE sa_idsolicitud = @sa_idsolicitud", reservada));
        }

        [Fact]
        public void LaCargaMasivaGuardaTodasOAlgunaFallaYNoGuardaNinguna()
        {
            tbl_SolicitudArticulos existente = Guardada(), nueva = Nueva();

            // The batch holds one new request and one already stored, so the second insert
            // collides.
            string respuesta = servicio.getGuardarPoductoMasivo(new List<tbl_SolicitudArticulos> { nueva, existente });

            Assert.NotEqual("OK", respuesta);
            // The answer must carry 23505, PostgreSQL's unique-violation code, and the new request
            // must not be stored either, so the batch is all or nothing.
            Assert.Contains("23505", respuesta);
            Assert.Empty(Json<List<tbl_SolicitudArticulos>>(servicio.getCargarSolicitud(nueva.sa_idsolicitud)));
        }

        [Fact]
        public void ActualizarLaSolicitudCambiaSuEstadoYReemplazaSusCodigosDeBarras()
        {
            tbl_SolicitudArticulos solicitud = Guardada();
            solicitud.sa_estado = "EN REVISION";
            solicitud.sa_estado_administrador = "PENDIENTE";
            solicitud.sa_usuario_solicitud = "alfa.lab";
            // Reads the stored creator field fresh each time it is called.
            string Creador() => Json<List<tbl_SolicitudArticulos>>(servicio.getCargarSolicitud(solicitud.sa_idsolicitud)).Single().sa_usuario_solicitud;
            List<tbl_SolicitudCodigoBarras> Barras(params string[] eans) => eans.Select(e => new tbl_SolicitudCodigoBarras { sca_ean13 = e }).ToList();

            // The first update sets the creator, since the saved request had none.
            Assert.Equal("OK", servicio.getUpdatePoducto(solicitud, Barras("7869990000011", "7869990000028")));
            vta_CreacionProductos vista = Json<List<vta_CreacionProductos>>(servicio.GetVta_CreacionProductosByIdSolicitud(solicitud.sa_idsolicitud)).Single();
            Assert.Equal("EN REVISION", vista.sa_estado);
            Assert.Equal("PENDIENTE", vista.sa_estado_administrador);
            Assert.Equal(new[] { "7869990000011", "7869990000028" }, servicio.loadCodigoBarra(solicitud.sa_idsolicitud).Select(b => b.sca_ean13));
            Assert.Equal("alfa.lab", Creador());

            // A later update sends a different creator, but the stored value stays "alfa.lab".
            solicitud.sa_usuario_solicitud = "beta.lab";
            Assert.Equal("OK", servicio.getUpdatePoducto(solicitud, Barras("7869990000035")));
            Assert.Equal("alfa.lab", Creador());
            // The new list of barcodes replaces the old two rather than being added to them.
            Assert.Equal(new[] { "7869990000035" }, servicio.loadCodigoBarra(solicitud.sa_idsolicitud).Select(b => b.sca_ean13));
            // A null barcode list leaves the stored barcode as it is.
            Assert.Equal("OK", servicio.getUpdatePoducto(solicitud, null));
            Assert.Single(servicio.loadCodigoBarra(solicitud.sa_idsolicitud));
            // The remaining barcode leads back to this request.
            Assert.Equal(solicitud.sa_idsolicitud, servicio.getCodSolBarras("7869990000035").Single().sa_idsolicitud);
        }

        [Fact]
        public void ActualizarConConcentracionesLasReemplaza()
        {
            tbl_SolicitudArticulos solicitud = Guardada();
            List<tbl_OtraConcentracion> Concentraciones(params string[] principios) => principios.Select(p => new tbl_OtraConcentracion { sa_principioActivo = p, sa_concentracion = "10 MG" }).ToList();

            // The second call sends only ZINC, so CAFEÍNA must be gone afterwards.
            Assert.Equal("OK", servicio.getUpdatePoducto2(solicitud, null, Concentraciones("CAFEÍNA", "ZINC")));
            Assert.Equal("OK", servicio.getUpdatePoducto2(solicitud, null, Concentraciones("ZINC")));

            Assert.Equal("ZINC", servicio.loadOtraConcentracion(solicitud.sa_idsolicitud).Single().sa_principioActivo);
        }

        [Fact]
        public void ActualizarUnaSolicitudQueNoExisteDevuelveElError()
        {
            tbl_SolicitudArticulos solicitud = Nueva();

            // The request was never saved, so the update answers with this exact error text.
            Assert.Equal("No existe la solicitud " + solicitud.sa_idsolicitud, servicio.getUpdatePoducto(solicitud, null));
        }

        [Fact]
        public void ElCambioDeEstadoQuedaEnElLogYDaLaFechaDeAutorizacionDelComite()
        {
            tbl_SolicitudArticulos solicitud = Guardada("EN REVISION", "APROBADO COMITE");
            DateTime fecha = new DateTime(2024, 3, 5, 10, 30, 0);

            // Logs a change to "APROBADO COMITE" with a fixed timestamp.
            Assert.Equal("OK", servicio.SaveLog_Estado_SolicitudArticulo(new tbl_log_Estado_SolicitudArticulo
            {
                esa_idsolicitud = solicitud.sa_idsolicitud, esa_estado_proveedor = "EN REVISION", esa_estado_administrador = "APROBADO COMITE", esa_usuario_cambio = "usuario.demo", esa_motivo = "Aprobado", esa_fecha_cambio = fecha
            }));

            // The view reports the logged change time as the committee authorisation date.
            Assert.Equal(fecha, Json<List<vta_CreacionProductos>>(servicio.GetVta_CreacionProductosByIdSolicitud(solicitud.sa_idsolicitud)).Single().sa_fecha_autorizacion_comite);
        }

        [Fact]
        public void ElFiltroDeAdministracionSeparaPorEstadoTipoNombreYFechas()
        {
            tbl_SolicitudArticulos solicitud = Guardada("EN REVISION", "APROBADO COMITE", 10);
            // Drops "PRUEBA " and keeps the Guid part, which only this request's description
            // contains.
            string nombre = solicitud.sa_descripcion.Substring(7);
            // Arguments in order: buyer, state, whether the state is the administrator's, the from
            // and to limits, name, product type, supplier and an empty last value.
            int Cuantas(string estado, bool administrador, string hasta, string tipo, string comprador = "") =>
                Json<List<vta_CreacionProductos>>(servicio.GetVta_CreacionProductosFiltroAdministracion(comprador, estado, administrador, "2020-01-01", hasta, nombre, tipo, Alfa, "")).Count;
            string hoy = DateTime.Today.ToString("yyyy-MM-dd");

            // Type 10 matches by the type name "CONTROLADOS", and buyer "-1" still finds the
            // request.
            Assert.Equal(1, Cuantas("APROBADO COMITE", true, hoy, "CONTROLADOS", "-1"));
            // A full date-and-time text as the upper limit also finds a request made today.
            Assert.Equal(1, Cuantas("APROBADO COMITE", true, DateTime.Now.ToString(), "MEDICAMENTOS CONTROLADOS", "0910000001"));
            // With the flag false the filter checks the supplier state, and "--Seleccione--"
            // applies no type filter.
            Assert.Equal(1, Cuantas("EN REVISION", false, hoy, "--Seleccione--"));
            // "MEDICAMENTOS" does not match type 10, while "MEDICAMENTOS CONTROLADOS" did.
            Assert.Equal(0, Cuantas("APROBADO COMITE", true, hoy, "MEDICAMENTOS"));
            // The administrator's state with the flag false compares it against the supplier state
            // "EN REVISION", so nothing is found.
            Assert.Equal(0, Cuantas("APROBADO COMITE", false, hoy, ""));
            // An upper limit of yesterday leaves out a request made today.
            Assert.Equal(0, Cuantas("APROBADO COMITE", true, DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd"), ""));
            // The request belongs to buyer 0910000001, so a different buyer finds none.
            Assert.Equal(0, Cuantas("", true, hoy, "", "0910000003"));
        }

        [Fact]
        public void ElFiltroDelProveedorUsaSuPropioEstado()
        {
            tbl_SolicitudArticulos solicitud = Guardada("DEVUELTO", "DEVUELTO COMITE");
            string desde = DateTime.Today.ToString("yyyy-MM-dd");

            // The supplier-side filter compares the state against the supplier's own state column.
            List<vta_CreacionProductos> devueltas = Json<List<vta_CreacionProductos>>(servicio.GetVta_CreacionProductosFiltro(desde, desde, "MEDICAMENTOS", "DEVUELTO", Alfa));

            Assert.Contains(devueltas, v => v.sa_idsolicitud == solicitud.sa_idsolicitud);
            Assert.All(devueltas, v => Assert.Equal("DEVUELTO", v.sa_estado));
            // "DEVUELTO COMITE" is only the administrator's state here, so the supplier filter
            // finds nothing.
            Assert.Empty(Json<List<vta_CreacionProductos>>(servicio.GetVta_CreacionProductosFiltro(desde, desde, "", "DEVUELTO COMITE", Alfa)));
        }

        [Fact]
        public void LaColaDelComiteTraeCadaSolicitudConSusRestriccionesYSuSucursal()
        {
            tbl_SolicitudArticulos solicitud = Guardada("EN REVISION", "APROBADO ADQUISICION");
            // Positional insert: request id followed by two codes that link the restriction to a
            // branch.
            Sql("INSERT INTO ppr.tbl_SolicitudArticulosRestricciones VALUES (@id, '002', '003')", new { id = solicitud.sa_idsolicitud });

            // The committee queue includes each request's restrictions along with the branch each
            // one joins to.
            vta_CreacionProductos enCola = Json<List<vta_CreacionProductos>>(servicio.GetVta_CreacionProductosByCompradorAndEstado("", "APROBADO ADQUISICION", true, null, "ALFA"))
                .Single(v => v.sa_idsolicitud == solicitud.sa_idsolicitud);
            List<vta_CreacionProductos> dosEstados = Json<List<vta_CreacionProductos>>(servicio.GetVta_CreacionProductosByCompradorAndEstado2("0910000001", "APROBADO COMITE", "APROBADO ADQUISICION", true, solicitud.sa_idsolicitud, Alfa));

            Assert.Equal("CUENCA CENTRO", enCola.tbl_SolicitudArticulosRestricciones.Single().VSucursal.Nombre);
            Assert.Single(dosEstados);
            // A buyer who is not the request's buyer gets an empty queue for this request.
            Assert.Empty(Json<List<vta_CreacionProductos>>(servicio.GetVta_CreacionProductosByCompradorAndEstado("0910000004", "APROBADO ADQUISICION", true, solicitud.sa_idsolicitud, null)));
        }

        [Fact]
        public void LaCargaInicialMuestraSoloLasSolicitudesDelMes()
        {
            tbl_SolicitudArticulos deHoy = Guardada(), antigua = Nueva();
            // The first day of the current month minus one day is the previous month's last day,
            // the latest date outside the current month.
            antigua.sa_fecha_solicitud = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddDays(-1);
            Assert.Equal("OK", servicio.getGuardarPoducto(antigua));
            List<string> Ids(string json) => Json<List<vta_CreacionProductos>>(json).Select(v => v.sa_idsolicitud).ToList();

            // With true only this month's requests are listed: today's one appears and the older
            // one does not.
            Assert.Contains(deHoy.sa_idsolicitud, Ids(servicio.getVta_CreacionProductosByRucAndClase(Alfa, true)));
            Assert.DoesNotContain(antigua.sa_idsolicitud, Ids(servicio.getVta_CreacionProductosByRucAndClase(Alfa, true)));
            Assert.Contains(antigua.sa_idsolicitud, Ids(servicio.getVta_CreacionProductosByRucAndClase(Alfa, false)));
            // The general list follows the same rule: true hides the older request and false shows
            // it.
            Assert.DoesNotContain(antigua.sa_idsolicitud, Ids(servicio.GetVta_CreacionProductos(true)));
            Assert.Contains(antigua.sa_idsolicitud, Ids(servicio.GetVta_CreacionProductos(false)));
        }

        [Fact]
        public void LasListasDelFormularioDanEstadosCompradoresLaboratoriosYArticulos()
        {
            Guardada("EN REVISION", "ESTADO DE PRUEBA");

            // The state list holds each administrator state once, including the new one.
            Assert.Single(servicio.getEstadosAdministradorSolicitudArticulo(), c => c.id == "ESTADO DE PRUEBA");
            Assert.Contains(servicio.getNombreCompradorSolicitudArticulo(), c => c.id == "0910000001" && c.nombre == "Ana Demo");
            Assert.Contains(Json<List<tbl_proveedores_compradores>>(servicio.getCompradoresProveedor(Alfa)), c => c.numero_idcomprador == "0910000003" && c.nombre_comercial == "Carla Compras");
            // Alfa's laboratories come back exactly as 101 and 102, in that order.
            Assert.Equal(new[] { "101", "102" }, servicio.getLaboratorioPorProveedor(Alfa).Select(c => c.id));
            Assert.Single(servicio.getArticuloPorCodigo("100001"));
            Assert.Empty(servicio.getArticuloPorCodigo("999999"));
        }

        private tbl_DocumentosSolicitudArticulos Documento(string idSolicitud, string modulo = "CREACION")
        {
            // Document type -1, extension ".png" and three known bytes, so later reads can compare
            // the file contents.
            tbl_DocumentosSolicitudArticulos documento = new tbl_DocumentosSolicitudArticulos
            {
                dsa_idsolicitud = idSolicitud, dsa_idtipoproducto = 1, dsa_idtipodocumento = -1, dsa_nombrearchivo = "foto.png", dsa_tipoarchivo = ".png",
                dsa_dataarchivo = new byte[] { 1, 2, 3 }, dsa_modulo = modulo, dsa_fechainicio = DateTime.Today, dsa_fechafin = DateTime.Today, dsa_fechaextension = DateTime.Today
            };
            Assert.Equal("OK", servicio.GuardarDocumentosSolicitudArticulo(documento));
            // Lists the request's documents for this extension and module and takes the last entry
            // as the one just saved.
            return Json<List<tbl_DocumentosSolicitudArticulos>>(servicio.getDocumentosSolicitudes(idSolicitud, ".png", modulo)).Last();
        }

        [Fact]
        public void UnDocumentoSeListaSinSusBytesYSeLeePorIdConOSinEllos()
        {
            tbl_DocumentosSolicitudArticulos listado = Documento(Guardada().sa_idsolicitud);

            // Listings leave out the file bytes.
            Assert.Null(listado.dsa_dataarchivo);
            // The flag on getDocumentoByID decides whether the bytes are loaded.
            Assert.Equal(new byte[] { 1, 2, 3 }, Json<tbl_DocumentosSolicitudArticulos>(servicio.getDocumentoByID(listado.dsa_iddocumento, true)).dsa_dataarchivo);
            Assert.Null(Json<tbl_DocumentosSolicitudArticulos>(servicio.getDocumentoByID(listado.dsa_iddocumento, false)).dsa_dataarchivo);
            Assert.Equal("foto.png", Json<tbl_DocumentosSolicitudArticulos>(servicio.getDocumentosSolicitudByID(listado.dsa_iddocumento.ToString(), "CREACION")).dsa_nombrearchivo);
        }

        [Fact]
        public void ActualizarUnDocumentoLeidoSinBytesConservaSuArchivo()
        {
            tbl_DocumentosSolicitudArticulos documento = Json<tbl_DocumentosSolicitudArticulos>(servicio.getDocumentoByID(Documento(Guardada().sa_idsolicitud).dsa_iddocumento, false));
            documento.dsa_codigodocumento = "RS-123";

            // The document being saved was read without bytes, so its dsa_dataarchivo is null.
            Assert.Equal("OK", servicio.updatetbl_DocumentosSolicitudArticulos(documento));

            tbl_DocumentosSolicitudArticulos leido = Json<tbl_DocumentosSolicitudArticulos>(servicio.getDocumentoByID(documento.dsa_iddocumento, true));
            Assert.Equal("RS-123", leido.dsa_codigodocumento);
            // The stored bytes survive, so a null file in an update does not overwrite them.
            Assert.Equal(new byte[] { 1, 2, 3 }, leido.dsa_dataarchivo);
        }

        [Fact]
        public void ElDocumentoDeUnaSolicitudSeBuscaPorTipoYModuloYFaltandoEsNull()
        {
            string id = Guardada().sa_idsolicitud;
            Documento(id, "INVENTARIO");

            // Empty product type and document type -1 find the document; the flag true returns its
            // file.
            Assert.Equal("foto.png", Json<tbl_DocumentosSolicitudArticulos>(servicio.getDocumentoBySolicitudTipoProdAndModulo(id, "", "-1", true, "")).dsa_nombrearchivo);
            Assert.Equal(new byte[] { 1, 2, 3 }, Json<tbl_DocumentosSolicitudArticulos>(servicio.getDocumentoBySolicitudAndModulo(id, "INVENTARIO")).dsa_dataarchivo);
            // Any lookup with no matching document answers "null".
            Assert.Equal("null", servicio.getDocumentoBySolicitudTipoProdAndModulo(id, "1", "5", false, ""));
            Assert.Equal("null", servicio.getDocumentoBySolicitudAndModulo(id, "CREACION"));
            // The module-and-document-type lookup finds the INVENTARIO document saved with type
            // -1.
            Assert.NotEqual("null", servicio.getDocumentoBySolicitudModuloTipoDoc(id, -1, "INVENTARIO"));
        }

        [Fact]
        public void LosDocumentosDeInventarioSeFiltranPorCompradorYSolicitudes()
        {
            string id = Guardada().sa_idsolicitud;
            Documento(id, "INVENTARIO");
            // Counts only this request's documents, because other requests may also have
            // INVENTARIO documents.
            int Cuantos(string comprador, string solicitudes) => Json<List<tbl_DocumentosSolicitudArticulos>>(servicio.getDocumentosSolicitudesByCompradorAndModulo(comprador, "INVENTARIO", solicitudes)).Count(d => d.dsa_idsolicitud == id);

            // An empty buyer and an empty request list apply no filter.
            Assert.Equal(1, Cuantos("", ""));
            // The request list is comma separated; one entry matching this request is enough.
            Assert.Equal(1, Cuantos("0910000001", "1001," + id));
            // Another buyer's filter leaves this request's document out.
            Assert.Equal(0, Cuantos("0910000003", id));
            Assert.Equal(0, Cuantos("", "1001"));
        }

        [Fact]
        public void EliminarUnDocumentoLoQuitaYUnaSegundaVezDevuelveElError()
        {
            string id = Guardada().sa_idsolicitud;
            tbl_DocumentosSolicitudArticulos documento = Documento(id);

            // Deleting the document makes it unreadable by id ("null").
            Assert.Equal("OK", servicio.eliminarDocumentoSolicitud(documento));
            Assert.Equal("null", servicio.getDocumentoByID(documento.dsa_iddocumento, false));
            // A second delete of the same document answers with this exact error text.
            Assert.Equal("No existe el documento " + documento.dsa_iddocumento, servicio.eliminarDocumentoSolicitud(documento));
            Documento(id);
            Documento(id);
            // Removes every document of the request; here two are added first, and the listing
            // afterwards is an empty JSON array.
            Assert.Equal("OK", servicio.EliminarDocumentosSolicitudArticulo(id));
            Assert.Equal("[]", servicio.getDocumentosSolicitudesAndTipo(id, ".png"));
        }
    }
}
