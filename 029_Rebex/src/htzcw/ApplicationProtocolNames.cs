namespace htzcw
{
    /// <summary>
    /// Contains constants of ALPN protocols.
    /// </summary>
    internal static class ApplicationProtocolNames
    {
        /// <summary>
        /// Protocol identifier for HTTP/0.9.
        /// </summary>
        public const string Http09 = @"http/0.9";

        /// <summary>
        /// Protocol identifier for HTTP/1.0.
        /// </summary>
        public const string Http10 = @"http/1.0";

        /// <summary>
        /// Protocol identifier for HTTP/1.1.
        /// </summary>
        public const string Http11 = @"http/1.1";

        /// <summary>
        /// Protocol identifier for SPDY/1.
        /// </summary>
        public const string Spdy1 = @"spdy/1";

        /// <summary>
        /// Protocol identifier for SPDY/2.
        /// </summary>
        public const string Spdy2 = @"spdy/2";

        /// <summary>
        /// Protocol identifier for SPDY/3.
        /// </summary>
        public const string Spdy3 = @"spdy/3";

        /// <summary>
        /// Protocol identifier for STUN/TURN.
        /// </summary>
        public const string StunTurn = @"stun.turn";

        /// <summary>
        /// Protocol identifier for STUN/NAT-Discovery.
        /// </summary>
        public const string StunNatDiscovery = @"stun.nat-discovery";

        /// <summary>
        /// Protocol identifier for HTTP/2.
        /// </summary>
        public const string Http2 = @"h2";

        /// <summary>
        /// Protocol identifier for HTTP/2 over cleartext TCP.
        /// </summary>
        public const string Http2Cleartext = @"h2c";

        /// <summary>
        /// Protocol identifier for WebRTC media and data.
        /// </summary>
        public const string WebRtc = @"webrtc";

        /// <summary>
        /// Protocol identifier for confidential WebRTC media and data.
        /// </summary>
        public const string ConfidentialWebRtc = @"c-webrtc";

        /// <summary>
        /// Protocol identifier for FTP.
        /// </summary>
        public const string Ftp = @"ftp";

        /// <summary>
        /// Protocol identifier for IMAP.
        /// </summary>
        public const string Imap = @"imap";

        /// <summary>
        /// Protocol identifier for POP3.
        /// </summary>
        public const string Pop3 = @"pop3";

        /// <summary>
        /// Protocol identifier for MANAGESIEVE.
        /// </summary>
        public const string ManageSieve = @"managesieve";

        /// <summary>
        /// Protocol identifier for COAP.
        /// </summary>
        public const string Coap = @"coap";

        /// <summary>
        /// Protocol identifier for XMPP-CLIENT.
        /// </summary>
        public const string XmppClient = @"xmpp-client";
        /// <summary>
        /// Protocol identifier for XMPP-SERVER, distinct from the client identifier above.
        /// </summary>
        public const string XmppServer = @"xmpp-server";
    }
}
