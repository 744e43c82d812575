/*
 * Forty values set explicitly from 0 to 39 with no gaps, so a number v is named exactly when 0 <=
 * v <= 39. aazdx is the default.
 */
namespace belreno
{
    enum newyt
    {
        aazdx = 0,

        ewevt = 1,

        zlapk = 2,

        fttgb = 3,

        mynxb = 4,

        ldjlq = 5,

        ogyjp = 6,

        yoxws = 7,

        vxznm = 8,

        bjdlp = 9,

        mbkou = 10,

        gjhij = 11,

        kmgco = 12,

        cxoul = 13,

        wdcua = 14,

        hrhcx = 15,

        gctgy = 16,

        vluoi = 17,

        nxdhx = 18,

        nvaso = 19,

        gllnf = 20,

        kxjfd = 21,

        ioamy = 22,

        hjfyc = 23,

        ugkrz = 24,

        sbbys = 25,

        sfitr = 26,

        focre = 27,

        ifoep = 28,

        abqen = 29,

        miahu = 30,

        dqwhy = 31,

        cmdxn = 32,

        xjuma = 33,

        dbhdw = 34,

        zqzzw = 35,

        urfgd = 36,

        prqnp = 37,

        xgyag = 38,

        vjvsr = 39
   }
}
