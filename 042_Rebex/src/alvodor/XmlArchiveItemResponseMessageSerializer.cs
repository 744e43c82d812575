/*
 * Reads an archive-item response into an akyai by passing each element or attribute node at the
 * reader's current level to the XmlResponseMessagesSerializer fetched in the constructor, which
 * hands a ResponseMessages element on to XmlMessageSerializer.
 */
using System;
using System.Xml;
namespace alvodor
{
	// Deserializes object from XML.
	class XmlArchiveItemResponseMessageSerializer : loqhh<akyai>
	{
		private XmlResponseMessagesSerializer responseMessagesSerializer;

		public static XmlArchiveItemResponseMessageSerializer GetInstance(string name)
		{
			XmlArchiveItemResponseMessageSerializer serializer= nddso.peips<XmlArchiveItemResponseMessageSerializer>(name);
			if (serializer == null)
			{
				serializer= new XmlArchiveItemResponseMessageSerializer(name);
				nddso.qovip(serializer);
			}
			return serializer;
		}
		public XmlArchiveItemResponseMessageSerializer(string name)
			: base(name)
		{
			// Requested with a null name; the forwarding call in uyzam compiles only because an
			// akyai can be passed where a vozpt is expected.
			responseMessagesSerializer= XmlResponseMessagesSerializer.GetInstance(null);
		}

		public override void uyzam(System.Xml.XmlReader reader, akyai target)
		{
			if (qqgqu(reader))
			{
				uzcoh(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					responseMessagesSerializer.uyzam(reader, target);
				}

				if (ibdvv)
				{
					uzcoh(reader);
				}
			} while (ovvrv(reader));
		}
	}
}
