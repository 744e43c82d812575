namespace belreno
{
    /// <summary>
    /// These const strings are copied into calling assemblies at compile time, so changing one
    /// needs those callers rebuilt. They are TLS ALPN protocol identifiers, compared as exact
    /// bytes, so case and spelling matter.
    /// </summary>
    static class irhmn
    {
        public const string ynfos = "http/0.9";

        public const string ntwlq = "http/1.0";

        public const string tpyhh = "http/1.1";

        public const string vaafn = "spdy/1";

        public const string nykio = "spdy/2";

        public const string qspyr = "spdy/3";

        public const string kvoip = "stun.turn";

        public const string sjnlq = "stun.nat-discovery";

        public const string vpsja = "h2";

        public const string ujnuq = "h2c";

        public const string ccvwc = "webrtc";
        
        public const string ylhme = "c-webrtc";

        public const string zdepr = "ftp";

        public const string uqlnw = "imap";

        public const string bowgn = "pop3";

        public const string nvafz = "managesieve";

        public const string oyncz = "coap";

        public const string riijb = "xmpp-client";

        public const string zmnwq = "xmpp-server";
    }
}
