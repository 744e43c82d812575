/*
 * Caches one type name per namespace and name, creating it on a miss, and writes it as an empty
 * XML element.
 */
namespace fenronix
{
	internal class ObjectTypeName : ghkpu
	{
		public static ObjectTypeName GetOrCreate (string name, string namespaceUri)
		{
			ObjectTypeName typeName = teujk.vpmue <ObjectTypeName> (namespaceUri + "/" + name);
			if (typeName == null)
		{
			typeName = new ObjectTypeName (name, namespaceUri);
			// Registering makes later calls with the same key return this instance.
			teujk.zuivc (typeName);
		}
			return typeName;
		}
		
		public ObjectTypeName (string name, string namespaceUri) : base (name, namespaceUri)
		{
		}
		
		public void WriteTo (System.Xml. XmlWriter writer, ywkji context)
		{
			// Nothing is written when xkqll is null.
			if (xkqll != null)
			writer.WriteStartElement (oawsf.iqlmn (dupuu), xkqll, dupuu);
			if (xkqll != null)
			writer.WriteEndElement ();
		}
	}
}
