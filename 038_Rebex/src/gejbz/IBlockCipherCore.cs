/*
 * Block cipher core working between caller arrays at offsets; calls take no count, so BlockSize
 * fixes how much each covers.
 */
namespace gejbz
{
    internal interface IBlockCipherCore
    {
        int BlockSize { get; }

        void EncryptBlock(byte[] input, int inputOffset, byte[] output, int outputOffset);

        void DecryptBlock(byte[] input, int inputOffset, byte[] output, int outputOffset);
    }
}
