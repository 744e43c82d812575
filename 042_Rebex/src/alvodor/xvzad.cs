/*
 * Writes a jegdr as BaseShape and an optional AdditionalProperties list, the same shape as dmvnx
 * but for another value type. Each entry of wtasm goes to exactly one writer (FieldURI,
 * ExtendedFieldURI, Path or IndexedFieldURI), chosen by exact runtime type, or to none.
 */
using System.IO;
using System.Xml;

namespace alvodor
{
	internal class xvzad : nchqh<jegdr>
	{
		private rksln fieldUriWriter;
		private aiqez extendedFieldUriWriter;
		private dvxll pathWriter;
		private lqatn indexedFieldUriWriter;
		public static xvzad rxuoe(string elementName, string namespaceUri)
		{
			xvzad instance = cilai.uohqr<xvzad>(namespaceUri + "/" +elementName);
			if (instance == null)
			{
				instance = new xvzad(elementName, namespaceUri);
				cilai.mmgtf(instance);
			}
			return instance;
		}

		public xvzad(string elementName, string namespaceUri) : base(elementName, namespaceUri)
		{
		}

		public override void jsriw(XmlWriter writer, jegdr value)
		{
			if (uhbjz != null)
			{
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			}

			nvzew.cnbca(writer, value.igeur, "BaseShape", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);

			// A null wtasm omits AdditionalProperties; an empty one writes the element empty. Each
			// writer field is overwritten with a freshly fetched instance whenever a matching
			// entry is written, so between calls it holds the last one used.
			if (value.wtasm != null)
			{
				writer.WriteStartElement("t", "AdditionalProperties", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (yqtjs property in value.wtasm)
				{
					if (property.GetType() == typeof(juuia))
					{
						this.fieldUriWriter = rksln.fwqey("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.fieldUriWriter.jsriw(writer, ((juuia)property));
					}
					if (property.GetType() == typeof(xfunq))
					{
						this.extendedFieldUriWriter = aiqez.wimmu("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.extendedFieldUriWriter.jsriw(writer, ((xfunq)property));
					}
					if (property.GetType() == typeof(yqtjs))
					{
						// Path entries go through eyqak rather than jsriw and are passed without a
						// cast; an entry of an unlisted type writes nothing.
						this.pathWriter = dvxll.xgxbf("Path", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.pathWriter.eyqak(writer, property);
					}
					if (property.GetType() == typeof(rwhys))
					{
						this.indexedFieldUriWriter = lqatn.bbcxu("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.indexedFieldUriWriter.jsriw(writer, ((rwhys)property));
					}

				}
				writer.WriteEndElement();
			}

			if (uhbjz != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
