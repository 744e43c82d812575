/*
 * Byte enumeration running from 1 to 100 in which several names share a value: 30 and 31 each
 * appear four times, 60 four times and 61 twice.
 */
namespace jmfbx
{
    internal enum wevyf : byte
    {
        uqpro = 1,
        ncwym = 2,
        qavuj = 3,
        ickre = 4,
        rudfl = 5,
        rnxpx = 6,
        oyqpa = 7,
        xgcxd = 20,
        qjovd = 21,
        mbkjl = 30,
        dlogv = 31,
        /// <summary>
        /// Names with the same value compare equal, and Enum.GetName or ToString may return any of
        /// them. Two such names also cannot both be case labels in one switch.
        /// </summary>
        pbjha = 30,
        amqpo = 31,
        khtvs = 32,
        pipyk = 33,
        zpxqa = 34,
        wupqd = 30,
        szcgj = 31,
        mkiqu = 30,
        deltd = 31,
        gqudb = 50,
        zemkf = 51,
        etxky = 52,
        xluma = 53,
        reuym = 60,
        etcxe = 60,
        mrtuj = 60,
        jzbxc = 61,
        lamvc = 60,
        qcpdo = 61,
        tddxz = 63,
        jvvzt = 64,
        qxeya = 65,
        fnjqc = 66,
        kdrfe = 80,
        qnqym = 81,
        gugad = 82,
        kjvni = 90,
        ojjgq = 91,
        wshxt = 92,
        bhqcz = 93,
        jtcpl = 94,
        rxzfk = 95,
        wxckr = 96,
        ydcth = 97,
        icrah = 98,
        qxjkh = 99,
        qwihs = 100,
    }
}
