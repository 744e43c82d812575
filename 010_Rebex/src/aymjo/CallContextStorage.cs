/*
 * Reads and writes values by string key in the .NET remoting call context. Set stores through
 * LogicalSetData, and Get casts whatever GetData returns to the requested type.
 */
using System;
using System.Runtime.Remoting.Messaging;
using System.Security;

namespace aymjo
{
    [SecuritySafeCritical]
    internal class CallContextStorage : IFileSystemContextStorage, IDisposable
    {
        [SecuritySafeCritical]
        public T Get<T>(string key)
        {
            // A null result cast to a value type throws, and an object of another type throws
            // InvalidCastException.
            return (T)CallContext.GetData(key);
        }

        [SecuritySafeCritical]
        public void Set(string key, object value)
        {
            CallContext.LogicalSetData(key, value);
        }

        public void Dispose()
        {
            // noop
        }
    }
}
