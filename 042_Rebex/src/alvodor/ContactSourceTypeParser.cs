/*
 * Converts contact source text into an alvodor.qrvhz member with a single static switch, called
 * without creating an instance.
 */
using System;


using System.Xml.Serialization;
using alvodor;


namespace alvodor
{
    /// <summary>
    /// Maps the contact origin to alvodor.qrvhz. There are two sources.
    /// </summary>
    internal class ContactSourceTypeParser
    {

        public static alvodor.qrvhz Parse(string value)
        {
            switch (value)
            {
                case "ActiveDirectory":
                    return alvodor.qrvhz.eqdth;
                case "Store":
                    return alvodor.qrvhz.tecul;
                default:
                    // Any other text throws instead of returning a member, including null, empty
                    // text or "store" in lower case.
                    throw new System.InvalidOperationException(bhyyi.koaov("Could not parse string enum value '{0}' to enum type 'ContactSourceType'.", value));
            }
        }
    }
}
