/*
 * Holds handshake parameters: cipher suites, signature schemes, offered and selected key shares,
 * server name, session id, fragment length and early-data limit. EarlyDataLimit is nullable, so an
 * unset limit stays distinct from zero.
 */
namespace Rebex.Net.Internal
{
	internal interface IHandshakeContext
	{
		ItemList<CipherSuiteInfo> CipherSuites { get; set; }
		ItemList<SignatureScheme> SignatureSchemes { get; set; }
		ItemCollection<KeyShare> KeyShares { get; }
		KeyShare SelectedKeyShare { get; set; }
		bool IsResumed { get; }
		string ServerName { get; set; }
		BufferSpan<byte> SessionId { get; set; }
		int MaxFragmentLength { get; set; }
		int? EarlyDataLimit { get; set; }
		bool HasKeyShare();
		bool IsComplete();
	}
}
