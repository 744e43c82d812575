using System.Security.Cryptography;
using Rebex.Security.Cryptography;

namespace Rebex.Net
{
    /// <summary>
    /// Provides a common abstraction for key and key material derivation as specified in RFC-4253 and RFC-5656.
    /// </summary>
    internal abstract class SshKeyMaterialDeriver
    {
        /// <summary>
        /// H and session_id are held by reference; for the first key exchange session_id equals H.
        /// </summary>
        public SshSecurityParametersDeriver GetSecurityParametersDeriver(byte[] H, byte[] session_id)
        {
            return new SshSecurityParametersDeriver(this, H, session_id);
        }

        /// <summary>
        /// Implements the 'HASH' function for use in RFC-4253, 8. Key Exchange.
        /// </summary>
        public abstract byte[] GetHash(byte[] prepend, byte[] append);
        public abstract void Dispose();
    }
}
