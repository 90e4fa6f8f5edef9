/*
 * Holds a short id_contactos and seven text fields; tbl_LaboratorioProveedorComprador stores
 * id_contactos as int, so values above 32767 do not fit here.
 */
namespace Entidades
{
    public partial class tbl_contactos
    {
        public short id_contactos { get; set; }
        public string tipo_idproveedor { get; set; }
        public string numero_idproveedor { get; set; }
        public string cedula_contacto { get; set; }
        public string nombre_contacto { get; set; }
        public string descripcion { get; set; }
        public string tipo_contacto { get; set; }
        public string estado_contacto { get; set; }
    }
}
