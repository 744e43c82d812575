/*
 * Maps ImportanceChoicesType to the XML tokens Low, Normal and High. Write writes the token as
 * text content of the XmlWriter's current node and returns nothing. Format returns the token, so
 * callers get the string without a writer. Both throw ArgumentOutOfRangeException for any other
 * value.
 */
namespace Rebex.Exchange
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml;

    internal class ImportanceChoicesTypeSerializer
    {
        public static void Write(System.Xml.XmlWriter writer, Rebex.Exchange.ImportanceChoicesType value)
        {
            switch (value)
            {
                case Rebex.Exchange.ImportanceChoicesType.Low:
                    writer.WriteValue("Low");
                    break;

                case Rebex.Exchange.ImportanceChoicesType.Normal:
                    writer.WriteValue("Normal");
                    break;

                case Rebex.Exchange.ImportanceChoicesType.High:
                    writer.WriteValue("High");
                    break;

                // No fallback such as Normal is chosen for an unknown value; it throws with the
                // parameter name "value", and nothing is written.
                default:
                    throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        public static string Format(Rebex.Exchange.ImportanceChoicesType value)
        {
            switch (value)
            {
                case Rebex.Exchange.ImportanceChoicesType.Low:
                    return "Low";

                case Rebex.Exchange.ImportanceChoicesType.Normal:
                    return "Normal";

                case Rebex.Exchange.ImportanceChoicesType.High:
                    return "High";
            }
            throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
        }
    }
}
