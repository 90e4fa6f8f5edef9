using Entidades;
using System.Collections.Generic;
using System.Data;
using IServicio;

namespace Servicio
{
    public partial class ServicioActualizacionDocumentos : IServicioActualizacionDocumentos
    {
    }
}
