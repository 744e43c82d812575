/*
 * Reference-counted holder of an IDisposable that hands its base class a cached, shared delegate
 * calling Dispose on the held resource.
 */
using System;

namespace Rebex.Utils
{
    internal class RefCountedDisposable<TDisposable> : RefCountedResource<TDisposable>
        where TDisposable : class, IDisposable
    {
        public RefCountedDisposable(int initialCount, TDisposable disposableResource):
            base(initialCount, disposableResource, _callDisposeAction)
        {
        }

        private static readonly Action<TDisposable> _callDisposeAction = disposable => disposable.Dispose();
    }
}
