/*
 * Declares a generic lookup that returns an implementation of a requested reference-type
 * interface.
 */
using System.Runtime;

namespace pwpwv
{
    interface IInterfaceProvider
    {

        // Methods
        TInterface GetInterface<TInterface>() where TInterface : class;
    }
}
