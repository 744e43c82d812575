/*
 * Encrypts or decrypts one block of BlockSize bytes from an input array and offset into an output
 * array and offset.
 */
using Rebex.Security.Cryptography;
namespace ojdnq;
internal interface IBlockCipher
{
    int BlockSize { get; }
    void EncryptBlock(byte[] input, int inputOffset, byte[] output, int outputOffset);
    void DecryptBlock(byte[] input, int inputOffset, byte[] output, int outputOffset);
}
