/*
 * Writes a pvimi value as an optional wrapping element that holds at most one FolderId child,
 * written by the objhy serializer.
 */
using System.Xml;

using Rebex.Net;
using Rebex.Mail;

namespace alvodor
{
	internal class mahss : nchqh<pvimi>
	{
		private alvodor.objhy folderIdSerializer;

		public static alvodor.mahss zrdzo(
			string elementName,
			string namespaceUri)
		{
			alvodor.mahss serializer = cilai.uohqr<alvodor.mahss>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new alvodor.mahss(elementName,
					namespaceUri);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		public mahss(
			string elementName,
			string namespaceUri) :
			base(elementName,
				namespaceUri)
		{
		}

		public override void jsriw(
			System.Xml.XmlWriter writer,
			pvimi value)
		{
			if (this.uhbjz != null)
				writer.WriteStartElement(ugqqb.kaynr(this.tjnea),
					this.uhbjz,
					this.tjnea);
			// If ysypq is null and a wrapper name is set, the result is an empty element. If the
			// wrapper name is also null, nothing at all is written.
			if (value.ysypq != null)
			{
				this.folderIdSerializer = alvodor.objhy.vinwc("FolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
				this.folderIdSerializer.jsriw(
					writer,
					value.ysypq);
			}
			if (this.uhbjz != null)
				writer.WriteEndElement();
		}
	}
}
