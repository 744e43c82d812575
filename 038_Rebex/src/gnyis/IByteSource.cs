/*
 * A single-method source that yields a byte array without taking any input.
 */
namespace gnyis;
internal interface IByteSource
{
    byte[] GetBytes();
}
