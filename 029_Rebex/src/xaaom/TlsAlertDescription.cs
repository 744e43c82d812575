/*
 * Byte-backed enum of named one-byte alert codes. The values are sparse, so casting an arbitrary
 * byte can yield a value with no name.
 */
namespace xaaom
{
    internal enum TlsAlertDescription : byte
    {
        /// <summary>
        /// Zero is the default value of this enum, so an unset field reads as moshu.
        /// </summary>
        moshu = 0,
        vugyl = 10,
        agyqi = 20,
        uvxxr = 22,
        tswbf = 40,
        azizi = 42,
        oefco = 43,
        rhqfg = 44,
        mhffi = 45,
        uibff = 46,
        mytuq = 47,
        omwbx = 48,
        wuooy = 49,
        ciovc = 50,
        jmpvh = 51,
        etshc = 70,
        zydib = 71,
        jxttq = 80,
        ieumt = 86,
        vxyga = 90,
        yvkzy = 109,
        gukjp = 110,
        bevrm = 112,
        enxjh = 113,
        gzolf = 115,
        ihdqd = 116,
        khdyu = 120
    }
}
