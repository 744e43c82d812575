using Rebex.Security.Cryptography;

namespace Rebex.Security.Cryptography
{
    /// <summary>
    /// Computes the SHA384 hash for the input data.
    /// </summary>
    /// <remarks>
    /// <para> SHA (Secure Hash Algorithm) is a cryptographic hash function designed by the National Security Agency.</para>
    /// </remarks>
    public class SHA384Managed : SHA2Managed
    {
        public SHA384Managed()
            : base(HashingAlgorithmId.SHA384, false)
        {
        }

        /// <summary>
        /// Initializes an instance of this class.
        /// </summary>
        public static new SHA384Managed Create()
        {
            // The new modifier hides the inherited static Create, so SHA384Managed.Create()
            // returns a fresh SHA384Managed instance.
            return new SHA384Managed();
        }
    }
}
