/*
 * Maps the three EmailAddressKeyType members to XML text spelled exactly like the member name; for
 * example, EmailAddress2 becomes "EmailAddress2". Write sends that text to the writer's current
 * node through WriteValue, and Format returns it to the caller. Their switches list the same three
 * cases and must be kept matching.
 */
namespace Rebex.Exchange
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml;

    internal class EmailAddressKeyTypeSerializer
    {
        public static void Write(System.Xml.XmlWriter writer, Rebex.Exchange.EmailAddressKeyType value)
        {
            switch (value)
            {
                case Rebex.Exchange.EmailAddressKeyType.EmailAddress1:
                    writer.WriteValue("EmailAddress1");
                    break;

                case Rebex.Exchange.EmailAddressKeyType.EmailAddress2:
                    writer.WriteValue("EmailAddress2");
                    break;

                case Rebex.Exchange.EmailAddressKeyType.EmailAddress3:
                    writer.WriteValue("EmailAddress3");
                    break;

                default:
                    // Undefined numeric values land here and throw ArgumentOutOfRangeException
                    // naming the "value" parameter, without writing anything.
                    throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        public static string Format(Rebex.Exchange.EmailAddressKeyType value)
        {
            switch (value)
            {
                case Rebex.Exchange.EmailAddressKeyType.EmailAddress1:
                    return "EmailAddress1";

                case Rebex.Exchange.EmailAddressKeyType.EmailAddress2:
                    return "EmailAddress2";

                case Rebex.Exchange.EmailAddressKeyType.EmailAddress3:
                    return "EmailAddress3";
            }
            // This throw sits after the switch because every listed case returns; only an unlisted
            // value reaches it.
            throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
        }
    }
}
