/*
 * Pairs an AEAD tag size with a block size; only the tag size can be reassigned after
 * construction.
 */
namespace Rebex.Net.Tls13.CryptoServices
{
    internal class AeadTransformParameters
    {
        public AeadTransformParameters(AuthTagSizeInBytes tagSize, BlockSizeInBytes blockSize)
        {
            AuthTagSizeInBytes = tagSize;
            BlockSize = blockSize;
        }

        public BlockSizeInBytes BlockSize { get; private set; }
        public AuthTagSizeInBytes AuthTagSizeInBytes { get; set; }
    }
}
