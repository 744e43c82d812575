namespace avzmu
{
    /// <summary>
    /// These strings are sent and compared as exact, case-sensitive values, so changing spelling or
    /// case changes which protocol is matched.
    /// </summary>
    internal static class hyrea
    {
        public const string ybmpg = "http/0.9";
        public const string vkiyk = "http/1.0";
        public const string kjgxc = "http/1.1";
        public const string kxmrm = "spdy/1";
        public const string pegdg = "spdy/2";
        public const string ymmcl = "spdy/3";
        public const string fadma = "stun.turn";
        public const string jsnfn = "stun.nat-discovery";
        public const string ursxg = "h2";
        public const string xjagf = "h2c";
        public const string insjv = "webrtc";
        public const string ebewf = "c-webrtc";
        public const string pjyxz = "ftp";
        public const string ojclv = "imap";
        public const string dtkia = "pop3";
        public const string qhboe = "managesieve";
        public const string leqbg = "coap";
        public const string spucy = "xmpp-client";
        public const string idqsl = "xmpp-server";
    }

    /// <summary>
    /// These are casts of raw numbers into an external enum. They are usable even if the enum
    /// declares no members with these values, and ToString() then prints the number.
    /// </summary>
    internal static class tfvgu
    {
        /// <summary>
        /// Integer 2 reinterpreted as SshChannelExtendedDataMode.
        /// </summary>
        public const Rebex.Net.SshChannelExtendedDataMode sakga = (Rebex.Net.SshChannelExtendedDataMode)2;
        /// <summary>
        /// Integer 42 reinterpreted as SshChannelExtendedDataMode.
        /// </summary>
        public const Rebex.Net.SshChannelExtendedDataMode thxhb = (Rebex.Net.SshChannelExtendedDataMode)42;
    }
}
