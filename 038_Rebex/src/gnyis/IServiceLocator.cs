/*
 * Looks up a service by interface type; TInterface must be a reference type.
 */
namespace gnyis
{
    internal interface IServiceLocator
    {
        TInterface GetService<TInterface>() where TInterface : class;
    }
}
