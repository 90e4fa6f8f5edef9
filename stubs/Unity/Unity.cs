// Stand-in for Microsoft.Practices.Unity (Unity 4 and earlier, not served): the names WcfServiceFactory uses,
// handing on to the served Unity 5.11.10 (namespace Unity), which does the registering and resolving.
namespace Microsoft.Practices.Unity
{
    public interface IUnityContainer : global::Unity.IUnityContainer
    {
    }

    public class UnityContainer : global::Unity.UnityContainer, IUnityContainer
    {
    }

    public class TransientLifetimeManager : global::Unity.Lifetime.TransientLifetimeManager
    {
    }

    public static class UnityContainerExtensions
    {
        public static IUnityContainer RegisterInstance<TInterface>(this IUnityContainer container, TInterface instance)
        {
            global::Unity.UnityContainerExtensions.RegisterInstance<TInterface>(container, instance);
            return container;
        }

        public static IUnityContainer RegisterType<T>(this IUnityContainer container, global::Unity.Lifetime.ITypeLifetimeManager lifetimeManager)
        {
            global::Unity.UnityContainerExtensions.RegisterType<T>(container, lifetimeManager);
            return container;
        }
    }
}
