/*
 * Serializes a tyzvv value inside an optional wrapping element. It first writes the content that
 * uecvm.mugqn produces, then one field reference chosen by the runtime type of jaoxe, then an
 * optional Bitmask. Each write fetches the sub-serializers from their factories again, and the
 * fields hold them only until the next call.
 */
using System.Xml;

using Rebex.Net;
using Rebex.Mail;

namespace alvodor
{
	internal class cchgk : nchqh<tyzvv>
	{
		private alvodor.uecvm baseSerializer;
		private alvodor.lqatn indexedFieldSerializer;
		private alvodor.aiqez extendedFieldSerializer;
		private alvodor.rksln fieldSerializer;
		private alvodor.udjrv bitmaskSerializer;

		public static alvodor.cchgk cupuv(
			string elementName,
			string namespaceUri)
		{
			// The lookup key joins namespace and element name with a slash: namespace N and name
			// Bitmask give N/Bitmask, and a null elementName gives N/ alone.
			alvodor.cchgk serializer = cilai.uohqr<alvodor.cchgk>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new alvodor.cchgk(elementName,
					namespaceUri);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		public cchgk(
			string elementName,
			string namespaceUri) :
			base(elementName,
				namespaceUri)
		{
			this.baseSerializer = (alvodor.uecvm)alvodor.uecvm.wsdaf(null, namespaceUri);
		}

		public override void jsriw(
			System.Xml.XmlWriter writer,
			tyzvv value)
		{
			if (this.uhbjz != null)
				writer.WriteStartElement(ugqqb.kaynr(this.tjnea),
					this.uhbjz,
					this.tjnea);
			this.baseSerializer.mugqn(
				writer,
				value);
			// This is an exact type comparison. A subclass of rwhys, xfunq or juuia matches none
			// of the branches, and such a value writes no field element at all.
			if (value.jaoxe != null)
			{
				// child-element
				if (value.jaoxe.GetType() == typeof(alvodor.rwhys))
				{
					this.indexedFieldSerializer = alvodor.lqatn.bbcxu("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.indexedFieldSerializer.jsriw(
						writer,
						(alvodor.rwhys)value.jaoxe);
				}
				if (value.jaoxe.GetType() == typeof(alvodor.xfunq))
				{
					this.extendedFieldSerializer = alvodor.aiqez.wimmu("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.extendedFieldSerializer.jsriw(
						writer,
						(alvodor.xfunq)value.jaoxe);
				}
				if (value.jaoxe.GetType() == typeof(alvodor.juuia))
				{
					this.fieldSerializer = alvodor.rksln.fwqey("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.fieldSerializer.jsriw(
						writer,
						(alvodor.juuia)value.jaoxe);
				}
			}
			// Bitmask is written after the field reference, so it always follows it in the output;
			// a null zocwz omits it.
			if (value.zocwz != null)
			{
				this.bitmaskSerializer = alvodor.udjrv.phnqs("Bitmask", "http://schemas.microsoft.com/exchange/services/2006/types");
				this.bitmaskSerializer.jsriw(
					writer,
					value.zocwz);
			}
			if (this.uhbjz != null)
				writer.WriteEndElement();
		}
	}
}
