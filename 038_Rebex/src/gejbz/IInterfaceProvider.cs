/*
 * Returns an instance of any requested reference type TInterface.
 */
namespace gejbz
{
    internal interface IInterfaceProvider
    {
        TInterface GetInterface<TInterface>() where TInterface : class;
    }
}
