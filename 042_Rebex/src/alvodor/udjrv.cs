/*
 * Writes a ugdwf value as an optional wrapping element containing one Value child taken from
 * rmkyg. cchgk uses this class for its Bitmask element.
 */
using System.Xml;

using Rebex.Net;
using Rebex.Mail;

namespace alvodor
{
	internal class udjrv : nchqh<ugdwf>
	{
		public static alvodor.udjrv phnqs(
			string elementName,
			string namespaceUri)
		{
			alvodor.udjrv serializer = cilai.uohqr<alvodor.udjrv>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new alvodor.udjrv(elementName,
					namespaceUri);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		public udjrv(
			string elementName,
			string namespaceUri) :
			base(elementName,
				namespaceUri)
		{
		}

		public override void jsriw(
			System.Xml.XmlWriter writer,
			ugdwf value)
		{
			if (this.uhbjz != null)
				writer.WriteStartElement(ugqqb.kaynr(this.tjnea),
					this.uhbjz,
					this.tjnea);
			// Unlike the other single-value writes in these serializers, this one passes
			// bitfo.uspwn rather than bitfo.rnoyk.
			alvodor.nvzew.ahnxp(
				writer,
				value.rmkyg,
				"Value",
				"http://schemas.microsoft.com/exchange/services/2006/types",
				alvodor.bitfo.uspwn);
			if (this.uhbjz != null)
				writer.WriteEndElement();
		}
	}
}
