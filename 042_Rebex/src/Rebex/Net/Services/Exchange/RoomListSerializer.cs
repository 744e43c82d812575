/*
 * Writes an edleu value to XML in this order: an optional zimpc wrapper, then the lfknq
 * serializer's output for this namespace, then Members and Owners lists whose entries go through
 * the IdentityDetails serializer. Instances are cached per namespace and element name.
 */
using System.Xml;
using System.Xml.Schema;
namespace Rebex.Net.Services.Exchange
{
	internal class RoomListSerializer : sqdeb<edleu>
	{
		private lfknq baseSerializer;
		private bhqvg identityDetailsSerializer;
		public static RoomListSerializer GetInstance(string elementName, string xmlNamespace)
		{
			RoomListSerializer obj = zisuh.wrqqn<RoomListSerializer>(xmlNamespace + "/" + elementName);
			if (obj == null)
			{
				obj = new RoomListSerializer(elementName, xmlNamespace);
				zisuh.gbcdu(obj);
			}
			return obj;
		}
		public RoomListSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseSerializer = lfknq.hothw(null, xmlNamespace);
		}
		public override void mrrhq(System.Xml.XmlWriter xmlWriter, edleu data)
		{
			if (!(zimpc == null))
			{
				xmlWriter.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
			}
			baseSerializer.mrrhq(xmlWriter, data);
			// A null array writes no Members element. An empty array still writes the m:Members
			// element with no children.
			if (!(data.cjzke == null))
			{
				xmlWriter.WriteStartElement("m", "Members", "http://schemas.microsoft.com/exchange/services/2006/messages");
				iwufk[] array = data.cjzke;
				for (int i = 0; i < array.Length; i++)
				{
					iwufk data2 = array[i];
					// The IdentityDetails serializer for the types namespace is requested from
					// bhqvg.xpedk for each item and stored in the field before it writes that
					// item.
					identityDetailsSerializer = bhqvg.xpedk("IdentityDetails", "http://schemas.microsoft.com/exchange/services/2006/types");
					identityDetailsSerializer.mrrhq(xmlWriter, data2);
				}
				xmlWriter.WriteEndElement();
			}
			if (!(data.jvglo == null))
			{
				// Owners is written after Members and follows the same null and empty rules, still
				// inside the optional wrapper.
				xmlWriter.WriteStartElement("m", "Owners", "http://schemas.microsoft.com/exchange/services/2006/messages");
				iwufk[] array = data.jvglo;
				for (int i = 0; i < array.Length; i++)
				{
					iwufk data3 = array[i];
					identityDetailsSerializer = bhqvg.xpedk("IdentityDetails", "http://schemas.microsoft.com/exchange/services/2006/types");
					identityDetailsSerializer.mrrhq(xmlWriter, data3);
				}
				xmlWriter.WriteEndElement();
			}
			if (!(zimpc == null))
			{
				xmlWriter.WriteEndElement();
			}
		}
	}
}
