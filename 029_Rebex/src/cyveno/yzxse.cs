namespace cyveno
{
    /// <summary>
    /// These are application protocol names as sent in TLS ALPN. They are compared byte for byte,
    /// so their case and spelling must stay exact.
    /// </summary>
    internal static class yzxse
    {
        #region Dependencies

        public const string kzfid = "http/0.9";
        public const string imtpp = "http/1.0";
        public const string ehxdj = "http/1.1";
        public const string iuzav = "spdy/1";
        public const string bhtef = "spdy/2";
        public const string pflti = "spdy/3";
        public const string doyxx = "stun.turn";
        public const string dwxdb = "stun.nat-discovery";
        /// <summary>
        /// "h2" is HTTP/2 over TLS, and "h2c" is HTTP/2 over cleartext.
        /// </summary>
        public const string rqrfl = "h2";
        public const string udema = "h2c";
        public const string tcryr = "webrtc";
        public const string cgacn = "c-webrtc";
        public const string daagm = "ftp";
        public const string qizgg = "imap";
        public const string mxvzd = "pop3";
        public const string kqntk = "managesieve";
        public const string maysp = "coap";
        public const string awafv = "xmpp-client";
        public const string wvupy = "xmpp-server";
        #endregion

    }
}
