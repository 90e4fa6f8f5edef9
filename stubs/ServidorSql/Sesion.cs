// Part of the SQL Server stand-in: one client connection. Reads TDS messages (PRELOGIN, LOGIN7, SQL batch,
// RPC sp_executesql, attention), runs the statements on its own PostgreSQL connection and answers.
// Parameters go to PostgreSQL as untyped text, so PostgreSQL reads each from its place in the statement
// (as SQL Server converts a parameter to the column it meets); NULL stays NULL.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Text;
using Npgsql;
using NpgsqlTypes;

namespace ServidorSql
{
    class Sesion
    {
        static readonly Encoding latin1 = Encoding.GetEncoding("iso-8859-1");
        readonly TcpClient cliente;
        readonly NetworkStream red;
        readonly string cadenaPostgreSql;
        NpgsqlConnection postgreSql;
        int tamanoPaquete = 4096;

        public Sesion(TcpClient cliente, string cadenaPostgreSql)
        {
            this.cliente = cliente;
            this.cadenaPostgreSql = cadenaPostgreSql;
            red = cliente.GetStream();
        }

        public void Atender()
        {
            try
            {
                byte tipo;
                byte[] datos;
                while ((datos = LeerMensaje(out tipo)) != null)
                {
                    Respuesta r = new Respuesta();
                    switch (tipo)
                    {
                        case 0x12: Enviar(Prelogin()); continue;
                        case 0x10: Login(datos, r); break;
                        case 0x01: Ejecutar(r, Encoding.Unicode.GetString(datos, BitConverter.ToInt32(datos, 0), datos.Length - BitConverter.ToInt32(datos, 0)), new List<NpgsqlParameter>(), false); break;
                        case 0x03: Rpc(datos, r); break;
                        case 0x06: r.Fin(0xFD, 0x20, 0, 0); break;
                        // Message types other than these, such as the transaction manager request
                        // (0x0E) that SqlConnection.BeginTransaction sends, get this error here,
                        // where SQL Server carries them out.
                        default: r.Error(50000, 16, "ServidorSql: TDS message type 0x" + tipo.ToString("X2") + " is not served"); r.Fin(0xFD, 0x02, 0, 0); break;
                    }
                    Enviar(r.Bytes);
                }
            }
            catch (IOException) { }
            finally
            {
                if (postgreSql != null) postgreSql.Dispose();
                cliente.Close();
            }
        }

        byte[] LeerMensaje(out byte tipo)
        {
            MemoryStream mensaje = new MemoryStream();
            tipo = 0;
            while (true)
            {
                byte[] cabecera = Leer(8);
                if (cabecera == null) return null;
                tipo = cabecera[0];
                byte[] cuerpo = Leer((cabecera[2] << 8 | cabecera[3]) - 8);
                if (cuerpo == null) return null;
                mensaje.Write(cuerpo, 0, cuerpo.Length);
                if ((cabecera[1] & 0x01) != 0) return mensaje.ToArray();
            }
        }

        byte[] Leer(int cantidad)
        {
            byte[] b = new byte[cantidad];
            for (int leidos = 0, n; leidos < cantidad; leidos += n)
                if ((n = red.Read(b, leidos, cantidad - leidos)) <= 0) return null;
            return b;
        }

        // Tabular-result packets no larger than the packet size agreed at login.
        void Enviar(byte[] datos)
        {
            int posicion = 0;
            byte numero = 1;
            do
            {
                int n = Math.Min(tamanoPaquete - 8, datos.Length - posicion);
                bool ultimo = posicion + n == datos.Length;
                red.Write(new byte[] { 0x04, (byte)(ultimo ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0, numero++, 0 }, 0, 8);
                red.Write(datos, posicion, n);
                posicion += n;
            } while (posicion < datos.Length);
        }

        // VERSION 11.0, ENCRYPTION = ENCRYPT_NOT_SUP, INSTOPT 0, MARS off.
        static byte[] Prelogin()
        {
            return new byte[] {
                0x00, 0, 21, 0, 6,  0x01, 0, 27, 0, 1,  0x02, 0, 28, 0, 1,  0x04, 0, 29, 0, 1,  0xFF,
                11, 0, 0, 0, 0, 0,  0x02,  0x00,  0x00 };
        }

        void Login(byte[] d, Respuesta r)
        {
            int tamano = BitConverter.ToInt32(d, 8);
            string baseDatos = Encoding.Unicode.GetString(d, BitConverter.ToUInt16(d, 68), 2 * BitConverter.ToUInt16(d, 70));
            // The user name and password in LOGIN7 are never read, and the database name is echoed
            // back unchecked. Every login is accepted and PostgreSQL is opened with App.config's
            // credentials, where SQL Server refuses a wrong login with error 18456 and an unknown
            // database with 4060.
            try
            {
                postgreSql = new NpgsqlConnection(cadenaPostgreSql);
                postgreSql.Open();
            }
            catch (Exception e)
            {
                r.Error(4060, 14, "ServidorSql: cannot open PostgreSQL: " + e.Message);
                r.Fin(0xFD, 0x02, 0, 0);
                return;
            }
            r.CambioEntorno(1, baseDatos, "master");
            r.CambioIntercalacion();
            r.CambioEntorno(4, tamano.ToString(CultureInfo.InvariantCulture), "4096");
            r.AceptarLogin(new[] { d[4], d[5], d[6], d[7] });
            r.Fin(0xFD, 0, 0, 0);
            tamanoPaquete = tamano;
        }

        // sp_executesql: @stmt, @params (the declarations, not needed here), then the values by name.
        void Rpc(byte[] d, Respuesta r)
        {
            Lector l = new Lector(d, BitConverter.ToInt32(d, 0));
            ushort largoNombre = l.U16();
            string procedimiento = largoNombre == 0xFFFF ? "#" + l.U16() : l.Texto(largoNombre);
            l.U16();
            string sql = null;
            List<NpgsqlParameter> parametros = new List<NpgsqlParameter>();
            try
            {
                if (procedimiento != "#10" && !procedimiento.EndsWith("sp_executesql", StringComparison.OrdinalIgnoreCase))
                    throw new NotSupportedException("only sp_executesql is served, not " + procedimiento);
                for (int i = 0; !l.Fin; i++)
                {
                    string nombre = l.Texto(l.U8());
                    // The status flags are skipped, so an output parameter is treated as input and
                    // no RETURNVALUE token comes back, unlike SQL Server.
                    l.U8();
                    object valor = l.Valor();
                    if (i == 0) sql = (string)valor;
                    else if (i >= 2) parametros.Add(new NpgsqlParameter(nombre, NpgsqlDbType.Unknown) { Value = Texto(valor) });
                }
            }
            catch (Exception e)
            {
                r.Error(50000, 16, "ServidorSql: " + e.Message);
                r.Fin(0xFE, 0x02, 0, 0);
                return;
            }
            Ejecutar(r, sql, parametros, true);
        }

        static object Texto(object valor)
        {
            if (valor == null) return DBNull.Value;
            if (valor is bool) return (bool)valor ? "1" : "0";
            if (valor is DateTime) return ((DateTime)valor).ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
            return Convert.ToString(valor, CultureInfo.InvariantCulture);
        }

        // Each statement: its rows (COLMETADATA, ROW...) and a DONE (DONEINPROC inside an RPC) with its count.
        void Ejecutar(Respuesta r, string lote, List<NpgsqlParameter> parametros, bool enRpc)
        {
            List<string> sentencias = Traductor.Traducir(lote);
            for (int i = 0; i < sentencias.Count; i++)
            {
                bool ultima = i == sentencias.Count - 1 && !enRpc;
                Console.WriteLine("ServidorSql: " + sentencias[i]);
                try
                {
                    // A session outlives its PostgreSQL connection when start.sh reloads the database: open it again.
                    if (postgreSql.State != System.Data.ConnectionState.Open)
                    {
                        postgreSql.Dispose();
                        postgreSql = new NpgsqlConnection(cadenaPostgreSql);
                        postgreSql.Open();
                    }
                    using (NpgsqlCommand comando = new NpgsqlCommand(sentencias[i], postgreSql))
                    {
                        foreach (NpgsqlParameter p in parametros)
                            comando.Parameters.Add(new NpgsqlParameter(p.ParameterName, NpgsqlDbType.Unknown) { Value = p.Value });
                        using (NpgsqlDataReader lector = comando.ExecuteReader())
                        {
                            long filas = lector.RecordsAffected;
                            ushort orden = 0;
                            if (lector.FieldCount > 0)
                            {
                                filas = EnviarFilas(r, lector);
                                orden = 0xC1;
                            }
                            r.Fin(enRpc ? (byte)0xFF : (byte)0xFD, (ushort)(0x10 | (ultima ? 0 : 0x01)), orden, Math.Max(filas, 0));
                        }
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine("ServidorSql: " + e.Message);
                    // Every PostgreSQL error goes back as number 50000, so code that tests
                    // SqlException.Number (for example 2627 for a duplicate key) sees 50000. The
                    // statements after the failing one are also not run, while SQL Server goes on
                    // with the rest of a batch after most statement errors.
                    r.Error(50000, 16, e.Message);
                    r.Fin(enRpc ? (byte)0xFE : (byte)0xFD, 0x02, 0, 0);
                    return;
                }
            }
            if (enRpc)
            {
                r.EstadoRetorno();
                r.Fin(0xFE, 0, 0, 0);
            }
            else if (sentencias.Count == 0)
                r.Fin(0xFD, 0, 0, 0);
        }

        // The rows are read first, so a decimal column can take the largest scale among its values.
        static long EnviarFilas(Respuesta r, NpgsqlDataReader lector)
        {
            Columna[] columnas = new Columna[lector.FieldCount];
            for (int i = 0; i < columnas.Length; i++)
                columnas[i] = new Columna(lector.GetName(i), lector.GetFieldType(i));
            List<object[]> filas = new List<object[]>();
            while (lector.Read())
            {
                object[] valores = new object[columnas.Length];
                lector.GetValues(valores);
                for (int i = 0; i < columnas.Length; i++)
                    if (valores[i] is decimal && columnas[i].Escala < Respuesta.Escala((decimal)valores[i]))
                        columnas[i].Escala = Respuesta.Escala((decimal)valores[i]);
                filas.Add(valores);
            }
            r.Columnas(columnas);
            foreach (object[] valores in filas)
                r.Fila(columnas, valores);
            return filas.Count;
        }

        // Reads the typed values of an RPC request.
        class Lector
        {
            readonly byte[] d;
            int p;

            public Lector(byte[] datos, int inicio) { d = datos; p = inicio; }

            public bool Fin { get { return p >= d.Length; } }
            public byte U8() { return d[p++]; }
            public ushort U16() { p += 2; return BitConverter.ToUInt16(d, p - 2); }
            public int I32() { p += 4; return BitConverter.ToInt32(d, p - 4); }
            public string Texto(int caracteres) { return Encoding.Unicode.GetString(Bytes(2 * caracteres)); }

            byte[] Bytes(int n)
            {
                byte[] b = new byte[n];
                Array.Copy(d, p, b, 0, n);
                p += n;
                return b;
            }

            // TYPE_INFO and value: intN, bitN, floatN, datetimeN, decimalN/numericN, (n)varchar, (n)char, ntext, text.
            public object Valor()
            {
                byte tipo = U8();
                switch (tipo)
                {
                    case 0x26: case 0x68: case 0x6D: case 0x6F:
                        U8();
                        int n = U8();
                        if (n == 0) return null;
                        byte[] b = Bytes(n);
                        if (tipo == 0x68) return b[0] != 0;
                        if (tipo == 0x6D) return n == 4 ? (object)BitConverter.ToSingle(b, 0) : BitConverter.ToDouble(b, 0);
                        if (tipo == 0x6F)
                            return n == 4 ? new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(b, 0)).AddMinutes(BitConverter.ToUInt16(b, 2))
                                : new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(b, 0)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(b, 4) / 0.3));
                        return n == 1 ? b[0] : n == 2 ? BitConverter.ToInt16(b, 0) : n == 4 ? BitConverter.ToInt32(b, 0) : (object)BitConverter.ToInt64(b, 0);
                    case 0x6A: case 0x6C:
                        U8(); U8();
                        byte escala = U8();
                        int largo = U8();
                        if (largo == 0) return null;
                        bool negativo = U8() == 0;
                        byte[] m = new byte[16];
                        Array.Copy(Bytes(largo - 1), m, largo - 1);
                        return new decimal(BitConverter.ToInt32(m, 0), BitConverter.ToInt32(m, 4), BitConverter.ToInt32(m, 8), negativo, escala);
                    case 0xE7: case 0xA7: case 0xEF: case 0xAF:
                        ushort maximo = U16();
                        Bytes(5);
                        byte[] texto = maximo == 0xFFFF ? Plp() : Largo(U16(), 0xFFFF);
                        return texto == null ? null : tipo == 0xE7 || tipo == 0xEF ? Encoding.Unicode.GetString(texto) : latin1.GetString(texto);
                    case 0x63: case 0x23:
                        I32();
                        Bytes(5);
                        byte[] largoTexto = Largo(I32(), -1);
                        return largoTexto == null ? null : tipo == 0x63 ? Encoding.Unicode.GetString(largoTexto) : latin1.GetString(largoTexto);
                    default:
                        // Other parameter types, such as uniqueidentifier (0x24), varbinary (0xA5)
                        // or datetime2 (0x2A), end here, and Rpc turns the exception into an
                        // error, where SQL Server accepts them.
                        throw new NotSupportedException("TDS parameter type 0x" + tipo.ToString("X2") + " is not served");
                }
            }

            byte[] Largo(int n, int nulo) { return n == nulo ? null : Bytes(n); }

            // PLP: total length (all ones for NULL), then chunks, each with its length, up to a zero length.
            byte[] Plp()
            {
                p += 8;
                if (BitConverter.ToUInt64(d, p - 8) == ulong.MaxValue) return null;
                MemoryStream texto = new MemoryStream();
                for (int n; (n = I32()) != 0; )
                    texto.Write(Bytes(n), 0, n);
                return texto.ToArray();
            }
        }
    }
}
