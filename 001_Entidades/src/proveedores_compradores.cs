/*
 * Holds seven text fields: compania, two tipo/numero identity pairs, empleadoid and
 * tipo_comprador; nothing here checks them against other records.
 */
namespace Entidades
{
    public partial class proveedores_compradores
    {
        public string compania { get; set; }
        public string tipo_idproveedor { get; set; }
        public string numero_idproveedor { get; set; }
        public string tipo_idcomprador { get; set; }
        public string numero_idcomprador { get; set; }
        public string empleadoid { get; set; }

        public string tipo_comprador { get; set; }


    }
}
