/*
 * Writes an ixuwu as three optional settings, IncludeMimeContent, BodyType and FilterHtmlContent,
 * each gated by its own boolean. An optional AdditionalProperties list follows, whose entries are
 * routed by exact runtime type to IndexedFieldURI, Path, ExtendedFieldURI or FieldURI writers. The
 * routing matches dmvnx and xvzad; only the order of the type checks differs.
 */
using System.IO;
using System.Xml;

namespace alvodor
{
	internal class nyrwl : nchqh<ixuwu>
	{
		private lqatn indexedFieldUriWriter;
		private dvxll pathWriter;
		private aiqez extendedFieldUriWriter;
		private rksln fieldUriWriter;
		public static nyrwl pxteg(string elementName, string namespaceUri)
		{
			nyrwl instance = cilai.uohqr<nyrwl>(namespaceUri + "/" +elementName);
			if (instance == null)
			{
				instance = new nyrwl(elementName, namespaceUri);
				cilai.mmgtf(instance);
			}
			return instance;
		}

		public nyrwl(string elementName, string namespaceUri) : base(elementName, namespaceUri)
		{
		}

		public override void jsriw(XmlWriter writer, ixuwu value)
		{
			if (uhbjz != null)
			{
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			}

			// tpwzs decides whether IncludeMimeContent appears, and cwznu only supplies its
			// content. hijus and vgvvw gate BodyType and FilterHtmlContent the same way, so with
			// all three false nothing precedes AdditionalProperties.
			if (value.tpwzs)
			{
				nvzew.faipr(writer, value.cwznu, "IncludeMimeContent", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			}

			if (value.hijus)
			{
				nvzew.cnbca(writer, value.azqnf, "BodyType", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			}

			if (value.vgvvw)
			{
				nvzew.faipr(writer, value.ztptp, "FilterHtmlContent", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			}

			// A null kilwg omits the list, and an empty one writes an empty AdditionalProperties
			// element. A list holding a juuia then an rwhys writes FieldURI then IndexedFieldURI:
			// output follows list order, even though rwhys is tested first.
			if (value.kilwg != null)
			{
				writer.WriteStartElement("t", "AdditionalProperties", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (yqtjs property in value.kilwg)
				{
					if (property.GetType() == typeof(rwhys))
					{
						this.indexedFieldUriWriter = lqatn.bbcxu("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.indexedFieldUriWriter.jsriw(writer, ((rwhys)property));
					}
					// Exact type comparison sends only plain yqtjs objects here, and they go
					// through eyqak without a cast.
					if (property.GetType() == typeof(yqtjs))
					{
						this.pathWriter = dvxll.xgxbf("Path", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.pathWriter.eyqak(writer, property);
					}
					if (property.GetType() == typeof(xfunq))
					{
						this.extendedFieldUriWriter = aiqez.wimmu("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.extendedFieldUriWriter.jsriw(writer, ((xfunq)property));
					}
					if (property.GetType() == typeof(juuia))
					{
						this.fieldUriWriter = rksln.fwqey("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.fieldUriWriter.jsriw(writer, ((juuia)property));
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
