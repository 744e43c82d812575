using Rebex.Security.Cryptography;

namespace Rebex.Security.Cryptography
{
    /// <summary>
    /// Computes the SHA512 hash for the input data.
    /// </summary>
    /// <remarks>
    /// <para> SHA (Secure Hash Algorithm) is a cryptographic hash function designed by the National Security Agency.</para>
    /// </remarks>
    public class SHA512Managed : SHA2Managed
    {
        public SHA512Managed()
            : base(HashingAlgorithmId.SHA512, false)
        {
        }

        /// <summary>
        /// Initializes an instance of this class.
        /// </summary>
        public static new SHA512Managed Create()
        {
            // The new modifier hides the inherited static Create, so SHA512Managed.Create()
            // returns a fresh SHA512Managed instance.
            return new SHA512Managed();
        }
    }
}
