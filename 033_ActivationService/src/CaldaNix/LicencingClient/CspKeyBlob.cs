using System.Security.Cryptography;

namespace CaldaNix.LicencingClient
{
    /// <summary>
    /// The product's public key as the licence client is given it: a CryptoAPI key blob (PUBLICKEYBLOB).
    /// </summary>
    internal static class CspKeyBlob
    {
        public static RSA ToRsa(byte[] blob)
        {
            var rsa = new RSACryptoServiceProvider();
            rsa.ImportCspBlob(blob);
            return rsa;
        }
    }
}
