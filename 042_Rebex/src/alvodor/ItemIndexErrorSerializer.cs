/*
 * Converts each of the eight named members of rfwph into a fixed token, which WriteValue writes to
 * an XmlWriter and ToValueString returns. The two switches repeat one table and must be changed
 * together. Any value without a case throws ArgumentOutOfRangeException, so neither method ever
 * produces an empty or made-up token.
 */
using System;
namespace alvodor
{
    using System.Xml;
    using System.CodeDom.Compiler;
    class ItemIndexErrorSerializer
    {
        /// <summary>
        /// Writes the token where the writer is currently positioned; for instance, rfwph.hevra
        /// writes Timeout. A rejected value throws before the writer is used.
        /// </summary>
        public static void WriteValue(XmlWriter writer, rfwph value)
        {
            switch (value)
            {
                // tkvuu maps to the literal token None, which is an ordinary value here: it is
                // written like any other token, not skipped.
                case rfwph.tkvuu:
                    writer.WriteValue("None");
                    break;
                case rfwph.znwzz:
                    writer.WriteValue("GenericError");
                    break;
                case rfwph.hevra:
                    writer.WriteValue("Timeout");
                    break;
                case rfwph.zadtw:
                    writer.WriteValue("StaleEvent");
                    break;
                case rfwph.vtbqp:
                    writer.WriteValue("MailboxOffline");
                    break;
                case rfwph.qrhav:
                    writer.WriteValue("AttachmentLimitReached");
                    break;
                case rfwph.fpidh:
                    writer.WriteValue("MarsWriterTruncation");
                    break;
                case rfwph.qowkz:
                    writer.WriteValue("DocumentParserFailure");
                    break;
                default:
                    throw new ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Returns what WriteValue would write, such as "MarsWriterTruncation" for rfwph.fpidh. It
        /// rejects exactly the same values.
        /// </summary>
        public static string ToValueString(rfwph value)
        {
            switch (value)
            {
                case rfwph.tkvuu:
                    return "None";
                case rfwph.znwzz:
                    return "GenericError";
                case rfwph.hevra:
                    return "Timeout";
                case rfwph.zadtw:
                    return "StaleEvent";
                case rfwph.vtbqp:
                    return "MailboxOffline";
                case rfwph.qrhav:
                    return "AttachmentLimitReached";
                case rfwph.fpidh:
                    return "MarsWriterTruncation";
                case rfwph.qowkz:
                    return "DocumentParserFailure";
                default:
                    throw new ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }
}
