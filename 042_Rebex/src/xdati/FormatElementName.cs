/*
 * Keeps one shared instance per prefix and name pair, and writes the parent type's Format enum
 * value as XML, optionally nested inside an extra wrapper element.
 */
namespace xdati
{
    using System;
    using System.Xml;

    internal class FormatElementName : ldoge
    {
        public static FormatElementName GetOrCreate(string name, string prefix)
        {
            // Prefix "t" and name "Item" give the key "t/Item". On a miss, a new instance is built
            // and registered, so later calls with that pair return it.
            FormatElementName element = tgfxx.hdzld<FormatElementName>(prefix + "/" + name);
            if (element == null)
            {
                element = new FormatElementName(name, prefix);
                tgfxx.jcoza(element);
            }
            return element;
        }

        public FormatElementName(string name, string prefix) : base(name, prefix)
        {
        }

        public void WriteFormat(XmlWriter writer, bauhq parentType)
        {
            // When psvfi is set, the output is nested in an element whose local name is psvfi, in
            // namespace bnije, with a prefix derived from bnije.
            if (this.psvfi != null)
            {
                writer.WriteStartElement(cgolf.gewhe(this.bnije), this.psvfi, this.bnije);
            }
            skdrg.jqfpb(writer, (Enum) parentType.ygmaf, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", kzpow.rhswm);
            // Closes the wrapper only if it was opened, which keeps start and end tags balanced.
            if (this.psvfi != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
