/*
 * Serializes a ulwdv event inside an optional wrapping element. The common event content from
 * vvgpy comes first, followed by an UnreadCount child only when fbzrf is true.
 */
using System.Xml;

using Rebex.Net;
using Rebex.Mail;

namespace alvodor
{
	internal class hlrbj : nchqh<ulwdv>
	{
		private alvodor.vvgpy baseEventSerializer;

		public static alvodor.hlrbj imbxu(
			string elementName,
			string namespaceUri)
		{
			alvodor.hlrbj serializer = cilai.uohqr<alvodor.hlrbj>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new alvodor.hlrbj(elementName,
					namespaceUri);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		public hlrbj(
			string elementName,
			string namespaceUri) :
			base(elementName,
				namespaceUri)
		{
			this.baseEventSerializer = (alvodor.vvgpy)alvodor.vvgpy.cppww(null, namespaceUri);
		}

		public override void jsriw(
			System.Xml.XmlWriter writer,
			ulwdv value)
		{
			if (this.uhbjz != null)
				writer.WriteStartElement(ugqqb.kaynr(this.tjnea),
					this.uhbjz,
					this.tjnea);
			// The same writer and value are passed on, so the vvgpy children sit directly inside
			// this element, before UnreadCount.
			this.baseEventSerializer.jsriw(
				writer,
				value);
			// fbzrf acts as a presence flag: when it is false, whatever cwbja holds is not
			// written.
			if (value.fbzrf)
				alvodor.nvzew.xyxyo(
					writer,
					value.cwbja,
					"UnreadCount",
					"http://schemas.microsoft.com/exchange/services/2006/types",
					alvodor.bitfo.rnoyk);
			if (this.uhbjz != null)
				writer.WriteEndElement();
		}
	}
}
