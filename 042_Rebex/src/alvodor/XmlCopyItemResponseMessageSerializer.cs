/*
 * Reads a copy-item response into a gkdms with no element handling of its own: each element or
 * attribute node at this level goes to an XmlResponseMessagesSerializer, so ResponseMessages
 * content lands on this same target.
 */
using System;
using System.Xml;
namespace alvodor
{
	// Deserializes object from XML.
	class XmlCopyItemResponseMessageSerializer : loqhh<gkdms>
	{
		private XmlResponseMessagesSerializer responseMessagesSerializer;

		public static XmlCopyItemResponseMessageSerializer GetInstance(string name)
		{
			XmlCopyItemResponseMessageSerializer serializer= nddso.peips<XmlCopyItemResponseMessageSerializer>(name);
			if (serializer == null)
			{
				serializer= new XmlCopyItemResponseMessageSerializer(name);
				nddso.qovip(serializer);
			}
			return serializer;
		}
		public XmlCopyItemResponseMessageSerializer(string name)
			: base(name)
		{
			responseMessagesSerializer= XmlResponseMessagesSerializer.GetInstance(null);
		}

		public override void uyzam(System.Xml.XmlReader reader, gkdms target)
		{
			if (qqgqu(reader))
			{
				uzcoh(reader);
			}

			do
			{
				// Text, whitespace and end-tag nodes are not forwarded and are left to the ibdvv
				// and ovvrv stepping below.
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
