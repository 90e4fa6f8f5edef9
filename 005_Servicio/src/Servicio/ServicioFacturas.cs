using Entidades.BaseProveedores;
using Entidades;
using System.Collections.Generic;
using System.Data;
using System;
using IServicio;

namespace Servicio
{
    public partial class ServicioFacturas : IServicioFacturas
    {
    }
}
