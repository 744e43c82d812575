/*
 * TLS 1.3–style key schedule. Each derivation takes an odcbg secret and returns a new one, so the
 * results chain from CreateEarlySecret through the handshake, master and application secrets.
 * Transcript hashes tie the traffic secrets to the messages exchanged so far.
 */
namespace swhhl {
internal interface IKeySchedule : System.IDisposable {
	odcbg CreateEarlySecret(qncvh context, xsyek preSharedKey, ITranscriptHash hash, hstid options = null);
	odcbg DeriveClientHandshakeSecret(odcbg secret, ITranscriptHash hash);
	odcbg DeriveServerHandshakeSecret(odcbg secret, ITranscriptHash hash);
	odcbg DeriveClientApplicationSecret(odcbg secret, ITranscriptHash hash, vmlce<jpatv> finished, System.Nullable<nspoh> resumptionSecret, Rebex.Net.Tls13.StandardCipherSuite suite);
	odcbg DeriveServerApplicationSecret(odcbg secret, ITranscriptHash hash, vmlce<jpatv> finished, System.Nullable<nspoh> resumptionSecret, Rebex.Net.Tls13.StandardCipherSuite suite);
	/// <summary>
	/// Mixes the shared secret into the previous stage.
	/// </summary>
	odcbg DeriveHandshakeSecret(odcbg secret, odcbg sharedSecret);
	odcbg DeriveMasterSecret(odcbg secret);
	odcbg DeriveResumptionSecret(odcbg secret);
	odcbg DeriveExporterSecret(odcbg secret);
	odcbg UpdateTrafficSecret(odcbg secret);
	odcbg DeriveFinishedKey(odcbg secret);
}
}
