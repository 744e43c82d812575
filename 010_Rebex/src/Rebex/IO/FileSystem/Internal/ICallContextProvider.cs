/*
 * Key-based store for setting and reading back typed objects; disposable.
 */
using System;

namespace Rebex.IO.FileSystem.Internal
{
    interface ICallContextProvider : IDisposable
    {
        T GetData<T>(string key);

        void SetData(string key, object data);
    }
}
