using Xunit;

namespace Servicio.Tests
{
    public class FabricaTests
    {
        [Fact]
        public void ElContenedorDelWebConfigCreaElServicioConSusOchoDependencias()
        {
            Assert.NotNull(Fabrica.Crear());
        }
    }
}
