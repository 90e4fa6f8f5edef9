/*
 * Five text fields; meses_caducidad is text too, so it must be parsed before any arithmetic.
 */
namespace Entidades
{
    public partial class tbl_clases
    {
        public string Compania { get; set; }
        public string clase { get; set; }
        public string descripcion { get; set; }
        public string meses_caducidad { get; set; }
        public string ENVIO_POS { get; set; }
    }
}
