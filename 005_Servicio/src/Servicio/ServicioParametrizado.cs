/*
 * Data access for a supplier service over PostgreSQL through Dapper. It covers buyer-to-supplier
 * assignments, supplier lookup and tax flags, the withholding-reason setup per supplier category,
 * and the unit-of-measure and packaging catalogs. Most methods open their own connection with
 * Conexion.Abrir inside a using block, map rows to entity types by column name, and close the
 * connection on return. The remaining methods hand SQL to Conexion.Ejecutar or Conexion.Tabla.
 * Calls share no state except the two SQL constants at the end of the assignment region, so they
 * can be made in any order.
 */
using Entidades;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dapper;
using IServicio;
using Npgsql;

namespace Servicio
{
    public partial class ServicioParametrizado : IServicioParametrizado
    {
        #region PROVEEDORES-COMPRADORES
        /// <summary>
        /// Only the buyer number is matched, whatever the company or id type. EXISTS returns each
        /// supplier once even when it is assigned to that buyer under several companies. The result
        /// is empty when the buyer has no assignments.
        /// </summary>
        public List<Proveedor> getProveedoresByComprador(string id_comprador)
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // ToList runs inside the using block, so every row is read before the connection
                // is disposed.
                return conexion.Query<Proveedor>("SELECT p.* FROM dbo.Proveedor p WHERE EXISTS (SELECT 1 FROM dbo.proveedores_compradores pc WHERE pc.tipo_idproveedor = p.tipo_idproveedor AND pc.numero_idproveedor = p.numero_idproveedor AND pc.numero_idcomprador = @id_comprador) ORDER BY p.nombre_razon", new { id_comprador }).ToList();
            }
        }

        /// <summary>
        /// An assignment is identified by all five key parts in ClaveAsignacion. The method returns
        /// null when no row matches.
        /// </summary>
        public proveedores_compradores getProveedores_compradores(string compania, string tipo_idcomprador, string numero_idcomprador, string tipo_idproveedor, string numero_idproveedor)
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // The anonymous object's property names must match the @ names in ClaveAsignacion,
                // because Dapper binds parameters by name.
                return conexion.QueryFirstOrDefault<proveedores_compradores>("SELECT * FROM dbo.proveedores_compradores WHERE " + ClaveAsignacion, new { compania, tipo_idcomprador, numero_idcomprador, tipo_idproveedor, numero_idproveedor });
            }
        }

        public string createProveedores_compradores(proveedores_compradores p)
        {
            // Dapper binds each @ name to the property of p with the same name. Unlike the update
            // and delete calls, no message is passed to Ejecutar.
            return Conexion.Ejecutar("INSERT INTO dbo.proveedores_compradores (compania, tipo_idproveedor, numero_idproveedor, tipo_idcomprador, numero_idcomprador, empleadoid, tipo_comprador) VALUES (@compania, @tipo_idproveedor, @numero_idproveedor, @tipo_idcomprador, @numero_idcomprador, @empleadoid, @tipo_comprador)", p);
        }

        /// <summary>
        /// Only empleadoid and tipo_comprador change. The five key columns come from p, so moving
        /// an assignment to another buyer or supplier takes a delete and then a create.
        /// </summary>
        public string updateProveedores_compradores(proveedores_compradores p)
        {
            return Conexion.Ejecutar("UPDATE dbo.proveedores_compradores SET empleadoid = @empleadoid, tipo_comprador = @tipo_comprador WHERE " + ClaveAsignacion, p, "No existe la asignación del comprador al proveedor.");
        }

        public string deleteProveedores_compradores(string compania, string tipo_idcomprador, string numero_idcomprador, string tipo_idproveedor, string numero_idproveedor)
        {
            return Conexion.Ejecutar("DELETE FROM dbo.proveedores_compradores WHERE " + ClaveAsignacion, new { compania, tipo_idcomprador, numero_idcomprador, tipo_idproveedor, numero_idproveedor }, "No existe la asignación del comprador al proveedor.");
        }

        // Adds to the target buyer the suppliers of the source buyer it lacks, as 'Alterno' (the supplier keeps its principal buyer); the target's own stay as they are.
        public string copiarProveedores(string idCompradorDesde, string idCompradorhasta)
        {
            // CopiaProveedores reads both parameter names, so the anonymous object must keep them
            // spelled exactly as in the SQL.
            return Conexion.Ejecutar(CopiaProveedores, new { idCompradorDesde, idCompradorhasta });
        }

        // Replaces the target buyer's suppliers by the source buyer's: the target's own go, in the same transaction.
        public string replicarProveedores(string idCompradorDesde, string idCompradorhasta)
        {
            // The DELETE runs before the copy, so the insert finds none of the target's old rows
            // to conflict with. The DELETE matches the buyer number in every company. If both ids
            // are the same, the DELETE removes the rows the copy would read, and the buyer ends up
            // with no suppliers.
            return Conexion.Ejecutar("DELETE FROM dbo.proveedores_compradores WHERE numero_idcomprador = @idCompradorhasta; " + CopiaProveedores, new { idCompradorDesde, idCompradorhasta });
        }

        public List<pa_CompradoresProveedor> getpa_CompradoresProveedorAll(string numero_idProveedor)
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // pa_CompradoresProveedor is a set-returning database function, so it is queried
                // with SELECT * FROM like a table.
                return conexion.Query<pa_CompradoresProveedor>("SELECT * FROM ppr.pa_CompradoresProveedor(@numero_idProveedor)", new { numero_idProveedor }).ToList();
            }
        }

        /// <summary>
        /// Five-column WHERE clause shared by the read, update and delete of one assignment. Every
        /// caller must supply a parameter for each of the five names.
        /// </summary>
        private const string ClaveAsignacion = "compania = @compania AND tipo_idcomprador = @tipo_idcomprador AND numero_idcomprador = @numero_idcomprador AND tipo_idproveedor = @tipo_idproveedor AND numero_idproveedor = @numero_idproveedor";

        /// <summary>
        /// The join to tbl_compradores takes the target's id type from that table and keeps only
        /// companies where the target is registered. For example, if the source has supplier S in
        /// companies 01 and 02 and the target is registered only in 01, only S in 01 is inserted. A
        /// target listed twice in one company gets two rows. empleadoid is set to an empty string.
        /// </summary>
        private const string CopiaProveedores = "INSERT INTO dbo.proveedores_compradores (compania, tipo_idproveedor, numero_idproveedor, tipo_idcomprador, numero_idcomprador, empleadoid, tipo_comprador) " +
            "SELECT pc.compania, pc.tipo_idproveedor, pc.numero_idproveedor, c.tipo_idcomprador, c.numero_idcomprador, '', 'Alterno' FROM dbo.proveedores_compradores pc " +
            "JOIN dbo.tbl_compradores c ON c.compania = pc.compania AND c.numero_idcomprador = @idCompradorhasta WHERE pc.numero_idcomprador = @idCompradorDesde " +
            "ON CONFLICT DO NOTHING";

        #endregion

        #region PROVEEDORES
        // opcion: 1 razón social, 2 identificación, 3 nombre comercial (the search dialogs' radio values).
        public List<Proveedor> GetProveedoresByFiltro(string cadena, int opcion)
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // An opcion other than 1 to 3 makes the CASE NULL, so the filter returns no rows.
                // The search is a case-insensitive substring match, so % and _ in cadena act as
                // wildcards and an empty cadena matches every non-null value. For example, opcion
                // 2 with cadena 179 returns every supplier whose id contains 179. A null cadena
                // makes the pattern NULL and returns nothing.
                return conexion.Query<Proveedor>("SELECT * FROM dbo.Proveedor WHERE (CASE @opcion WHEN 1 THEN nombre_razon WHEN 2 THEN numero_idproveedor WHEN 3 THEN nombre_comercial END) ILIKE '%' || @cadena || '%' ORDER BY nombre_razon", new { cadena, opcion }).ToList();
            }
        }

        /// <summary>
        /// The lookup uses only the number, not the id type. It returns null when no supplier
        /// matches.
        /// </summary>
        public Proveedor getProveedorById(string numero_idproveedor)
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                return conexion.QueryFirstOrDefault<Proveedor>("SELECT * FROM dbo.Proveedor WHERE numero_idproveedor = @numero_idproveedor", new { numero_idproveedor });
            }
        }

        // Writes the tax attributes AdministracionParametrizacionAtributos edits.
        public void actualizarProveedor(Proveedor p)
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // The row is found by both id type and number. The count of affected rows is
                // discarded, so an unknown supplier changes nothing and raises no signal.
                conexion.Execute("UPDATE dbo.Proveedor SET contribuyente_especial = @contribuyente_especial, prov_pago_tarjeta = @prov_pago_tarjeta, prov_exportador_habitual = @prov_exportador_habitual, prov_sin_fines_lucro = @prov_sin_fines_lucro, prov_rimpe_emprendedores = @prov_rimpe_emprendedores, prov_rimpe_negocios_populares = @prov_rimpe_negocios_populares, prov_gran_contribuyente = @prov_gran_contribuyente WHERE tipo_idproveedor = @tipo_idproveedor AND numero_idproveedor = @numero_idproveedor", p);
            }
        }

        public AtributosProveedor GetAtributosProveedor(string ruc)
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // Reads identity and six of the flags that actualizarProveedor writes.
                // prov_gran_contribuyente is not selected. Returns null when the RUC is not found.
                return conexion.QueryFirstOrDefault<AtributosProveedor>("SELECT tipo_idproveedor, numero_idproveedor, nombre_razon, contribuyente_especial, prov_pago_tarjeta, prov_exportador_habitual, prov_sin_fines_lucro, prov_rimpe_emprendedores, prov_rimpe_negocios_populares FROM dbo.Proveedor WHERE numero_idproveedor = @ruc", new { ruc });
            }
        }

        public List<pa_VerificarExistenciaCodigoBarra> getpa_VerificarExistenciaCodigoBarra(string codigoBarra)
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // Reads the set-returning function as a table. The list is empty when the function
                // yields no rows.
                return conexion.Query<pa_VerificarExistenciaCodigoBarra>("SELECT * FROM ppr.pa_VerificarExistenciaCodigoBarra(@codigoBarra)", new { codigoBarra }).ToList();
            }
        }
        #endregion

        #region RETENCIONES
        public List<tbl_ParametrizadoCodRetencion> getParametrizadoCodRetencion()
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // Categories are returned ordered by their code.
                return conexion.Query<tbl_ParametrizadoCodRetencion>("SELECT * FROM ppr.tbl_ParametrizadoCodRetencion ORDER BY pcr_codigo_atributo_proveedor").ToList();
            }
        }

        public tbl_ParametrizadoCodRetencion getParametrizadoCodRetencionByID(string codigo)
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // Returns null when no category has that code.
                return conexion.QueryFirstOrDefault<tbl_ParametrizadoCodRetencion>("SELECT * FROM ppr.tbl_ParametrizadoCodRetencion WHERE pcr_codigo_atributo_proveedor = @codigo", new { codigo });
            }
        }

        public void guardarParamaetrizacionRetencion(tbl_ParametrizadoCodRetencion p)
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // The audit user and date are written exactly as the caller set them on p; nothing
                // here fills them in.
                conexion.Execute("INSERT INTO ppr.tbl_ParametrizadoCodRetencion (pcr_codigo_atributo_proveedor, pcr_atributo_proveedor, pcr_motivo_retencion_fuente, pcr_motivo_retencion_iva, pcr_usuario_actualizacion, pcr_fecha_actualizacion) VALUES (@pcr_codigo_atributo_proveedor, @pcr_atributo_proveedor, @pcr_motivo_retencion_fuente, @pcr_motivo_retencion_iva, @pcr_usuario_actualizacion, @pcr_fecha_actualizacion)", p);
            }
        }

        // The row is the one codigo names: the page passes p with the name and code of the previous category still in it.
        public void actualizarParamaetrizacionRetencion(tbl_ParametrizadoCodRetencion p, string codigo)
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // The category name and code stay unchanged; only the two reasons and the audit
                // pair are written.
                conexion.Execute("UPDATE ppr.tbl_ParametrizadoCodRetencion SET pcr_motivo_retencion_fuente = @pcr_motivo_retencion_fuente, pcr_motivo_retencion_iva = @pcr_motivo_retencion_iva, pcr_usuario_actualizacion = @pcr_usuario_actualizacion, pcr_fecha_actualizacion = @pcr_fecha_actualizacion WHERE pcr_codigo_atributo_proveedor = @codigo",
                    new { p.pcr_motivo_retencion_fuente, p.pcr_motivo_retencion_iva, p.pcr_usuario_actualizacion, p.pcr_fecha_actualizacion, codigo });
            }
        }

        /// <summary>
        /// Uses its own connection, separate from the insert and update calls, so a log row and the
        /// change it records are not written atomically. The caller decides their order.
        /// </summary>
        public void guardarLogParamaetrizacionRetencion(tbl_log_ParametrizadoCodRetencion p)
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                conexion.Execute("INSERT INTO ppr.tbl_log_ParametrizadoCodRetencion (pcr_codigo_atributo_proveedor, pcr_atributo_proveedor, pcr_motivo_retencion_fuente, pcr_motivo_retencion_iva, pcr_usuario_actualizacion, pcr_fecha_actualizacion) VALUES (@pcr_codigo_atributo_proveedor, @pcr_atributo_proveedor, @pcr_motivo_retencion_fuente, @pcr_motivo_retencion_iva, @pcr_usuario_actualizacion, @pcr_fecha_actualizacion)", p);
            }
        }

        // tipo 'F' income tax (fuente), 'I' VAT.
        public List<tbl_motivoretencion> getMotivosRetencionesByTipo(string tipo)
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                // Only the two selected columns are filled; any other property of
                // tbl_motivoretencion keeps its default.
                return conexion.Query<tbl_motivoretencion>("SELECT motivo_retencion, descripcion FROM dbo.tbl_motivoretencion WHERE tipo = @tipo ORDER BY motivo_retencion", new { tipo }).ToList();
            }
        }

        // Each supplier category with its two reasons and their percentages.
        public DataTable getParametrizadoCodRetencionPorcentaje()
        {
            // The LEFT JOINs keep a category whose reason code has no match, leaving that
            // percentage null. Each join also filters on tipo, so a code used for both income tax
            // and VAT finds the right percentage.
            return Conexion.Tabla("tbl_ParametrizadoCodRetencion", "SELECT p.pcr_codigo_atributo_proveedor, p.pcr_atributo_proveedor, p.pcr_motivo_retencion_fuente, f.porcentaje AS porcentaje_fuente, p.pcr_motivo_retencion_iva, i.porcentaje AS porcentaje_iva FROM ppr.tbl_ParametrizadoCodRetencion p " +
                "LEFT JOIN dbo.tbl_motivoretencion f ON f.tipo = 'F' AND f.motivo_retencion = p.pcr_motivo_retencion_fuente LEFT JOIN dbo.tbl_motivoretencion i ON i.tipo = 'I' AND i.motivo_retencion = p.pcr_motivo_retencion_iva ORDER BY p.pcr_codigo_atributo_proveedor");
        }
        #endregion

        #region TABLAS PARAMETRIZADO
        /// <summary>
        /// Lists the whole catalog, inactive entries included, ordered by id.
        /// </summary>
        public List<tbl_TipoUnidadMedida> GetAllTbl_TipoUnidadMedida()
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                return conexion.Query<tbl_TipoUnidadMedida>("SELECT * FROM ppr.tbl_TipoUnidadMedida ORDER BY tu_id").ToList();
            }
        }

        /// <summary>
        /// Lists the whole catalog ordered by id, as for units of measure.
        /// </summary>
        public List<tbl_TipoEmbalajePrimario> GetAllTbl_TipoEmbalajePrimario()
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                return conexion.Query<tbl_TipoEmbalajePrimario>("SELECT * FROM ppr.tbl_TipoEmbalajePrimario ORDER BY tep_id").ToList();
            }
        }

        /// <summary>
        /// Lists the whole catalog ordered by id, as for units of measure.
        /// </summary>
        public List<tbl_TipoEmbalajeSecundario> GetAllTbl_TipoEmbalajeSecundario()
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                return conexion.Query<tbl_TipoEmbalajeSecundario>("SELECT * FROM ppr.tbl_TipoEmbalajeSecundario ORDER BY tes_id").ToList();
            }
        }

        /// <summary>
        /// Returns null when the id does not exist.
        /// </summary>
        public tbl_TipoUnidadMedida GetTbl_TipoUnidadMedida(int id)
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                return conexion.QueryFirstOrDefault<tbl_TipoUnidadMedida>("SELECT * FROM ppr.tbl_TipoUnidadMedida WHERE tu_id = @id", new { id });
            }
        }

        /// <summary>
        /// Returns null when the id does not exist.
        /// </summary>
        public tbl_TipoEmbalajePrimario GetTbl_TipoEmbalajePrimario(int id)
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                return conexion.QueryFirstOrDefault<tbl_TipoEmbalajePrimario>("SELECT * FROM ppr.tbl_TipoEmbalajePrimario WHERE tep_id = @id", new { id });
            }
        }

        /// <summary>
        /// Returns null when the id does not exist.
        /// </summary>
        public tbl_TipoEmbalajeSecundario GetTbl_TipoEmbalajeSecundario(int id)
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                return conexion.QueryFirstOrDefault<tbl_TipoEmbalajeSecundario>("SELECT * FROM ppr.tbl_TipoEmbalajeSecundario WHERE tes_id = @id", new { id });
            }
        }

        /// <summary>
        /// Creation user and date are left untouched. The third argument is the message handed to
        /// Ejecutar for this update, naming the missing unit.
        /// </summary>
        public string UpdateTbl_TipoUnidadMedida(tbl_TipoUnidadMedida obj)
        {
            return Conexion.Ejecutar("UPDATE ppr.tbl_TipoUnidadMedida SET tu_descripcion = @tu_descripcion, tu_estado = @tu_estado, tu_usuario_modificacion = @tu_usuario_modificacion, tu_fecha_modificacion = @tu_fecha_modificacion WHERE tu_id = @tu_id", obj, "No existe la unidad de medida");
        }

        /// <summary>
        /// Same pattern as the unit update: modification fields only, with its own message for a
        /// missing entry.
        /// </summary>
        public string UpdateTbl_TipoEmbalajePrimario(tbl_TipoEmbalajePrimario obj)
        {
            return Conexion.Ejecutar("UPDATE ppr.tbl_TipoEmbalajePrimario SET tep_descripcion = @tep_descripcion, tep_estado = @tep_estado, tep_usuario_modificacion = @tep_usuario_modificacion, tep_fecha_modificacion = @tep_fecha_modificacion WHERE tep_id = @tep_id", obj, "No existe el embalaje primario");
        }

        /// <summary>
        /// Same pattern as the unit update: modification fields only, with its own message for a
        /// missing entry.
        /// </summary>
        public string UpdateTbl_TipoEmbalajeSecundario(tbl_TipoEmbalajeSecundario obj)
        {
            return Conexion.Ejecutar("UPDATE ppr.tbl_TipoEmbalajeSecundario SET tes_descripcion = @tes_descripcion, tes_estado = @tes_estado, tes_usuario_modificacion = @tes_usuario_modificacion, tes_fecha_modificacion = @tes_fecha_modificacion WHERE tes_id = @tes_id", obj, "No existe el embalaje secundario");
        }

        /// <summary>
        /// tu_id is not in the column list, so the new row gets the column's default. Creation and
        /// modification fields are both taken from obj.
        /// </summary>
        public string CreateTbl_TipoUnidadMedida(tbl_TipoUnidadMedida obj)
        {
            return Conexion.Ejecutar("INSERT INTO ppr.tbl_TipoUnidadMedida (tu_descripcion, tu_estado, tu_usuario_creacion, tu_usuario_modificacion, tu_fecha_creacion, tu_fecha_modificacion) VALUES (@tu_descripcion, @tu_estado, @tu_usuario_creacion, @tu_usuario_modificacion, @tu_fecha_creacion, @tu_fecha_modificacion)", obj);
        }

        /// <summary>
        /// tep_id is left to the column default; creation and modification fields come from obj.
        /// </summary>
        public string CreateTbl_TipoEmbalajePrimario(tbl_TipoEmbalajePrimario obj)
        {
            return Conexion.Ejecutar("INSERT INTO ppr.tbl_TipoEmbalajePrimario (tep_descripcion, tep_estado, tep_usuario_creacion, tep_usuario_modificacion, tep_fecha_creacion, tep_fecha_modificacion) VALUES (@tep_descripcion, @tep_estado, @tep_usuario_creacion, @tep_usuario_modificacion, @tep_fecha_creacion, @tep_fecha_modificacion)", obj);
        }

        /// <summary>
        /// tes_id is left to the column default; creation and modification fields come from obj.
        /// </summary>
        public string CreateTbl_TipoEmbalajeSecundario(tbl_TipoEmbalajeSecundario obj)
        {
            return Conexion.Ejecutar("INSERT INTO ppr.tbl_TipoEmbalajeSecundario (tes_descripcion, tes_estado, tes_usuario_creacion, tes_usuario_modificacion, tes_fecha_creacion, tes_fecha_modificacion) VALUES (@tes_descripcion, @tes_estado, @tes_usuario_creacion, @tes_usuario_modificacion, @tes_fecha_creacion, @tes_fecha_modificacion)", obj);
        }
        #endregion
    }
}
