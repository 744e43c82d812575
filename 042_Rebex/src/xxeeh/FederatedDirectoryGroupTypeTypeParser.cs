/*
 * Maps four exact text values to bnpic members. Each comparison is whole-string and
 * case-sensitive, and unmatched input, including null, throws an InvalidOperationException.
 */
using System;

namespace xxeeh
{
    internal class FederatedDirectoryGroupTypeTypeParser
    {
        // Methods

        public static bnpic Parse(string value)
        {
            if (value == "None")
            {
                return bnpic.dqkcp;
            }
            if (value == "Private")
            {
                return bnpic.tffan;
            }
            if (value == "Secret")
            {
                return bnpic.kzhms;
            }
            if (value == "Public")
            {
                return bnpic.hzldq;
            }
            // "public" in lower case does not equal "Public", so that input reaches this throw and
            // is echoed into the exception message.
            throw new InvalidOperationException(ujacn.ovpqj("Could not parse string enum value '{0}' to enum type 'FederatedDirectoryGroupTypeType'.", (object)value));
        }
    }
}
