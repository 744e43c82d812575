/*
 * Ushort-backed codes: vgsbn is 0 and jbruw is 0x100, and the implicit members that follow are
 * 0x101 through 0x104.
 */
namespace xaaom;

internal enum emgjj : ushort
{
    vgsbn = 0,

    jbruw = 0x100,

    ddjms,

    bdinf,

    xpzgl,

    stvrn
}
