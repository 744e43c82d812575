/*
 * Declares a packet contract, extending qxttv, that exposes a buffer and an integer length.
 */
namespace piiqy;

internal interface IBufferedPacket : qxttv
{
    bytev Buffer { get; }
    int Length { get; }
}
