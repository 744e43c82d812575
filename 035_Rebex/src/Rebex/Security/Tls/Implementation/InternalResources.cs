/*
 * Builds a new Resource descriptor for the Tls component on each call.
 */
using Rebex;
using Rebex.Resources;

namespace Rebex.Security.Tls.Implementation
{
    static class InternalResources
    {
        public static Resource GetResource()
        {
            return new Resource(Vendors.Rebex, "Tls", 9119, "7.0.9119", ".NET Framework 4.0-4.8", LrStatus.Release);
        }
    }
}
