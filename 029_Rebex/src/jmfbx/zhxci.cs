/*
 * Int enumeration that follows the value layout of wevyf, except that its fourth 30-based group
 * runs to 34 and it adds 40 and 41. Several names share the values 30, 31, 60 and 61.
 */
namespace jmfbx
{
    internal enum zhxci : int
    {
        /// <summary>
        /// No member is zero, so default(zhxci) has no name.
        /// </summary>
        wnshh = 1,
        rmmuk = 2,
        ererh = 3,
        bjmyl = 4,
        bemrp = 5,
        kzjsw = 6,
        ygtnz = 7,
        hwdpg = 20,
        fhuqb = 21,
        hlyak = 30,
        btwpu = 31,
        lquck = 30,
        kajum = 31,
        lucrp = 32,
        qvtxg = 33,
        uuryu = 34,
        hdfck = 30,
        ikojc = 31,
        xbdix = 30,
        jiyxo = 31,
        qeevc = 32,
        uhsix = 33,
        nlqfz = 34,
        /// <summary>
        /// wevyf has no members valued 40 or 41, so these two values have no named counterpart
        /// there.
        /// </summary>
        vcock = 40,
        nkvlu = 41,
        gazzm = 50,
        qubft = 51,
        vtlab = 52,
        ylude = 53,
        sqsrd = 60,
        ybhri = 60,
        zudwl = 60,
        xxrdb = 61,
        nfdrq = 60,
        tkdam = 61,
        arkwt = 63,
        dolwr = 64,
        jtvnt = 65,
        ggxsy = 66,
        kfvet = 80,
        ouwqy = 81,
        gychy = 82,
        ceipf = 90,
        ipkpa = 91,
        rhkwf = 92,
        suxog = 93,
        xtsge = 94,
        tyysv = 95,
        ykqmo = 96,
        fluqd = 97,
        gzppq = 98,
        wnlqa = 99,
        zsqcl = 100,
    }
}
