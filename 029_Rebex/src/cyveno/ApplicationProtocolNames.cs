namespace cyveno
{
    /// <summary>
    /// These are application protocol names as sent in TLS ALPN. They are compared byte for byte,
    /// so their case and spelling must stay exact.
    /// </summary>
    internal static class ApplicationProtocolNames
    {
        #region Dependencies

        public const string Http09 = "http/0.9";
        public const string Http10 = "http/1.0";
        public const string Http11 = "http/1.1";
        public const string Spdy1 = "spdy/1";
        public const string Spdy2 = "spdy/2";
        public const string Spdy3 = "spdy/3";
        public const string StunTurn = "stun.turn";
        public const string StunNatDiscovery = "stun.nat-discovery";
        /// <summary>
        /// "h2" is HTTP/2 over TLS, and "h2c" is HTTP/2 over cleartext.
        /// </summary>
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
        #endregion

    }
}
