// Stand-in data: the template definitions of the digitalisation REST API, for the template numbers
// 002_AccesoZALNETRAAPI uses. The property names are those 002, the entity builders in
// 001_Entidades/src/Digitalizar and the site look for; 002 fills the first property whose name
// contains the caller's, so PROVEEDOR comes before PROVEEDOR LINEA.
using System.Collections.Generic;

namespace ApiDigitalizacion
{
    class Plantilla
    {
        public string Nombre;
        public string[] Propiedades;
    }

    static class Plantillas
    {
        public static readonly Dictionary<int, Plantilla> Todas = new Dictionary<int, Plantilla>
        {
            [156] = new Plantilla { Nombre = "INGRESO DE DEUDAS", Propiedades = new[] { "CARGO RESPONSABLE", "COMPRADOR", "FECHA CADUCIDAD", "FECHA EMISIÓN", "LINEA", "MONTO", "NOMBRE RESPONSABLE", "% PLAN MERCADEO", "% PLAN PROTAGONISTA", "POLITICA DE COMPRA", "% REBEAT" } },
            [512] = new Plantilla { Nombre = "DOCUMENTO INTERNO", Propiedades = new[] { "COMPRADOR", "DI", "FECHA EMISION", "MONTO", "USUARIO" } },
            [581] = new Plantilla { Nombre = "NOTIFICACIÓN DE PRECIOS", Propiedades = new[] { "CODIGO DEL PRODUCTO", "PROVEEDOR", "PROVEEDOR LINEA", "DESCRIPCION DEL ARTICULO", "MARCA", "NIVEL", "TIPO DE NOTIFICACION", "CODIGO DOCUMENTO" } },
            [582] = new Plantilla { Nombre = "HOJA DE SEGURIDAD", Propiedades = new[] { "CODIGO DEL PRODUCTO", "PROVEEDOR", "PROVEEDOR LINEA", "DESCRIPCION DEL ARTICULO", "MARCA", "NIVEL", "CODIGO DOCUMENTO" } },
            [591] = new Plantilla { Nombre = "CERTIFICADO DE ANÁLISIS DE LOTE", Propiedades = new[] { "NOMBRE LABORATORIO", "CODIGO DE LABORATORIO", "NUMERO ORDEN DE COMPRA", "DESCRIPCION PRODUCTO", "CODIGO BARRAS PRODUCTO", "CODIGO INTERNO PRODUCTO", "NUMERO DE LOTE", "FECHA DE ELABORACIÓN", "FECHA DE CADUCIDAD", "FECHA CARGA DEL DOCUMENTO" } },
            [67] = new Plantilla { Nombre = "PROMOCIÓN", Propiedades = new[] { "ID PROMOCION", "NOMBRE DE LA PROMOCION", "FECHA INICIO DE PROMOCION", "FECHA FIN PROMOCION" } },
        };
    }
}
