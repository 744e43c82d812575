/*
 * Maps one byte array to another in a single call.
 */
using Rebex.Security.Cryptography;
namespace ojdnq;
internal interface IDataTransformer
{
    byte[] Transform(byte[] data);
}
