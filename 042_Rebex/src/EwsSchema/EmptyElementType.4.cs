/*
 * Writes an XML element with no content for a named schema type, reusing one cached instance per
 * namespace and name pair.
 */
namespace EwsSchema
{
	internal class EmptyElementType : SchemaType
	{
		public static EmptyElementType GetOrCreate(string name, string ns)
		{
			// The cache key joins namespace and name with a slash; on a miss a new instance is
			// created and added.
			EmptyElementType elementType = SchemaTypeCache.Find<EmptyElementType>(ns + "/" + name);
			if (elementType == null)
			{
				elementType = new EmptyElementType(name, ns);
				SchemaTypeCache.Add(elementType);
			}
			return elementType;
		}

		public EmptyElementType(string name, string ns) : base(name, ns)
		{
		}

		public void WriteTo(System.Xml.XmlWriter writer, SerializationContext context)
		{
			// A null Name writes nothing at all; otherwise the end follows the start directly,
			// giving an empty element.
			if (Name != null)
			{
				writer.WriteStartElement(XmlNamespaces.GetPrefix(Namespace), Name, Namespace);
			}
			if (Name != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
