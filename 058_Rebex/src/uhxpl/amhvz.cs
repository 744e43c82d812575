/*
 * Gives service actions one shared way to open a gepvk for a named service, use it for a single
 * status query or asynchronous action, and dispose it afterwards. Subclasses reach the
 * asynchronous path through the protected pdjal.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Rebex.SftpServer.Service;

namespace uhxpl
{
    /// <summary>Base of the quick service actions run through the service control manager.</summary>
    public class amhvz
    {
        private const int ServiceQueryStatus = 4;
        private const int ScManagerConnect = 1;

        protected amhvz()
        { }

        /// <summary>
        /// Opens a gepvk for the name and returns what hsnax reports. The using block disposes the
        /// gepvk even if the query throws.
        /// </summary>
        public static ServiceStatus pgbro(string serviceName)
        {
            using (var manager = new gepvk(serviceName))
            {
                return manager.hsnax();
            }
        }

        /// <summary>
        /// The using block spans the await, so the gepvk stays open until the action's task
        /// completes and is disposed only afterwards. ConfigureAwait(false) lets the continuation
        /// run off the caller's context.
        /// </summary>
        protected static async Task<T> pdjal<T>(string serviceName, Func<gepvk, Task<T>> action)
        {
            using (var manager = new gepvk(serviceName))
            {
                return await action.Invoke(manager).ConfigureAwait(false);
            }
        }

        private struct QueryServiceConfig
        {
            public uint ServiceType;
            public uint StartType;
            public uint ErrorControl;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string BinaryPathName;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string LoadOrderGroup;
            public uint TagId;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string Dependencies;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string ServiceStartName;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string DisplayName;
        }
    }
}
