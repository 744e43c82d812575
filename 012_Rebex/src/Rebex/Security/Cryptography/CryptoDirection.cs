/*
 * Names the two cipher directions, encryption and decryption.
 */
namespace Rebex.Security.Cryptography
{
    internal enum CryptoDirection
    {
        /// <summary>
        /// Starting at 1 makes Decrypt 2 and leaves the default value 0 unnamed.
        /// </summary>
        Encrypt = 1,
        Decrypt
    }
}
