/*
 * Builds WCF service hosts whose Unity container is filled from the "unity" section of the
 * application configuration, using its "containerOne" entry, and then adds wcfProveedor.
 */
using IServicio;
using Microsoft.Practices.Unity;
using Microsoft.Practices.Unity.Configuration;
using Unity.Wcf;
using System.Configuration;

namespace WCF_PortalAdmin
{
    public class WcfServiceFactory : UnityServiceHostFactory {
        protected override void ConfigureContainer(IUnityContainer container) {
            try {
                UnityConfigurationSection unitySection = (UnityConfigurationSection)System.Configuration.ConfigurationManager.GetSection("unity");

                container.RegisterInstance(container);
                unitySection.Configure(container, "containerOne");
                // A transient lifetime makes the container build a new wcfProveedor on every
                // resolve.
                container.RegisterType<wcfProveedor>(new TransientLifetimeManager());
                
            } finally { 
            }
        }
    }
}
