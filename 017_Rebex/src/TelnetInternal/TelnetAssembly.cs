using Rebex.Net;
using System.Diagnostics.CodeAnalysis;
using System.Net.Sockets;


namespace TelnetInternal
{
    // Provides methods for accessing Telnet assembly.
    internal static class TelnetAssembly
    {
        // Provides access to the assembly information.
        public static AssemblyInfo GetAssemblyInfo()
        {
            // Build number 9313 must match the last part of the version string "7.0.9313"; update
            // both together.
            AssemblyInfo info = new AssemblyInfo(AssemblyFlags.Telnet, "Telnet", 9313, "7.0.9313", ".NET 8", AssemblyBuildKind.Release);
            return info;
        }
    }
}
