/*
 * Writes a yupoj value inside an optional vxinq wrapper. A ConversationId element is written when
 * nsgcr is set, followed by a SyncState element.
 */
using System.Xml;

namespace ioqcn
{
	internal class kkkmj : pxlqg<yupoj>
	{
		private zzitb conversationIdSerializer;

		/// <summary>
		/// Returns the instance registered under namespace + "/" + element name, creating and
		/// registering one on a miss.
		/// </summary>
		public static kkkmj bnrzm(string elementName, string xmlNamespace)
		{
			kkkmj serializer = ewxuc.lthpa<kkkmj>(xmlNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new kkkmj(elementName, xmlNamespace);
				ewxuc.jruif(serializer);
			}
			return serializer;
		}

		public kkkmj(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
		}

		public override void iatmg(XmlWriter xmlWriter, yupoj value)
		{
			if (vxinq != null)
			{
				xmlWriter.WriteStartElement(ymydv.ytxcw(pakdc), vxinq, pakdc);
			}
			// A null nsgcr skips the ConversationId element. SyncState is passed to bnoqg.xjicw in
			// every case.
			if (value.nsgcr != null)
			{
				conversationIdSerializer = zzitb.gnddw("ConversationId", "http://schemas.microsoft.com/exchange/services/2006/types");
				conversationIdSerializer.iatmg(xmlWriter, value.nsgcr);
			}
			bnoqg.xjicw(xmlWriter, value.aeuom, "SyncState", "http://schemas.microsoft.com/exchange/services/2006/types", laswm.vtgbi);
			if (vxinq != null)
			{
				xmlWriter.WriteEndElement();
			}
		}

	}
}
