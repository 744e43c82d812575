namespace Rebex.Ews.Types
{
	using System.Xml;

	/// <summary>
	/// Represents XML element "ews:SubscriptionType".
	/// </summary>
	internal class SubscriptionType : StrongType
	{
		/// <summary>
		/// Creates strong type by a given name.
		/// </summary>
		public static new SubscriptionType Create(string name, string qualifier)
		{
			// The lookup key joins qualifier and name with a slash.
			SubscriptionType type = TypeRegistry.Find<SubscriptionType>(qualifier + "/" + name);
			if (type == null)
			{
				type = new SubscriptionType(name, qualifier);
				// Registered so later calls with the same name and qualifier reuse this instance.
				TypeRegistry.Register(type);
			}
			return type;
		}

		/// <summary>
		/// Creates new instance of <see cref="SubscriptionType"/>.
		/// </summary>
		public SubscriptionType(string name, string qualifier) : base(name, qualifier)
		{ }

		/// <summary>
		/// Writes XML representation of the type to the given writer.
		/// </summary>
		/// <param name="writer">Output writer.</param>
		/// <param name="logger">Logger.</param>
		public void WriteXml(XmlWriter writer, LogWriter logger)
		{
			// elements
			if (LocalName != null)
				writer.WriteStartElement(XmlPrefixes.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
			// The element is written empty, and both calls test the same condition so a start
			// element always gets its end.
			if (LocalName != null)
				writer.WriteEndElement(); // elements
		}
	}
}
