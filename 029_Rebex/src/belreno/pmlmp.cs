/*
 * Byte codes grouped by tens from 1 to 100, where several names share a value; all fit in a byte.
 */
namespace belreno
{
    enum pmlmp : byte
    {
        /// <summary>
        /// VALUE = 1.
        /// </summary>
        lvepu = 0x1,

        /// <summary>
        /// VALUE = 2.
        /// </summary>
        dluyv,

        /// <summary>
        /// VALUE = 3.
        /// </summary>
        wctmq,

        /// <summary>
        /// Implicit 4, one past wctmq; qjiev, ngwab and qfjec follow as 5, 6 and 7.
        /// </summary>
        tcfeb,

        qjiev,

        ngwab,

        qfjec,

        rbhfi = 0x14,

        siblf = 0x15,

        ziuyw = 30,

        fflzw = 31,

        /// <summary>
        /// tlpeu and ndxuo repeat 30 and 31, as iyycp, vgnkn, plyxs and xxbvj do later; equal
        /// members are the same value.
        /// </summary>
        tlpeu = 30,

        ndxuo = 31,

        yvjus = 32,

        /// <summary>
        /// amdnr and ddioc follow yvjus as 33 and 34.
        /// </summary>
        amdnr,

        ddioc,

        iyycp = 30,

        vgnkn = 31,

        plyxs = 30,

        xxbvj = 31,

        kpdkc = 50,

        qqyva = 51,

        posis = 52,

        qcafv = 53,

        hlfvx = 60,

        /// <summary>
        /// nqhed, yzxkp and jyjhb also equal 60, and hpxai and ygcdf both equal 61.
        /// </summary>
        nqhed = 60,

        yzxkp = 60,

        hpxai = 61,

        jyjhb = 60,

        ygcdf = 61,

        zddts = 63,

        /// <summary>
        /// udqsv, vxnnm and lesju follow zddts as 64, 65 and 66.
        /// </summary>
        udqsv,

        vxnnm,

        lesju,

        wasez = 80,

        /// <summary>
        /// myvus and umfqn follow as 81 and 82, and the run from fukbs counts 90 through 100.
        /// </summary>
        myvus,

        umfqn,

        fukbs = 90,

        aplcn,

        qlsro,

        kykam,

        ujmvv,

        pbvvp,

        zviot,

        jhozv,

        fyjxd,

        yzbwp,

        imqbl
    }
}
