/*
 * Writes a FieldPathContainer as one child element, IndexedFieldURI, ExtendedFieldURI or FieldURI
 * in the EWS types namespace, picked by the exact runtime type of its Path and written by that
 * type's cached serializer. When ElementName is set, a wrapper element encloses the child.
 */
using System.Xml;
using Rebex.Net;
using Rebex;

namespace Rebex.Ews.Serialization
{
	internal class FieldPathContainerSerializer : ElementSerializer
	{
		public static FieldPathContainerSerializer Create(string name, string value)
		{
			FieldPathContainerSerializer a = SerializerCache.Get<FieldPathContainerSerializer>(value + "/" + name);
			if (a == null)
			{
				a = new FieldPathContainerSerializer(name, value);
				SerializerCache.Add(a);
			}
			return a;
		}

		public FieldPathContainerSerializer(string name, string value) : base(name, value) {}

		/// <summary>
		/// These are filled from Create just before each use, so they hold only the last serializer
		/// fetched.
		/// </summary>
		private IndexedFieldUriSerializer indexedFieldUriSerializer;
		private ExtendedFieldUriSerializer extendedFieldUriSerializer;
		private FieldUriSerializer fieldUriSerializer;
		public void Write(XmlWriter writer, FieldPathContainer container)
		{
			if (ElementName != null)
				writer.WriteStartElement(NamespacePrefixes.GetPrefix(Namespace), ElementName, Namespace);
			// A null Path still writes an empty wrapper when ElementName is set.
			if (container.Path != null)
			{
				// GetType() equality matches only the exact class, so any other Path type, derived
				// ones included, writes no child.
				if (container.Path.GetType() == typeof(IndexedFieldUri))
				{
					indexedFieldUriSerializer = IndexedFieldUriSerializer.Create("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					indexedFieldUriSerializer.Write(writer, (IndexedFieldUri)container.Path);
				}
				if (container.Path.GetType() == typeof(ExtendedFieldUri))
				{
					extendedFieldUriSerializer = ExtendedFieldUriSerializer.Create("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					extendedFieldUriSerializer.Write(writer, (ExtendedFieldUri)container.Path);
				}
				if (container.Path.GetType() == typeof(FieldUri))
				{
					fieldUriSerializer = FieldUriSerializer.Create("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					fieldUriSerializer.Write(writer, (FieldUri)container.Path);
				}
			}
			if (ElementName != null)
				writer.WriteEndElement();
		}
	}
}
