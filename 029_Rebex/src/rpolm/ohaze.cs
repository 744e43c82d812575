/*
 * Ushort-backed with sparse values from 23 to 4589; a cast from any other ushort yields an unnamed
 * member.
 */
namespace rpolm
{
    internal enum ohaze : ushort
    {
        cvcsb = 0,
        zzhjj = 23,
        xtdhz = 24,
        dvxcd = 25,
        pngmi = 29,
        molik = 30,
        onyvo = 31,
        fcvev = 32,
        yfylo = 33,
        ztjmq = 256,
        fqdha = 257,
        podps = 258,
        aatnv = 259,
        bndhv = 260,
        /// <summary>
        /// The last three are declared out of numeric order; each value is explicit, so order does
        /// not matter.
        /// </summary>
        ooqpi = 4588,
        uhdrg = 4587,
        dsxmq = 4589
    }
}
