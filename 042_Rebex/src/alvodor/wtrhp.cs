/*
 * Serializes an xhmmb value inside an optional wrapping element. The drkfl base content comes
 * first, then an optional single Notification that lhhcl writes in the messages namespace. It
 * follows the same pattern as izbik, apart from the value type and the field it reads.
 */
using System.Xml;

using Rebex.Net;
using Rebex.Mail;

namespace alvodor
{
	internal class wtrhp : nchqh<xhmmb>
	{
		private alvodor.drkfl baseSerializer;
		private alvodor.lhhcl notificationSerializer;

		public static alvodor.wtrhp rqura(
			string elementName,
			string namespaceUri)
		{
			alvodor.wtrhp serializer = cilai.uohqr<alvodor.wtrhp>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new alvodor.wtrhp(elementName,
					namespaceUri);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		public wtrhp(
			string elementName,
			string namespaceUri) :
			base(elementName,
				namespaceUri)
		{
			this.baseSerializer = (alvodor.drkfl)alvodor.drkfl.mprvm(null, namespaceUri);
		}

		public override void jsriw(
			System.Xml.XmlWriter writer,
			xhmmb value)
		{
			if (this.uhbjz != null)
				writer.WriteStartElement(ugqqb.kaynr(this.tjnea),
					this.uhbjz,
					this.tjnea);
			this.baseSerializer.jsriw(
				writer,
				value);
			// A null beuji writes no Notification, while the base content is still written.
			if (value.beuji != null)
			{
				this.notificationSerializer = alvodor.lhhcl.gvjrb("Notification", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.notificationSerializer.jsriw(
					writer,
					value.beuji);
			}
			if (this.uhbjz != null)
				writer.WriteEndElement();
		}
	}
}
