/*
 * Maps the three named members of xlbdu to PrimaryOnly, ArchiveOnly and All. WriteValue writes the
 * token to an XmlWriter, and ToValueString returns it. Any other value throws
 * ArgumentOutOfRangeException.
 */
using System;
namespace alvodor
{
    using System.Xml;
    using System.CodeDom.Compiler;
    class MailboxSearchLocationSerializer
    {
        /// <summary>
        /// Example: xlbdu.ybmaz writes All. The writer receives nothing when the value is rejected.
        /// </summary>
        public static void WriteValue(XmlWriter writer, xlbdu value)
        {
            switch (value)
            {
                case xlbdu.mpswl:
                    writer.WriteValue("PrimaryOnly");
                    break;
                case xlbdu.hggck:
                    writer.WriteValue("ArchiveOnly");
                    break;
                case xlbdu.ybmaz:
                    writer.WriteValue("All");
                    break;
                default:
                    throw new ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Mirrors WriteValue, so xlbdu.hggck returns "ArchiveOnly". The two switches must list the
        /// same members.
        /// </summary>
        public static string ToValueString(xlbdu value)
        {
            switch (value)
            {
                case xlbdu.mpswl:
                    return "PrimaryOnly";
                case xlbdu.hggck:
                    return "ArchiveOnly";
                case xlbdu.ybmaz:
                    return "All";
                default:
                    throw new ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }
}
