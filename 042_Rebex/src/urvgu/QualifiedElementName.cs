/*
 * Keeps one shared instance per namespace and name pair, and writes that instance as an empty XML
 * element.
 */
using System.Xml;

namespace urvgu
{
	internal class QualifiedElementName : kneyj
	{
		public static QualifiedElementName GetOrCreate(string name, string namespaceUri)
		{
			// The lookup key is the namespace and the name joined by a slash, so "urn:x" and
			// "item" give "urn:x/item".
			QualifiedElementName element = anpth.ghoka<QualifiedElementName>(namespaceUri + "/" + name);
			if (element == null)
			{
				element = new QualifiedElementName(name, namespaceUri);
				// On a miss, the new instance is registered before it is returned.
				anpth.wnekf(element);
			}
			return element;
		}

		public QualifiedElementName(string name, string namespaceUri) : base(name, namespaceUri)
		{
		}

		public void WriteEmpty(XmlWriter writer, wuwxs context)
		{
			// When qgdkq is null, neither the start nor the end tag is written.
			if (this.qgdkq != null)
			{
				writer.WriteStartElement(wcmtb.mcoxh(rafxx), this.qgdkq, this.rafxx);
			}
			if (this.qgdkq != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
