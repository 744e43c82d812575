/*
 * Writes a snloc value as an optional wrapping element holding one Watermark child in the types
 * namespace. vvgpy obtains an instance with a null element name and calls it first, so Watermark
 * leads the event content.
 */
using System.Xml;

using Rebex.Net;
using Rebex.Mail;

namespace alvodor
{
	internal class cvnvx : nchqh<snloc>
	{
		public static alvodor.cvnvx mbhyg(
			string elementName,
			string namespaceUri)
		{
			alvodor.cvnvx serializer = cilai.uohqr<alvodor.cvnvx>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new alvodor.cvnvx(elementName,
					namespaceUri);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		public cvnvx(
			string elementName,
			string namespaceUri) :
			base(elementName,
				namespaceUri)
		{
		}

		public override void jsriw(
			System.Xml.XmlWriter writer,
			snloc value)
		{
			if (this.uhbjz != null)
				writer.WriteStartElement(ugqqb.kaynr(this.tjnea),
					this.uhbjz,
					this.tjnea);
			// jawaf is written on every call, with no null or flag check here.
			alvodor.nvzew.ahnxp(
				writer,
				value.jawaf,
				"Watermark",
				"http://schemas.microsoft.com/exchange/services/2006/types",
				alvodor.bitfo.rnoyk);
			if (this.uhbjz != null)
				writer.WriteEndElement();
		}
	}
}
