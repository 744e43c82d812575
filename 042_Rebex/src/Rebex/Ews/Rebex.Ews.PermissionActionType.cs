/*
 * Describes an XML element by name and namespace, reuses one cached instance per namespace and
 * name, and writes that element with no content.
 */
using System.Xml;

namespace Rebex.Ews {
	internal class XmlElementInfo : XmlNodeInfo {
		
		public static XmlElementInfo GetOrCreate(string name, string ns) {
			// The cache key joins namespace and name, so namespace "a" with name "b" looks up
			// "a/b".
			XmlElementInfo info = XmlNodeInfoCache.Find<XmlElementInfo>(ns + "/" + name);
			if (info == null) {
				info = new XmlElementInfo(name, ns);
				XmlNodeInfoCache.Add(info);
			}
			return info;
		}
		
		public XmlElementInfo(string name, string ns) : base(name, ns) {
		}
		
		public void WriteEmpty(XmlWriter writer, SerializationContext context) {
			// With a null Name, nothing is written.
			if (Name != null) {
				writer.WriteStartElement(XmlPrefixes.GetPrefix(Namespace), Name, Namespace);
			}
			if (Name != null) {
				writer.WriteEndElement();
			}
		}
	}
}
