/*
 * Converts czkjr keys to byte-array blobs and back.
 */
using System.Runtime.ExceptionServices;
using Rebex.Security.Cryptography;
namespace ojdnq;
internal interface IKeyBlobCodec
{
    czkjr Import(byte[] blob);
    byte[] Export(czkjr key);
}
