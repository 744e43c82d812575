/*
 * Maps each of the eleven named members of ukonu to a fixed text token. WriteValue writes the
 * token to an XmlWriter, and ToValueString returns it. Both switches hold the same member-to-token
 * table in the same order, so a member added to one must also be added to the other, or one path
 * will throw while the other succeeds. Any value without a case, including an integer cast to
 * ukonu, ends in ArgumentOutOfRangeException naming the parameter "value".
 */
using System;
namespace alvodor
{
    using System.Xml;
    using System.CodeDom.Compiler;
    class FlaggedForActionSerializer
    {
        /// <summary>
        /// Writes one token as text wherever the caller has positioned the writer. For example,
        /// ukonu.jwnuw produces FYI. The writer is used only inside a matching case, so a rejected
        /// value throws before anything is written.
        /// </summary>
        public static void WriteValue(XmlWriter writer, ukonu value)
        {
            switch (value)
            {
                case ukonu.xxmgy:
                    writer.WriteValue("Any");
                    break;
                case ukonu.gyexb:
                    writer.WriteValue("Call");
                    break;
                case ukonu.jmmnd:
                    writer.WriteValue("DoNotForward");
                    break;
                case ukonu.foltg:
                    writer.WriteValue("FollowUp");
                    break;
                case ukonu.jwnuw:
                    writer.WriteValue("FYI");
                    break;
                case ukonu.gzzod:
                    writer.WriteValue("Forward");
                    break;
                case ukonu.dcokk:
                    writer.WriteValue("NoResponseNecessary");
                    break;
                case ukonu.lusww:
                    writer.WriteValue("Read");
                    break;
                case ukonu.konml:
                    writer.WriteValue("Reply");
                    break;
                case ukonu.qomsw:
                    writer.WriteValue("ReplyToAll");
                    break;
                case ukonu.dbskd:
                    writer.WriteValue("Review");
                    break;
                default:
                    // The message comes from bhyyi.koaov, given the template and the rejected
                    // value, and an exception is thrown rather than a default token being written.
                    throw new ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Returns the token WriteValue would write, for example "NoResponseNecessary" for
        /// ukonu.dcokk. The result is never null for an accepted value.
        /// </summary>
        public static string ToValueString(ukonu value)
        {
            switch (value)
            {
                case ukonu.xxmgy:
                    return "Any";
                case ukonu.gyexb:
                    return "Call";
                case ukonu.jmmnd:
                    return "DoNotForward";
                case ukonu.foltg:
                    return "FollowUp";
                case ukonu.jwnuw:
                    return "FYI";
                case ukonu.gzzod:
                    return "Forward";
                case ukonu.dcokk:
                    return "NoResponseNecessary";
                case ukonu.lusww:
                    return "Read";
                case ukonu.konml:
                    return "Reply";
                case ukonu.qomsw:
                    return "ReplyToAll";
                case ukonu.dbskd:
                    return "Review";
                default:
                    throw new ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }
}
