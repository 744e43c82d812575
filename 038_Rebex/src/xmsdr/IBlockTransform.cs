/*
 * Block cipher contract that encrypts or decrypts one block between caller-supplied arrays at the
 * given offsets.
 */
namespace xmsdr
{
    internal interface IBlockTransform
    {
        int BlockSize { get; }
        void EncryptBlock(byte[] input, int inputOffset, byte[] output, int outputOffset);
        void DecryptBlock(byte[] input, int inputOffset, byte[] output, int outputOffset);
    }
}
