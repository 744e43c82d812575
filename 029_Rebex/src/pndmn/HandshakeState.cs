/*
 * Handshake states numbered 0 to 19 with no gaps. IHandshakeDriver.GetState and
 * ITlsConnection.State return them, and transition checks and IHandshakeStateFactory.Transition
 * take them as input.
 */
namespace pndmn {
    internal enum HandshakeState {
        Start=0,WaitServerHello=1,WaitEncryptedExtensions=2,WaitCertificateOrRequest=3,WaitCertificate=4,WaitCertificateVerify=5,WaitFinished=6,ReceivedClientHello=7,Negotiated=8,WaitEndOfEarlyData=9,WaitFlight2=10,WaitClientCertificate=11,WaitClientCertificateVerify=12,WaitClientFinished=13,Connected=14,KeyUpdatePending=15,ClosingWrite=16,ClosingRead=17,Closed=18,Failed=19
    }
}
