/*
 * Caches ExcludesType instances by parent name and name, and serializes one as an empty XML
 * element in its namespace, using its string value as the element name.
 */
namespace Rebex.Ews
{
	internal class ExcludesType : BasicExpressionType
	{
		/// <summary>
		/// Cache factory function.
		/// </summary>
		public static ExcludesType GetInstance(string name, string parentName)
		{
			// The lookup key is the parent name, a slash, then the name, so parent "b" and name
			// "a" give "b/a".
			ExcludesType instance = ItemCache.Get<ExcludesType>(parentName + "/" + name);

			if (instance == null)
			{
				instance = new ExcludesType(name, parentName);
				ItemCache.Add(instance);
			}

			return instance;
		}

		public ExcludesType(string name, string parentName) : base(name, parentName) { }

		public void Serialize(System.Xml.XmlWriter writer, SerializationContext context)
		{
			// A null string value writes nothing at all; the start and end checks must stay
			// paired.
			if (m_StringValue != null) {writer.WriteStartElement(XmlNamespaceManager.GetPrefix(NamespaceName), m_StringValue, NamespaceName);}
			if (m_StringValue != null) writer.WriteEndElement();
		}
	}
}
