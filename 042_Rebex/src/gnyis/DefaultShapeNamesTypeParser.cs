/*
 * Maps "IdOnly", "Default" or "AllProperties" to ppfuw members by case-sensitive matching.
 */
using System;

namespace gnyis
{
    internal class DefaultShapeNamesTypeParser
    {
        public static ppfuw Parse(string value)
        {
            switch (value)
            {
                case "IdOnly":
                    return ppfuw.ovqim;
                case "Default":
                    return ppfuw.wvhtf;
                case "AllProperties":
                    return ppfuw.bqmbg;
                // Empty or null input throws rather than falling back to the member returned for
                // "Default".
                default:
                    throw new System.InvalidOperationException(gliwq.golsa("Could not parse string enum value '{0}' to enum type 'DefaultShapeNamesType'.", value));
            }
        }
    }
}
