/*
 * Returns foamu.fepbn for "Delete" and foamu.gmeps for "Archive". Any other value, including null,
 * throws InvalidOperationException.
 */
using System;

namespace gnyis
{
    internal class RetentionTypeParser
    {
        public static foamu Parse(string value)
        {
            switch (value)
            {
                case "Delete":
                    return foamu.fepbn;
                case "Archive":
                    return foamu.gmeps;
                default:
                    throw new System.InvalidOperationException(gliwq.golsa("Could not parse string enum value '{0}' to enum type 'RetentionType'.", value));
            }
        }
    }
}
