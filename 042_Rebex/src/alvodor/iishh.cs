/*
 * Serializes a vtsbq value by delegating all content to zfnfm.ptsxd and adding only the optional
 * wrapping element around it.
 */
using System.Xml;

using Rebex.Net;
using Rebex.Mail;

namespace alvodor
{
	internal class iishh : nchqh<vtsbq>
	{
		private alvodor.zfnfm twoOperandSerializer;

		public static alvodor.iishh zihvp(
			string elementName,
			string namespaceUri)
		{
			alvodor.iishh serializer = cilai.uohqr<alvodor.iishh>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new alvodor.iishh(elementName,
					namespaceUri);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		public iishh(
			string elementName,
			string namespaceUri) :
			base(elementName,
				namespaceUri)
		{
			this.twoOperandSerializer = (alvodor.zfnfm)alvodor.zfnfm.ggrtx(null, namespaceUri);
		}

		public override void jsriw(
			System.Xml.XmlWriter writer,
			vtsbq value)
		{
			if (this.uhbjz != null)
				writer.WriteStartElement(ugqqb.kaynr(this.tjnea),
					this.uhbjz,
					this.tjnea);
			// vtsbq is passed straight to ptsxd, which takes spgpd, so vtsbq must convert to
			// spgpd. The base content and both operands all come from that call.
			this.twoOperandSerializer.ptsxd(
				writer,
				value);
			if (this.uhbjz != null)
				writer.WriteEndElement();
		}
	}
}
