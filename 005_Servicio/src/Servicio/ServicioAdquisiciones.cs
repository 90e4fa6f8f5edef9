using Entidades;
using System.Collections.Generic;
using IServicio;

namespace Servicio
{
    public partial class ServicioAdquisiciones : IServicioAdquisiciones
    {
    }
}
