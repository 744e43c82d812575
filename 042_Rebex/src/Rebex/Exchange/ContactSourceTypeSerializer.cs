/*
 * Turns a ContactSourceType into XML text, either by writing it to an XmlWriter or by returning it
 * as a string. Both methods map ActiveDirectory and Store to text spelled exactly like the member,
 * so the two switches must list the same cases.
 */
namespace Rebex.Exchange
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml;

    internal class ContactSourceTypeSerializer
    {
        public static void Write(System.Xml.XmlWriter writer, Rebex.Exchange.ContactSourceType value)
        {
            switch (value)
            {
                case Rebex.Exchange.ContactSourceType.ActiveDirectory:
                    writer.WriteValue("ActiveDirectory");
                    break;

                case Rebex.Exchange.ContactSourceType.Store:
                    writer.WriteValue("Store");
                    break;

                default:
                    // Any other value, such as an integer cast to the enum, is rejected before
                    // anything is written, so the writer is left unchanged.
                    throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        public static string Format(Rebex.Exchange.ContactSourceType value)
        {
            switch (value)
            {
                case Rebex.Exchange.ContactSourceType.ActiveDirectory:
                    return "ActiveDirectory";

                case Rebex.Exchange.ContactSourceType.Store:
                    return "Store";
            }
            throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
        }
    }
}
