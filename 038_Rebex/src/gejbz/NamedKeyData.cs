/*
 * Mutable struct of a name and three byte arrays; copies share the same arrays.
 */
namespace gejbz
{
    internal struct NamedKeyData
    {
        public string Name;
        public byte[] PublicKey;
        public byte[] PrivateKey;
        public byte[] Seed;
    }
}
