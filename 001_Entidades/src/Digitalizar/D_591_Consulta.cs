/*
 * Lists search fields as plain strings, dates included, so no date parsing or format check happens
 * here. The accented identifier FECHA_DE_ELABORACIÓN is legal C# and keeps that exact spelling.
 */
namespace Entidades.Digitalizar
{
   public class D_591_Consulta
    {
        /// <summary>
        /// Una de los campos de busqueda.
        /// </summary>
        public string CODIGO_DOCUMENTAL { get; set; }
        public string NOMBRE_LABORATORIO { get; set; }
        public string DESCRIPCION_PRODUCTO { get; set; }
        public string CODIGO_BARRAS_PRODUCTO { get; set; }
        public string CODIGO_INTERNO_PRODUCTO{ get; set; }
        public string NUMERO_DE_LOTE { get; set; }
        public string FECHA_DE_ELABORACIÓN { get; set; }
        public string FECHA_DE_CADUCIDAD { get; set; }

    }
}
