namespace rpolm
{
    /// <summary>
    /// Protocol name strings; each entry is a distinct exact string, so "h2" and "h2c" never stand
    /// for each other.
    /// </summary>
    internal static class pxyue
    {
        /// <summary>
        /// These values are compared as given; changing case or spelling changes which protocol
        /// they name.
        /// </summary>
        public const string vqafp = "http/0.9";
        public const string nnnew = "http/1.0";
        public const string hixew = "http/1.1";
        public const string phaoj = "spdy/1";
        public const string oxtli = "spdy/2";
        public const string trnhy = "spdy/3";
        public const string iuwwr = "stun.turn";
        public const string jciwe = "stun.nat-discovery";
        public const string vniow = "h2";
        public const string whtvb = "h2c";
        public const string mggnm = "webrtc";
        public const string weccu = "c-webrtc";
        public const string hklfi = "ftp";
        public const string jxbum = "imap";
        public const string szgyw = "pop3";
        public const string ayknv = "managesieve";
        public const string mnqiz = "coap";
        public const string ugfgc = "xmpp-client";
        public const string mrouf = "xmpp-server";
    }
}
