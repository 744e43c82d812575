/*
 * Maps four sort-order strings to jtuda members: tree order or date order, each either ascending
 * or descending.
 */
using System;

namespace gnyis
{
    internal class ConversationNodeSortOrderParser
    {
        public static jtuda Parse(string value)
        {
            switch (value)
            {
                case "TreeOrderAscending":
                    return jtuda.rxsks;
                case "TreeOrderDescending":
                    return jtuda.iryqv;
                case "DateOrderAscending":
                    return jtuda.emeow;
                case "DateOrderDescending":
                    return jtuda.pkbam;
                // Any other input, such as "DateOrder" without a direction, throws
                // InvalidOperationException, with the offending text passed to gliwq.golsa for the
                // message.
                default:
                    throw new System.InvalidOperationException(gliwq.golsa("Could not parse string enum value '{0}' to enum type 'ConversationNodeSortOrder'.", value));
            }
        }
    }
}
