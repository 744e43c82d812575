/*
 * A crypto catalog keyed by strings: the Get methods list algorithm names, and the Create methods
 * build hash, key-agreement, cipher and MAC objects from a name. CreateCipher's bool chooses
 * encryption or decryption.
 */
namespace pndmn {
    using Rebex.Security.Cryptography;
    using System.Diagnostics.CodeAnalysis;
    internal interface ICryptoProvider {
        bool IsFipsOnly { get;}
        string[] GetCipherAlgorithms(string filter);
        Rebex.Security.Cryptography.HashingAlgorithm CreateHashAlgorithm( string name);
        /// <summary>
        /// Follows the Try pattern: the bool result says whether the out parameters may be used.
        /// GetDiffieHellmanKeySizes lists the sizes worth asking for.
        /// </summary>
        bool TryGetDiffieHellmanParameters(int keySize,out Rebex.Security.Cryptography.DiffieHellmanParameters parameters);
        int[] GetDiffieHellmanKeySizes();
        string[] GetKeyExchangeAlgorithms();
        pndmn.IKeyAgreement CreateKeyAgreement( string name);
        string[] GetMacAlgorithms( string cipher);
        pndmn.kltjf CreateCipher(string name,bool encrypt);
        string[] GetSignatureAlgorithms( string keyType);
        pndmn.jpshx CreateMac( string name);
        string[] GetCompressionAlgorithms();
        int? GetKeySize( string name);
        string[] GetHostKeyAlgorithms();
    }
}
