/*
 * Cipher transform with an extra Finish step that writes final output to a buffer.
 */
namespace gnyis
{
    internal interface IFinalizingTransform : ICipherTransform
    {
        int Finish(byte[] output, int outputOffset);
    }
}
