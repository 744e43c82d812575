/*
 * Supplies cryptographic building blocks by name: hashing algorithms, Diffie-Hellman parameters
 * for a key size through an out parameter, key exchanges per curve, RSA and DSS objects, and lists
 * of supported names for each family.
 */
using Rebex.Security.Cryptography;

namespace fenronix
{
    internal interface ndfag
    {
        bool fswwp { get; }

        string[] iueuf(string group);

        HashingAlgorithm xzzud(string hash);

        bool zgfed(int keyBits, out DiffieHellmanParameters diffieHellmanParameters);

        int[] oylso();

        string[] eddeh();

        IKeyExchange ybapo(string curve);

        string[] iveuo(string curve);

        ggojr afrvx(string rsa, bool ignoreMgf);

        string[] bmndc(string rsa);

        gttey djika(string dss);

        string[] vmxrz();

        int? mtouw(string dss);

        string[] kikrh();
    }
}
