/*
 * Byte-backed enum with no zero member, so default(xhqzg) has no name. Several members share
 * values: 30 is fpcux, spner and gktmh, and 31 is glplp, laaty and ibpyw.
 */
using System.Security.Cryptography.X509Certificates;
using Rebex.Security.Certificates;

namespace cyveno
{
    internal enum xhqzg : byte
    {
        #region Dependencies

        vaben = 1,
        yokhs = 2,
        wwpon = 3,
        deaph = 4,
        mdloa = 5,
        wmoko = 6,
        trboo = 7,
        jtxej = 20,
        ozthk = 21,
        fpcux = 30,
        glplp = 31,
        spner = 30,
        laaty = 31,
        evaze = 32,
        kgvgs = 33,
        mjeeu = 34,
        gktmh = 30,
        ibpyw = 31,
        tgtnx = 50,
        ozaif = 51,
        kpdqn = 52,
        aqjsd = 53,
        /// <summary>
        /// The value 60 has four names (jlijk, bgolq, dfbdk and nivyk) and 61 has two. For a shared
        /// value, Enum.ToString may return any of its names, so logs or parsing should not rely on
        /// a particular one.
        /// </summary>
        jlijk = 60,
        bgolq = 60,
        dfbdk = 60,
        enhie = 61,
        nivyk = 60,
        qhdyh = 61,
        rrwvn = 63,
        ixjcw = 64,
        hkorc = 65,
        enafj = 66,
        nibop = 80,
        apjzu = 81,
        udqey = 82,
        mifqc = 90,
        gdemw = 91,
        ctdwf = 92,
        chyou = 93,
        jqhfm = 94,
        snkib = 95,
        euktp = 96,
        vhjcc = 97,
        jdosn = 98,
        glntr = 99,
        nebkp = 100


        #endregion
    }
}
