/*
 * Enum numbered contiguously from 1 to 27 with no zero member, so default(ehmgp) matches no name,
 * and a cast of 0 or of any value above 27 compiles but has no name.
 */
namespace huxpi
{
    internal enum ehmgp
    {
        lotrk = 1,
        topks = 2,
        siftr = 3,
        dnihe = 4,
        rqbqg = 5,
        dmjvz = 6,
        wqsct = 7,
        nrgso = 8,
        uivoz = 9,
        zsvdo = 10,
        ugdpw = 11,
        hdzfj = 12,
        wwggy = 13,
        sjhjo = 14,
        hrike = 15,
        momek = 16,
        fevdi = 17,
        xwejc = 18,
        ubdtq = 19,
        mzuci = 20,
        haier = 21,
        ajxxr = 22,
        fomwx = 23,
        zbnoh = 24,
        afzgk = 25,
        yxoux = 26,
        dcgke = 27,
    }
}
