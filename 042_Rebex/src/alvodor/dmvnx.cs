/*
 * Writes an xxkio as BaseShape followed by an optional AdditionalProperties list. Each entry of
 * pqwug is routed by its exact runtime type to a FieldURI, ExtendedFieldURI, IndexedFieldURI or
 * Path writer. That writer is fetched through its static factory for every matching item. Path is
 * written through eyqak with the entry as is; the others through jsriw after a cast.
 */
using System.IO;
using System.Xml;

namespace alvodor
{
	internal class dmvnx : nchqh<xxkio>
	{
        private rksln fieldUriWriter;
        private aiqez extendedFieldUriWriter;
        private lqatn indexedFieldUriWriter;
        private dvxll pathWriter;
		public static dmvnx lovcq(string elementName, string namespaceUri)
		{
			dmvnx instance = cilai.uohqr<dmvnx>(namespaceUri + "/" +elementName);
			if (instance == null)
			{
				instance = new dmvnx(elementName, namespaceUri);
				cilai.mmgtf(instance);
			}
			return instance;
		}

		public dmvnx(string elementName, string namespaceUri) : base(elementName, namespaceUri)
		{
		}

		public override void jsriw(XmlWriter writer, xxkio value)
		{
			if (uhbjz != null)
			{
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			}

			nvzew.cnbca(writer, value.coird, "BaseShape", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			// A null pqwug omits AdditionalProperties; an empty list writes the element with no
			// children. Items come out in list order, and branch order below does not matter,
			// because exact type equality lets at most one branch match.
			if (value.pqwug != null)
			{
				writer.WriteStartElement("t", "AdditionalProperties", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (yqtjs property in value.pqwug)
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
					if (property.GetType() == typeof(rwhys))
					{
						this.indexedFieldUriWriter = lqatn.bbcxu("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.indexedFieldUriWriter.jsriw(writer, ((rwhys)property));
					}
					// Only an object whose runtime type is exactly yqtjs takes this branch. An
					// entry of any unlisted type matches no branch and produces no output.
					if (property.GetType() == typeof(yqtjs))
					{
						this.pathWriter = dvxll.xgxbf("Path", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.pathWriter.eyqak(writer, property);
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
