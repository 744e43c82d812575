/*
 * Hands out one shared descriptor per namespace and element name, creating and registering it in
 * NodeInfoCache on first request, and writes that element as an empty tag.
 */
namespace Rebex.Ews.Serialization
{
	using System.Xml;

	internal class XmlElementInfo : XmlNodeInfo
	{
        public static XmlElementInfo GetOrCreate(string elementName, string xmlNamespace)
        {
            XmlElementInfo helper;
            // The lookup key joins namespace and name with a slash, so namespace "n" and element
            // "Item" give "n/Item".
            helper = NodeInfoCache.Find<XmlElementInfo>((xmlNamespace + ("/" + elementName)));
            if ((helper == null))
            {
                helper = new XmlElementInfo(elementName, xmlNamespace);
                NodeInfoCache.Register(helper);
            }
            return helper;
        }
        
		public XmlElementInfo(string elementName, string xmlNamespace)
					: base(elementName, xmlNamespace)
		{
        }

        public void WriteElement(XmlWriter writer, SerializationContext context)
        {
            // A null ElementName writes nothing; otherwise the start and end tags are written back
            // to back, leaving the element empty.
            if ((this.ElementName != null))
            {
                writer.WriteStartElement(XmlPrefixes.GetPrefix(Namespace), this.ElementName, Namespace);
            }
            if ((this.ElementName != null))
            {
                writer.WriteEndElement();
            }
        }
	}
}
