namespace belreno
{
    /// <summary>
    /// byte-backed. Members without an initializer take the previous value plus one: axxfp, mjfoi
    /// to dosrf, qhbav, puwul, sgkii and vqbhb. Adding a member inside those runs shifts every
    /// implicit value after it, and the VALUE comments would no longer match.
    /// </summary>
    enum TlsAlertDescription : byte
    {
        /// <summary>
        /// VALUE = 0.
        /// </summary>
        zpajk = 0,

        /// <summary>
        /// VALUE = 10.
        /// </summary>
        vzxke = 0xA,

        /// <summary>
        /// VALUE = 20.
        /// </summary>
        aaohe = 0x14,

        /// <summary>
        /// VALUE = 22.
        /// </summary>
        waijj = 0x16,

        /// <summary>
        /// VALUE = 40.
        /// </summary>
        rldue = 0x28,

        /// <summary>
        /// VALUE = 42.
        /// </summary>
        ndklz = 0x2A,

        /// <summary>
        /// VALUE = 43.
        /// </summary>
        khpbr = 0x2B,

        /// <summary>
        /// VALUE = 44.
        /// </summary>
        axxfp,

        /// <summary>
        /// VALUE = 45.
        /// </summary>
        jvutp = 0x2D,

        /// <summary>
        /// VALUE = 46.
        /// </summary>
        mjfoi,

        /// <summary>
        /// VALUE = 47.
        /// </summary>
        vhdnc,

        /// <summary>
        /// VALUE = 48.
        /// </summary>
        iditp,

        /// <summary>
        /// VALUE = 49.
        /// </summary>
        vaskf,

        /// <summary>
        /// VALUE = 50.
        /// </summary>
        pkopf,

        /// <summary>
        /// VALUE = 51.
        /// </summary>
        dosrf,

        /// <summary>
        /// VALUE = 70.
        /// </summary>
        modxb = 0x46,

        /// <summary>
        /// VALUE = 71.
        /// </summary>
        qhbav,

        /// <summary>
        /// VALUE = 80.
        /// </summary>
        fbxuo = 0x50,

        /// <summary>
        /// VALUE = 86.
        /// </summary>
        wrnvi = 0x56,

        /// <summary>
        /// VALUE = 90.
        /// </summary>
        qfwfj = 0x5a,

        /// <summary>
        /// VALUE = 109.
        /// </summary>
        gkbnp = 0x6d,

        /// <summary>
        /// VALUE = 110.
        /// </summary>
        puwul,

        /// <summary>
        /// VALUE = 112.
        /// </summary>
        owpra = 0x70,

        /// <summary>
        /// VALUE = 113.
        /// </summary>
        sgkii,

        /// <summary>
        /// VALUE = 115.
        /// </summary>
        pbjcw = 0x73,

        /// <summary>
        /// VALUE = 116.
        /// </summary>
        vqbhb,

        /// <summary>
        /// VALUE = 120.
        /// </summary>
        vmnys = 120
    }
}
