/*
 * Holds five text fields and tipo_cliente as a short, so wider integers need an explicit cast.
 */
namespace Entidades
{
    public partial class tbl_clientes
    {
        public string compania { get; set; }
        public string tipo_idcliente { get; set; }
        public string numero_idcliente { get; set; }
        public string nombre_razon { get; set; }
        public string nombre_comercial { get; set; }
        public short tipo_cliente { get; set; }

    }
}
