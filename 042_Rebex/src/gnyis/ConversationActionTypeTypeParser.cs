/*
 * Converts one of nine action strings to its txssl member through a single case-sensitive switch,
 * so the result depends only on the exact input text.
 */
using System;

namespace gnyis
{
    internal class ConversationActionTypeTypeParser
    {
        public static txssl Parse(string value)
        {
            switch (value)
            {
                // The "Always" strings are keys distinct from plain "Delete" and "Move":
                // "AlwaysDelete" yields vbzez, while "Delete" yields pawzg.
                case "AlwaysCategorize":
                    return txssl.tkgrg;
                case "AlwaysDelete":
                    return txssl.vbzez;
                case "AlwaysMove":
                    return txssl.gomty;
                case "Delete":
                    return txssl.pawzg;
                case "Move":
                    return txssl.addva;
                case "Copy":
                    return txssl.hdeyo;
                case "SetReadState":
                    return txssl.rglrr;
                case "SetRetentionPolicy":
                    return txssl.shjwd;
                case "Flag":
                    return txssl.xnfqc;
                // Unlisted text, null included, throws InvalidOperationException.
                default:
                    throw new System.InvalidOperationException(gliwq.golsa("Could not parse string enum value '{0}' to enum type 'ConversationActionTypeType'.", value));
            }
        }
    }
}
