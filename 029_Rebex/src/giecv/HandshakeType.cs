/*
 * TLS handshake message type codes, each held in one byte. Values 3 through 10 and 17 through 19
 * have no member.
 */
namespace giecv
{
internal enum HandshakeType : byte
{
   HelloRequest = 0 ,
   ClientHello =  1 ,
   ServerHello = 2 ,
   Certificate = 11 ,
   ServerKeyExchange = 12 ,
   CertificateRequest = 13 ,
   ServerHelloDone = 14 ,
   CertificateVerify = 15 ,
   ClientKeyExchange = 16 ,
   Finished = 20 ,
}}
