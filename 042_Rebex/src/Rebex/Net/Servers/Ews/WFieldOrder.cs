/*
 * Serializes a sort-field entry to XML: Create returns one shared instance per facHref and href
 * pair, and Write optionally opens a wrapper element, writes one child field element picked by the
 * exact runtime type of f.indexedFieldURI, then closes the wrapper.
 */
using System.Xml;

namespace Rebex.Net.Servers.Ews
{
    internal class WFieldOrder : SoapEntity
    {
		private WIndexedFieldURI indexedFieldURI;
		private WExtendedFieldURI extendedFieldURI;
		private WFieldURI fieldURI;

		public static WFieldOrder Create(string href, string facHref)
		{
			// The cache key is facHref, a slash, then href, so "a" and "b" look up "b/a".
			WFieldOrder x = CachedEntity.ObjectGet<WFieldOrder>(facHref + "/" + href);
			if (x == null)
			{
				x = new WFieldOrder(href, facHref);
				CachedEntity.ObjectSet(x);
			}
			return x;
		}
		public WFieldOrder(string href, string facHref) : base(href, facHref)
		{
		}

		public void Write(XmlWriter w, CompoundFieldOrder f)
		{
			// The wrapper is opened only when ns is set, and the matching check below closes it.
			if (ns != null)
			{
				w.WriteStartElement(Helper.GetXmlPrefix(HrefCompHref), ns, HrefCompHref);
			}

			if (f.indexedFieldURI != null)
			{
				// These checks use exact type equality, so at most one branch runs, and a subclass
				// of these types writes no child at all.
				if (f.indexedFieldURI.GetType() == typeof(IndexedFieldURI))
				{
					this.indexedFieldURI = WIndexedFieldURI.Create("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					indexedFieldURI.Write(w, (IndexedFieldURI)(object)f.indexedFieldURI);
				}
				if (f.indexedFieldURI.GetType() == typeof(ExtendedFieldURI))
				{
					this.extendedFieldURI = WExtendedFieldURI.Create("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					extendedFieldURI.Write(w, (ExtendedFieldURI)(object)f.indexedFieldURI);
				}
				if (f.indexedFieldURI.GetType() == typeof(FieldURI))
				{
					this.fieldURI = WFieldURI.Create("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					fieldURI.Write(w, (FieldURI)(object)f.indexedFieldURI);
				}
			}
			
			if (ns != null)
			{
				w.WriteEndElement();
			}
		}
    }
}
