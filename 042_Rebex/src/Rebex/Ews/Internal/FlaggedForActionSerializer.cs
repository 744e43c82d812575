/*
 * Maps the eleven FlaggedForAction members to XML text, through an XmlWriter or as a returned
 * string. The literals match the member names except for Fyi, which becomes "FYI". Because of that
 * one case, the enum's own ToString cannot replace these switches. Both methods must keep the same
 * spellings, and each throws on any unlisted value.
 */
using System;
using System.Xml;

namespace Rebex.Ews.Internal
{
	internal class FlaggedForActionSerializer
	{
        /// <summary>
        /// Emits only the text; opening and closing the surrounding element or attribute is the
        /// caller's job.
        /// </summary>
        public static void Write(XmlWriter writer, FlaggedForAction value)
        {
            switch (value) {
            case FlaggedForAction.Any:
                writer.WriteValue("Any");
                return;
            case FlaggedForAction.Call:
                writer.WriteValue("Call");
                return;
            case FlaggedForAction.DoNotForward:
                writer.WriteValue("DoNotForward");
                return;
            case FlaggedForAction.FollowUp:
                writer.WriteValue("FollowUp");
                return;
            // The casing differs from the member name. FlaggedForAction.Fyi is written as "FYI",
            // whereas calling ToString on the value would produce "Fyi".
            case FlaggedForAction.Fyi:
                writer.WriteValue("FYI");
                return;
            case FlaggedForAction.Forward:
                writer.WriteValue("Forward");
                return;
            case FlaggedForAction.NoResponseNecessary:
                writer.WriteValue("NoResponseNecessary");
                return;
            case FlaggedForAction.Read:
                writer.WriteValue("Read");
                return;
            case FlaggedForAction.Reply:
                writer.WriteValue("Reply");
                return;
            case FlaggedForAction.ReplyToAll:
                writer.WriteValue("ReplyToAll");
                return;
            case FlaggedForAction.Review:
                writer.WriteValue("Review");
                return;
            default:
                // Values matching none of the eleven cases throw here, before anything is written.
                throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        public static string ToXmlString(FlaggedForAction value)
        {
            switch (value) {
            case FlaggedForAction.Any:
                return "Any";
            case FlaggedForAction.Call:
                return "Call";
            case FlaggedForAction.DoNotForward:
                return "DoNotForward";
            case FlaggedForAction.FollowUp:
                return "FollowUp";
            // This must stay "FYI" in upper case to match what Write emits for the same member.
            case FlaggedForAction.Fyi:
                return "FYI";
            case FlaggedForAction.Forward:
                return "Forward";
            case FlaggedForAction.NoResponseNecessary:
                return "NoResponseNecessary";
            case FlaggedForAction.Read:
                return "Read";
            case FlaggedForAction.Reply:
                return "Reply";
            case FlaggedForAction.ReplyToAll:
                return "ReplyToAll";
            case FlaggedForAction.Review:
                return "Review";
            default:
                throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
	}
}
