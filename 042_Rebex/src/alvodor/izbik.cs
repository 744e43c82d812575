/*
 * Serializes an mmujp value inside an optional wrapping element. The drkfl base content is written
 * first, then at most one Notification. That Notification is placed in the messages namespace, not
 * the types namespace that ezgdd uses for its list items.
 */
using System.Xml;

using Rebex.Net;
using Rebex.Mail;

namespace alvodor
{
	internal class izbik : nchqh<mmujp>
	{
		private alvodor.drkfl baseSerializer;
		private alvodor.lhhcl notificationSerializer;

		public static alvodor.izbik wefdh(
			string elementName,
			string namespaceUri)
		{
			alvodor.izbik serializer = cilai.uohqr<alvodor.izbik>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new alvodor.izbik(elementName,
					namespaceUri);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		public izbik(
			string elementName,
			string namespaceUri) :
			base(elementName,
				namespaceUri)
		{
			this.baseSerializer = (alvodor.drkfl)alvodor.drkfl.mprvm(null, namespaceUri);
		}

		public override void jsriw(
			System.Xml.XmlWriter writer,
			mmujp value)
		{
			if (this.uhbjz != null)
				writer.WriteStartElement(ugqqb.kaynr(this.tjnea),
					this.uhbjz,
					this.tjnea);
			// The base content is written first so that the Notification follows it in document
			// order.
			this.baseSerializer.jsriw(
				writer,
				value);
			// A null maehl writes no Notification, leaving only the drkfl content inside the
			// wrapper.
			if (value.maehl != null)
			{
				this.notificationSerializer = alvodor.lhhcl.gvjrb("Notification", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.notificationSerializer.jsriw(
					writer,
					value.maehl);
			}
			if (this.uhbjz != null)
				writer.WriteEndElement();
		}
	}
}
