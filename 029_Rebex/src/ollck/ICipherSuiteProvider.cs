using Rebex.Net.Tls13;

namespace ollck;

/// <summary>
/// Per-suite lookups for a key schedule, key derivation, cipher and transcript. It also offers a
/// test for whether a suite is supported and a list of all supported suites.
/// </summary>
internal interface ICipherSuiteProvider : System.IDisposable
{
	bezoo GetKeySchedule(StandardCipherSuite suite);

	bool IsSupported(StandardCipherSuite suite);

	pjztv GetKeyDerivation(StandardCipherSuite suite);

	kvguj GetCipher(StandardCipherSuite suite);

	mtyun GetTranscript(StandardCipherSuite suite);

	yiuvx<StandardCipherSuite> GetSupportedSuites();
}
