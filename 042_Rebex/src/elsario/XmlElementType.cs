/*
 * Looks up an element type under the key schema + "/" + name, creating and registering one if
 * absent, and writes it as an empty XML element.
 */
using System.Xml;
using System.Xml.Schema;

namespace elsario
{
	internal class XmlElementType: qiauz
	{
		public static XmlElementType GetOrCreate(string name, string schema) // Name, Schema
		{
			// For name "a" and schema "s" the key is "s/a".
			XmlElementType elementType = vdpxa.jsvsc<XmlElementType>(schema+"/"+name);
			if (elementType == null)
			{
				elementType = new XmlElementType(name, schema);
				vdpxa.naupd(elementType);
			}
			return elementType;
		}

		public XmlElementType(string name, string schema): base(name, schema){}

		public void WriteElement(XmlWriter writer, mikye context)
		{
			if (ggjgo != null)
			{
				writer.WriteStartElement(tdopg.avobm(uvcdg), ggjgo, uvcdg);
			}

			// Same check as above, so an end tag is written only when a start tag was.
			if (ggjgo != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
