using System.Xml;
using System.Xml.XPath;

using Rebex;
using Rebex.Mail.Headers;

namespace xxeeh
{
	/// <summary>
    /// Converts as text, without formatting or any other conversions.
	/// </summary>
	internal class TextConverter : zwemy
	{
		public static TextConverter GetInstance(string elementName, string xmlNamespace)
		{
			// Cached under namespace + "/" + element name, e.g. "ns/a"; any two pairs joining to
			// the same string share one instance.
			TextConverter converter = zisuh.wrqqn<TextConverter>(xmlNamespace + "/" + elementName);
			if (converter == null)
			{
				converter = new TextConverter(elementName, xmlNamespace);
				zisuh.gbcdu(converter);
			}
			return converter;
		}

        /// <summary>
        /// Initializes a new instance of the <see cref="TextConverter"/> class.
        /// </summary>
        /// <param name="elementName">Element name.</param>
        /// <param name="xmlNamespace">XML namespace.</param>
		public TextConverter(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}

		public void Write(System.Xml.XmlWriter writer, string value)
		{
			// With no local name, the text goes straight into the current element.
			if (this.zimpc != null)
			{
				writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
			}
			writer.WriteString(value);
			// Same check as above, so only an element opened here gets closed.
			if (this.zimpc != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
