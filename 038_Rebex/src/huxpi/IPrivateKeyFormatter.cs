/*
 * Converts PrivateKeyInfo objects to byte arrays and back.
 */
namespace huxpi;
internal interface IPrivateKeyFormatter
{
Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo Decode(byte[] data);
byte[] Encode(Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo key);
}
