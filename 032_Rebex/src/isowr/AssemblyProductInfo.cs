using System.Diagnostics.CodeAnalysis;
using System.Security;
using Rebex.Net;

namespace isowr
{
    /// <summary>
    /// This class contains product information about the assembly.
    /// </summary>
    internal static class AssemblyProductInfo
    {
        public static etunj GetProductInfo()
        {
            // The build number 9448 matches the third part of the version string "7.0.9448" and
            // must be kept in step with it.
            return new etunj(liooa.NET, "SshShell", 9448, "7.0.9448", ".NET 10", aqzhr.SecureShellClient);
        }
    }
}
