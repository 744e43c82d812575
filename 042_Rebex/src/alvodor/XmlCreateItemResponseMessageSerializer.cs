/*
 * Reads a create-item response into an srvwn by forwarding each element or attribute node to
 * XmlResponseMessagesSerializer.uyzam with the same reader and target, stepping on through ibdvv,
 * uzcoh and ovvrv.
 */
using System;
using System.Xml;
namespace alvodor
{
	// Deserializes object from XML.
	class XmlCreateItemResponseMessageSerializer : loqhh<srvwn>
	{
		private XmlResponseMessagesSerializer responseMessagesSerializer;

		public static XmlCreateItemResponseMessageSerializer GetInstance(string name)
		{
			// A new serializer is built and handed to nddso.qovip only when nddso.peips returns
			// null for this name.
			XmlCreateItemResponseMessageSerializer serializer= nddso.peips<XmlCreateItemResponseMessageSerializer>(name);
			if (serializer == null)
			{
				serializer= new XmlCreateItemResponseMessageSerializer(name);
				nddso.qovip(serializer);
			}
			return serializer;
		}
		public XmlCreateItemResponseMessageSerializer(string name)
			: base(name)
		{
			responseMessagesSerializer= XmlResponseMessagesSerializer.GetInstance(null);
		}

		public override void uyzam(System.Xml.XmlReader reader, srvwn target)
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
