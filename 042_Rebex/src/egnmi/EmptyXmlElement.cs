/*
 * Writes an element with no content as a matching start and end tag, and writes neither when qxrnk
 * is null.
 */
using System.Xml;

namespace egnmi
{
	partial class EmptyXmlElement : jmdco
	{
		public EmptyXmlElement(string localName, string namespaceUri) : base (localName, namespaceUri)
		{

		}		
		public void WriteTo(XmlWriter writer, aeiof context)
		{
			if (qxrnk != null) 
			{ 
				writer.WriteStartElement(pbqyj.cezvz(mrlut), qxrnk, mrlut); 
			} 
			if (qxrnk != null)
			{ 
				writer.WriteEndElement(); 
			}
		}
	}
}
