/*
 * Serializes a qipuj value through the shared zfnfm two-operand writer, inside an optional
 * wrapping element.
 */
using System.Xml;

using Rebex.Net;
using Rebex.Mail;

namespace alvodor
{
	internal class ydvsz : nchqh<qipuj>
	{
		private alvodor.zfnfm twoOperandSerializer;

		public static alvodor.ydvsz desxo(
			string elementName,
			string namespaceUri)
		{
			// The factory looks up an existing instance by namespace and element name. It
			// constructs and registers a new one only when that lookup returns null.
			alvodor.ydvsz serializer = cilai.uohqr<alvodor.ydvsz>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new alvodor.ydvsz(elementName,
					namespaceUri);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		public ydvsz(
			string elementName,
			string namespaceUri) :
			base(elementName,
				namespaceUri)
		{
			this.twoOperandSerializer = (alvodor.zfnfm)alvodor.zfnfm.ggrtx(null, namespaceUri);
		}

		public override void jsriw(
			System.Xml.XmlWriter writer,
			qipuj value)
		{
			if (this.uhbjz != null)
				writer.WriteStartElement(ugqqb.kaynr(this.tjnea),
					this.uhbjz,
					this.tjnea);
			this.twoOperandSerializer.ptsxd(
				writer,
				value);
			if (this.uhbjz != null)
				writer.WriteEndElement();
		}
	}
}
