/*
 * Serializes an ejctn value through the shared zfnfm writer, adding only an optional outer
 * element.
 */
using System.Xml;

using Rebex.Net;
using Rebex.Mail;

namespace alvodor
{
	internal class spxsh : nchqh<ejctn>
	{
		private alvodor.zfnfm twoOperandSerializer;

		public static alvodor.spxsh pdcvq(
			string elementName,
			string namespaceUri)
		{
			alvodor.spxsh serializer = cilai.uohqr<alvodor.spxsh>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new alvodor.spxsh(elementName,
					namespaceUri);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		public spxsh(
			string elementName,
			string namespaceUri) :
			base(elementName,
				namespaceUri)
		{
			this.twoOperandSerializer = (alvodor.zfnfm)alvodor.zfnfm.ggrtx(null, namespaceUri);
		}

		public override void jsriw(
			System.Xml.XmlWriter writer,
			ejctn value)
		{
			if (this.uhbjz != null)
				writer.WriteStartElement(ugqqb.kaynr(this.tjnea),
					this.uhbjz,
					this.tjnea);
			this.twoOperandSerializer.ptsxd(
				writer,
				value);
			// The end tag is written under the same uhbjz test as the start tag, so the two stay
			// paired. zfnfm closes its own optional element before returning.
			if (this.uhbjz != null)
				writer.WriteEndElement();
		}
	}
}
