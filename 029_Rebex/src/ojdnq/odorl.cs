/*
 * Declares the public option enums for address-family choice, file-system view, endpoint role,
 * connection direction and protocol version, plus ALPN protocol name constants.
 */
namespace ojdnq
{
	/// <summary>
	/// No member has an explicit value, so they run from Any = 0 to DefaultDual = 10, and
	/// default(AddressFamilyPreference) is Any.
	/// </summary>
	public enum AddressFamilyPreference
	{
		Any,

		FirstOnly,

		SecondOnly,

		IPv6Respective,

		IPv4Respective,

		DefaultIPv4,

		Mixed,

		IPv4Only,

		IPv6Only,

		Dual,

		DefaultDual,
	}

	public enum FileSystemView
	{
		Logical = 0,
	}

	public enum EndpointRole
	{
		Client = 0,
		Server = 1,
	}

	public enum ConnectionDirection
	{
		Outgoing = 0,
		Incoming = 1,
	}

	/// <summary>
	/// Each version is one more than the last, from Ssl30 = 768 to Tls13 = 772, so ordered
	/// comparisons such as version &gt;= Tls12 follow protocol age. None = 0 sorts below all of
	/// them.
	/// </summary>
	public enum SecureProtocolVersion
	{
		None = 0,
		Ssl30 = 768,
		Tls10 = 769,
		Tls11 = 770,
		Tls12 = 771,
		Tls13 = 772,
	}

	internal static class AlpnProtocols
	{
		public const string Http09 = "http/0.9";
		public const string Http10 = "http/1.0";
		public const string Http11 = "http/1.1";
		public const string Spdy1 = "spdy/1";
		public const string Spdy2 = "spdy/2";
		public const string Spdy3 = "spdy/3";
		public const string StunTurn = "stun.turn";
		public const string StunNatDiscovery = "stun.nat-discovery";
		public const string Http2 = "h2";
		public const string Http2Cleartext = "h2c";
		public const string WebRtc = "webrtc";
		public const string ConfidentialWebRtc = "c-webrtc";
		public const string Ftp = "ftp";
		public const string Imap = "imap";
		public const string Pop3 = "pop3";
		public const string ManageSieve = "managesieve";
		public const string Coap = "coap";
		public const string XmppClient = "xmpp-client";
		public const string XmppServer = "xmpp-server";
	}
}
