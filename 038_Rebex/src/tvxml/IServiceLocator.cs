/*
 * Looks up a service by interface type; only reference types are allowed.
 */
namespace tvxml
{
    internal interface IServiceLocator
    {
        TInterface GetService<TInterface>() where TInterface : class;
    }
}
