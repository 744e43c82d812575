/*
 * Twenty values from 0 to 19, each set explicitly. pqmib is the default, and any number outside 0
 * to 19 has no name. ezpud returns this type, and ivqnp takes it as a kind.
 */
namespace belreno
{
    enum esueg
    {
        pqmib = 0,

        naehj = 1,

        smmtk = 2,

        ysqew = 3,

        itoko = 4,

        psute = 5,

        nwqnz = 6,

        fjcjt = 7,

        zbogp = 8,

        mpdnh = 9,

        urgto = 10,

        gkvmc = 11,

        inosw = 12,

        xqitb = 13,

        ukvfp = 14,

        lcinl = 15,

        ueaze = 16,

        gjhmf = 17,

        jyvpt = 18,

        npzbr = 19
    }
}
