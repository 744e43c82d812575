/*
 * Declares int codes: negatives from -4 to -1, then 1 through 6, 10 and 12, then 0x10 through 0x1e
 * with gaps at 0x12, 0x15 and 0x1d.
 */
namespace dudog { 


    internal enum yxxua : int {
        wdhdz = -4,
        fbcai = -3,
        ndzhe = -2,
        pghme = -1,
        zkvzg = 1,
        wxdjg = 2,
        qhtae = 3,
        rukmd = 4,
        iyzga = 5,
        rczer = 6,
        lkagq = 10,
        tvmxa = 0x10,
        gbjir = 0x11,
        guhnb = 0x13,
        crybu = 0x14,
        byudp = 0x16,
        detvw = 0x17,
        hnacg = 0x18,
        vwepk = 0x19,
        pvpfg = 0x1a,
        vusde = 0x1b,
        mrtym = 0x1c,
        ubqui = 0x1e,
        /// <summary>
        /// tmtmn is 12 and is listed last, although its value falls between lkagq (10) and tvmxa
        /// (16).
        /// </summary>
        tmtmn = 12,
    }
}
