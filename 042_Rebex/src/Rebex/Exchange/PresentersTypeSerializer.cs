/*
 * Maps PresentersType to the XML tokens Disabled, Internal and Everyone, spelled like the members.
 * Write writes the token through XmlWriter.WriteValue and Format returns it. Both throw
 * ArgumentOutOfRangeException for any other value.
 */
namespace Rebex.Exchange
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml;

    internal class PresentersTypeSerializer
    {
        public static void Write(System.Xml.XmlWriter writer, Rebex.Exchange.PresentersType value)
        {
            switch (value)
            {
                case Rebex.Exchange.PresentersType.Disabled:
                    writer.WriteValue("Disabled");
                    break;

                case Rebex.Exchange.PresentersType.Internal:
                    writer.WriteValue("Internal");
                    break;

                case Rebex.Exchange.PresentersType.Everyone:
                    writer.WriteValue("Everyone");
                    break;

                // No default token is substituted for an unknown value; the method throws before
                // anything is written, so the writer is unchanged.
                default:
                    throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        public static string Format(Rebex.Exchange.PresentersType value)
        {
            switch (value)
            {
                case Rebex.Exchange.PresentersType.Disabled:
                    return "Disabled";

                case Rebex.Exchange.PresentersType.Internal:
                    return "Internal";

                case Rebex.Exchange.PresentersType.Everyone:
                    return "Everyone";
            }
            // Reached only when none of the three cases returned.
            throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
        }
    }
}
