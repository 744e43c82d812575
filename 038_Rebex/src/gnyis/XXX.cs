/*
 * Defines an ownership mode enum with None as zero, and a serializer converting PrivateKeyInfo to
 * and from bytes.
 */
namespace gnyis
{
    internal enum OwnershipMode
    {
        None = 0,

        Copy = 1,

        Share = 2,

        Borrow = 3,

        Transfer = 4,
    }
}

namespace gnyis
{
    internal interface IPrivateKeySerializer
    {
        Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo Deserialize(byte[] data);

        byte[] Serialize(Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo key);
    }
}
