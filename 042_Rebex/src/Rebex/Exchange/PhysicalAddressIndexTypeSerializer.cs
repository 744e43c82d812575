/*
 * Maps PhysicalAddressIndexType to the XML tokens None, Business, Home and Other. Write emits the
 * token through XmlWriter.WriteValue, and Format returns it. Unlike PhysicalAddressKeyType, this
 * enum includes None, which gets its own token rather than being skipped.
 */
namespace Rebex.Exchange
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml;

    internal class PhysicalAddressIndexTypeSerializer
    {
        public static void Write(System.Xml.XmlWriter writer, Rebex.Exchange.PhysicalAddressIndexType value)
        {
            switch (value)
            {
                case Rebex.Exchange.PhysicalAddressIndexType.None:
                    writer.WriteValue("None");
                    break;

                case Rebex.Exchange.PhysicalAddressIndexType.Business:
                    writer.WriteValue("Business");
                    break;

                case Rebex.Exchange.PhysicalAddressIndexType.Home:
                    writer.WriteValue("Home");
                    break;

                case Rebex.Exchange.PhysicalAddressIndexType.Other:
                    writer.WriteValue("Other");
                    break;

                // Values outside the four cases throw ArgumentOutOfRangeException with the
                // parameter name "value" before any output.
                default:
                    throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        public static string Format(Rebex.Exchange.PhysicalAddressIndexType value)
        {
            switch (value)
            {
                case Rebex.Exchange.PhysicalAddressIndexType.None:
                    return "None";

                case Rebex.Exchange.PhysicalAddressIndexType.Business:
                    return "Business";

                case Rebex.Exchange.PhysicalAddressIndexType.Home:
                    return "Home";

                case Rebex.Exchange.PhysicalAddressIndexType.Other:
                    return "Other";
            }
            // Reached only when no case returned. Keep this list in step with Write's so both
            // methods accept the same values.
            throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
        }
    }
}
