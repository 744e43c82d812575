/*
 * Reads records into a laczx<vdkhr> from bytes, using the decryptor, state and receive sequence.
 */
namespace cwyxj
{
    internal interface IRecordReader
    {
        laczx<vdkhr> Read(hqvqx<byte> data, bbcao<mkncy> decryptor, bbcao<mtmld> state, IReceiveSequence sequence);
    }
}
