/*
 * Certificate store back end with async setup, a support check, capability and option queries, and
 * async operations to find, import, load by path or native handle, and remove entries. Select
 * returns a kmqaw and reports the chosen wcept through its out parameter.
 */
using Rebex.Net;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace cwyxj
{
    internal interface ICertificateStoreProvider
    {
        Task InitializeAsync();

        bool IsSupported();

        Task<bool> ContainsAsync(wvblc certificate, string storeName);

        klwku GetCapabilities();

        Task<mftwr> ImportAsync(wvblc certificate, byte[] data, byte[] key, string password);

        Task<mftwr> LoadAsync(string path);

        Task<mftwr> LoadFromHandleAsync(IntPtr handle);

        gaukd GetOptions();

        kmqaw Select(IEnumerable<wcept> candidates, out wcept selected);

        Task<bool> RemoveAsync(string storeName, string name);

        IEnumerable<string> GetStoreNames();
    }
}
