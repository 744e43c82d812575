/*
 * Shared buffers for record ciphers built on a fixed IV. Subclasses rewrite the 12-byte nonceBytes
 * and the 13-byte additionalDataBytes for each record, and nonce and additionalData view those
 * same arrays.
 */
namespace tvxml
{
    internal abstract class apflv : mpxfh
    {
        protected readonly byte[] fixedIv;
        protected readonly byte[] nonceBytes;
        protected readonly byte[] additionalDataBytes;
        [tzvij]
        protected mepqk<byte> nonce;
        [tzvij]
        protected mepqk<byte> additionalData;
        public apflv(byte[] iv)
        {
            fixedIv = iv;
            nonceBytes = new byte[4 + 8];
            nonce = nonceBytes;
            additionalDataBytes = new byte[13];
            additionalData = additionalDataBytes;
        }
    }
}
