/*
 * Reads a move-item response into a qfxtg; each element or attribute node at this level goes to
 * the XmlResponseMessagesSerializer held in a field, which fills the target's pbygl when it meets
 * a ResponseMessages element.
 */
using System;
using System.Xml;
namespace alvodor
{
	// Deserializes object from XML.
	class XmlMoveItemResponseMessageSerializer : loqhh<qfxtg>
	{
		private XmlResponseMessagesSerializer responseMessagesSerializer;

		public static XmlMoveItemResponseMessageSerializer GetInstance(string name)
		{
			XmlMoveItemResponseMessageSerializer serializer= nddso.peips<XmlMoveItemResponseMessageSerializer>(name);
			if (serializer == null)
			{
				serializer= new XmlMoveItemResponseMessageSerializer(name);
				nddso.qovip(serializer);
			}
			return serializer;
		}
		public XmlMoveItemResponseMessageSerializer(string name)
			: base(name)
		{
			responseMessagesSerializer= XmlResponseMessagesSerializer.GetInstance(null);
		}

		public override void uyzam(System.Xml.XmlReader reader, qfxtg target)
		{
			// When qqgqu returns true, uzcoh runs once before the do-while body first looks at
			// reader.NodeType.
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
