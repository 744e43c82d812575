using Castle.Facilities.TypedFactory;
using Castle.MicroKernel;
using Castle.Windsor;

namespace DorviFen;

/// <summary>
/// Lookups of the server's components in the Windsor kernel, as the start and its hosting call them.
/// </summary>
public static class KernelExtensions
{
    /// <summary>
    /// Resolves the one component registered for <typeparamref name="T"/>; throws when none is.
    /// </summary>
    public static T Get<T>(IKernel kernel)
    {
        return kernel.Resolve<T>();
    }

    /// <summary>
    /// Resolves the component registered for <typeparamref name="T"/> under the given name.
    /// </summary>
    public static T GetNamed<T>(IKernel kernel, string name)
    {
        return kernel.Resolve<T>(name);
    }

    /// <summary>
    /// Adds what every container of the server needs before its components are registered: the
    /// typed factory facility, so that a component can take a Func&lt;T&gt; of another. Returns the
    /// same container.
    /// </summary>
    public static IWindsorContainer WithDefaults(IWindsorContainer container)
    {
        container.AddFacility<TypedFactoryFacility>();
        return container;
    }
}
