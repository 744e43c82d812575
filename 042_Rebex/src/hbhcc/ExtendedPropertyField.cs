namespace hbhcc
{
	/// <summary>
	/// Represents an entry used to describe a field identified by an extended property.
	/// </summary>
	internal class ExtendedPropertyField : FieldEntry
	{
		/// <summary>
		/// Creates or returns a <see cref="ExtendedPropertyField"/> instance that is
		/// registered in the extended property collection under the specified tag.
		/// </summary>
		/// <param name="tag">Extended property tag.</param>
		/// <param name="value">Value of the property describing the field (i.e. hexadecimal value in a string).</param>
		/// <returns>The requested <see cref="ExtendedPropertyField"/> instance.</returns>
		public static ExtendedPropertyField GetOrCreate(string tag, string value)
		{
			// The lookup key puts the value before the tag, so tag "t" with value "v" is found
			// under "v/t".
			ExtendedPropertyField field = FieldRegistry.Find<ExtendedPropertyField>(value + "/" + tag);
			if (field == null)
			{
				// Only a pair with no registered entry gets a new instance.
				field = new ExtendedPropertyField(tag, value);
				FieldRegistry.Register(field);
			}
			return field;
		}

		/// <summary>  
		/// Creates a <see cref="ExtendedPropertyField"/> instance with the specified
		/// extended property tag and value.
		/// </summary>
		/// <param name="tag">Extended property tag.</param>
		/// <param name="value">Value of the property describing the field (i.e. hexadecimal value in a string).</param>
		public ExtendedPropertyField(string tag, string value) : base(tag, value)
		{
		}

		/// <summary>
		/// Writes the field description to a XML stream.
		/// </summary>
		/// <param name="writer">The target XML stream.</param>
		/// <param name="session">An instance of the current communication session.</param>
		public void WriteTo(System.Xml.XmlWriter writer, EwsSession session)
		{
			// With no element name nothing is written; otherwise an empty element is written using
			// the namespace's prefix.
			if (this.ElementName != null)
			{
				writer.WriteStartElement(XmlNamespaces.GetPrefix(this.NamespaceUri), this.ElementName, this.NamespaceUri);
			}

			// This is the same test as above, so an end element is written only when a start
			// element was.
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
