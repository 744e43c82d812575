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
    internal static class jqdtt
    {

        /// <summary>
        /// These are const, so the text is copied into each caller at compile time.
        /// </summary>
        public const global::System.String ktmad = "http/0.9";

        public const global::System.String lzlom = "http/1.0";

        /// <summary>
        /// Spelling, case and punctuation are part of the value; changing any character changes
        /// which protocol matches.
        /// </summary>
        public const global::System.String kzpqo = "http/1.1";

        public const global::System.String tavro = "spdy/1";
        
        public const global::System.String mfcjt = "spdy/2";

        public const global::System.String mtakz = "spdy/3";

        public const global::System.String sanvz = "stun.turn";

        public const global::System.String krfcg = "stun.nat-discovery";

        /// <summary>
        /// Two-letter identifiers sit beside longer ones; match them as whole strings, never by
        /// prefix.
        /// </summary>
        public const global::System.String unwwm = "h2";

        /// <summary>
        /// Differs from the value above only by a trailing letter, so prefix matching would confuse
        /// them.
        /// </summary>
        public const global::System.String hiuto = "h2c";

        public const global::System.String fepqe = "webrtc";

        public const global::System.String loaub = "c-webrtc";

        public const global::System.String jjaei = "ftp";

        public const global::System.String mqses = "imap";

        public const global::System.String mqeah = "pop3";

        public const global::System.String edtzp = "managesieve";

        public const global::System.String vlbwt = "coap";

        public const global::System.String tljob = "xmpp-client";

        public const global::System.String fhcbg = "xmpp-server";

    }
}
