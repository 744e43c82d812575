/*
 * Translates a vdvda value into a uotis flag set. GetDirectFlags holds a fixed table for
 * individual values. muixb uses that table directly when it has an entry, and otherwise splits the
 * value into single bits and ORs together the table entries for those bits.
 */
using przdo;

namespace przdo
{
    internal static class udqth
    {
        /// <summary>
        /// Every named case except ojqsh includes fnhwq; ojqsh maps to int.MaxValue, every bit but
        /// the sign bit. Values with no case yield 0, which muixb treats as having no direct entry.
        /// </summary>
        private static uotis GetDirectFlags(vdvda value)
        {
            switch (value)
            {
                case vdvda.gotzi:
                    return uotis.fnhwq | uotis.dpuac | uotis.xxeuf;
                case vdvda.pxicp:
                    return uotis.fnhwq | uotis.wrlpt | uotis.vqtbl;
                case vdvda.tekbp:
                    return uotis.fnhwq | uotis.wrlpt | uotis.dpuac | uotis.orweo | uotis.fmvcs;
                case vdvda.kqjsb:
                    return uotis.fnhwq | uotis.grdap | uotis.wrlpt | uotis.dpuac | uotis.orweo;
                case vdvda.iuhfz:
                    return uotis.fnhwq | uotis.wrlpt | uotis.dpuac | uotis.qzbpy | uotis.orweo;
                case vdvda.bamzs:
                    return uotis.fnhwq | uotis.pzlzv | uotis.wrlpt | uotis.dpuac | uotis.orweo;
                case vdvda.tzmhy:
                    return uotis.fnhwq | uotis.wrlpt | uotis.dpuac | uotis.orweo;
                case vdvda.vztze:
                    return uotis.fnhwq | uotis.ingau | uotis.dpuac | uotis.yeqeh | uotis.eqvfb | uotis.qzykm | uotis.apkzy | uotis.bmquc;
                case vdvda.fytif:
                    return uotis.fnhwq | uotis.ingau | uotis.pvaqz | uotis.rvdky | uotis.dpuac | uotis.yeqeh | uotis.bmquc;
                case vdvda.ojqsh:
                    return (uotis)int.MaxValue;
                case vdvda.fqjzy:
                    return uotis.fnhwq | uotis.vgagb;
                case vdvda.adozk:
                    return uotis.fnhwq | uotis.oszsq;
                case vdvda.lifub:
                    return uotis.fnhwq | uotis.tyvlo;
                case vdvda.nlylp:
                    return uotis.fnhwq | uotis.rvdky | uotis.dpuac;
                case vdvda.xwaoh:
                    return uotis.fnhwq | uotis.dpuac | uotis.yeqeh;
                case vdvda.oiexv:
                    return uotis.fnhwq | uotis.ingau | uotis.dpuac | uotis.bmquc;
                case vdvda.tphyb:
                    return uotis.fnhwq | uotis.pzlzv | uotis.grdap | uotis.wrlpt | uotis.dpuac | uotis.qzbpy | uotis.orweo | uotis.vqtbl | uotis.fmvcs;
                case vdvda.dtyhr:
                    return uotis.fnhwq | uotis.dpuac | uotis.eqvfb | uotis.qzykm | uotis.apkzy;
                case vdvda.dgxre:
                    return uotis.fnhwq | uotis.dpuac | uotis.rnxpd;
                case vdvda.xuijp:
                    return uotis.fnhwq | uotis.dpuac | uotis.zxeyh;
                case vdvda.coddt:
                    return uotis.fnhwq | uotis.dpuac | uotis.diepf;
                default:
                    return 0;
            }
        }

        public static uotis muixb(vdvda value)
        {
            uotis result = udqth.GetDirectFlags(value);
            // A direct entry wins even when the value also has other bits set; the per-bit
            // fallback runs only when the table has nothing.
            if (result != 0)
            {
                return result;
            }
            // Walks bits 1, 2, 4 … up to 1073741824 (bit 30); after that the shift gives a
            // negative number and bit > 0 ends the loop, so the sign bit is never examined.
            // Example: value 6 without its own case becomes GetDirectFlags(2) | GetDirectFlags(4),
            // and bits with no case add nothing.
            for (int bit = 1; bit > 0 && bit <= 1073741824; bit <<= 1)
            {
                if ((bit & (int)value) == bit)
                {
                    result |= udqth.GetDirectFlags((vdvda)bit);
                }
            }
            // Zero, or a value none of whose bits has an entry, gives 0.
            return result;
        }
    }
}
