/*
 * Keeps keyed values in the remoting call context: SetData writes to the logical call context,
 * GetData reads back and casts to T, and Dispose releases nothing.
 */
using System;
using System.Runtime.Remoting.Messaging;
using System.Security;

namespace Rebex.IO.FileSystem.Internal
{
    [SecuritySafeCritical]
    internal class CallContextStorage : IContextStorage, IDisposable
    {
        [SecuritySafeCritical]
        public T GetData<T>(string key)
        {
            return (T)CallContext.GetData(key);
        }

        [SecuritySafeCritical]
        public void SetData(string key, object value)
        {
            CallContext.LogicalSetData(key, value);
        }

        public void Dispose()
        {
        }
    }
}
