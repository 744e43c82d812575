/*
 * Parses a byte-array key blob into an akhaz.
 */
using Rebex.Security.Cryptography;
namespace ojdnq;
internal interface IKeyBlobParser
{
    akhaz ParseKey(byte[] blob);
}
