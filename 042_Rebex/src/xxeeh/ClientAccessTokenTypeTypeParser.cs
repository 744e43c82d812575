/*
 * Turns an exact text value into a jiwgo member by checking three literals in turn. Anything else
 * throws an InvalidOperationException, including null, empty text or a different letter case.
 */
using System;

namespace xxeeh
{
    internal class ClientAccessTokenTypeTypeParser
    {
        // Methods

        public static jiwgo Parse(string value)
        {
            if (value == "CallerIdentity")
            {
                return jiwgo.zaopo;
            }
            if (value == "ExtensionCallback")
            {
                return jiwgo.gykma;
            }
            if (value == "ScopedToken")
            {
                return jiwgo.yugfj;
            }
            // This line is reached only when no literal matched. The message comes from
            // ujacn.ovpqj, given the template and the rejected input.
            throw new InvalidOperationException(ujacn.ovpqj("Could not parse string enum value '{0}' to enum type 'ClientAccessTokenTypeType'.", (object)value));
        }
    }
}
