/*
 * Elements are looked up in a shared cache by parent and id, created on a miss, and saved as an
 * empty XML element only when tacyf is set.
 */
using System.Xml;

namespace privaria
{
	class CachedItemElement : bgwro
	{
		#region Loading

		public static CachedItemElement GetOrCreate(string id, string parentId)
		{
			// The cache key joins parent and id, so parent "a" with id "b" gives "a/b".
			CachedItemElement element = tdasu.ogado<CachedItemElement>(parentId + "/" + id);
			if (element == null)
			{
				element = new CachedItemElement(id, parentId);
				// caching
				tdasu.gnddd(element);
			}

			return element;
		}

		public CachedItemElement(string id, string parentId)
			: base(id, parentId)
		{
		}

		#endregion

		#region Save

		public void Save(XmlWriter writer, ihchh context)
		{
			if (tacyf != null)
			{
				writer.WriteStartElement(kfbev.fwghd(olzto), tacyf, olzto);
			}

			// This repeats the start-element test so the end tag is written only when a start tag
			// was; if tacyf is null, nothing is written.
			if (tacyf != null)
			{
				// complete
				writer.WriteEndElement();
			}
		}

		#endregion
	}
}
