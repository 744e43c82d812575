/*
 * Converts a PhysicalAddressKeyType (Business, Home or Other) into the matching XML token. Write
 * sends it to the XmlWriter as text, and Format returns it. There is no None case here, so both
 * methods reject any value that is not one of the three.
 */
namespace Rebex.Exchange
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml;

    internal class PhysicalAddressKeyTypeSerializer
    {
        public static void Write(System.Xml.XmlWriter writer, Rebex.Exchange.PhysicalAddressKeyType value)
        {
            switch (value)
            {
                case Rebex.Exchange.PhysicalAddressKeyType.Business:
                    writer.WriteValue("Business");
                    break;

                case Rebex.Exchange.PhysicalAddressKeyType.Home:
                    writer.WriteValue("Home");
                    break;

                case Rebex.Exchange.PhysicalAddressKeyType.Other:
                    writer.WriteValue("Other");
                    break;

                // The throw happens before WriteValue, which leaves the writer unchanged for a
                // rejected value.
                default:
                    throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        public static string Format(Rebex.Exchange.PhysicalAddressKeyType value)
        {
            switch (value)
            {
                case Rebex.Exchange.PhysicalAddressKeyType.Business:
                    return "Business";

                case Rebex.Exchange.PhysicalAddressKeyType.Home:
                    return "Home";

                case Rebex.Exchange.PhysicalAddressKeyType.Other:
                    return "Other";
            }
            // This is the fall-through target for any value not matched by the three return cases.
            throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
        }
    }
}
