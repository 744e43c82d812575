/*
 * Handshake progress steps, numbered in message order from Initial to Completed.
 */
namespace njybm {
	internal enum HandshakeStage : System.Int32 {
		Initial = 0,
		ClientHello = 1,
		ServerHello = 2,
		Certificate = 3,
		CertificateVerify = 4,
		Finished = 5,
		Completed = 6
	}
}
