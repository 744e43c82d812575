/*
 * Maps seven version strings to mtusy members by exact text match.
 */
using System;

namespace gnyis
{
    internal class ExchangeVersionTypeParser
    {
        public static mtusy Parse(string value)
        {
            switch (value)
            {
                case "Exchange2007":
                    return mtusy.twcql;
                // Service-pack variants use an underscore suffix, so "Exchange2007 SP1" or
                // "Exchange2007SP1" does not match and throws.
                case "Exchange2007_SP1":
                    return mtusy.cyzqy;
                case "Exchange2010":
                    return mtusy.nzgcz;
                case "Exchange2010_SP1":
                    return mtusy.kezvd;
                case "Exchange2010_SP2":
                    return mtusy.dajfu;
                case "Exchange2013":
                    return mtusy.qrdvs;
                case "Exchange2013_SP1":
                    return mtusy.fbbfw;
                // A version string not in this list throws rather than mapping to the nearest
                // earlier version.
                default:
                    throw new System.InvalidOperationException(gliwq.golsa("Could not parse string enum value '{0}' to enum type 'ExchangeVersionType'.", value));
            }
        }
    }
}
