namespace htzcw
{
    /// <summary>
    /// Contains constants of ALPN protocols.
    /// </summary>
    internal static class oxyit
    {
        /// <summary>
        /// Protocol identifier for HTTP/0.9.
        /// </summary>
        public const string cabuh = @"http/0.9";

        /// <summary>
        /// Protocol identifier for HTTP/1.0.
        /// </summary>
        public const string nocdk = @"http/1.0";

        /// <summary>
        /// Protocol identifier for HTTP/1.1.
        /// </summary>
        public const string fdixj = @"http/1.1";

        /// <summary>
        /// Protocol identifier for SPDY/1.
        /// </summary>
        public const string pmeav = @"spdy/1";

        /// <summary>
        /// Protocol identifier for SPDY/2.
        /// </summary>
        public const string ncnmd = @"spdy/2";

        /// <summary>
        /// Protocol identifier for SPDY/3.
        /// </summary>
        public const string sdnft = @"spdy/3";

        /// <summary>
        /// Protocol identifier for STUN/TURN.
        /// </summary>
        public const string vwvtc = @"stun.turn";

        /// <summary>
        /// Protocol identifier for STUN/NAT-Discovery.
        /// </summary>
        public const string vkxkc = @"stun.nat-discovery";

        /// <summary>
        /// Protocol identifier for HTTP/2.
        /// </summary>
        public const string inqzy = @"h2";

        /// <summary>
        /// Protocol identifier for HTTP/2 over cleartext TCP.
        /// </summary>
        public const string khffn = @"h2c";

        /// <summary>
        /// Protocol identifier for WebRTC media and data.
        /// </summary>
        public const string colnk = @"webrtc";

        /// <summary>
        /// Protocol identifier for confidential WebRTC media and data.
        /// </summary>
        public const string urpaz = @"c-webrtc";

        /// <summary>
        /// Protocol identifier for FTP.
        /// </summary>
        public const string qppqf = @"ftp";

        /// <summary>
        /// Protocol identifier for IMAP.
        /// </summary>
        public const string uhvot = @"imap";

        /// <summary>
        /// Protocol identifier for POP3.
        /// </summary>
        public const string slyje = @"pop3";

        /// <summary>
        /// Protocol identifier for MANAGESIEVE.
        /// </summary>
        public const string tdyhh = @"managesieve";

        /// <summary>
        /// Protocol identifier for COAP.
        /// </summary>
        public const string bpwzp = @"coap";

        /// <summary>
        /// Protocol identifier for XMPP-CLIENT.
        /// </summary>
        public const string ymzau = @"xmpp-client";
        /// <summary>
        /// Protocol identifier for XMPP-SERVER, distinct from the client identifier above.
        /// </summary>
        public const string hgfbs = @"xmpp-server";
    }
}
