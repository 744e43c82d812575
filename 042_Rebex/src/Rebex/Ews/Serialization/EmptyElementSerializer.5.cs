using System.Xml;

namespace Rebex.Ews.Serialization
{
	/// <summary>
	/// Class responsible for serialization of an element that carries no content.
	/// </summary>
	internal class EmptyElementSerializer : ItemSerializer
	{
		/// <summary>
		/// Investigates whether a <see cref="EmptyElementSerializer" /> instance for a specified itemName
		/// and tag has already been cached, and returns it. Creates and caches a new instance otherwise.
		/// </summary>
		/// <param name="itemName">The name of the item to be serialized.</param>
		/// <param name="tag">Name of the tag within the serialization schema.</param>
		/// <returns>An instance of <see cref="EmptyElementSerializer" />.</returns>
		public static new EmptyElementSerializer GetOrCreate(string itemName, string tag)
		{
			// The lookup key puts the tag first, then a slash, then the item name: tag "t" and
			// item "i" give "t/i".
			EmptyElementSerializer value = SerializerCache.Get<EmptyElementSerializer>(tag + "/" + itemName);
			if (value == null)
			{
				value = new EmptyElementSerializer(itemName, tag);
				SerializerCache.Add(value);
			}
			return value;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="EmptyElementSerializer" /> class with a specified item name and tag.
		/// </summary>
		/// <param name="itemName">The name of the item to be serialized.</param>
		/// <param name="tag">Name of the tag within the serialization schema.</param>
		public EmptyElementSerializer(string itemName, string tag) : base(itemName, tag)
		{
		}

		/// <summary>
		/// Writes the object representation in XML using the specified <paramref name="writer" />.
		/// </summary>
		/// <param name="writer">XmlWriter used to write the object's representation.</param>
		/// <param name="serializationItem">Information needed to serialize the element.</param>
		public void Write(XmlWriter writer, SerializationItem serializationItem)
		{
			// When ElementName is null, nothing is written. The start and end calls test the same
			// condition, so they are always written as a pair.
			if (this.ElementName != null)
			{
				writer.WriteStartElement(NamespacePrefixes.GetPrefix(this.NamespaceUri), this.ElementName, this.NamespaceUri);
			}

			if (this.ElementName != null)
			{
				// Nothing is written between start and end, so XmlWriter closes the element in its
				// short form, as in <p:name />.
				writer.WriteEndElement();
			}
		}
	}
}
