/*
 * Serializes an amdin value inside an optional wrapping element. The drkfl base content comes
 * first, then SubscriptionId and Watermark, both in the messages namespace.
 */
using System.Xml;

using Rebex.Net;
using Rebex.Mail;

namespace alvodor
{
	internal class uwmgr : nchqh<amdin>
	{
		private alvodor.drkfl baseSerializer;

		public static alvodor.uwmgr zpnrz(
			string elementName,
			string namespaceUri)
		{
			alvodor.uwmgr serializer = cilai.uohqr<alvodor.uwmgr>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new alvodor.uwmgr(elementName,
					namespaceUri);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		public uwmgr(
			string elementName,
			string namespaceUri) :
			base(elementName,
				namespaceUri)
		{
			this.baseSerializer = (alvodor.drkfl)alvodor.drkfl.mprvm(null, namespaceUri);
		}

		public override void jsriw(
			System.Xml.XmlWriter writer,
			amdin value)
		{
			if (this.uhbjz != null)
				writer.WriteStartElement(ugqqb.kaynr(this.tjnea),
					this.uhbjz,
					this.tjnea);
			this.baseSerializer.jsriw(
				writer,
				value);
			// Both children are written on every call, with no null or flag check, unlike the
			// optional children in sibling serializers. What a null string produces depends on
			// nvzew.ahnxp.
			alvodor.nvzew.ahnxp(
				writer,
				value.mghfk,
				"SubscriptionId",
				"http://schemas.microsoft.com/exchange/services/2006/messages",
				alvodor.bitfo.rnoyk);
			alvodor.nvzew.ahnxp(
				writer,
				value.misvz,
				"Watermark",
				"http://schemas.microsoft.com/exchange/services/2006/messages",
				alvodor.bitfo.rnoyk);
			if (this.uhbjz != null)
				writer.WriteEndElement();
		}
	}
}
