using System.Xml;

namespace Internal
{
	/// <summary>
	/// Represents an element that is written as an empty XML element.
	/// </summary>
	internal class EmptyElement : ElementBase
	{
		/// <summary>
		/// Gets the cached instance of the element, creating and registering it when missing.
		/// </summary>
        /// <param name="name">The name of the element.</param>
        /// <param name="designMode">The scope the element is registered under.</param>
		/// <returns>The cached or newly created element.</returns>
        public static EmptyElement GetInstance(string name, string designMode)
		{
            // The key joins scope and name with a slash, so one name under two scopes gives two
            // separate cached instances.
            EmptyElement c = ElementRegistry.Get<EmptyElement>(designMode + "/" + name);
            if (c == null)
			{
                c = new EmptyElement(name, designMode);
                ElementRegistry.Add(c);
			}
			return c;
		}
        /// <summary>
        /// Initializes a new instance of the <see cref="EmptyElement" /> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="designMode">The scope.</param>
        public EmptyElement(string name, string designMode)
            : base(name, designMode)
		{
		}
		
		/// <summary>
		/// Writes the element as an empty XML element.
		/// </summary>
		/// <param name="writer">The XML writer.</param>
		/// <param name="page">The write context.</param>
		public void Write(XmlWriter writer, WriteContext page)
		{
			// A null ElementName writes nothing; both checks test the same value, so a start tag
			// never goes out without its end.
			if (ElementName != null) 
            { writer.WriteStartElement(NamespacePrefixes.GetPrefix(NamespaceUri), ElementName, NamespaceUri); }
			// With no content written, XmlWriter closes this as a self-closing tag.
			if (ElementName != null) 
            { writer.WriteEndElement(); }
		}
	}
}
