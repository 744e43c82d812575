using Rebex.Security.Cryptography;

namespace Rebex.Security.Cryptography
{
    /// <summary>
    /// Computes the SHA256 hash for the input data.
    /// </summary>
    /// <remarks>
    /// <para> SHA (Secure Hash Algorithm) is a cryptographic hash function designed by the National Security Agency.</para>
    /// </remarks>
    public class SHA256Managed : SHA2Managed
    {
        public SHA256Managed()
            : base(HashingAlgorithmId.SHA256, false)
        {
        }

        /// <summary>
        /// Initializes an instance of this class.
        /// </summary>
        public static new SHA256Managed Create()
        {
            // The new modifier hides the inherited static Create, so SHA256Managed.Create()
            // returns a fresh SHA256Managed instance.
            return new SHA256Managed();
        }
    }
}
