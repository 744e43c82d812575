using Rebex.Helpers;

namespace Rebex
{
	/// <summary>
    /// Encapsulates domain-specific information of the libary. Used primarily for licensing purposes.
    /// </summary>
	internal static class MYW
    {
		/// <summary>
        /// Gets the DFI - configuration and info about versions of this library.
        /// </summary>
        public static DF M()
        {
            return new DF(TF.P, "FileTransfer", 6426, "2017 R4.1", ".NET 4.0-4.7", LF.A);
        }
    }
}
