/*
 * Signs byte arrays under nwzqm parameters exposed as a property.
 */
using Rebex.Security.Cryptography;
namespace ojdnq;
internal interface ISigner
{
    nwzqm Parameters { get; }

    byte[] Sign(byte[] data);
}
