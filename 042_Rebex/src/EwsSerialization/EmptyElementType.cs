/*
 * Writes an element type with no content as an XML element, and keeps one shared instance per
 * p0/p1 pair in the type registry.
 */
using System.Xml;

namespace EwsSerialization
{
	internal class EmptyElementType : ElementTypeBase
	{
		public static EmptyElementType GetOrCreate(string p0, string p1)
		{
			// The key is p1, a slash, then p0.
			EmptyElementType type = TypeRegistry.Find<EmptyElementType>(p1 + "/" + p0);
			if (type == null)
			{
				type = new EmptyElementType(p0, p1);
				TypeRegistry.Register(type);
			}
			return type;
		}

		public EmptyElementType(string p0, string p1)
			: base(p0, p1)
		{
		}

		public void Write(XmlWriter p0, SerializationContext p1)
		{
			if (Name != null)
			{
				p0.WriteStartElement(NamespacePrefixes.GetPrefix(Namespace), Name, Namespace);
			}
			// A null Name writes nothing.
			if (Name != null)
			{
				p0.WriteEndElement();
			}
		}
	}
}
