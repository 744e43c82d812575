using Rebex;

namespace Rebex.FileTransfer
{
    /// <summary>
    /// Contains information about Rebex FileTransfer library.
    /// </summary>
    internal static class FileTransferLibrary
    {
        /// <summary>
        /// Gets information about the Rebex FileTransfer library.
        /// </summary>
        /// <returns>Information about the version installed.</returns>
        public static LibraryInfo GetInfo()
        {
            // The build number argument must match the last part of the version text (9673 in
            // "8.0.9673"). Change both together when the library version changes.
            return new LibraryInfo(
                LibraryIdentity.FileTransfer,
                "FileTransfer",
                9673,
                "8.0.9673",
                ".NET Framework 3.5 SP1",
                LibraryType.Evaluation
            );
        }
    }
}
