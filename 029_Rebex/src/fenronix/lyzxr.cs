/*
 * Int enum starting at 1 with no zero member, in which several names share a value (30, 31, 32,
 * 33, 34, 60, 61), so ToString returns only one of the names and two equal members cannot both be
 * case labels in one switch.
 */
namespace fenronix
{
    internal enum lyzxr
    {
        wqrbo = 1,
        cjypr = 2,
        ndnom = 3,
        jnngu = 4,
        pvuxw = 5,
        frkhn = 6,
        irpsl = 7,
        cfmym = 20,
        fasxb = 21,
        /// <summary>
        /// dftzu, usgwk, cimuv and phabx all equal 30, so a comparison against any one of them also
        /// matches the other three.
        /// </summary>
        dftzu = 30,
        noyyd = 31,
        usgwk = 30,
        bvhmp = 31,
        hehxs = 32,
        kvljc = 33,
        mpwry = 34,
        cimuv = 30,
        zfcie = 31,
        phabx = 30,
        pfztm = 31,
        lxkdq = 32,
        ehulf = 33,
        hzdon = 34,
        arkpw = 40,
        txcdl = 41,
        jjoxd = 50,
        qlsiz = 51,
        qpfme = 52,
        exnuu = 53,
        pxcvz = 60,
        ahgst = 60,
        mixet = 60,
        tchyu = 61,
        jcgse = 60,
        fmghb = 61,
        dnvyt = 63,
        ayuck = 64,
        dkzte = 65,
        wmlqc = 66,
        irzdn = 80,
        cpuiv = 81,
        oanen = 82,
        pmvjk = 90,
        cvpyq = 91,
        itvwa = 92,
        posaa = 93,
        kzroo = 94,
        wapai = 95,
        wuzkk = 96,
        iuzjf = 97,
        dgmhl = 98,
        xuvvb = 99,
        ehxrx = 100,
    }
}
