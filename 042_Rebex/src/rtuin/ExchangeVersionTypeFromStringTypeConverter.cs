using System;

namespace rtuin
{
    /// <summary>
    /// Converter from string to ExchangeVersionType.
    /// </summary>
    internal class ExchangeVersionTypeFromStringTypeConverter
    {

        /// <summary>
        /// Converts the given string to the matching value of ExchangeVersionType.
        /// </summary>
        /// <param name="value">The string to convert.</param>
        /// <returns>A ExchangeVersionType value.</returns>
        public static prrxa FromString(string value)
        {
            // Each service pack has its own text and value. "Exchange2010" and "Exchange2010_SP1"
            // map to different values. Matching is exact, so "Exchange2010 SP1" is rejected. Null
            // and unlisted texts fall through.
            switch(value)
            {
                case "Exchange2007":
                    return prrxa.zlsdd;

                case "Exchange2007_SP1":
                    return prrxa.ukhmy;

                case "Exchange2010":
                    return prrxa.ufhgk;

                case "Exchange2010_SP1":
                    return prrxa.elbnc;

                case "Exchange2010_SP2":
                    return prrxa.umfdj;

                case "Exchange2013":
                    return prrxa.fvkuu;

                case "Exchange2013_SP1":
                    return prrxa.higyi;
            }

            // Text not in this list always throws and is never mapped to a nearby version.
            throw new InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'ExchangeVersionType'.", value));
        }
    }
}
