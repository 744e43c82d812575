/*
 * Extension methods map a yyybm value to its paired srecq and gmdab values through two fixed
 * lookup tables. lmjsz returns kjvkh when a protocol both fails the xhsyu.jelxw check and contains
 * every gpvti bit.
 */
using System.Collections.Generic;

namespace przdo
{
    internal static class jimim
    {
        public static srecq nyxna(this yyybm p)
        {
            // The indexer throws KeyNotFoundException for any value outside the five table keys,
            // such as a combination of flags.
            return protocolValues[p];
        }

        public static gmdab ylvnz(this yyybm p)
        {
            return versionValues[p];
        }

        public static yyybm lmjsz(this yyybm protocol)
        {
            var success = xhsyu.jelxw(protocol);
            if (success)
            {
                return protocol;
            }

            // A protocol that failed the check but lacks any gpvti bit is returned unchanged.
            if ((protocol & yyybm.gpvti) != yyybm.gpvti)
            {
                return protocol;
            }

            return yyybm.kjvkh;
        }

        private static readonly Dictionary<yyybm, srecq> protocolValues = new Dictionary<yyybm, srecq>
        {
            {yyybm.kjvkh, srecq.fjfrs},
            {yyybm.wkhpo, srecq.tnvsb},
            {yyybm.ycqtt, srecq.urlqo},
            {yyybm.fhrkh, srecq.brdlu},
            {yyybm.omchk, srecq.qhxom},
        };

        private static readonly Dictionary<yyybm, gmdab> versionValues = new Dictionary<yyybm, gmdab>
        {
            {yyybm.kjvkh, gmdab.crymm},
            {yyybm.wkhpo, gmdab.lhopm},
            {yyybm.ycqtt, gmdab.zdati},
            {yyybm.fhrkh, gmdab.vzybz},
            {yyybm.omchk, gmdab.ypjjo},
        };
    }
}
