/*
 * Decodes bytes into xcbga items using handlers, decryption contexts and a sequence number
 * generator.
 */
namespace snsrg
{
    internal interface IRecordDecoder
    {
        djsrt<xcbga> Decode(ookce<byte> data, dfvfy<rctwy> handlers, dfvfy<gtpmc> decryptionContexts, ISequenceNumberGenerator sequence);
    }
}
