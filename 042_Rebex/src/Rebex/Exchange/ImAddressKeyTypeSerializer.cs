/*
 * Turns an ImAddressKeyType into one of the tokens ImAddress1, ImAddress2 or ImAddress3, where the
 * digit in each token matches the one in the member name, as in ImAddress3 to "ImAddress3". Write
 * passes the token to XmlWriter.WriteValue and Format returns it, and both use the same three
 * cases.
 */
namespace Rebex.Exchange
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml;

    internal class ImAddressKeyTypeSerializer
    {
        public static void Write(System.Xml.XmlWriter writer, Rebex.Exchange.ImAddressKeyType value)
        {
            switch (value)
            {
                case Rebex.Exchange.ImAddressKeyType.ImAddress1:
                    writer.WriteValue("ImAddress1");
                    break;

                case Rebex.Exchange.ImAddressKeyType.ImAddress2:
                    writer.WriteValue("ImAddress2");
                    break;

                case Rebex.Exchange.ImAddressKeyType.ImAddress3:
                    writer.WriteValue("ImAddress3");
                    break;

                default:
                    throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        public static string Format(Rebex.Exchange.ImAddressKeyType value)
        {
            switch (value)
            {
                case Rebex.Exchange.ImAddressKeyType.ImAddress1:
                    return "ImAddress1";

                case Rebex.Exchange.ImAddressKeyType.ImAddress2:
                    return "ImAddress2";

                case Rebex.Exchange.ImAddressKeyType.ImAddress3:
                    return "ImAddress3";
            }
            // Only values outside the three cases get here. Because the switch returns on every
            // match, no default branch is needed before this throw.
            throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
        }
    }
}
