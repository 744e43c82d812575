/*
 * Reuses one registered instance per name pair, creating and registering it on first request, and
 * serializes it as an empty element with no attributes or children.
 */
using System.Xml;

namespace Rebex.Ews.Xml
{
	internal class EwsCopyMoveOperationResultXml : XmlElementType
	{
		public static EwsCopyMoveOperationResultXml GetOrCreate(string name1, string name2)
		{
			// The registry key puts name2 before name1, so names "a" and "b" look up "b/a".
			var value = XmlTypeRegistry.Find<EwsCopyMoveOperationResultXml>(name2 + "/" + name1);
			if (value == null) {
				value = new EwsCopyMoveOperationResultXml(name1, name2);
				XmlTypeRegistry.Register(value);
			}
			return value;
		}

		public EwsCopyMoveOperationResultXml(string name1, string name2) : base(name1, name2) { }

		public void WriteXml (XmlWriter writer, XmlSerializerOptions options)
		{
			// With a null ElementName neither the start nor the end tag is written, so nothing is
			// emitted.
			if (ElementName != null) {
				writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
			}
			if (ElementName != null) {
				writer.WriteEndElement();
			}
		}
	}
}
