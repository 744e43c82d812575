/*
 * Writes an NFJ as JBR's base content followed by an optional RoomLists list in which every BXK
 * entry becomes an Address element written by CGR.
 */
using System.Xml;
using Rebex.Exchange;
namespace Rebex.Exchange
{
internal class RRK : XPR<NFJ>
	{
		JBR baseWriter;
		CGR addressWriter;
		
		public RRK(string elementName, string xmlNamespace)
		: base(elementName, xmlNamespace)
		{
			baseWriter = JBR.CH(null, xmlNamespace);
		}

		public static RRK CH(string elementName, string xmlNamespace)
		{
			RRK instance = NA.Z<RRK>(xmlNamespace+"/"+elementName);
			if (instance == null)
			{
				instance = new RRK(elementName, xmlNamespace);
				NA.T(instance);
			}
			return instance;
		}
		public override void DH(XmlWriter writer, NFJ value)
		{
			if (ElementName!=null)
				writer.WriteStartElement(WBR.O(XmlNamespace), ElementName, XmlNamespace);
			baseWriter.DH(writer, value);
			if (value.IK!=null)
			{
				// The wrapper is opened only for a non-null list and closed after the loop, so an
				// empty list yields an empty RoomLists element and three entries yield three
				// Address children.
				writer.WriteStartElement("m", "RoomLists", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (BXK address in value.IK)
				{
					addressWriter = CGR.CH("Address", "http://schemas.microsoft.com/exchange/services/2006/types");
					addressWriter.DH(writer, address);
				}
				writer.WriteEndElement();
			}
			if (ElementName!=null)
				writer.WriteEndElement();
		}
	}
}
