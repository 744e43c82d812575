/*
 * Encrypts or decrypts one block between arrays at given offsets; no count is passed, and the
 * block length is reported by BlockSize.
 */
namespace tvxml
{
    internal interface IBlockTransform
    {
        int BlockSize { get; }
        void EncryptBlock(byte[] input, int inputOffset, byte[] output, int outputOffset);
        void DecryptBlock(byte[] input, int inputOffset, byte[] output, int outputOffset);
    }
}
