/*
 * An int-backed enum of forty consecutive members, 0 through 39, each with its own value.
 */
using Rebex.Net.Tls13;

namespace ityul
{
    internal enum ldcml : int
    {
        /// <summary>
        /// kqfrv is 0, so it is the default for any unassigned ldcml.
        /// </summary>
        kqfrv = 0,

        pvufg = 1,

        dwfqg = 2,

        kfivj = 3,

        dhbkw = 4,

        aresy = 5,

        gzbdg = 6,

        bujfz = 7,

        dyxyg = 8,

        ukwof = 9,

        neush = 10,

        wixbp = 11,

        pybei = 12,

        ctqvi = 13,

        upqie = 14,

        ozmjk = 15,

        ujhgz = 16,

        bcxfu = 17,

        fdrra = 18,

        mapju = 19,

        zulbl = 20,

        ivzyr = 21,

        wbqbj = 22,

        bbkrr = 23,

        wutjc = 24,

        tnpfb = 25,

        pxoqe = 26,

        zbcja = 27,

        csweu = 28,

        cdrwt = 29,

        rjmyx = 30,

        bnifj = 31,

        bevtr = 32,

        usmvo = 33,

        vbuem = 34,

        kbllg = 35,

        zgqnn = 36,

        wkxwj = 37,

        ndmsy = 38,

        /// <summary>
        /// Every member has an explicit value, so inserting a member mid-list shifts no existing
        /// value.
        /// </summary>
        jbijv = 39
    }
}
