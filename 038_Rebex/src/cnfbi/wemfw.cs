/*
 * Defines int-backed single-bit values from bit 0 to bit 17, followed by three larger combined
 * values; bitwise combinations of members are possible.
 */
namespace cnfbi;

internal enum wemfw : int
{
    zfzkb = 1 << 0,
    jarkm = 1 << 1,
    afmyd = 1 << 2,
    pnojd = 1 << 3,
    nncvk = 1 << 4,
    bavvd = 1 << 5,
    vaafi = 1 << 6,
    zdsdn = 1 << 7,
    malyh = 1 << 8,
    oqjcu = 1 << 9,
    gwwud = 1 << 10,
    rdpjm = 1 << 11,
    ogadr = 1 << 12,
    jbhrw = 1 << 13,
    nzjri = 1 << 14,
    obvld = 1 << 15,
    ufuzh = 1 << 16,
    jzbth = 1 << 17,
    snqsb = 15728816,
    aovve = 251658296,
    /// <summary>
    /// int.MaxValue sets every non-sign bit, so it includes each single-bit member above; because
    /// the enum lacks the Flags attribute, ToString prints a plain number for combinations that
    /// match no member.
    /// </summary>
    mhyoj = int.MaxValue,
}
