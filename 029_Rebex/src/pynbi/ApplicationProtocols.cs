namespace pynbi
{
	/// <summary>
	/// Protocol identifier strings as sent in TLS application protocol negotiation. They are
	/// compared as exact strings, so the case and punctuation of each value must stay as written.
	/// </summary>
	internal static class ApplicationProtocols
    {
        /// <summary>
        /// HTTP 0.9
        /// </summary>
        public const string Http09 = "http/0.9";
        /// <summary>
        /// HTTP 1.0
        /// </summary>
        public const string Http10 = "http/1.0";
        /// <summary>
        /// HTTP 1.1
        /// </summary>
        public const string Http11 = "http/1.1";
        /// <summary>
        /// SPDY 1
        /// </summary>
        public const string Spdy1 = "spdy/1";
        /// <summary>
        /// SPDY 2
        /// </summary>
        public const string Spdy2 = "spdy/2";
        /// <summary>
        /// SPDY 3
        /// </summary>
        public const string Spdy3 = "spdy/3";
        /// <summary>
        /// STUN (turn)
        /// </summary>
        public const string StunTurn = "stun.turn";
        /// <summary>
        /// STUN (NAT discovery)
        /// </summary>
        public const string StunNatDiscovery = "stun.nat-discovery";
        /// <summary>
        /// HTTP 2 over TLS
        /// </summary>
        public const string Http2 = "h2";
        /// <summary>
        /// HTTP 2 cleartext
        /// </summary>
        public const string Http2Cleartext = "h2c";
        /// <summary>
        /// WebRTC
        /// </summary>
        public const string WebRtc = "webrtc";
        /// <summary>
        /// WebRTC - confidential
        /// </summary>
        public const string ConfidentialWebRtc = "c-webrtc";
        /// <summary>
        /// FTP
        /// </summary>
        public const string Ftp = "ftp";
        /// <summary>
        /// IMAP
        /// </summary>
        public const string Imap = "imap";
        /// <summary>
        /// POP3
        /// </summary>
        public const string Pop3 = "pop3";
        /// <summary>
        /// MANAGESIEVE
        /// </summary>
        public const string ManageSieve = "managesieve";
        /// <summary>
        /// Constrained Application Protocol (CoAP)
        /// </summary>
        public const string CoAP = "coap";
        /// <summary>
        /// Extensible Mess., Presence Protocol client-to-server connections
        /// </summary>
        public const string XmppClient = "xmpp-client";
        /// <summary>
        /// Extensible Mess., Presence Protocol server-to-server connections
        /// </summary>
        public const string XmppServer = "xmpp-server";
    }
}
