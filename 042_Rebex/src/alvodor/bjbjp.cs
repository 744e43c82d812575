/*
 * Writes a zxvby value as XML by opening an optional element of its own and handing all content to
 * a vxrwr serializer. The cszef factory keys instances by namespace and element name, so the same
 * pair is looked up before a new object is built.
 */
using System.Xml;

using Rebex.Net;
using Rebex.Mail;

namespace alvodor
{
	internal class bjbjp : nchqh<zxvby>
	{
		private alvodor.vxrwr baseSerializer;

		public static alvodor.bjbjp cszef(
			string elementName,
			string namespaceUri)
		{
			alvodor.bjbjp serializer = cilai.uohqr<alvodor.bjbjp>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new alvodor.bjbjp(elementName,
					namespaceUri);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		public bjbjp(
			string elementName,
			string namespaceUri) :
			base(elementName,
				namespaceUri)
		{
			this.baseSerializer = (alvodor.vxrwr)alvodor.vxrwr.javip(null, namespaceUri);
		}

		public override void jsriw(
			System.Xml.XmlWriter writer,
			zxvby value)
		{
			// With uhbjz null no start or end tag is written, so the vxrwr output lands directly
			// inside whatever element the caller has open.
			if (this.uhbjz != null)
				writer.WriteStartElement(ugqqb.kaynr(this.tjnea),
					this.uhbjz,
					this.tjnea);
			this.baseSerializer.vhsgv(
				writer,
				value);
			if (this.uhbjz != null)
				writer.WriteEndElement();
		}
	}
}
