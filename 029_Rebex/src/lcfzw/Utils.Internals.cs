namespace lcfzw
{
    using System;
    using System.Text;

    /// <summary>
    /// Provides helper methods for building authentication strings.
    /// </summary>
    internal class AuthenticationHelper
    {
        #region Header calculation functions

        /// <summary>
        /// Builds Base64-encoded authentication string.
        /// </summary>
        public static string BuildAuthString(string credentials, string nonce)
        {
            // A nonce is mandatory.
            if (string.IsNullOrEmpty(nonce))
                throw new ArgumentException(fb.fq(472), fb.fq(446));

            // With no credentials, the nonce itself is returned without Base64 encoding.
            if (string.IsNullOrEmpty(credentials))
                return nonce;

            string crendetialsNonceString = peqfc.vllkt(fb.fq(393), credentials, '\u0001', nonce);

            // Encoding.ASCII replaces non-ASCII characters with '?' before encoding.
            return Convert.ToBase64String(Encoding.ASCII.GetBytes(crendetialsNonceString));
        }

        #endregion
    }
}
