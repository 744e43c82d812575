/*
 * A ushort-backed enum used as the group type by etslc and qcjva. ivmfs (0) is the default and is
 * distinct from a null fmaup?.
 */
using Rebex.Net;

namespace ityul
{
    internal enum fmaup : ushort
    {
        ivmfs = 0,

        fxjth = 23,

        exosd = 24,

        wpnaz = 25,

        zasta = 29,

        vqicy = 30,

        orhbj = 31,

        jyegs = 32,
        mnwok = 33,
        yyxzq = 256,
        brptq = 257,
        btbzv = 258,

        tyqox = 259,

        nrczb = 260,

        pxdtj = 4588,

        ovrza = 4587,

        jweiu = 4589
    }
}
