// Part of the SQL Server stand-in: the tokens of a TDS answer (ENVCHANGE, LOGINACK, COLMETADATA, ROW,
// ERROR, DONE...), written in memory; Sesion sends them in packets. Result columns are typed from the
// .NET type Npgsql reads: int/smallint/bigint, decimal, bit, real/float, datetime, and nvarchar(max)
// for the rest; every column is nullable.
using System;
using System.Globalization;
using System.IO;
using System.Numerics;
using System.Text;

namespace ServidorSql
{
    class Columna
    {
        public string Nombre;
        public byte Tipo;   // INTN 0x26, BITN 0x68, DECIMALN 0x6A, FLTN 0x6D, DATETIMN 0x6F, NVARCHAR 0xE7
        public byte Largo;  // bytes of the fixed types
        public byte Escala; // decimal places of DECIMALN

        public Columna(string nombre, Type tipo)
        {
            Nombre = nombre;
            if (tipo == typeof(short)) { Tipo = 0x26; Largo = 2; }
            else if (tipo == typeof(int)) { Tipo = 0x26; Largo = 4; }
            else if (tipo == typeof(long)) { Tipo = 0x26; Largo = 8; }
            else if (tipo == typeof(bool)) { Tipo = 0x68; Largo = 1; }
            else if (tipo == typeof(decimal)) { Tipo = 0x6A; Largo = 17; }
            else if (tipo == typeof(float)) { Tipo = 0x6D; Largo = 4; }
            else if (tipo == typeof(double)) { Tipo = 0x6D; Largo = 8; }
            else if (tipo == typeof(DateTime)) { Tipo = 0x6F; Largo = 8; }
            else Tipo = 0xE7;
        }
    }

    class Respuesta
    {
        // SQL_Latin1_General_CP1_CI_AS
        static readonly byte[] intercalacion = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        static readonly DateTime base1900 = new DateTime(1900, 1, 1);
        readonly MemoryStream datos = new MemoryStream();
        readonly BinaryWriter w;

        public Respuesta() { w = new BinaryWriter(datos); }

        public byte[] Bytes { get { return datos.ToArray(); } }

        static byte[] Unicode(string texto) { return Encoding.Unicode.GetBytes(texto); }

        void BVarChar(string texto) { w.Write((byte)texto.Length); w.Write(Unicode(texto)); }

        // ENVCHANGE: 1 database, 4 packet size.
        public void CambioEntorno(byte tipo, string nuevo, string anterior)
        {
            w.Write((byte)0xE3); w.Write((ushort)(3 + 2 * (nuevo.Length + anterior.Length)));
            w.Write(tipo); BVarChar(nuevo); BVarChar(anterior);
        }

        public void CambioIntercalacion()
        {
            w.Write((byte)0xE3); w.Write((ushort)8); w.Write((byte)7);
            w.Write((byte)5); w.Write(intercalacion); w.Write((byte)0);
        }

        // LOGINACK with the TDS version the client asked for (LOGIN7 carries it little-endian).
        public void AceptarLogin(byte[] versionTds)
        {
            string programa = "ServidorSql";
            w.Write((byte)0xAD); w.Write((ushort)(1 + 4 + 1 + 2 * programa.Length + 4));
            w.Write((byte)1);
            for (int i = 3; i >= 0; i--) w.Write(versionTds[i]);
            BVarChar(programa);
            w.Write(new byte[] { 11, 0, 0, 0 });
        }

        public void Error(int numero, byte clase, string mensaje)
        {
            if (mensaje.Length > 4000) mensaje = mensaje.Substring(0, 4000);
            string servidor = "ServidorSql";
            w.Write((byte)0xAA); w.Write((ushort)(4 + 1 + 1 + 2 + 2 * mensaje.Length + 1 + 2 * servidor.Length + 1 + 4));
            w.Write(numero); w.Write((byte)1); w.Write(clase);
            w.Write((ushort)mensaje.Length); w.Write(Unicode(mensaje));
            BVarChar(servidor); BVarChar(""); w.Write(1);
        }

        // DONE 0xFD, DONEPROC 0xFE, DONEINPROC 0xFF. Estado: 0x01 more, 0x02 error, 0x10 count, 0x20 attention.
        public void Fin(byte token, ushort estado, ushort comando, long filas)
        {
            w.Write(token); w.Write(estado); w.Write(comando); w.Write(filas);
        }

        public void EstadoRetorno() { w.Write((byte)0x79); w.Write(0); }

        public void Columnas(Columna[] columnas)
        {
            w.Write((byte)0x81); w.Write((ushort)columnas.Length);
            foreach (Columna c in columnas)
            {
                w.Write(0); w.Write((ushort)0x0001); w.Write(c.Tipo);
                if (c.Tipo == 0xE7) { w.Write((ushort)0xFFFF); w.Write(intercalacion); }
                else if (c.Tipo == 0x6A) { w.Write(c.Largo); w.Write((byte)38); w.Write(c.Escala); }
                else w.Write(c.Largo);
                BVarChar(c.Nombre);
            }
        }

        public void Fila(Columna[] columnas, object[] valores)
        {
            w.Write((byte)0xD1);
            for (int i = 0; i < columnas.Length; i++)
            {
                Columna c = columnas[i];
                object v = valores[i];
                if (v == null || v is DBNull)
                {
                    if (c.Tipo == 0xE7) w.Write(ulong.MaxValue); else w.Write((byte)0);
                    continue;
                }
                if (c.Tipo != 0xE7) w.Write(c.Largo);
                switch (c.Tipo)
                {
                    case 0x26:
                        if (c.Largo == 2) w.Write((short)v); else if (c.Largo == 4) w.Write((int)v); else w.Write((long)v);
                        break;
                    case 0x68: w.Write((bool)v ? (byte)1 : (byte)0); break;
                    case 0x6D: if (c.Largo == 4) w.Write((float)v); else w.Write((double)v); break;
                    case 0x6F:
                        DateTime fecha = (DateTime)v;
                        w.Write((fecha.Date - base1900).Days);
                        // The time is counted in three-hundredths of a second and capped at
                        // 25919999, the last unit of the day. A time from about 23:59:59.9983 on
                        // therefore stays on the same date here, where SQL Server rounds it up to
                        // the next midnight.
                        w.Write((uint)Math.Min(25919999, Math.Round(fecha.TimeOfDay.Ticks * 3 / 100000.0)));
                        break;
                    case 0x6A:
                        decimal d = decimal.Round((decimal)v, c.Escala);
                        w.Write(d < 0 ? (byte)0 : (byte)1);
                        byte[] magnitud = new byte[16];
                        byte[] bytes = (Magnitud(d) * BigInteger.Pow(10, c.Escala - Escala(d))).ToByteArray();
                        Array.Copy(bytes, magnitud, Math.Min(16, bytes.Length));
                        w.Write(magnitud);
                        break;
                    default:
                        byte[] texto = Unicode(Convert.ToString(v, CultureInfo.InvariantCulture));
                        w.Write((ulong)texto.Length);
                        if (texto.Length > 0) { w.Write(texto.Length); w.Write(texto); }
                        w.Write(0);
                        break;
                }
            }
        }

        public static byte Escala(decimal d) { return (byte)((decimal.GetBits(d)[3] >> 16) & 0xFF); }

        static BigInteger Magnitud(decimal d)
        {
            int[] partes = decimal.GetBits(d);
            return ((BigInteger)(uint)partes[2] << 64) | ((BigInteger)(uint)partes[1] << 32) | (uint)partes[0];
        }
    }
}
