/*
 * Keeps one shared writer per instance key and collection id, created and cached on first request,
 * and writes an empty namespaced element when fhhti is set.
 */
using System.Xml;

namespace bbqsj
{
	internal class CachedElementWriter : elvgs
	{
		public static CachedElementWriter GetOrCreate(string collectionId, string instanceKey)
		{
			// Cache key puts the instance key first, so "a" and "b" give "a/b".
			CachedElementWriter i = tvtck.ikdix<CachedElementWriter>(instanceKey + "/" + collectionId);
			if (i == null)
			{
				i = new CachedElementWriter(collectionId, instanceKey);
				tvtck.dptxk(i);
			}
			return i;
		}
		public CachedElementWriter(string collectionId, string instanceKey)
			: base(collectionId, instanceKey)
		{
		}
		public void WriteElement(XmlWriter writer, dyobl model)
		{
			if (fhhti != null)
			{
				writer.WriteStartElement(fzamb.sspci(sjjgf), fhhti, sjjgf);
			}
			// Same check as the start, so start and end always pair.
			if (fhhti != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
