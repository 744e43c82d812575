/*
 * Builds the assembly's licensing record from fixed flags, a number, and three strings fetched
 * from StringTable.
 */
using Rebex;

namespace Licensing;

internal static class AssemblyLicensing
{
    public static AssemblyLicensingInfo GetLicensingInfo()
    {
        // Each call creates a new record rather than returning a cached one.
        return new AssemblyLicensingInfo(
            ProductFlags.Common,
            StringTable.Get(0x7b5d),
            9230,
            StringTable.Get(0x7b42),
            StringTable.Get(0x7b4d),
            TargetFlags.Net);
    }
}
