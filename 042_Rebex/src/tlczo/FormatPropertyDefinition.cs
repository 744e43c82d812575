/*
 * Finds or makes a property definition for a namespace and name, and writes a Format element for
 * it to XML, wrapped in an element when wryev is set. GetOrCreate looks up the key with
 * tnmbt.pefhb and, on null, builds a new one and hands it to tnmbt.zahri.
 */
using System.Xml;
namespace tlczo
{
    class FormatPropertyDefinition : fwdnp
    {
        public static FormatPropertyDefinition GetOrCreate(string name, string namespaceUri)
        {
            // The key joins namespace and name, so "urn:x" and "Color" give "urn:x/Color".
            FormatPropertyDefinition definition = tnmbt.pefhb<FormatPropertyDefinition>(namespaceUri + "/" + name);
            if (definition == null)
            {
                definition = new FormatPropertyDefinition(name, namespaceUri);
                tnmbt.zahri(definition);
            }
            return definition;
        }
        public FormatPropertyDefinition(string name, string namespaceUri)
        : base(name, namespaceUri)
        {
        }
        public void WriteFormat(XmlWriter writer, odmqv options)
        {
            // The same null check guards the closing call below, so start and end elements stay
            // paired.
            if (wryev != null)
            {
                writer.WriteStartElement(brmfq.ncoju(flcze), wryev, flcze);
            }
            dkqek.cymft(writer, options.hzrkt, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", uvmwm.kimgn);
            if (wryev != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
