/*
 * Reuses or creates and registers schema elements keyed by namespace and name, and writes each as
 * an empty XML element.
 */
#pragma warning disable 1591

namespace mjyed
{
	internal class SchemaElement : uibwq
	{
		public static SchemaElement GetOrCreate(string name, string elementNamespace)
		{
			// The key joins namespace and name with a slash: "urn:x" and "item" give "urn:x/item".
			SchemaElement instance = jjwvp.ztpsx<SchemaElement>(elementNamespace + "/" + name);
			if (instance == null)
			{
				instance = new SchemaElement(name, elementNamespace);
				jjwvp.acpkk(instance);
			}
			return instance;
		}
		public SchemaElement(string name, string elementNamespace) : base(name, elementNamespace) { }

		public void WriteElement(System.Xml.XmlWriter writer, iswms context)
		{
			// Nothing is written when kmzal is null.
			if (this.kmzal != null) { writer.WriteStartElement(ntysc.uubdq(this.cjxtu), this.kmzal, this.cjxtu); }
			if (this.kmzal != null) { writer.WriteEndElement(); }
		}
	}
}
