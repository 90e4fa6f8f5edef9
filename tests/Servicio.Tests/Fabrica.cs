using Microsoft.Practices.Unity;
using Unity;
using WCF_PortalAdmin;

namespace Servicio.Tests
{
    /// <summary>
    /// Creates wcfProveedor as the service host does: through WcfServiceFactory's container,
    /// configured from the WCF service's Web.config (the test assembly's configuration).
    /// </summary>
    public class Fabrica : WcfServiceFactory
    {
        public static wcfProveedor Crear()
        {
            Microsoft.Practices.Unity.IUnityContainer contenedor = new Microsoft.Practices.Unity.UnityContainer();
            new Fabrica().ConfigureContainer(contenedor);
            return contenedor.Resolve<wcfProveedor>();
        }
    }
}
