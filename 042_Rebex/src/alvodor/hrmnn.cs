/*
 * Serializes an iqlol event, which lhhcl uses for copied and moved notifications. vvgpy writes the
 * shared event content first. The previous location follows as OldFolderId or OldItemId, then an
 * optional OldParentFolderId.
 */
using System.Xml;

using Rebex.Net;
using Rebex.Mail;

namespace alvodor
{
	internal class hrmnn : nchqh<iqlol>
	{
		private alvodor.vvgpy baseEventSerializer;
		private alvodor.objhy folderIdSerializer;
		private alvodor.iiudt itemIdSerializer;

		public static alvodor.hrmnn svokg(
			string elementName,
			string namespaceUri)
		{
			alvodor.hrmnn serializer = cilai.uohqr<alvodor.hrmnn>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new alvodor.hrmnn(elementName,
					namespaceUri);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		public hrmnn(
			string elementName,
			string namespaceUri) :
			base(elementName,
				namespaceUri)
		{
			this.baseEventSerializer = (alvodor.vvgpy)alvodor.vvgpy.cppww(null, namespaceUri);
		}

		public override void jsriw(
			System.Xml.XmlWriter writer,
			iqlol value)
		{
			if (this.uhbjz != null)
				writer.WriteStartElement(ugqqb.kaynr(this.tjnea),
					this.uhbjz,
					this.tjnea);
			this.baseEventSerializer.jsriw(
				writer,
				value);
			// The element is chosen by exact runtime type: jjddm gives OldFolderId and ioliu gives
			// OldItemId. Any other type, subclasses included, writes nothing.
			if (value.ceolw != null)
			{
				// child-element
				if (value.ceolw.GetType() == typeof(alvodor.jjddm))
				{
					this.folderIdSerializer = alvodor.objhy.vinwc("OldFolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.folderIdSerializer.jsriw(
						writer,
						(alvodor.jjddm)value.ceolw);
				}
				if (value.ceolw.GetType() == typeof(alvodor.ioliu))
				{
					this.itemIdSerializer = alvodor.iiudt.zoecq("OldItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.itemIdSerializer.jsriw(
						writer,
						(alvodor.ioliu)value.ceolw);
				}
			}
			if (value.fdvyd != null)
			{
				// The same folderIdSerializer field is reused here for a different element name,
				// so after this call it holds the OldParentFolderId instance.
				this.folderIdSerializer = alvodor.objhy.vinwc("OldParentFolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
				this.folderIdSerializer.jsriw(
					writer,
					value.fdvyd);
			}
			if (this.uhbjz != null)
				writer.WriteEndElement();
		}
	}
}
