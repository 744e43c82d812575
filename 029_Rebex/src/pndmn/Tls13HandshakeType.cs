/*
 * One-byte handshake message types. PseudoMessage1 to PseudoMessage8 occupy 111 to 118, a block no
 * other member uses.
 */
namespace pndmn {
    internal enum Tls13HandshakeType : byte{HelloRequest=0,ClientHello=1,ServerHello=2,NewSessionTicket=4,EndOfEarlyData=5,EncryptedExtensions=8,Certificate=11,CertificateRequest=13,CertificateVerify=15,Finished=20,KeyUpdate=24,MessageHash=254,PseudoMessage1=111,PseudoMessage2=112,PseudoMessage3=113,PseudoMessage4=114,PseudoMessage5=115,PseudoMessage6=116,PseudoMessage7=117,PseudoMessage8=118}
}
