using JetBrains.Annotations;

namespace Rebex.SftpServer.Core
{
    /// <summary>
    /// Exit codes of the program.
    /// </summary>
    [PublicAPI]
    public enum ExitCode
    {
        /// <summary>
        /// Exit code of argument error. This exit code indicates the command line the user provided cannot be parsed.
        /// </summary>
        ArgumentError = 5,
    }
}
