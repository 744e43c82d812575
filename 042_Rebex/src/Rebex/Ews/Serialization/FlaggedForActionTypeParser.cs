/*
 * Maps eleven strings to the FlaggedForActionType members of the same name and throws
 * InvalidOperationException for anything else.
 */
using System;
using System.Xml.Serialization;

namespace Rebex.Ews.Serialization
{
    internal class FlaggedForActionTypeParser
    {
        /// <summary>
        /// Casing must match each literal exactly: "FYI" is all upper case and "ReplyToAll" is one
        /// word, so "Fyi" or "Reply to all" throws. "Any" is an ordinary case and does not act as a
        /// wildcard for other input.
        /// </summary>
        public static FlaggedForActionType Parse(string p0) { switch (p0) { case "Any": return FlaggedForActionType.Any; case "Call": return FlaggedForActionType.Call; case "DoNotForward": return FlaggedForActionType.DoNotForward; case "FollowUp": return FlaggedForActionType.FollowUp; case "FYI": return FlaggedForActionType.FYI; case "Forward": return FlaggedForActionType.Forward; case "NoResponseNecessary": return FlaggedForActionType.NoResponseNecessary; case "Read": return FlaggedForActionType.Read; case "Reply": return FlaggedForActionType.Reply; case "ReplyToAll": return FlaggedForActionType.ReplyToAll; case "Review": return FlaggedForActionType.Review; } throw new System.InvalidOperationException(StringFormatter.Format("Could not parse string enum value \'{0}\' to enum type \'FlaggedForActionType\'.", p0)); }
    }
}
