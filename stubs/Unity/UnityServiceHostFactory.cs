// Stand-in for Unity.Wcf's UnityServiceHostFactory (not served): builds a ServiceHost whose service instances
// come from a Unity 5.11.10 container set up by ConfigureContainer, a new instance per call.
// Mono's .svc handler calls CreateServiceHost(string, Uri[]), which Mono's ServiceHostFactory leaves
// unimplemented: it is overridden here to find the service type in the loaded assemblies.
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace Unity.Wcf
{
    public abstract class UnityServiceHostFactory : ServiceHostFactory
    {
        protected abstract void ConfigureContainer(Microsoft.Practices.Unity.IUnityContainer container);

        public override ServiceHostBase CreateServiceHost(string constructorString, Uri[] baseAddresses)
        {
            Type tipoServicio = AppDomain.CurrentDomain.GetAssemblies()
                .Select(a => a.GetType(constructorString, false)).FirstOrDefault(t => t != null);
            if (tipoServicio == null)
            {
                throw new InvalidOperationException("The service type '" + constructorString + "' is not in any loaded assembly.");
            }
            return CreateServiceHost(tipoServicio, baseAddresses);
        }

        protected override ServiceHost CreateServiceHost(Type serviceType, Uri[] baseAddresses)
        {
            Microsoft.Practices.Unity.IUnityContainer container = new Microsoft.Practices.Unity.UnityContainer();
            ConfigureContainer(container);
            ServiceHost host = new ServiceHost(serviceType, baseAddresses);
            ServiceBehaviorAttribute comportamiento = host.Description.Behaviors.Find<ServiceBehaviorAttribute>();
            if (comportamiento != null)
            {
                comportamiento.InstanceContextMode = InstanceContextMode.PerCall;
            }
            host.Description.Behaviors.Add(new UnityInstanceProvider(container, serviceType));
            return host;
        }
    }

    /// <summary>
    /// Resolves the service's instances from the container on the endpoints of the service's own contracts.
    /// </summary>
    public class UnityInstanceProvider : IInstanceProvider, IServiceBehavior
    {
        private readonly Microsoft.Practices.Unity.IUnityContainer container;
        private readonly Type serviceType;

        public UnityInstanceProvider(Microsoft.Practices.Unity.IUnityContainer container, Type serviceType)
        {
            this.container = container;
            this.serviceType = serviceType;
        }

        public object GetInstance(InstanceContext instanceContext)
        {
            return container.Resolve(serviceType, null);
        }

        public object GetInstance(InstanceContext instanceContext, Message message)
        {
            return GetInstance(instanceContext);
        }

        /// <summary>
        /// Empty in this stub, so nothing resolved for a call is torn down or disposed, whereas
        /// Unity.Wcf's provider disposes the child container it created for the instance context.
        /// </summary>
        public void ReleaseInstance(InstanceContext instanceContext, object instance)
        {
        }

        public void ApplyDispatchBehavior(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
            var contratos = serviceDescription.Endpoints.Where(ep => ep.Contract.ContractType.IsAssignableFrom(serviceType))
                .Select(ep => ep.Contract.Name).ToList();
            foreach (ChannelDispatcher canal in serviceHostBase.ChannelDispatchers.OfType<ChannelDispatcher>())
            {
                foreach (EndpointDispatcher endpoint in canal.Endpoints.Where(ep => contratos.Contains(ep.ContractName)))
                {
                    endpoint.DispatchRuntime.InstanceProvider = this;
                }
            }
        }

        public void AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase,
            Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters)
        {
        }

        public void Validate(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
        }
    }
}
