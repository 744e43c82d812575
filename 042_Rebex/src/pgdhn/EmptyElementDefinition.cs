namespace pgdhn
{
	/// <summary>
	/// Represents an XML element without content, identified by its name and namespace.
	/// </summary>
	internal class EmptyElementDefinition : sknhi
	{
		/// <summary>
		/// Gets the shared instance of the <see cref="EmptyElementDefinition" />, creating and registering it if needed.
		/// </summary>
		/// <param name="name">The name of the element.</param>
		/// <param name="ns">The namespace of the element.</param>
		public static EmptyElementDefinition GetOrCreate(string name, string ns)
		{
			// The key joins namespace and name with "/", so equal names in different namespaces
			// get separate instances.
			EmptyElementDefinition @as = yewjh.srbdm<EmptyElementDefinition>(ns + "/" + name);
			if (@as == null)
			{
				@as = new EmptyElementDefinition(name, ns);
				// Registering makes later calls with the same name and namespace return this
				// instance.
				yewjh.zuhto(@as);
			}
			return @as;
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="EmptyElementDefinition"/> class.
		/// </summary>
		/// <param name="name">The name of the element.</param>
		/// <param name="ns">The namespace of the element.</param>
		public EmptyElementDefinition(string name, string ns)
			: base(name, ns)
		{
		}
		/// <summary>
		/// Writes an empty <see cref="EmptyElementDefinition"/> element.
		/// </summary>
		/// <param name="writer">An object that is used to write XML data.</param>
		/// <param name="context">The value being written.</param>
		public void WriteElement(System.Xml.XmlWriter writer, auusf context)
		{
			// When jemxu is null nothing is written at all; the start and end calls share this
			// condition so the writer never gets an unmatched element.
			if (jemxu != null)
			{
				writer.WriteStartElement(gstll.gatkg(this.xaifw), jemxu, this.xaifw);
			}
			if (jemxu != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
