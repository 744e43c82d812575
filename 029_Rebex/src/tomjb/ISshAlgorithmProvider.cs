/*
 * SSH algorithm catalog and factory. It lists key exchange, cipher, MAC, host-key and signature
 * names, resolves aliases and key sizes, and creates hashes, key exchanges, ciphers and MACs by
 * name. Diffie-Hellman groups are looked up by bit size.
 */
using Rebex.Security.Cryptography;

namespace tomjb;

internal interface ISshAlgorithmProvider
{
    bool IsRestricted { get; }
    string[] GetAliases(string name);
    HashingAlgorithm CreateHash(string name);
    bool TryGetGroup(int bits, out DiffieHellmanParameters parameters);
    int[] GetGroupSizes();
    string[] GetKeyExchangeAlgorithms();
    ISshKeyExchange CreateKeyExchange(string name);
    string[] GetHostKeyAlgorithms(string name);
    xxhnj CreateCipher(string name, bool encrypt);
    string[] GetSignatureAlgorithms(string name);
    oqmzb CreateMac(string name);
    string[] GetCiphers();
    int? GetKeySize(string name);
    string[] GetMacs();
}
