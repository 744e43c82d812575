using System.Xml;

namespace Rebex.Ews.Elements
{
	/// <summary>
	/// Implements an element that has no content.
	/// </summary>
	internal class EmptyElement : ElementBase
	{
		/// <summary>
		/// Gets or creates an instance of the <see cref="EmptyElement"/> class.
		/// </summary>
		/// <param name="name">The name of the element.</param>
		/// <param name="namespaceUri">The namespace of the element.</param>
		/// <returns>An instance of the <see cref="EmptyElement"/> class.</returns>
		/// <remarks>
		/// The method returns a new instance of the <see cref="EmptyElement"/> class. The returned
		/// instance can also be a cached instance of the <see cref="EmptyElement"/> with the same name
		/// and namespace.
		/// </remarks>
		public static EmptyElement GetOrCreate( string name, string namespaceUri )
		{
			// The key joins namespace and name with a slash, e.g. "urn:a" and "Item" give
			// "urn:a/Item"; a null part joins as empty text.
			EmptyElement value = ElementCache.Get<EmptyElement>( namespaceUri + "/" + name );
			// On a miss the element is created and cached, so later calls with the same name and
			// namespace get this same instance.
			if ( value == null )
			{
				value = new EmptyElement( name, namespaceUri );
				ElementCache.Add( value );
			}

			// The returned instance may be shared with other callers, so per-write data comes
			// through the WriteTo argument, not from fields.
			return value;
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="EmptyElement"/> class.
		/// </summary>
		/// <param name="name">The name of the element.</param>
		/// <param name="namespaceUri">The namespace of the element.</param>
		/// <remarks>
		/// In most cases, you should be using the static factory method <see cref="GetOrCreate"/>
		/// which may return a cached instance instead of a new instance.
		/// </remarks>
		public EmptyElement( string name, string namespaceUri ) : base( name, namespaceUri )
		{
		}


		/// <summary>
		/// Writes the content of this instance into the specified writer.
		/// </summary>
		/// <param name="writer">The writer that should receive the content.</param>
		/// <param name="validationContext">The data of the element.</param>
		public void WriteTo( XmlWriter writer, EmptyElementData validationContext )
		{
			// write the start element (if named)
			if ( Name != null )
				writer.WriteStartElement( NamespacePrefixes.GetPrefix( NamespaceUri ), Name, NamespaceUri );

			// no properties, no fields

			// write the end element (if named)
			if ( Name != null )
				writer.WriteEndElement();
		}
	}
}
