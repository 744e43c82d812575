/*
 * Maps email position text onto an alvodor.ihdda member through one static switch, and every
 * unlisted string raises InvalidOperationException.
 */
using System;


using System.Xml.Serialization;
using alvodor;


namespace alvodor
{
    /// <summary>
    /// Maps an email text position to alvodor.ihdda. Four positions are accepted.
    /// </summary>
    internal class EmailPositionTypeParser
    {

        public static alvodor.ihdda Parse(string value)
        {
            switch (value)
            {
                case "LatestReply":
                    return alvodor.ihdda.xlxvg;
                // "Other" is an ordinary accepted name, not a catch-all: text that matches nothing
                // still throws below.
                case "Other":
                    return alvodor.ihdda.eehsf;
                case "Subject":
                    return alvodor.ihdda.ejxmc;
                case "Signature":
                    return alvodor.ihdda.goufd;
                // Null, empty and lower-case forms such as "subject" reach this throw.
                default:
                    throw new System.InvalidOperationException(bhyyi.koaov("Could not parse string enum value '{0}' to enum type 'EmailPositionType'.", value));
            }
        }
    }
}
