/*
 * Accepts only "Shallow" or "Deep" and returns the matching fqdtg member. "SoftDeleted", which the
 * folder traversal parser accepts, throws here.
 */
using System;

namespace gnyis
{
    internal class ConversationQueryTraversalTypeParser
    {
        public static fqdtg Parse(string value)
        {
            switch (value)
            {
                case "Shallow":
                    return fqdtg.wbhyu;
                case "Deep":
                    return fqdtg.zvotp;
                default:
                    throw new System.InvalidOperationException(gliwq.golsa("Could not parse string enum value '{0}' to enum type 'ConversationQueryTraversalType'.", value));
            }
        }
    }
}
