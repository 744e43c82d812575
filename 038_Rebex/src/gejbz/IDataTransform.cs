/*
 * Maps one byte array to another in a single call.
 */
namespace gejbz
{
    internal interface IDataTransform
    {
        byte[] Transform(byte[] data);
    }
}
