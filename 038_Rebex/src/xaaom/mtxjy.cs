/*
 * Validation option values cast from the integers 65536, which is 1<<16, and 131072, which is
 * 1<<17.
 */
using Rebex.Security.Certificates;

namespace xaaom;

internal static class mtxjy
{
    public const Rebex.Security.Certificates.ValidationOptions ojpic = (ValidationOptions)65536;

    public const Rebex.Security.Certificates.ValidationOptions dcegl = (ValidationOptions)131072;
}
