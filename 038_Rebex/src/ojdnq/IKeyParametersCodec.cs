/*
 * Decodes yrwlu parameters from bytes and encodes them back.
 */
using Rebex.Security.Cryptography;
namespace ojdnq;
internal interface IKeyParametersCodec
{
    yrwlu Decode(byte[] data);
    byte[] Encode(yrwlu parameters);
}
