namespace ityul
{
    /// <summary>
    /// Protocol identifiers compared as exact strings, so case and punctuation must stay as
    /// written.
    /// </summary>
    internal static class eugoc
    {
        public const string rdbpi = "http/0.9";
        public const string qgbvw = "http/1.0";
        public const string wxkht = "http/1.1";
        public const string fzcqp = "spdy/1";
        public const string kzxne = "spdy/2";
        public const string ouhmx = "spdy/3";
        public const string xwmsk = "stun.turn";
        public const string fnnlf = "stun.nat-discovery";
        /// <summary>
        /// Short identifiers like these have no version suffix, unlike the entries above.
        /// </summary>
        public const string unumu = "h2";
        public const string iakug = "h2c";
        public const string qndbo = "webrtc";
        public const string sikam = "c-webrtc";
        public const string gcrda = "ftp";
        public const string kmpmm = "imap";
        public const string gribb = "pop3";
        public const string wqeyr = "managesieve";
        public const string pkyxt = "coap";
        public const string qsmrs = "xmpp-client";
        public const string xjdqo = "xmpp-server";
    }
}
