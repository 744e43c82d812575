/*
 * Serializes a FieldOrder as an XML element holding a required Order enum element in the Exchange
 * types namespace. Wrapper instances are looked up in a shared cache and created only on a miss.
 */
using Rebex.Mail;
using System.Xml;

namespace Rebex.Ews.SpecializedXmlWrappers
{
	internal class FieldOrderWrapper: XmlElementWrapper
	{
		public static FieldOrderWrapper GetInstance(string localName, string namespaceUri)
		{
			// The lookup key joins namespace and local name with a slash; on a miss a new wrapper
			// is created and added to the cache.
			FieldOrderWrapper instance = WrapperCache.Get<FieldOrderWrapper>(namespaceUri + "/" + localName);
			if (instance == null)
			{
				instance = new FieldOrderWrapper(localName, namespaceUri);
				WrapperCache.Add(instance);
			}
			return instance;
		}
		public FieldOrderWrapper(string localName, string namespaceUri): base(localName, namespaceUri)
		{
		}
		public void Write(XmlWriter writer, FieldOrder fieldOrder)
		{
			// With a null ElementName no outer element is written, so Order lands inside whatever
			// element is open on the writer; the matching check below keeps start and end
			// balanced.
			if (this.ElementName != null)
			{
				writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), this.ElementName, this.NamespaceUri);
			}
			XmlValueWriter.WriteEnumElement(writer, fieldOrder.Order, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", ElementUsage.Required);
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
