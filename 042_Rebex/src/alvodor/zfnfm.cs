/*
 * Writes the two-operand form that hjwkq, iishh, qlrxd, spxsh, stpyu and ydvsz call for their own
 * value types. It writes the uecvm base content first. Next comes the first operand as FieldURI,
 * IndexedFieldURI or ExtendedFieldURI, picked by the runtime type of crfbn. The second operand
 * follows as FieldURIOrConstant through usxpe. The class derives from cqnpr rather than nchqh, so
 * it exposes ptsxd taking spgpd instead of overriding jsriw.
 */
using System.Xml;

using Rebex.Net;
using Rebex.Mail;

namespace alvodor
{
	internal class zfnfm : alvodor.cqnpr
	{
		private alvodor.uecvm baseSerializer;
		private alvodor.rksln fieldSerializer;
		private alvodor.lqatn indexedFieldSerializer;
		private alvodor.aiqez extendedFieldSerializer;
		private alvodor.usxpe fieldOrConstantSerializer;

		public static alvodor.zfnfm ggrtx(
			string elementName,
			string namespaceUri)
		{
			alvodor.zfnfm serializer = cilai.uohqr<alvodor.zfnfm>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new alvodor.zfnfm(elementName,
					namespaceUri);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		public zfnfm(
			string elementName,
			string namespaceUri) :
			base(elementName,
				namespaceUri)
		{
			this.baseSerializer = (alvodor.uecvm)alvodor.uecvm.wsdaf(null, namespaceUri);
		}

		public void ptsxd(
			System.Xml.XmlWriter writer,
			spgpd value)
		{
			if (this.uhbjz != null)
				writer.WriteStartElement(ugqqb.kaynr(this.tjnea),
					this.uhbjz,
					this.tjnea);
			this.baseSerializer.mugqn(
				writer,
				value);
			// Exact type matching means at most one branch runs. A subclass or an unlisted type
			// writes no first operand, while the second operand may still be written.
			if (value.crfbn != null)
			{
				// child-element
				if (value.crfbn.GetType() == typeof(alvodor.juuia))
				{
					this.fieldSerializer = alvodor.rksln.fwqey("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.fieldSerializer.jsriw(
						writer,
						(alvodor.juuia)value.crfbn);
				}
				if (value.crfbn.GetType() == typeof(alvodor.rwhys))
				{
					this.indexedFieldSerializer = alvodor.lqatn.bbcxu("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.indexedFieldSerializer.jsriw(
						writer,
						(alvodor.rwhys)value.crfbn);
				}
				if (value.crfbn.GetType() == typeof(alvodor.xfunq))
				{
					this.extendedFieldSerializer = alvodor.aiqez.wimmu("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.extendedFieldSerializer.jsriw(
						writer,
						(alvodor.xfunq)value.crfbn);
				}
			}
			// The second operand is optional; when hiwcy is null, the expression holds only the
			// field reference.
			if (value.hiwcy != null)
			{
				this.fieldOrConstantSerializer = alvodor.usxpe.kddlr("FieldURIOrConstant", "http://schemas.microsoft.com/exchange/services/2006/types");
				this.fieldOrConstantSerializer.jsriw(
					writer,
					value.hiwcy);
			}
			if (this.uhbjz != null)
				writer.WriteEndElement();
		}
	}
}
