/*
 * Encrypts records with the header, content, nonce, output and tag passed as separate buffers. An
 * ISequenceNumber source can be set on it.
 */
namespace pndmn {
    internal interface IRecordEncryptor : pndmn.IProtectionKeys , System.IDisposable   {
        void SetSequenceSource( pndmn.ISequenceNumber sequence);
        int Encrypt(pndmn.atwaw<byte> header, pndmn.atwaw<byte> content, pndmn.atwaw<byte> nonce, pndmn.atwaw<byte> output, pndmn.atwaw<byte>tag);
    }
}
