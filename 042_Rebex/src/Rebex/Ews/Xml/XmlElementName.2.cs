using System.Xml;

namespace Rebex.Ews.Xml {
	/// <summary>
	/// Represents a named XML element within a namespace.
	/// </summary>
	internal class XmlElementName : XmlElementBase
	{
		/// <summary>
		/// Gets the cached element with the given name and namespace, or creates and caches a new one.
		/// </summary>
		/// <returns>The element.</returns>
		public static XmlElementName GetOrCreate(string name, string xmlns)
		{
			// The lookup key joins namespace and name with a slash, so name "Item" in namespace
			// "t" is found under "t/Item".
			XmlElementName value = ElementCache.Find<XmlElementName>(xmlns + "/" + name);
			if (value == null)
			{
				value = new XmlElementName(name, xmlns);
				ElementCache.Register(value);
			}
			return value;
		}

		public XmlElementName(string name, string xmlns) : base(name, xmlns)
		{
		}

		public void WriteStart(XmlWriter writer, ServiceVersion version)
		{
			// With a null name, no tag is written at all.
			if (ElementName != null)
			{
				writer.WriteStartElement(XmlPrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
			}
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
    }
}
