using System;

namespace Entidades
{
    public partial class ConsultaOrdenCompra
    {
        public string numero_orden_compra { get; set; }
        public DateTime? fecha_orden_compra { get; set; }
        public DateTime? fecha_ingreso_mercaderia { get; set; }
        public string numero_idproveedor { get; set; }
        public string usuario_ingreso_oc { get; set; }
        public string estado { get; set; }
        public int total_cantidad_pedida { get; set; }
        public int total_cant_bonif_pedida { get; set; }
        public decimal total_pedido { get; set; }
        /// <summary>
        /// cantidad_recibido is int but bonificacion_recibido is decimal, unlike
        /// total_cant_bonif_pedida, which is int, so mapping code must convert each field to its
        /// own type.
        /// </summary>
        public int cantidad_recibido { get; set; }
        public decimal bonificacion_recibido { get; set; }
        public decimal total_recibido { get; set; }
        public string clase { get; set; }
        public string laboratorio { get; set; }
        public string nro_facturas { get; set; }
        public string tipo { get; set; }
        public string nombre_oficina { get; set; }
    }
}
