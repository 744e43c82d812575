/*
 * Keeps one shared EmptyElementType per name and namespace in TypeRegistry, and writes it as a
 * content-less XML element prefixed for its namespace.
 */
namespace Ews.Schema
{
	internal class EmptyElementType : QualifiedTypeBase
	{
		public static EmptyElementType GetOrCreate(string name, string ns)
		{
			// Lookup key joins namespace and name, e.g. "urn:x" and "Item" give "urn:x/Item".
			EmptyElementType _item = TypeRegistry.Find<EmptyElementType>(ns + "/" + name);
			if (_item == null)
			{
				_item = new EmptyElementType(name, ns);
				TypeRegistry.Register(_item);
			}
			return _item;
		}

		public EmptyElementType(string name, string ns) : base(name, ns)
		{
		}
		/// <summary>
		/// A null Name writes nothing.
		/// </summary>
		public void WriteElement(System.Xml.XmlWriter _writer, SerializationContext context)
		{
			if (Name != null)
			{
				_writer.WriteStartElement(XmlPrefixes.GetPrefix(Namespace), Name, Namespace);
			}
			if (Name != null)
			{
				_writer.WriteEndElement();
			}
		}
	}
}
