/*
 * Serializes a kptgi value inside an optional wrapping element. After the drkfl base content it
 * writes an optional Notifications list, an optional ErrorSubscriptionIds list and, when flagged,
 * ConnectionStatus. The list wrappers are written directly with the prefix m in the messages
 * namespace, while their items use the types namespace.
 */
using System.Xml;

using Rebex.Net;
using Rebex.Mail;

namespace alvodor
{
	internal class ezgdd : nchqh<kptgi>
	{
		private alvodor.drkfl baseSerializer;
		private alvodor.lhhcl notificationSerializer;

		public static alvodor.ezgdd dbnei(
			string elementName,
			string namespaceUri)
		{
			alvodor.ezgdd serializer = cilai.uohqr<alvodor.ezgdd>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new alvodor.ezgdd(elementName,
					namespaceUri);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		public ezgdd(
			string elementName,
			string namespaceUri) :
			base(elementName,
				namespaceUri)
		{
			this.baseSerializer = (alvodor.drkfl)alvodor.drkfl.mprvm(null, namespaceUri);
		}

		public override void jsriw(
			System.Xml.XmlWriter writer,
			kptgi value)
		{
			if (this.uhbjz != null)
				writer.WriteStartElement(ugqqb.kaynr(this.tjnea),
					this.uhbjz,
					this.tjnea);
			this.baseSerializer.jsriw(
				writer,
				value);
			// A null list omits the wrapper entirely. An empty but non-null list still writes an
			// empty Notifications element.
			if (value.onufq != null)
			{
				writer.WriteStartElement("m", "Notifications", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (alvodor.frmnj notification in value.onufq)
				{
					// The serializer is fetched again for every item, and the field keeps only the
					// most recent result.
					this.notificationSerializer = alvodor.lhhcl.gvjrb("Notification", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.notificationSerializer.jsriw(
						writer,
						notification);
				}
				writer.WriteEndElement();
			}
			if (value.exbwt != null)
			{
				// Each string in exbwt becomes its own SubscriptionId child, written in collection
				// order.
				writer.WriteStartElement("m", "ErrorSubscriptionIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (string subscriptionId in value.exbwt)
				{
					alvodor.nvzew.ahnxp(
						writer,
						subscriptionId,
						"SubscriptionId",
						"http://schemas.microsoft.com/exchange/services/2006/types",
						alvodor.bitfo.rnoyk);
				}
				writer.WriteEndElement();
			}
			// xfabg gates ConnectionStatus, so mtclq is ignored whenever the flag is false.
			if (value.xfabg)
				alvodor.nvzew.cnbca(
					writer,
					value.mtclq,
					"ConnectionStatus",
					"http://schemas.microsoft.com/exchange/services/2006/messages",
					alvodor.bitfo.rnoyk);
			if (this.uhbjz != null)
				writer.WriteEndElement();
		}
	}
}
