/*
 * Serializes an ejysm value inside an optional wrapping element. The shared content from
 * uecvm.mugqn is written first, then one field reference picked by the runtime type of epise. It
 * follows the same pattern as cchgk, without the Bitmask part.
 */
using System.Xml;

using Rebex.Net;
using Rebex.Mail;

namespace alvodor
{
	internal class jajzb : nchqh<ejysm>
	{
		private alvodor.uecvm baseSerializer;
		private alvodor.lqatn indexedFieldSerializer;
		private alvodor.rksln fieldSerializer;
		private alvodor.aiqez extendedFieldSerializer;

		public static alvodor.jajzb jtvcs(
			string elementName,
			string namespaceUri)
		{
			alvodor.jajzb serializer = cilai.uohqr<alvodor.jajzb>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new alvodor.jajzb(elementName,
					namespaceUri);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		public jajzb(
			string elementName,
			string namespaceUri) :
			base(elementName,
				namespaceUri)
		{
			this.baseSerializer = (alvodor.uecvm)alvodor.uecvm.wsdaf(null, namespaceUri);
		}

		public override void jsriw(
			System.Xml.XmlWriter writer,
			ejysm value)
		{
			if (this.uhbjz != null)
				writer.WriteStartElement(ugqqb.kaynr(this.tjnea),
					this.uhbjz,
					this.tjnea);
			this.baseSerializer.mugqn(
				writer,
				value);
			// The exact type checks use distinct types, so at most one branch runs and the order
			// of the three if blocks does not affect the output. A value of any other type,
			// including a subclass, is skipped silently.
			if (value.epise != null)
			{
				// child-element
				if (value.epise.GetType() == typeof(alvodor.rwhys))
				{
					// The element name and namespace are fixed here, and the field keeps only the
					// serializer fetched most recently.
					this.indexedFieldSerializer = alvodor.lqatn.bbcxu("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.indexedFieldSerializer.jsriw(
						writer,
						(alvodor.rwhys)value.epise);
				}
				if (value.epise.GetType() == typeof(alvodor.juuia))
				{
					this.fieldSerializer = alvodor.rksln.fwqey("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.fieldSerializer.jsriw(
						writer,
						(alvodor.juuia)value.epise);
				}
				if (value.epise.GetType() == typeof(alvodor.xfunq))
				{
					this.extendedFieldSerializer = alvodor.aiqez.wimmu("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.extendedFieldSerializer.jsriw(
						writer,
						(alvodor.xfunq)value.epise);
				}
			}
			if (this.uhbjz != null)
				writer.WriteEndElement();
		}
	}
}
