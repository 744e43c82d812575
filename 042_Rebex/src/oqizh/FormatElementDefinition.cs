/*
 * Looks up or creates a shared element definition by namespace and name, and writes an item's
 * value as an Exchange types Format element.
 */
namespace oqizh
{
    using System.Runtime.CompilerServices;
    using System.Xml;
    using Rebex.Net;

    internal class FormatElementDefinition : lbazv
    {
        public static FormatElementDefinition GetOrCreate(string name, string namespaceUri)
        {
            // The lookup key joins namespace and name with a slash, e.g. "urn:a" and "B" give
            // "urn:a/B".
            FormatElementDefinition definition = aozer.blnce<FormatElementDefinition>(namespaceUri + "/" + name);
            if (definition == null)
            {
                definition = new FormatElementDefinition(name, namespaceUri);
                // A new definition is registered through znckw before it is returned.
                aozer.znckw(definition);
            }
            return definition;
        }


        public FormatElementDefinition(string name, string namespaceUri) : base(name, namespaceUri)
        {
        }

        public void WriteTo(XmlWriter writer, tpkem item)
        {
            // The wrapper element is opened only when xpiur is set, so the closing check below
            // must stay identical.
            if (xpiur != null)
            {
                writer.WriteStartElement(wmscn.wdhyh(vfchr), xpiur, vfchr);
            }
            mkumc.yfbiv(writer, item.kxbkl, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", rljxf.pcmnu);
            if (xpiur != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
