/*
 * Writes an XML element with no content, and caches one instance per namespace and name so
 * repeated lookups reuse it.
 */
namespace mizgg
{
	internal class EmptyElementDefinition : xrmtg
	{
		public static EmptyElementDefinition GetOrCreate(string name, string ns)
		{
			// The cache key is the namespace, a slash, then the name, so "urn:a" with "item" gives
			// "urn:a/item".
			EmptyElementDefinition definition = qosqf.sxhwx<EmptyElementDefinition>(ns + "/" + name);
			if (definition == null)
			{
				definition = new EmptyElementDefinition(name, ns);
				// Registers the new instance so later calls with the same key find it instead of
				// creating another.
				qosqf.riodz(definition);
			}
			return definition;
		}

		public EmptyElementDefinition(string name, string ns)
			: base(name, ns)
		{
		}

		public void Write(global::System.Xml.XmlWriter writer, thvlx context)
		{
			// When dxtod is null nothing is written; otherwise it is the local name and obrqc the
			// namespace, and the end tag follows at once.
			if (dxtod != null)
			{
				global::System.Xml.XmlWriter xmlWriter = writer;
				xmlWriter.WriteStartElement(zkqhb.wgatd(obrqc), dxtod, obrqc);
			}
			if (dxtod != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
