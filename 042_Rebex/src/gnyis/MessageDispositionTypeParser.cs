/*
 * Maps "SaveOnly", "SendOnly" or "SendAndSaveCopy" to ufrsm members.
 */
using System;

namespace gnyis
{
    internal class MessageDispositionTypeParser
    {
        public static ufrsm Parse(string value)
        {
            switch (value)
            {
                case "SaveOnly":
                    return ufrsm.bczvn;
                case "SendOnly":
                    return ufrsm.mnxxh;
                case "SendAndSaveCopy":
                    return ufrsm.fgzjc;
                default:
                    // Because there is no fallback, a missing or misspelled disposition surfaces
                    // as an exception at parse time.
                    throw new System.InvalidOperationException(gliwq.golsa("Could not parse string enum value '{0}' to enum type 'MessageDispositionType'.", value));
            }
        }
    }
}
