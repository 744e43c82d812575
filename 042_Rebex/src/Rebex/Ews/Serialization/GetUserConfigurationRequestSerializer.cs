using System.Xml;

namespace Rebex.Ews.Serialization
{
	internal class GetUserConfigurationRequestSerializer : ElementSerializer
	{
		/// <summary>
		/// There is one shared writer per local name and namespace pair. A new one is added to the
		/// cache when none is found.
		/// </summary>
		public static GetUserConfigurationRequestSerializer GetInstance(string namespaceUri, string localName) { GetUserConfigurationRequestSerializer rval=SerializerCache.Get<GetUserConfigurationRequestSerializer>(localName + "/" + namespaceUri); if (rval == null) { rval = new GetUserConfigurationRequestSerializer(namespaceUri,localName); SerializerCache.Add(rval); }; return rval; }

		/// <summary>
		/// Initializes a new instance of the <see cref="GetUserConfigurationRequestSerializer"/> class.
		/// </summary>
		/// <param name="namespaceUri">The namespace URI.</param>
		/// <param name="localName">The local name.</param>
		public GetUserConfigurationRequestSerializer(string namespaceUri, string localName) : base(namespaceUri, localName)
		{
		}

		/// <summary>
		/// Writes this object to the specified XML writer.
		/// </summary>
		/// <param name="writer">The XML writer.</param>
		/// <param name="value">The value.</param>
		public void Write(System.Xml.XmlWriter writer, GetUserConfigurationRequest value)
		{
			// A null Name means no wrapper element is written. The end uses the same check, so
			// start and end stay balanced. The element always has no children.
			if (Name != null)
			{
				writer.WriteStartElement(NamespacePrefixes.GetPrefix(NamespaceUri), Name, NamespaceUri);

			}

			if (Name != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
