/*
 * Source of the algorithms a connection may negotiate: name lists for MAC, encryption, key
 * exchange, compression and host keys, factories that build the named MAC, hash, cipher,
 * compressor or host key, and Diffie-Hellman groups looked up by bit size.
 */
using Rebex.Security.Cryptography;

namespace Rebex.Net.Protocols.Ssh
{
    internal interface IAlgorithmProvider
    {
        string[] GetMacAlgorithms();
        string[] GetEncryptionAlgorithms();
        string[] GetKeyExchangeAlgorithms();
        string[] GetCompressionAlgorithms();
        HashingAlgorithm CreateMac(string name, out int keyLength);
        HashingAlgorithm CreateKeyExchangeHash(string name);
        int[] GetGroupSizes();
        IHostKey GetHostKey(string name);
        ICompressor CreateCompressor(string name);
        CipherTransform CreateCipher(string name, bool encrypt);
        bool TryGetGroup(int bits, out DiffieHellmanParameters parameters);
        string[] GetHostKeyAlgorithms();
    }
}
