/*
 * Values 1 to 15 with no zero member, so default(mbeey) is an unnamed value that Enum.IsDefined
 * rejects.
 */
namespace fenronix
{
    internal enum mbeey
    {
        znfaa = 1,
        fumjr = 2,
        lgpgh = 3,
        ffqzo = 4,
        dydod = 5,
        kbetn = 6,
        glsht = 7,
        bmbgl = 8,
        zruku = 9,
        atoyv = 10,
        mxzty = 11,
        ugpxh = 12,
        oxjms = 13,
        ncrkg = 14,
        sqneh = 15,
    }
}
