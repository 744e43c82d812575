/*
 * Writes an rdkhw as an Order child followed by at most one field reference. The exact runtime
 * type of wynds selects ExtendedFieldURI, FieldURI or IndexedFieldURI.
 */
using System.Xml;

namespace alvodor
{
	internal class npcof : nchqh<rdkhw>
	{
        private aiqez extendedFieldUriWriter;
        private rksln fieldUriWriter;
        private lqatn indexedFieldUriWriter;
		public static npcof gcyoo(string elementName, string namespaceUri)
		{
			npcof instance = cilai.uohqr<npcof>(namespaceUri + "/" +elementName);
			if (instance == null)
			{
				instance = new npcof(elementName, namespaceUri);
				cilai.mmgtf(instance);
			}
			return instance;
		}

		public npcof(string elementName, string namespaceUri) : base(elementName, namespaceUri)
		{
		}

		public override void jsriw(XmlWriter writer, rdkhw value)
		{
			if (uhbjz != null)
			{
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			}

			// Order is passed with bitfo.uspwn, where most elements in these writers use
			// bitfo.rnoyk.
			nvzew.cnbca(writer, value.bdwij, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);
			// A null wynds writes only Order. Because types are compared with ==, at most one
			// branch runs, and a wynds of any other runtime type adds nothing after Order. Unlike
			// the list writers, there is no Path branch here.
			if (value.wynds != null)
			{
				if (value.wynds.GetType() == typeof(xfunq))
				{
					this.extendedFieldUriWriter = aiqez.wimmu("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.extendedFieldUriWriter.jsriw(writer, ((xfunq)value.wynds));
				}
				if (value.wynds.GetType() == typeof(juuia))
				{
					this.fieldUriWriter = rksln.fwqey("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.fieldUriWriter.jsriw(writer, ((juuia)value.wynds));
				}
				if (value.wynds.GetType() == typeof(rwhys))
				{
					this.indexedFieldUriWriter = lqatn.bbcxu("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.indexedFieldUriWriter.jsriw(writer, ((rwhys)value.wynds));
				}
			}

			if (uhbjz != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
