/*
 * Integer constants in groups that start at 1, 20, 30, 40, 50, 60, 80 and 90, each counting upward
 * from its explicit start. caquf, aagtq and fwjsd reuse uvqpw's 30, and bfyhq and qbdwz reuse
 * tcgdt's 60, so their successors repeat values too.
 */
namespace wvwnv
{
    internal enum ggrgr
    {
        plrqa = 1,
        ultdh,
        dkyii,
        ewpur,
        qebqg,
        ebgtc,
        ggbnt,
        cpird = 20,
        bmvap,
        uvqpw = 30,
        rdbrw,
        caquf = 30,
        yemnw,
        grlxp,
        svkww,
        nrubh,
        aagtq = 30,
        bdhms,
        fwjsd = 30,
        mllon,
        dlcuo,
        sdazb,
        imzka,
        cofcu = 40,
        rzrnl,
        hivpg = 50,
        zaxhs,
        zkdcd,
        vjecp,
        tcgdt = 60,
        bfyhq = 60,
        qbdwz = 60,
        pyoan,
        zsqeg = 80,
        wlpua,
        txuor,
        vitma = 90,
        dubok,
        xfamb,
        ghjge,
        fzryv,
        tczfi,
        sgttk,
        qptyx,
        djodf,
        xulde,
        hnxhk
    }
}
