using Entidades;
using System.Collections.Generic;
using System;
using IServicio;

namespace Servicio
{
    public partial class ServicioDigitalizacion : IServicioDigitalizacion
    {
    }
}
