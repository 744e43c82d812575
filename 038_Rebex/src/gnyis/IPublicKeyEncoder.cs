/*
 * Converts between a Rebex PublicKeyInfo and its byte encoding in both directions.
 */
namespace gnyis;
internal interface IPublicKeyEncoder
{
    Rebex.Security.Cryptography.Pkcs.PublicKeyInfo Decode(byte[] data);
    byte[] Encode(Rebex.Security.Cryptography.Pkcs.PublicKeyInfo key);
}
