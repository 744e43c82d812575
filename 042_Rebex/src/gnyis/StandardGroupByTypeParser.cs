/*
 * Accepts only "ConversationTopic", returning jiviy.iskic, and throws InvalidOperationException
 * for every other string, null included.
 */
using System;

namespace gnyis
{
    internal class StandardGroupByTypeParser
    {
        public static jiviy Parse(string value)
        {
            if (value == "ConversationTopic")
            {
                return jiviy.iskic;
            }
            throw new System.InvalidOperationException(gliwq.golsa("Could not parse string enum value '{0}' to enum type 'StandardGroupByType'.", value));
        }
    }
}
