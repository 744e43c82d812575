/*
 * Converts email address key text into an alvodor.svdlt member using one static switch.
 */
using System;


using System.Xml.Serialization;
using alvodor;


namespace alvodor
{
    /// <summary>
    /// Maps an email address slot to alvodor.svdlt. Only slots 1 to 3 exist.
    /// </summary>
    internal class EmailAddressKeyTypeParser
    {

        public static alvodor.svdlt Parse(string value)
        {
            switch (value)
            {
                case "EmailAddress1":
                    return alvodor.svdlt.seafr;
                case "EmailAddress2":
                    return alvodor.svdlt.lxwgz;
                case "EmailAddress3":
                    return alvodor.svdlt.eftrc;
                // The digit is part of the match, so "EmailAddress4", "EmailAddress0",
                // "EmailAddress" with no digit, and null all throw.
                default:
                    throw new System.InvalidOperationException(bhyyi.koaov("Could not parse string enum value '{0}' to enum type 'EmailAddressKeyType'.", value));
            }
        }
    }
}
