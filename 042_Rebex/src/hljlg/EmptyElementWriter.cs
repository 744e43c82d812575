/*
 * Writes an element with no content, using writers obtained through GetInstance from a key that
 * joins the namespace and the element name.
 */
using System.Xml;

namespace hljlg
{
	internal class EmptyElementWriter : xbzuv
	{
		public static EmptyElementWriter GetInstance(string elementName, string xmlNamespace)
		{
			// For namespace "urn:a" and element "X", the key is "urn:a/X".
			string key = xmlNamespace + "/" + elementName;
			EmptyElementWriter instance = truwi.mpwss<EmptyElementWriter>(key);
			if (instance == null)
			{
				instance = new EmptyElementWriter(elementName, xmlNamespace);
				truwi.yaenw(instance);
			}
			return instance;
		}

		public EmptyElementWriter(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}

		public void Write(XmlWriter writer, defnf value)
		{
			// When ipybs is null, nothing is written at all.
			if (ipybs != null)
			{
				writer.WriteStartElement(hdfjh.wxjrt(hayfx), ipybs, hayfx);
			}
			if (ipybs != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
