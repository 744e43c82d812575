/*
 * Looks up element types by namespace and local name, creating new ones and handing them to
 * yewjh.zuhto, and writes each as an element with no content.
 */
namespace pgdhn
{
	internal class EmptyElementType : sknhi
	{
		public static EmptyElementType GetOrCreate(string localName, string namespaceUri)
		{
			// Key example: namespace "urn:a" and name "item" give "urn:a/item".
			var element = yewjh.srbdm<EmptyElementType>(namespaceUri + "/" + localName);
			if(element == null)
			{
				element = new EmptyElementType(localName, namespaceUri);
				yewjh.zuhto(element);
			}
			return element;
		}
		public EmptyElementType(string localName, string namespaceUri) : base(localName, namespaceUri)
		{
		}
		public void WriteElement(System.Xml.XmlWriter writer, hyegb context)
		{
			if(jemxu != null)
			{
				writer.WriteStartElement(gstll.gatkg(xaifw), jemxu, xaifw);
			}
			if(jemxu != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
