/*
 * Maps "Calendar" or "Contacts" to evmys members. The comparison is ordinal and case-sensitive, so
 * all other input throws.
 */
using System;

namespace gnyis
{
    internal class SharingDataTypeParser
    {
        public static evmys Parse(string value)
        {
            switch (value)
            {
                case "Calendar":
                    return evmys.xktbj;
                case "Contacts":
                    return evmys.obanx;
                default:
                    throw new System.InvalidOperationException(gliwq.golsa("Could not parse string enum value '{0}' to enum type 'SharingDataType'.", value));
            }
        }
    }
}
