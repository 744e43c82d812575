/*
 * Int-based codes grouped by tens: 1 to 7, 20s, 30s, 40s, 50s, 60s, 80s and 90 to 100. Several
 * names share a single value.
 */
namespace belreno
{
    enum hmlxw : int
    {
        qjtgg = 1,

        inyon = 2,

        oqsfb = 3,

        exerc = 4,

        fqvmt = 5,

        lljtn = 6,

        hjxyi = 7,

        qjpap = 20,

        auhgz = 21,

        jfwrz = 30,

        upjbq = 31,

        /// <summary>
        /// cizjm and hrrnn repeat 30 and 31, as uielo, bwrvj, uijbf and tewnw do later. Equal
        /// members are the same value, so ToString shows only one of their names, and a switch may
        /// list only one of them.
        /// </summary>
        cizjm = 30,

        hrrnn = 31,

        xelgj = 32,

        qbdcd = 33,

        mbafw = 34,

        uielo = 30,

        bwrvj = 31,

        uijbf = 30,

        tewnw = 31,

        zrkap = 32,

        tkrjz = 33,

        cmjxc = 34,

        juunk = 40,

        cknwf = 41,

        gbitp = 50,

        xuzni = 51,

        zpjgr = 52,
        
        rqtkg = 53,

        /// <summary>
        /// hxxhn, lcpis, oaqgx and hfouv all equal 60, and ixdbm and cnlwr both equal 61.
        /// </summary>
        hxxhn = 60,

        lcpis = 60,

        oaqgx = 60,

        ixdbm = 61,

        hfouv = 60,

        cnlwr = 61,

        tgqlh = 63,

        zmsxr = 64,

        ybxzx = 65,

        ragfq = 66,

        ovcpe = 80,

        nnvjm = 81,

        lofnp = 82,

        frcsg = 90,

        izrgx = 91,

        gnhin = 92,

        bcqmy = 93,

        qnong = 94,

        sngdu = 95,

        hsijg = 96,

        oraqm = 97,

        cbxbj = 98,

        txrmz = 99,

        cramk = 100
    }
}
