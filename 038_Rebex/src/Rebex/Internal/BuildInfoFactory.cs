/*
 * Builds a BuildInfo for a Release build of the Core component from StringTable entries and a
 * fixed number.
 */
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;
using Rebex.Internal;

namespace Rebex.Internal;

internal static class BuildInfoFactory
{
    public static BuildInfo Create()
    {
        // Each call creates a new BuildInfo and looks the strings up again; nothing is cached.
        return new BuildInfo(ComponentId.Core, StringTable.Get(22126), 9278, StringTable.Get(22033), StringTable.Get(22046), BuildFlavor.Release);
    }
}
