/*
 * Decodes record bytes into jjjtk of loqrj given a context, cipher suite and sequence generator;
 * DecodeWithState also takes a protocol version.
 */
namespace ipksn {
internal interface IRecordDecoder {
    jjjtk<loqrj> Decode(fouyj<byte> data, rphrn context, amlje<srmkd> cipherSuite, ISequenceNumberGenerator sequence);
    jjjtk<loqrj> DecodeWithState(fouyj<byte> data, rphrn context,
                TlsProtocolVersion state, amlje<srmkd> cipherSuite, ISequenceNumberGenerator sequence);
}
}
