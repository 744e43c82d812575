using Castle.MicroKernel;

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
}
