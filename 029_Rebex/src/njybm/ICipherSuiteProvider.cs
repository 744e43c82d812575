/*
 * Maps a TLS 1.3 cipher suite to its cipher, key derivation, transcript hash and record protection
 * objects. IsSupported and GetSupportedCipherSuites tell which suites may be requested.
 */
using System;

namespace njybm {
	internal interface ICipherSuiteProvider : System.IDisposable {
		ctdcx GetCipher(Rebex.Net.Tls13.StandardCipherSuite cipherSuite);
		bool IsSupported(Rebex.Net.Tls13.StandardCipherSuite cipherSuite);
		sgrvl GetKeyDerivation(Rebex.Net.Tls13.StandardCipherSuite cipherSuite);
		jyqfz GetTranscriptHash(Rebex.Net.Tls13.StandardCipherSuite cipherSuite);
		bcoed GetRecordProtection(Rebex.Net.Tls13.StandardCipherSuite cipherSuite);
		uvyyl<Rebex.Net.Tls13.StandardCipherSuite> GetSupportedCipherSuites();
	}
}
