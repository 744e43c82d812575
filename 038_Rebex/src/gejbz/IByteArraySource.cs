/*
 * Supplies its content as a byte array through a single call.
 */
namespace gejbz
{
    internal interface IByteArraySource
    {
        byte[] GetBytes();
    }
}
