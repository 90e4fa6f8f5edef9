/*
 * Holds one row with long and int ids, dsa_idsolicitud as text, three non-nullable dates, a file
 * name and type, and the file bytes.
 */
using System;

namespace Entidades
{
    public class tbl_DocumentosSolicitudArticulos
    {
        public int dsa_iddocumento { get; set; }
        public long dsa_idtipoproducto { get; set; }
        public string dsa_idsolicitud { get; set; }
        public string dsa_codigodocumento { get; set; }
        public DateTime dsa_fechainicio { get; set; }
        public DateTime dsa_fechafin { get; set; }
        public DateTime dsa_fechaextension { get; set; }
        public string dsa_nombrearchivo { get; set; }
        public string dsa_tipoarchivo { get; set; }
        /// <summary>
        /// The byte array holds the whole file in memory and is null until assigned.
        /// </summary>
        public byte[] dsa_dataarchivo { get; set; }
        public string dsa_modulo { get; set; }
        public long dsa_idtipodocumento { get; set; }

    }
}
