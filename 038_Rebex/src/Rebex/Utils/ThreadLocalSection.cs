/*
 * Sets the current thread's ThreadLocal value on construction and resets it to default on Dispose,
 * scoping it to a using block.
 */
using System;
using System.Threading;

namespace Rebex.Utils
{
    internal struct ThreadLocalSection<T> : IDisposable
    {
        private readonly ThreadLocal<T> _local;

        public ThreadLocalSection(T session, ThreadLocal<T> local)
        {
            _local = local;
            local.Value = session;
        }

        void IDisposable.Dispose()
        {
            _local.Value = default(T);
        }
    }
}
