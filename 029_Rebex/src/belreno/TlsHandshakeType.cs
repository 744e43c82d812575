namespace belreno
{
    /// <summary>
    /// byte-backed with every value explicit, so member order carries no meaning; iurdl (254) sits
    /// between 24 and 111 without affecting them. Numbers between listed ones, such as 3 or 12,
    /// name no member after a cast.
    /// </summary>
    enum TlsHandshakeType : byte
    {
        /// <summary>
        /// Value 0
        /// </summary>
        qkgry = 0,

        /// <summary>
        /// Value 1
        /// </summary>
        cwhls = 1,

        /// <summary>
        /// Value 2
        /// </summary>
        ldril = 2,

        /// <summary>
        /// Value 4
        /// </summary>
        mydza = 4,

        /// <summary>
        /// Value 5
        /// </summary>
        hfbcg = 5,

        /// <summary>
        /// Value 8
        /// </summary>
        diasg = 8,

        /// <summary>
        /// Value 11
        /// </summary>
        jvdjo = 11,

        /// <summary>
        /// Value 13
        /// </summary>
        wosvn = 13,

        /// <summary>
        /// Value 15
        /// </summary>
        ikuoi = 15,

        /// <summary>
        /// Value 20
        /// </summary>
        cckis = 20,

        /// <summary>
        /// Value 24
        /// </summary>
        grnhb = 24,

        /// <summary>
        /// VALUE = 254.
        /// </summary>
        iurdl = 254,

        /// <summary>
        /// Value 111
        /// </summary>
        gfksj = 111,

        /// <summary>
        /// Value 112
        /// </summary>
        dnnel = 112,

        /// <summary>
        /// Value 113
        /// </summary>
        wsddm = 113,

        /// <summary>
        /// Value 114
        /// </summary>
        iftip = 114,

        /// <summary>
        /// Value 115
        /// </summary>
        djzag = 115,

        /// <summary>
        /// Value 116
        /// </summary>
        lyuwy = 116,

        /// <summary>
        /// Value 117
        /// </summary>
        kvbpz = 117,

        /// <summary>
        /// Value 118
        /// </summary>
        vsley = 118
    }
}
