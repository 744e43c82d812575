/*
 * Serializes a yabmw object event, which lhhcl uses for created, deleted, free/busy changed and
 * new-mail events. cvnvx writes the Watermark first, then come TimeStamp, the ItemId or FolderId
 * of the affected object, and an optional ParentFolderId. hlrbj and hrmnn obtain this serializer
 * with a null element name and add their own children after its output.
 */
using System.Xml;

using Rebex.Net;
using Rebex.Mail;

namespace alvodor
{
	internal class vvgpy : nchqh<yabmw>
	{
		private alvodor.cvnvx baseEventSerializer;
		private alvodor.iiudt itemIdSerializer;
		private alvodor.objhy folderIdSerializer;

		public static alvodor.vvgpy cppww(
			string elementName,
			string namespaceUri)
		{
			alvodor.vvgpy serializer = cilai.uohqr<alvodor.vvgpy>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new alvodor.vvgpy(elementName,
					namespaceUri);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		public vvgpy(
			string elementName,
			string namespaceUri) :
			base(elementName,
				namespaceUri)
		{
			this.baseEventSerializer = (alvodor.cvnvx)alvodor.cvnvx.mbhyg(null, namespaceUri);
		}

		public override void jsriw(
			System.Xml.XmlWriter writer,
			yabmw value)
		{
			if (this.uhbjz != null)
				writer.WriteStartElement(ugqqb.kaynr(this.tjnea),
					this.uhbjz,
					this.tjnea);
			this.baseEventSerializer.jsriw(
				writer,
				value);
			// TimeStamp is always written, right after the Watermark from the base serializer.
			alvodor.nvzew.alceg(
				writer,
				value.zvojv,
				"TimeStamp",
				"http://schemas.microsoft.com/exchange/services/2006/types",
				alvodor.bitfo.rnoyk);
			// The affected object is either an ioliu item or a jjddm folder, matched by exact
			// type. Anything else, including a null, is skipped.
			if (value.ecgof != null)
			{
				// child-element
				if (value.ecgof.GetType() == typeof(alvodor.ioliu))
				{
					this.itemIdSerializer = alvodor.iiudt.zoecq("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.itemIdSerializer.jsriw(
						writer,
						(alvodor.ioliu)value.ecgof);
				}
				if (value.ecgof.GetType() == typeof(alvodor.jjddm))
				{
					this.folderIdSerializer = alvodor.objhy.vinwc("FolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.folderIdSerializer.jsriw(
						writer,
						(alvodor.jjddm)value.ecgof);
				}
			}
			if (value.kiogl != null)
			{
				// folderIdSerializer is overwritten here with the ParentFolderId instance,
				// replacing any FolderId instance set just above.
				this.folderIdSerializer = alvodor.objhy.vinwc("ParentFolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
				this.folderIdSerializer.jsriw(
					writer,
					value.kiogl);
			}
			if (this.uhbjz != null)
				writer.WriteEndElement();
		}
	}
}
