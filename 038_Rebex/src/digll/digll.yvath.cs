/*
 * Defines bit flags where each member is one distinct power of two, so values can be combined with
 * bitwise OR and tested with AND.
 */
#nullable disable
#pragma warning disable CS1591
namespace digll;

[System.Flags]
internal enum yvath
{
    hvtmr = 1 << 0,

    ovrvc = 1 << 1,

    sjwpk = 1 << 2,

    mkdkx = 1 << 3,

    kollg = 1 << 4,

    dyssb = 1 << 5,

    fepmt = 1 << 6,

    kdxki = 1 << 7,

    zprnr = 1 << 8,

    eddzh = 1 << 9,

    zxhpl = 1 << 10,

    tkhgn = 1 << 11,

    pdzux = 1 << 12,

    nukwa = 1 << 13,

    jntbx = 1 << 14,

    /// <summary>
    /// No member uses bit 15, so this flag equals 65536, not 32768.
    /// </summary>
    uwxtb = 1 << 16,

    avskc = 1 << 17,

    hxzaa = 1 << 18,

    avqwt = 1 << 19,

    wqxqe = 1 << 20,

    ktgyy = 1 << 21,

    mefsr = 1 << 22,

    wmofn = 1 << 23,

    /// <summary>
    /// Bit 24 is also skipped here.
    /// </summary>
    ukpsp = 1 << 25
}
