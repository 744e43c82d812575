/*
 * Writes the Format value of an options object as an EWS types-namespace element, optionally
 * inside a wrapper element; instances are reused through a cache.
 */
using System.Xml;


namespace EwsSerialization
{
	internal class FormatElement : ElementBase
	{
		public static FormatElement GetOrCreate(string name, string namespaceUri)
		{
			// Cache key is namespace and name joined by a slash.
			FormatElement element = ElementCache.Find<FormatElement>(namespaceUri + "/" + name);
			if (element == null)
			{
				element = new FormatElement(name, namespaceUri);
				ElementCache.Add(element);
			}
			return element;
		}

		public FormatElement(string name, string namespaceUri)
			: base(name, namespaceUri)
		{
		}

		public void Write(XmlWriter writer, FormatOptions options)
		{
			// With a null ElementName, only the bare Format element is written.
			if (ElementName != null)
			{
				writer.WriteStartElement(XmlPrefixes.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
			}
			XmlHelper.WriteEnumElement(writer, options.Format, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", EnumWriteMode.Default);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
