/*
 * Serializes a vqamx operand inside an optional wrapping element. It writes at most one of
 * Constant, ExtendedFieldURI, IndexedFieldURI, Path or FieldURI, chosen by the runtime type of
 * brbsd. zfnfm uses it for the FieldURIOrConstant side of a two-operand expression.
 */
using System.Xml;

using Rebex.Net;
using Rebex.Mail;

namespace alvodor
{
	internal class usxpe : nchqh<vqamx>
	{
		private alvodor.dyzgr constantSerializer;
		private alvodor.aiqez extendedFieldSerializer;
		private alvodor.lqatn indexedFieldSerializer;
		private alvodor.dvxll pathSerializer;
		private alvodor.rksln fieldSerializer;

		public static alvodor.usxpe kddlr(
			string elementName,
			string namespaceUri)
		{
			alvodor.usxpe serializer = cilai.uohqr<alvodor.usxpe>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new alvodor.usxpe(elementName,
					namespaceUri);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		public usxpe(
			string elementName,
			string namespaceUri) :
			base(elementName,
				namespaceUri)
		{
		}

		public override void jsriw(
			System.Xml.XmlWriter writer,
			vqamx value)
		{
			if (this.uhbjz != null)
				writer.WriteStartElement(ugqqb.kaynr(this.tjnea),
					this.uhbjz,
					this.tjnea);
			// A null brbsd produces an empty wrapper, or nothing at all if uhbjz is null.
			if (value.brbsd != null)
			{
				// child-element
				if (value.brbsd.GetType() == typeof(alvodor.ucvgh))
				{
					// Matching uses GetType equality, so only these five exact types are written.
					// A subclass of any of them, or any other type, falls through every branch and
					// leaves the element empty.
					this.constantSerializer = dyzgr.jlqet("Constant", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.constantSerializer.jsriw(
						writer,
						(alvodor.ucvgh)value.brbsd);
				}
				if (value.brbsd.GetType() == typeof(alvodor.xfunq))
				{
					this.extendedFieldSerializer = alvodor.aiqez.wimmu("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.extendedFieldSerializer.jsriw(
						writer,
						(alvodor.xfunq)value.brbsd);
				}
				if (value.brbsd.GetType() == typeof(alvodor.rwhys))
				{
					this.indexedFieldSerializer = alvodor.lqatn.bbcxu("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.indexedFieldSerializer.jsriw(
						writer,
						(alvodor.rwhys)value.brbsd);
				}
				if (value.brbsd.GetType() == typeof(alvodor.yqtjs))
				{
					this.pathSerializer = alvodor.dvxll.xgxbf("Path", "http://schemas.microsoft.com/exchange/services/2006/types");
					// Path is written through eyqak rather than jsriw; it is the only branch here
					// that calls a different method on its serializer.
					this.pathSerializer.eyqak(
						writer,
						(alvodor.yqtjs)value.brbsd);
				}
				if (value.brbsd.GetType() == typeof(alvodor.juuia))
				{
					this.fieldSerializer = alvodor.rksln.fwqey("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.fieldSerializer.jsriw(
						writer,
						(alvodor.juuia)value.brbsd);
				}
			}
			if (this.uhbjz != null)
				writer.WriteEndElement();
		}
	}
}
