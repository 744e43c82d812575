using JetBrains.Annotations;

namespace Rebex.SftpServer.Core
{
    /// <summary>
    /// Describes enabled encryption ciphers.
    /// </summary>
    [PublicAPI]
    public enum SshCiphers
    {
        /// <summary>
        /// None of the ciphers are enabled.
        /// </summary>
        None = 0,

        /// <summary>
        /// 128-bit AES in Galois/Counter Mode mode only.
        /// </summary>
        Aes128Gcm = 1,

        /// <summary>
        /// 128-bit AES in Galois/Counter Mode mode and 256-bit AES in Galois/Counter Mode.
        /// </summary>
        Aes128And256Gcm = 2,

        /// <summary>
        /// Default, safe set of algorithms.
        /// </summary>
        Default = 3,
    }
}
