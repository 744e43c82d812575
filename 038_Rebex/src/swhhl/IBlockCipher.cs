/*
 * Sets the contract for a block cipher that encrypts or decrypts one block at a time. Each call
 * reads from an input array and writes to an output array, both at given offsets, and BlockSize
 * gives the block length.
 */
using swhhl;

namespace swhhl
{
    internal interface IBlockCipher
    {
        int BlockSize { get; }
        void EncryptBlock(byte[] input, int inputOffset, byte[] output, int outputOffset);
        void DecryptBlock(byte[] input, int inputOffset, byte[] output, int outputOffset);
    }
}
