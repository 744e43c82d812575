using System.Xml;

namespace Rebex.Ews.Elements
{
	/// <summary>
	/// Implements an element that holds a StartDate element.
	/// </summary>
	internal class StartDateElement : ElementBase
	{
		/// <summary>
		/// Gets or creates an instance of the <see cref="StartDateElement"/> class.
		/// </summary>
		/// <param name="name">The name of the element.</param>
		/// <param name="namespaceUri">The namespace of the element.</param>
		/// <returns>An instance of the <see cref="StartDateElement"/> class.</returns>
		/// <remarks>
		/// The method returns a new instance of the <see cref="StartDateElement"/> class. The returned
		/// instance can also be a cached instance of the <see cref="StartDateElement"/> with the same name
		/// and namespace.
		/// </remarks>
		public static StartDateElement GetOrCreate( string name, string namespaceUri )
		{
			// The key has the same form as for EmptyElement, e.g. "urn:a" and "Range" give
			// "urn:a/Range"; the lookup is typed to StartDateElement.
			StartDateElement value = ElementCache.Get<StartDateElement>( namespaceUri + "/" + name );
			if ( value == null )
			{
				value = new StartDateElement( name, namespaceUri );
				// Once added, later calls with the same name and namespace reuse this instance
				// instead of building a new one.
				ElementCache.Add( value );
			}

			// The instance may be shared: the StartDate value comes from the data passed to each
			// WriteTo call, so one cached element serves any date.
			return value;
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="StartDateElement"/> class.
		/// </summary>
		/// <param name="name">The name of the element.</param>
		/// <param name="namespaceUri">The namespace of the element.</param>
		/// <remarks>
		/// In most cases, you should be using the static factory method <see cref="GetOrCreate"/>
		/// which may return a cached instance instead of a new instance.
		/// </remarks>
		public StartDateElement( string name, string namespaceUri ) : base( name, namespaceUri )
		{
		}


		/// <summary>
		/// Writes the content of this instance into the specified writer.
		/// </summary>
		/// <param name="writer">The writer that should receive the content.</param>
		/// <param name="validationContext">The data of the element.</param>
		public void WriteTo( XmlWriter writer, StartDateElementData validationContext )
		{
			// write the start element (if named)
			if ( Name != null )
				writer.WriteStartElement( NamespacePrefixes.GetPrefix( NamespaceUri ), Name, NamespaceUri );

			// write the StartDate element
			XmlValueWriter.WriteElement( writer, validationContext.StartDate, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", ValueFormat.Date );

			// write the end element (if named)
			if ( Name != null )
				writer.WriteEndElement();
		}
	}
}
