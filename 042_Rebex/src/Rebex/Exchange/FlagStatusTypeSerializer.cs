/*
 * Maps FlagStatusType to the XML tokens NotFlagged, Flagged and Complete, spelled as the members.
 * Write emits the token as text through the XmlWriter, and Format returns it as a string. Both
 * reject any other value with ArgumentOutOfRangeException, so the two case lists must stay the
 * same.
 */
namespace Rebex.Exchange
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml;

    internal class FlagStatusTypeSerializer
    {
        public static void Write(System.Xml.XmlWriter writer, Rebex.Exchange.FlagStatusType value)
        {
            switch (value)
            {
                case Rebex.Exchange.FlagStatusType.NotFlagged:
                    writer.WriteValue("NotFlagged");
                    break;

                case Rebex.Exchange.FlagStatusType.Flagged:
                    writer.WriteValue("Flagged");
                    break;

                case Rebex.Exchange.FlagStatusType.Complete:
                    writer.WriteValue("Complete");
                    break;

                // The throw comes before any output, so a rejected value leaves the writer where
                // it was. The message includes the value through string.Format.
                default:
                    throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        public static string Format(Rebex.Exchange.FlagStatusType value)
        {
            switch (value)
            {
                case Rebex.Exchange.FlagStatusType.NotFlagged:
                    return "NotFlagged";

                case Rebex.Exchange.FlagStatusType.Flagged:
                    return "Flagged";

                case Rebex.Exchange.FlagStatusType.Complete:
                    return "Complete";
            }
            throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
        }
    }
}
