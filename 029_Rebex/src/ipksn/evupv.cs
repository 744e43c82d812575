namespace ipksn
{
	/// <summary>
	/// Constants representing common ALPN (Application Layer Protocol Negotiation) Protocol ID values.
	/// </summary>
	/// <remarks>
	/// These constants help ensure consistent typing of protocol names across the application.
	/// </remarks>
	internal static class evupv
	{
		/// <summary>
		/// ALPN protocol IDs are compared as exact byte strings on the wire, so these values must
		/// not change in spelling or case.
		/// </summary>
		public const string mpeqh = "http/0.9";
		public const string azbqx = "http/1.0";
		public const string qgpfy = "http/1.1";
		public const string nnosf = "spdy/1";
		public const string ekpsj = "spdy/2";
		public const string mguqv = "spdy/3";
		public const string qnass = "stun.turn";
		public const string knsbg = "stun.nat-discovery";
		/// <summary>
		/// "h2" is HTTP/2 over TLS; "h2c" below is the cleartext form and is not offered in a TLS
		/// handshake.
		/// </summary>
		public const string vqaly = "h2";
		public const string bsmhl = "h2c";
		public const string eaxrb = "webrtc";
		public const string uraxu = "c-webrtc";
		public const string ibjrq = "ftp";
		public const string xaevz = "imap";
		public const string bxadb = "pop3";
		public const string ofxze = "managesieve";
		public const string owwhi = "coap";
		public const string cwkgq = "xmpp-client";
		public const string hcqxg = "xmpp-server";
	}
}
