/*
 * Turns one byte array into another through a single Transform call.
 */
namespace gnyis;
internal interface IByteTransform
{
    byte[] Transform(byte[] input);
}
