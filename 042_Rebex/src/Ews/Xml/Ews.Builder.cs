/*
 * Returns element descriptors from a shared cache keyed by namespace and name, creating one on a
 * miss, and writes them as paired XML tags.
 */
namespace Ews.Xml
{
	internal class XmlElementDescriptor: XmlNodeDescriptor
	{
		new static public XmlElementDescriptor GetOrCreate (string name, string xmlns)
		{
			// The key joins namespace and name with a slash, so "ns" and "Item" give "ns/Item".
			XmlElementDescriptor descriptor = DescriptorCache.Find <Ews.Xml.XmlElementDescriptor> (xmlns + "/" + name);
			if (descriptor == null)
			{
				descriptor = new XmlElementDescriptor (name, xmlns);
				DescriptorCache.Add (descriptor);
			}
			return descriptor;
		}
		public XmlElementDescriptor (string name, string xmlns) : base (name, xmlns)
		{
		}
		new public void Write (System.Xml.XmlWriter writer, WriteMode mode)
		{
			// A null Name writes no tags at all.
			if (Name != null)
				writer.WriteStartElement (NamespacePrefixes.GetPrefix (Namespace), Name, Namespace);

			if (Name != null)
				writer.WriteEndElement ();
		}
	}
}
