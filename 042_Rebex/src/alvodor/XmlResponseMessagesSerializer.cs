/*
 * Fills the pbygl member of a vozpt, between the item-response serializers that forward to it and
 * XmlMessageSerializer: among the nodes at the reader's current level only an element named
 * ResponseMessages is acted on, and its subtree is parsed by the XmlMessageSerializer obtained
 * under that name.
 */
using System;
using System.Xml;
namespace alvodor
{
	// Deserializes message from XML.
	class XmlResponseMessagesSerializer : loqhh<vozpt>
	{
		private XmlMessageSerializer messageSerializer;

		public static XmlResponseMessagesSerializer GetInstance(string name)
		{
			XmlResponseMessagesSerializer serializer= nddso.peips<XmlResponseMessagesSerializer>(name);
			if (serializer == null)
			{
				serializer= new XmlResponseMessagesSerializer(name);
				nddso.qovip(serializer);
			}
			return serializer;
		}
		public XmlResponseMessagesSerializer(string name)
			: base(name)
		{
		}

		public override void uyzam(System.Xml.XmlReader reader, vozpt target)
		{
			if (qqgqu(reader))
			{
				uzcoh(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "ResponseMessages":
							messageSerializer= XmlMessageSerializer.GetInstance("ResponseMessages");
							// A second ResponseMessages element would replace pbygl, not add to
							// it.
							target.pbygl= messageSerializer.vccpr(reader.ReadSubtree());
							uugem(reader, "ResponseMessages");
							break;
					}
				}

				if (ibdvv)
				{
					uzcoh(reader);
				}
			} while (ovvrv(reader));
		}
	}

}
