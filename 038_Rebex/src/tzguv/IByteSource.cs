/*
 * Exposes its contents as a byte array through ToArray.
 */
namespace tzguv;

internal interface IByteSource
{
    byte[] ToArray();
}
