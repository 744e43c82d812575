/*
 * Encodes a yvbmw message into an ecugd<byte> buffer.
 */
using Rebex;

namespace tomjb;

internal interface IMessageEncoder
{
    ecugd<byte> Encode(yvbmw message);
}
