using System.Xml;

namespace Rebex.Exchange
{
	internal class HSN : DSN
	{
		//
		// factory methods
		//

		public HSN(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
		}

		public static HSN getInstance(string elementName, string xmlNamespace)
		{
			// load instance from cache
			HSN elem = UM.getFromCache<HSN>(xmlNamespace + "/" + elementName);
			// Cache key is namespace + "/" + element name, so each name/namespace pair maps to one
			// shared instance.
			if (elem != null)
				return elem;

			// make new type
			elem = new HSN(elementName, xmlNamespace);
			UM.addToCache(elem);
			return elem;
		}

		/// <summary>
		/// The element argument is not read; only an empty start/end tag pair is written, and
		/// nothing at all when ElementName is null.
		/// </summary>
		public void write(XmlWriter writer, ZXX element)
		{
			// write start element
			if (ElementName != null)
				writer.WriteStartElement(OSN.getPrefix(XmlNamespace), ElementName, XmlNamespace);

			// write end element
			if (ElementName != null)
				writer.WriteEndElement();
		}
	}
}
