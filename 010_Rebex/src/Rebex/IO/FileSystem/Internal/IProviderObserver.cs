/*
 * Declares one method through which an observer is given an IObservableProvider.
 */
using Rebex.IO.FileSystem.Internal;

namespace Rebex.IO.FileSystem.Internal
{
    internal interface IProviderObserver
    {
        void Attach(IObservableProvider provider);
    }
}
