/*
 * Mutable struct holding four key and IV arrays; copies of the struct share the same arrays.
 */
namespace tvxml
{
    public struct SessionKeys
    {
        public byte[] EncryptionKey;
        public byte[] DecryptionKey;
        public byte[] EncryptionIV;
        public byte[] DecryptionIV;
    }
}
