/*
 * Declares an internal interface that merges several contracts, including synchronous and
 * asynchronous disposal, and a 64-bit flag enum. Callers combine the enum's members with bitwise
 * OR and test them with AND.
 */
namespace fimpx
{
    /// <summary>
    /// Implementers must satisfy every listed base interface, so an instance can be released with
    /// either using or await using.
    /// </summary>
    internal interface zwhtz : hnjqz, igfep, czjke, System.IDisposable, System.IAsyncDisposable, hfemc, tjhpc
    {
        int bcowh { get; }
        /// <summary>
        /// These task-valued properties let callers await results that may not be ready when read.
        /// </summary>
        System.Threading.Tasks.Task<hnjqz> rfbcx { get; }
        System.Threading.Tasks.Task ynpgp { get; }
        System.Threading.Tasks.Task<aukpz> nrxfy { get; }
        System.Threading.Tasks.Task srsrc(fimpx.pyhaa p0);
    }

    [System.Flags]
    public enum zzeec : long
    {
        /// <summary>
        /// Zero sets no bits, so HasFlag with this member always returns true; compare for equality
        /// instead.
        /// </summary>
        dovsj = 0,
        ohiys = (long)1,
        oyzov = (long)2,
        rqehq = (long)4,
        icumk = (long)8,
        lmqly = (long)0x10,
        mdjax = (long)0x20,
        dfxzq = (long)0x40,
        jqvpc = (long)0x80,
        laeda = (long)0x100,
        zkdsj = (long)0x200,
        btihx = (long)0x400,
        bqwzg = (long)0x800,
        lpzrs = (long)0x1000,
        lsfrg = (long)0x2000,
        rgfjy = (long)0x4000,
        linly = (long)0x8000,
        caqqw = (long)0x10000,
        kxqbo = (long)0x20000,
        ttwjr = (long)0x40000,
        wbmko = (long)0x80000,
        helmr = (long)0x100000,
        uoyim = (long)0x200000,
        tdlae = (long)0x400000,
        lyivi = (long)0x800000,
        ncecn = (long)0x1000000,
        ykvsc = (long)0x2000000,
        jvcwr = (long)0x4000000,
        xoezb = (long)0x8000000,
        wyhov = (long)0x10000000,
        phwfg = (long)0x20000000,
        ysrca = (long)0x40000000,
        /// <summary>
        /// 0x80000000 exceeds int.MaxValue, so from this member on the long base type is required.
        /// </summary>
        faizs = (long)0x80000000,
        ksggd = (long)0x100000000,
        yaoig = (long)0x200000000,
        wtjtm = (long)0x400000000,
        puphx = (long)0x800000000,
        qnqmd = (long)0x1000000000,
        rdavm = (long)0x2000000000,
        wfegr = (long)0x4000000000,
        dsalx = (long)0x8000000000,
        ptnyj = (long)0x10000000000,
        eixpl = (long)0x20000000000,
        kkacc = (long)0x40000000000,
        wbtcl = (long)0x80000000000,
        uaswk = (long)0x100000000000,
        rpdci = (long)0x200000000000,
        wueki = (long)0x400000000000,
        xascz = (long)0x800000000000,
        igkkc = (long)0x1000000000000,
        meceu = (long)0x2000000000000,
        cyyzc = (long)0x4000000000000,
        pbqos = (long)0x8000000000000,
        pfvhp = (long)0x10000000000000,
        /// <summary>
        /// From here the single-bit members are not in ascending order; declaration order does not
        /// change their values.
        /// </summary>
        pgqte = (long)0x400000000000000,
        wjrcc = (long)0x800000000000000,
        npiux = (long)0x4000000000000000,
        mmyig = (long)0x2000000000000000,
        xweht = (long)0x1000000000000000,
        wjdkk = (long)0x200000000000000,
        dldum = (long)0x80000000000000,
        gojzx = (long)0x40000000000000,
        shvxp = (long)0x20000000000000,
        /// <summary>
        /// These values are not powers of two, so each sets several bits; test them with (value
        /// &amp; member) == member to require all of those bits.
        /// </summary>
        zswqg = (long)4236156359147520,
        dgmas = (long)873483661670875136,
        tbiai = (long)212432653968960,
        nfgsz = (long)2233385032127,
        clnir = (long)8277616115106971648,
        xdzkn = (long)873698327709876223,
    }
}
