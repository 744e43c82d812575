namespace tjfzh
{

    using global::System;
    using global::System.Diagnostics;
    using global::System.Collections;
    using global::Rebex;
    using global::Rebex.IO;
    using global::Rebex.Networking;
    using global::System.Collections.Generic;
    using global::System.Threading;
    using global::System.IO;
    /// <summary>
    /// Protocol identifier strings used during web protocol negotiation.
    /// </summary>
    internal static class ApplicationProtocolNames
    {

        /// <summary>
        /// These are const, so the text is copied into each caller at compile time.
        /// </summary>
        public const global::System.String Http09 = "http/0.9";

        public const global::System.String Http10 = "http/1.0";

        /// <summary>
        /// Spelling, case and punctuation are part of the value; changing any character changes
        /// which protocol matches.
        /// </summary>
        public const global::System.String Http11 = "http/1.1";

        public const global::System.String Spdy1 = "spdy/1";
        
        public const global::System.String Spdy2 = "spdy/2";

        public const global::System.String Spdy3 = "spdy/3";

        public const global::System.String StunTurn = "stun.turn";

        public const global::System.String StunNatDiscovery = "stun.nat-discovery";

        /// <summary>
        /// Two-letter identifiers sit beside longer ones; match them as whole strings, never by
        /// prefix.
        /// </summary>
        public const global::System.String Http2 = "h2";

        /// <summary>
        /// Differs from the value above only by a trailing letter, so prefix matching would confuse
        /// them.
        /// </summary>
        public const global::System.String Http2Cleartext = "h2c";

        public const global::System.String WebRtc = "webrtc";

        public const global::System.String ConfidentialWebRtc = "c-webrtc";

        public const global::System.String Ftp = "ftp";

        public const global::System.String Imap = "imap";

        public const global::System.String Pop3 = "pop3";

        public const global::System.String ManageSieve = "managesieve";

        public const global::System.String Coap = "coap";

        public const global::System.String XmppClient = "xmpp-client";

        public const global::System.String XmppServer = "xmpp-server";

    }
}
