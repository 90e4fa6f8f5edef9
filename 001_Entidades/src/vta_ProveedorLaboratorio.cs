/*
 * Four strings: supplier number, class, description and user class.
 */
namespace Entidades
{
    public class vta_ProveedorLaboratorio
    {
        public string numero_idproveedor { get; set; }
        public string clase { get; set; }
        public string descripcion { get; set; }
        public string clase_usuario { get; set; }
    }
}
